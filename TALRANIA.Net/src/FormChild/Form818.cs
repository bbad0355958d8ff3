/*
 * Browser window that opens the iqplus_bonds page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form818 : WebPageForm
    {
        public Form818() : base("iqplus_bonds", "Corporate Action - Bonds")
        {
        }
    }
}
