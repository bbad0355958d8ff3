/*
 * A WebPageForm given "all_market_news" and "News", with the base UrlValue.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form813 : WebPageForm
    {
        public Form813() : base("all_market_news", "News")
        {
        }
    }
}
