/*
 * Browser window that opens the iqplus_rvers page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form821 : WebPageForm
    {
        public Form821() : base("iqplus_rvers", "Corporate Action - Reverse Stock")
        {
        }
    }
}
