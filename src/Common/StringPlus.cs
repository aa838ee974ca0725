/*
 * String helpers: RegularInput returns what a pattern captures (its named group, else the whole
 * match), the full-width to half-width conversion of typed text, and small checks.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace Common
{
    public class StringPlus
    {
        public static string RegularInput(string pattern, string input)
        {
            Regex regex = new Regex(pattern);
            Match match = regex.Match(input ?? "");
            if (!match.Success)
                return string.Empty;
            return StringHelper.NamedGroup(regex, match) ?? match.Value;
        }

        public static bool IsNotNull(string input)
        {
            return !string.IsNullOrEmpty(input);
        }

        public static string Left(string input, int length)
        {
            return input.Length > length ? input.Substring(0, length) : input;
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        public static char FullCodeToHalfCode(char c)
        {
            if (c == '\u3000') return ' ';
            return c >= '\uFF01' && c <= '\uFF5E' ? (char)(c - 0xFEE0) : c;
        }

        public static string FullCodeToHalfCode(string input)
        {
            if (input == null) return null;
            StringBuilder result = new StringBuilder(input.Length);
            foreach (char c in input)
                result.Append(FullCodeToHalfCode(c));
            return result.ToString();
        }
    }
}
