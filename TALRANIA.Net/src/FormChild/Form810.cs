/*
 * A WebPageForm for "research" whose UrlValue is the logged-in user's id.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form810 : WebPageForm
    {
        public Form810() : base("research", "Research")
        {
        }

        protected override string UrlValue
        {
            get { return Program.DSetTALRANIA.LoginData.UserId; }
        }
    }
}
