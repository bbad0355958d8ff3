using System.Collections.Generic;
using System.Text;

namespace TALRANIA.Net.Data
{
    /// <summary>
    /// Reads a stock's Remarks2 text: ':'-separated tokens, the one-letter ones being the special
    /// notations the exchange gives the stock and the longer ones the indices it belongs to.
    /// </summary>
    public static class Remarks2
    {
        private static readonly Dictionary<char, string> notations = new Dictionary<char, string>
        {
            { 'B', "Bankruptcy petition" }, { 'M', "Debt payment postponement (PKPU)" }, { 'E', "Negative equity" },
            { 'A', "Adverse opinion" }, { 'D', "Disclaimer opinion" }, { 'L', "Late financial report" },
            { 'S', "No revenue in the latest report" }, { 'C', "Lawsuit against the company" }, { 'Q', "Restricted activity" },
            { 'Y', "No annual general meeting" }, { 'F', "Administrative sanction" }, { 'G', "Special notation G" },
            { 'V', "Special notation V" }, { 'X', "Special notation X" }
        };

        /// <summary>
        /// The index names in the remarks, joined by ','.
        /// </summary>
        public static string GetIndex(string remarks)
        {
            List<string> found = new List<string>();
            foreach (string token in (remarks ?? "").Split(':'))
            {
                if (token.Trim().Length > 1)
                    found.Add(token.Trim());
            }
            return string.Join(",", found.ToArray());
        }

        /// <summary>
        /// The notation letters in the remarks, e.g. "EL".
        /// </summary>
        public static string GetNotasiKhusus(string remarks)
        {
            StringBuilder letters = new StringBuilder();
            foreach (string token in (remarks ?? "").Split(':'))
            {
                if (token.Length == 1 && notations.ContainsKey(token[0]))
                    letters.Append(token);
            }
            return letters.ToString();
        }

        /// <summary>
        /// One "X: meaning" per known letter, each ended by '|'.
        /// </summary>
        public static string GetNotasiKhususRemark(string letters)
        {
            StringBuilder text = new StringBuilder();
            foreach (char letter in letters ?? "")
            {
                if (notations.ContainsKey(letter))
                    text.Append(letter).Append(": ").Append(notations[letter]).Append('|');
            }
            return text.ToString();
        }
    }
}
