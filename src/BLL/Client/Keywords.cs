/*
 * Keyword scrapers of the digging screen: the keywords a site ranks for, as listed by the Aizhan
 * and Chinaz SEO pages (one page of the list, and the addresses of its other pages), and the
 * keywords related to a keyword: the related searches of Baidu and Sogou, and the keyword tables
 * of Aizhan and Chinaz. Each source is a page address and the XPath of its keyword links; the
 * link texts, trimmed and without repeats, are the keywords.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using HtmlAgilityPack;

namespace BLL.Client
{
    public class Keywords
    {
        public enum WebType { Aizhan, Chinaz }

        public enum SearchType { 搜狗, 百度, 爱站, 站长 }

        private const string AizhanKeys = "//td[@class='title']/a", ChinazKeys = "//td[@class='keyword']/a";

        public static List<string> GetHtmlKeywords(string url, WebType type)
        {
            return Links(new HttpClient(url).GetString(), type == WebType.Aizhan ? AizhanKeys : ChinazKeys)
                .Select(a => StringHelper.HtmlDecode(a.InnerText).Trim()).Where(k => k != "").Distinct().ToList();
        }

        /// <summary>
        /// The other pages of a site's keyword list, as absolute addresses on the list's host.
        /// </summary>
        public static List<string> GetUrlList(string html, WebType type)
        {
            string host = type == WebType.Aizhan ? "http://baidurank.aizhan.com" : "http://seo.chinaz.com";
            return Links(html, type == WebType.Aizhan ? "//div[@class='pager']//a" : "//div[@class='pages']//a")
                .Select(a => StringHelper.HtmlDecode(a.GetAttributeValue("href", "")))
                .Where(h => h != "").Select(h => h.StartsWith("http") ? h : host + (h.StartsWith("/") ? h : "/" + h)).Distinct().ToList();
        }

        public static List<string> GetRelatedKey(string keyword, SearchType type)
        {
            string key = StringHelper.UrlEncode(keyword, Encoding.UTF8);
            return type == SearchType.搜狗
                ? Related("http://www.sogou.com/web?query=" + key, "//div[@id='hint_container']//a")
                : Related(BLL.Baidu.GetBaiduUrl() + "/s?wd=" + key, "//div[@id='rs']//a");
        }

        public static List<string> GetRelatedKeyAizhanChinaz(string keyword, SearchType type)
        {
            string key = StringHelper.UrlEncode(keyword, Encoding.UTF8);
            return type == SearchType.爱站
                ? Related("http://ci.aizhan.com/" + key + "/", AizhanKeys)
                : Related("http://data.chinaz.com/keyword/allindex/" + key, ChinazKeys);
        }

        private static List<string> Related(string url, string xPath)
        {
            return Links(new HttpClient(url).GetString(), xPath)
                .Select(a => StringHelper.HtmlDecode(a.InnerText).Trim()).Where(k => k != "").Distinct().ToList();
        }

        private static IEnumerable<HtmlNode> Links(string html, string xPath)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html ?? "");
            return (IEnumerable<HtmlNode>)doc.DocumentNode.SelectNodes(xPath) ?? Enumerable.Empty<HtmlNode>();
        }
    }
}
