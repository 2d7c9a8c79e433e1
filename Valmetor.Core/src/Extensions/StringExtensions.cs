using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Valmetor
{
    /// <summary>
    /// Lenient conversions of form fields and stored settings: a value that does not parse gives
    /// the default instead of an exception.
    /// </summary>
    public static class StringExtensions
    {
        public static string GetString(this object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        public static int ToInt(this string value)
        {
            return value.ToInt(0);
        }

        public static int ToInt(this string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static decimal ToDecimal(this string value)
        {
            return value.ToDecimal(decimal.Zero);
        }

        /// <summary>
        /// Accepts what "{0:c}" writes in the current culture (symbol, group separators) as well as
        /// plain invariant numbers.
        /// </summary>
        public static decimal ToDecimal(this string value, decimal defaultValue)
        {
            decimal result;
            if (decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return result;
            return decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        /// <summary>
        /// Day first, as the kiosk forms send it: "d/M/yyyy".
        /// </summary>
        public static DateTime? ToDate(this string value)
        {
            DateTime result;
            if (DateTime.TryParseExact(value.GetString().Trim(), new[] { "d/M/yyyy", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return null;
        }

        public static bool HasValue(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNumeric(this string value)
        {
            return value.HasValue() && value.All(char.IsDigit);
        }

        public static string FormatInvariant(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static string[] SplitSafe(this string value, string separator)
        {
            if (value.IsEmpty())
                return new string[0];
            return value.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(i => i.Trim()).Where(i => i.Length > 0).ToArray();
        }

        /// <summary>
        /// "jOHN smith" becomes "John Smith".
        /// </summary>
        public static string ToUpFirstTextAll(this string value)
        {
            var words = value.GetString().Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(" ", words.Select(w => char.ToUpper(w[0]) + w.Substring(1).ToLower()));
        }

        /// <summary>
        /// Letters become the digit of their key on a phone keypad ("Ann" gives "266"), so a name
        /// can be looked up from the kiosk's number pad; other characters stay.
        /// </summary>
        public static string ReplaceTextToNumber(this string value)
        {
            const string keys = "22233344455566677778889999";
            var sb = new StringBuilder();
            foreach (var c in value.GetString())
            {
                var l = char.ToLowerInvariant(c);
                sb.Append(l >= 'a' && l <= 'z' ? keys[l - 'a'] : c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The desktop program stores a colour as its ARGB number; CSS wants "#rrggbb". A value
        /// that is not a number (a colour name or already "#...") is returned as it is.
        /// </summary>
        public static string GetColor(this string value)
        {
            int argb;
            if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out argb))
                return value.GetString();
            return "#" + (argb & 0xFFFFFF).ToString("x6");
        }

        /// <summary>
        /// A work time in minutes ("90") shown as hours and minutes ("1h30"); other text stays.
        /// </summary>
        public static string TimeToHour(this string value)
        {
            int minutes;
            if (!int.TryParse(value, out minutes))
                return value.GetString();
            return minutes / 60 > 0 ? string.Format("{0}h{1:00}", minutes / 60, minutes % 60) : minutes + "m";
        }

        public static string EncryptBase64(this string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value.GetString()));
        }

        public static string DecryptBase64(this string value)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(value.GetString().Trim()));
        }
    }
}
