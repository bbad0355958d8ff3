/*
 * Browser window that opens the ami_alert page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form830 : WebPageForm
    {
        public Form830() : base("ami_alert", "Stock Signal")
        {
        }
    }
}
