/*
 * Browser window that opens the iqplus_right page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form820 : WebPageForm
    {
        public Form820() : base("iqplus_right", "Corporate Action - Right")
        {
        }
    }
}
