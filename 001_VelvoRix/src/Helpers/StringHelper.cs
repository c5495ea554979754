using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace VelvoRix.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Removes the tags and keeps the text between them; entities are left for the caller to
        /// decode. A null input throws.
        /// </summary>
        public static string StripHTML(this string input)
        {
            return Regex.Replace(input, "<.*?>", string.Empty);
        }

        /// <summary>
        /// Formats like App.FormatCurrencyFunction, but with the digits and separators given (as
        /// the server sends them, digits as text). The symbol is put in front of the sign, e.g.
        /// "$-1,234.50". Values that NumberFormatInfo rejects (e.g. empty separators) give an
        /// empty string.
        /// </summary>
        public static string GetCurrencyFormatString(double value, string symbol, string decimalDigits, string decimalSeparator, string groupSeparator)
        {
            try
            {
                var nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
                nfi.CurrencyDecimalDigits = int.Parse(decimalDigits, CultureInfo.InvariantCulture);
                nfi.CurrencyDecimalSeparator = decimalSeparator;
                nfi.CurrencyGroupSeparator = groupSeparator;
                nfi.CurrencySymbol = string.Empty;
                nfi.CurrencyNegativePattern = 1;

                return symbol + value.ToString("C", nfi);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
