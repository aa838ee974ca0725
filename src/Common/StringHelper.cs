/*
 * Regex and text helpers of the scrapers. getMatchValue returns what a pattern captures: the named
 * group when the pattern has one, else group 1, else the whole match. Group 1 yields to the whole
 * match when it was captured by a look-around outside a non-empty match, so that
 * "(?<=(a))b(?=(c))" gives b while "(?<=(a))" gives a.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Common
{
    public class StringHelper
    {
        /// <summary>
        /// 客户端界面文字（Client.resx）
        /// </summary>
        public static readonly System.Resources.ResourceManager ClientResourceManager = new System.Resources.ResourceManager("Common.Client", typeof(StringHelper).Assembly);

        public static string getMatchValue(string input, string pattern, RegexOptions options)
        {
            Regex regex = new Regex(pattern, options);
            Match match = regex.Match(input ?? "");
            return match.Success ? MatchValue(regex, match) : string.Empty;
        }

        public static List<string> getMatchValueList(string input, string pattern, RegexOptions options)
        {
            Regex regex = new Regex(pattern, options);
            List<string> list = new List<string>();
            foreach (Match match in regex.Matches(input ?? ""))
                list.Add(MatchValue(regex, match));
            return list;
        }

        private static string MatchValue(Regex regex, Match match)
        {
            string named = NamedGroup(regex, match);
            if (named != null)
                return named;
            if (match.Groups.Count < 2 || !match.Groups[1].Success)
                return match.Value;
            Group group = match.Groups[1];
            bool outside = group.Index < match.Index || group.Index + group.Length > match.Index + match.Length;
            return outside && match.Length > 0 ? match.Value : group.Value;
        }

        /// <summary>
        /// 命名分组的值，模式无命名分组时为 null
        /// </summary>
        internal static string NamedGroup(Regex regex, Match match)
        {
            foreach (string name in regex.GetGroupNames())
            {
                int number;
                if (!int.TryParse(name, out number))
                    return match.Groups[name].Value;
            }
            return null;
        }

        public static bool IsMatch(string input, string pattern, RegexOptions options)
        {
            return Regex.IsMatch(input ?? "", pattern, options);
        }

        public static string Replace(string input, string pattern, string replacement)
        {
            return Regex.Replace(input ?? "", pattern, replacement);
        }

        public static string HtmlDecode(string input)
        {
            return HttpUtility.HtmlDecode(input);
        }

        public static string UrlEncode(string input, Encoding encoding)
        {
            return HttpUtility.UrlEncode(input, encoding);
        }

        /// <summary>
        /// 替换 API 链接中 / : , 等为 %2F 等，使参数可作为路径的一段
        /// </summary>
        public static string StringEncode(string input)
        {
            return Uri.EscapeDataString(input ?? "");
        }

        /// <summary>
        /// \uXXXX 转为字符
        /// </summary>
        public static string Unicode_UTF8(string input)
        {
            return Regex.Replace(input ?? "", @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        /// <summary>
        /// 当前时间的毫秒时间戳（纯数字）
        /// </summary>
        public static string TimeStamp
        {
            get { return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString(); }
        }
    }
}
