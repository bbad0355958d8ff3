/*
 * Browser window that opens the forgot_passwd page when it loads.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form815 : WebPageForm
    {
        public Form815() : base("forgot_passwd", "Forgot Password")
        {
        }
    }
}
