/*
 * Browser window that opens the autochartist_flag page with the logged-on user's id.
 */
namespace TALRANIA.Net.FormChild
{
    public class Form831 : WebPageForm
    {
        public Form831() : base("autochartist_flag", "AutoChartist")
        {
        }

        /// <summary>
        /// Appended directly after the looked-up address.
        /// </summary>
        protected override string UrlValue
        {
            get { return Program.DSetTALRANIA.LoginData.UserId; }
        }
    }
}
