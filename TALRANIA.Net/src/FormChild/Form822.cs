/*
 * Browser window that opens the iqplus_split page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form822 : WebPageForm
    {
        public Form822() : base("iqplus_split", "Corporate Action - Stock Split")
        {
        }
    }
}
