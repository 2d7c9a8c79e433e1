using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Valmetor.Core.Extensions
{
    /// <summary>
    /// Semi-numeric comparer. Extracts numbers from a string, if any, and compares them as appropriate.
    ///  If either string is wholly numeric (i.e. integer), integer comparison is performed. Otherwise, a case-insensitive string comparison is used.
    /// </summary>
    public class SemiNumericComparer : IComparer<string>
    {
        /// <summary>
        /// Compares two strings.
        /// </summary>
        /// <param name="text1"></param>
        /// <param name="text2"></param>
        /// <returns></returns>
        public int Compare(string text1, string text2)
        {
            var s1 = string.Join("", Regex.Split(text1, @"\D+"));
            var s2 = string.Join("", Regex.Split(text2, @"\D+"));

            if (s1.IsEmpty()) s1 = text1;
            if (s2.IsEmpty()) s2 = text2;

            var isNumeric1 = s1.IsNumeric();
            var isNumeric2 = s2.IsNumeric();

            // both are numeric
            if (isNumeric1 & isNumeric2)
            {
                int i1 = s1.ToInt(), i2 = s2.ToInt();

                if (i1 > i2)
                    return 1;
                else if (i1 < i2)
                    return -1;
                else if (i1 == i2)
                    return 0;
            }

            // If one is numeric, it is less than the one containing character data.
            if (isNumeric1 && !isNumeric2)
                return -1;
            else if (!isNumeric1 & isNumeric2)
                return 1;

            // Both are characters, perform normal string comparison.
            return string.Compare(s1, s2, ignoreCase: true);
        }
    }
}
