/*
 * One place where a site ranks for a keyword on a search result page, as the ranking scan fills it.
 * Two views are the same entry when keyword and site are the same.
 */
using System;

namespace Model
{
    public class KeysView
    {
        public Guid id { get; set; }
        public string Keyword { get; set; }
        public string Url { get; set; }
        public string UrlPrefix { get; set; }
        public string PageTitle { get; set; }
        /// <summary>
        /// 搜索结果页地址
        /// </summary>
        public string SeUrl { get; set; }
        public string LinkUrl { get; set; }
        public string RalateUrl { get; set; }
        public string CacheUrl { get; set; }
        public int CurrentRanking { get; set; }
        public int? IncludeNum { get; set; }
        public DateTime ShotTime { get; set; }
        public bool IsCheckedAll { get; set; }

        public override bool Equals(object obj)
        {
            KeysView other = obj as KeysView;
            return other != null && other.Keyword == Keyword && other.Url == Url;
        }

        public override int GetHashCode()
        {
            return (Keyword + "\n" + Url).GetHashCode();
        }
    }
}
