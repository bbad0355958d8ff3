/*
 * Browser window that opens the ami_disclaimer page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form829 : WebPageForm
    {
        public Form829() : base("ami_disclaimer", "Stock Signal Disclaimer")
        {
        }
    }
}
