/*
 * A WebPageForm given "itrade_announce" and "Announcement", with the base UrlValue.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form811 : WebPageForm
    {
        public Form811() : base("itrade_announce", "Announcement")
        {
        }
    }
}
