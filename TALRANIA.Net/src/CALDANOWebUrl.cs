/*
 * Holds a fixed table from key names to web addresses and hands out addresses by key. The
 * constructor fills the dictionary once from literal strings. The public string fields carry the
 * key names, so callers pass a field's value to GetUrlByKeyID. Nothing rebuilds the table later,
 * so changing a field after construction makes lookups with the new value miss. GetUrlFromXml is a
 * separate private helper that reads inner text from an XML document by an attribute match.
 */
using System.Collections.Generic;
using System.Xml;

namespace TALRANIA.Net
{
    public class CALDANOWebUrl
    {
        private XmlDocument XmlDoc;
        /// <summary>
        /// Keys are the values of the string fields below. Dictionary.Add throws ArgumentException
        /// on a repeated key, so a new entry needs a key unlike every existing one.
        /// </summary>
        private Dictionary<string, string> CALDANOUrlLink = new Dictionary<string, string>();

        public string autochartist_disclaimer = "autochartist_disclaimer";
        public string autochartist_subscribe = "autochartist_subscribe";
        public string autochartist_signon = "autochartist_signon";
        public string autochartist_flag = "autochartist_flag";
        public string ami_disclaimer = "ami_disclaimer";
        public string iqplus_wrant = "iqplus_wrant";
        public string iqplus_split = "iqplus_split";
        public string iqplus_rvers = "iqplus_rvers";
        public string iqplus_right = "iqplus_right";
        public string iqplus_dvden = "iqplus_dvden";
        public string iqplus_bonds = "iqplus_bonds";
        public string iqplus_jdipo = "iqplus_jdipo";

        public string client_register = "client_register";
        public string forgot_passwd = "forgot_passwd";
        public string forgot_user = "forgot_user";

        public string forgot_pin = "forgot_pin";
        public string client_portfolio = "client_portfolio";

        public string all_market_news = "all_market_news";
        public string passwd_hint = "passwd_hint";
        public string itrade_announce = "itrade_announce";
        public string stock_compro = "stock_compro";
        public string ami_alert = "ami_alert";
        public string freetrial_msg = "freetrial_msg";

        public string startup_url = "startup_url";
        public string ipaddr_public = "ipaddr_public";

        public string research = "research";
        public string research_passkey = "research_passkey";

        public string idx_indices = "idx_indices";
        public string regional_index = "regional_index";

        public string stock_screener = "stock_screener";

        /// <summary>
        /// This is the only key that differs from its field name, so pass the field rather than
        /// typing the name.
        /// </summary>
        public string e_ipo = "e-IPO";
        
        
        public CALDANOWebUrl(string xmlString)
        {
            CALDANOUrlLink.Clear();

            // url ends with a slash, so paths appended to it start without one; url2 has none, so
            // paths appended to it start with a slash.
            string url = "https://webreport.itrade.broker.example/";
            string url2 = "https://itrade.broker.example";

            CALDANOUrlLink.Add(autochartist_disclaimer, "https://webreport.itrade.brokergroup.example/autochartist/disclaimer/autochart.htm");
            CALDANOUrlLink.Add(autochartist_subscribe, "http://www.itradebroker.example/s21autochart/subscribe_ac.aspx");
            CALDANOUrlLink.Add(autochartist_signon, "https://partner.charting.example/aclite/BrokerIndMain?logintoken=");
            CALDANOUrlLink.Add(autochartist_flag, "http://203.0.113.25/sAutochart/autochartist.aspx?uid=");
            CALDANOUrlLink.Add(ami_disclaimer, "http://www.itradebroker.example/disclaimer/stocksignal.htm");
            CALDANOUrlLink.Add(iqplus_wrant, "http://203.0.113.25/cacp/Warrant.aspx");
            CALDANOUrlLink.Add(iqplus_split, "http://203.0.113.25/cacp/Split.aspx");
            CALDANOUrlLink.Add(iqplus_rvers, "http://203.0.113.25/cacp/rvers.aspx");
            CALDANOUrlLink.Add(iqplus_right, "http://203.0.113.25/cacp/right.aspx");
            CALDANOUrlLink.Add(iqplus_dvden, "http://203.0.113.25/cacp/CaDividen.aspx");
            CALDANOUrlLink.Add(iqplus_bonds, "http://203.0.113.25/cacp/bonds.aspx");
            CALDANOUrlLink.Add(iqplus_jdipo, "http://203.0.113.25/cacp/jdipo.aspx");

            CALDANOUrlLink.Add(client_register, "https://register.brokergroup.example");
            CALDANOUrlLink.Add(forgot_passwd, url + "S21PlusHint/ForgetPassword.aspx");
            CALDANOUrlLink.Add(forgot_user, url + "S21PlusHint/ForgetUserID.aspx");

            CALDANOUrlLink.Add(forgot_pin, "https://webreport.itrade.brokergroup.example/hint/forgetpwd.aspx");

            CALDANOUrlLink.Add(client_portfolio, "https://webreport.itrade.brokergroup.example/S21ReportNew/Default.aspx ");
            
            CALDANOUrlLink.Add(all_market_news, url + "s21newsnew/allmarketnews.aspx");
            CALDANOUrlLink.Add(passwd_hint, url + "hint/");
            CALDANOUrlLink.Add(itrade_announce, url2 + "/news/index.html");
            // This entry, autochartist_signon, autochartist_flag and research end in an empty
            // query value. The string returned for them is incomplete until a value is appended.
            CALDANOUrlLink.Add(stock_compro, "http://203.0.113.25/cacp/company.aspx?code=");
            CALDANOUrlLink.Add(ami_alert, "http://203.0.113.25/alert/");
            CALDANOUrlLink.Add(freetrial_msg, "http://www.itradebroker.example/freetmsgbox.txt");
            
            CALDANOUrlLink.Add(startup_url, url2);
            CALDANOUrlLink.Add(ipaddr_public, url2 + "/myip.asp");
            CALDANOUrlLink.Add(research, "https://webreport.itrade.brokergroup.example/TradePorto/loginrsr.aspx?uid=");
            CALDANOUrlLink.Add(research_passkey, "https://webreport.itrade.brokergroup.example/hkey.php");
            CALDANOUrlLink.Add(idx_indices, "https://www.itradebroker.example/data/idx_indices.txt");
            CALDANOUrlLink.Add(regional_index, "https://www.itradebroker.example/data/regional_index.txt");

            CALDANOUrlLink.Add(stock_screener, "http://203.0.113.25:8080");

            CALDANOUrlLink.Add(e_ipo, "http://e-ipo.co.id");
            
        }

        /// <summary>
        /// TryGetValue sets val to null when the key is absent, so an unknown id returns null
        /// rather than the empty string, and a null id throws ArgumentNullException. For example,
        /// GetUrlByKeyID("e-IPO") finds an entry, while "e_ipo" returns null.
        /// </summary>
        public string GetUrlByKeyID(string id)
        {
            string val = "";
            CALDANOUrlLink.TryGetValue(id, out val);
            return val;
        }

        private string GetUrlFromXml(string xmlTree, string attributeName, string attributeValue)
        {
            try
            {
                return (XmlDoc.SelectNodes(xmlTree + "[@" + attributeName + "='" + attributeValue + "']"))[0].InnerText;
            }
            catch
            {
                return "";
            }
        }

    }
}
