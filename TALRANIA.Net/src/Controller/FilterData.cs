/*
 * Narrows a list of securities to those matching one user filter. If the value parses as a Type
 * member, the match is by security type whatever column was chosen. Otherwise the chosen column is
 * searched for the value as a case-insensitive substring, and Description is searched for any
 * column name not listed. A new list is returned and the input list is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALRANIA.Net.Data;
using System.Data;
using System.Windows.Forms;

namespace TALRANIA.Net.Controller
{
    public static class FilterData
    {
        public static List<Security> getDataFiltered(List<Security> sec, string filtertype, string filtervalue)
        {
            System.Collections.Generic.List<TALRANIA.Net.Data.Security> filter;
            TALRANIA.Net.Data.Type type;
            // Enum.TryParse is case-sensitive here and also accepts numeric text, so a value such
            // as "2" filters by type rather than as text.
            bool converted = System.Enum.TryParse<TALRANIA.Net.Data.Type>(filtervalue, out type);
            if (converted)
            {
                filter = sec.Where(i => i.Type == type).ToList();
                return filter;
            }
            switch (filtertype)
            {
                case "Code":
                    filter = sec.Where(i => i.Code.ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
                case "Board":
                    filter = sec.Where(i => i.Board.ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
                case "Name":
                    filter = sec.Where(i => i.Name.ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
                case "Currency":
                    filter = sec.Where(i => i.Currency.ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
                case "Decimals":
                    filter = sec.Where(i => i.Decimals.ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
                case "Notes":
                    filter = sec.Where(i => i.Note.ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
                case "Maturity":
                    // Maturity is matched on its dd/MM/yyyy text, so a partial value such as
                    // "/12/" keeps every security maturing in December.
                    filter = sec.Where(i => i.Maturity.ToString("dd/MM/yyyy").ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
                default:
                    filter = sec.Where(i => i.Description.ToLower().Contains(filtervalue.ToLower())).ToList();
                    break;
            }
            return filter;
        }
    }
}
