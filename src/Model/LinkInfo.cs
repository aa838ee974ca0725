/*
 * Holds the links found on a page, with their count, a list of page strings and one LinkValue per
 * link. Each LinkValue carries the link's ranking values and Baidu index status, all kept as text.
 */
using System.Collections.Generic;

namespace Model
{
    public class LinkInfo
    {
        public string LinkCount { get; set; }
        public List<string> PageList { get; set; }
        public List<LinkValue> LinkList { get; set; }

        public class LinkValue
        {
            /// <summary>
            /// Joins LinkUrl and LinkName with "‖". A null part becomes empty, so "a" and null give
            /// "a‖".
            /// </summary>
            public string LinkUrlandName
            {
                get { return LinkUrl + "‖" + LinkName; }
            }
            public string LinkUrl { get; set; }
            public string LinkName { get; set; }
            public string UrlandName
            {
                get
                {
                    // Returns null only when both Url and UrlName are null. If only one is set,
                    // Url "x" with UrlName null gives "x‖".
                    if (Url == null && UrlName == null)
                    {
                        return null;
                    }
                    return Url + "‖" + UrlName;
                }
            }
            public string Url { get; set; }
            public string UrlName { get; set; }
            public string PR { get; set; }
            public string BR { get; set; }
            public string LinkCount { get; set; }
            public string BaiDuInclude { get; set; }
            public string BaiDuShot { get; set; }
            public string BaiDuShotStatus { get; set; }

        }
    }
}
