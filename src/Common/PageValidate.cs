/*
 * Checks of text read from pages and forms.
 */
using System;
using System.Text.RegularExpressions;

namespace Common
{
    public class PageValidate
    {
        /// <summary>
        /// 是否由数字组成
        /// </summary>
        public static bool IsNumber(string input)
        {
            return input != null && Regex.IsMatch(input, "^[0-9]+$");
        }

        public static bool IsDateTime(string input)
        {
            DateTime time;
            return DateTime.TryParse(input, out time);
        }
    }
}
