/*
 * Browser window that opens the iqplus_dvden page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form819 : WebPageForm
    {
        public Form819() : base("iqplus_dvden", "Corporate Action - Dividend")
        {
        }
    }
}
