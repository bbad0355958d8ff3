/*
 * A WebPageForm given "passwd_hint" and "Hint", with the base UrlValue.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form812 : WebPageForm
    {
        public Form812() : base("passwd_hint", "Hint")
        {
        }
    }
}
