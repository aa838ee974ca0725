/*
 * Holds one scraped link as three plain strings, with no checks.
 */
using System;
namespace Model.Client
{
    public class LinkInfo
    {
        /// <summary>
        /// 链接Url
        /// </summary>
        public string Url { get; set; }
        public string Title { get; set; }

        public string Type { get; set; }

    }
}
