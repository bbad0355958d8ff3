/*
 * Browser window that opens the client_register page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form816 : WebPageForm
    {
        public Form816() : base("client_register", "Sign Up")
        {
        }
    }
}
