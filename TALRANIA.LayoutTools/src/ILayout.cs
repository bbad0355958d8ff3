/*
 * A stored layout: a fixed identifier plus read-write payload data.
 */
namespace TALRANIA.LayoutTools
{
    public interface ILayout
    {
        string LayoutId
        {
           get;
        }
        object Data
        {
            get; set;
        }
    }


}
