using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// A Form800 browser window that opens one page of CALDANOWebUrl when it loads. Addresses that
    /// end in an open parameter ("uid=", "code=") get the value UrlValue gives.
    /// </summary>
    public class WebPageForm : Form800
    {
        private readonly string urlKey;

        protected WebPageForm(string urlKey, string title)
        {
            this.urlKey = urlKey;
            this.Text = title;
            this.Load += new EventHandler(this.WebPageForm_Load);
        }

        /// <summary>
        /// The address last opened; a browser without an engine shows a blank page and keeps no Url.
        /// </summary>
        public string PageUrl { get; private set; }

        protected virtual string UrlValue
        {
            get { return ""; }
        }

        private void WebPageForm_Load(object sender, EventArgs e)
        {
            OpenPage();
        }

        protected void OpenPage()
        {
            PageUrl = new CALDANOWebUrl(null).GetUrlByKeyID(urlKey) + UrlValue;
            ((WebBrowser)this.Controls["webBrowser1"]).Navigate(PageUrl);
        }
    }
}
