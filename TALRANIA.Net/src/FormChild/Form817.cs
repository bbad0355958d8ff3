/*
 * Browser window that opens the iqplus_jdipo page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form817 : WebPageForm
    {
        public Form817() : base("iqplus_jdipo", "IPO Schedule")
        {
        }
    }
}
