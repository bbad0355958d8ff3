/*
 * Browser window that opens the iqplus_wrant page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form823 : WebPageForm
    {
        public Form823() : base("iqplus_wrant", "Corporate Action - Warrant")
        {
        }
    }
}
