/*
 * Stores layouts and returns a stored layout by its identifier.
 */
namespace TALRANIA.LayoutTools
{
    public interface IRepositoryManager
    {
        void CheckInLayout(ILayout data);
        ILayout CheckoutLayout(string layoutId);
    }
}
