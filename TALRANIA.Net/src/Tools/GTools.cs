/*
 * Turns short expiry codes into expiry timestamps as text.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace TALRANIA.Net.Tools
{
    public sealed class GTools
    {
        private GTools()
        {
        }
        
        /// <summary>
        /// "1" gives today at 16:00 and "S" gives today at noon, both from local time and formatted
        /// with the invariant culture. Any other code, null included, gives one fixed timestamp.
        /// </summary>
        public static string GetExpireTime(string strDateExp)
        {
            string strDate = "";
            switch (strDateExp)
            {
                case "1": strDate = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " 16:00:00"; break;
                case "S": strDate = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " 12:00:00"; break;
                default: strDate = "12/31/2029 16:00:00"; break;
            }
            return strDate;
        }

    }
}
