/*
 * The client's Baidu rank look-ups. GetRankInfo reads the result pages of a keyword from offset pn
 * on, the first 100 results (allPages) or the first 50, and returns the first result under the
 * site's root domain, for an independent keyword one whose title is part of the page title.
 * GetBaiduLink looks for one exact page address instead (in the first 100 results, or the first
 * ten), after Baidu's redirect when verify is set. The rank is the result block's id, else its
 * place in the list; IncludeNum and Competitor hold the page's result count and E how many of
 * that page's results are the site's. Rank -1 means not found in the pages read; null means a
 * page could not be fetched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using HtmlAgilityPack;
using Model.Client;

namespace BLL.Client
{
    public class Baidu
    {
        /// <summary>
        /// Result pages read by a full search: ten results a page, so the first 100 ranks.
        /// </summary>
        private const int Pages = 10;

        public KeywordRankInfo GetRankInfo(string keyword, string domain, KeywordType keyType, string pageTitle, int pn, bool allPages)
        {
            return Search(keyword, pn, allPages ? Pages : Pages / 2, node => RequestPlus.IsMatchRootUrl(node, RequestPlus.GetRootUrl(domain), keyType, pageTitle));
        }

        public KeywordRankInfo GetBaiduLink(string keyword, string realLinkUrl, bool allFind, bool verify)
        {
            BLL.Baidu baidu = new BLL.Baidu();
            KeywordRankInfo info = Search(keyword, 0, allFind ? Pages : 1, node =>
            {
                string href = node.GetAttributeValue("href", "");
                return PageAddress(verify ? baidu.GetRedirectLink(href) : href) == PageAddress(realLinkUrl);
            }) ?? new KeywordRankInfo { Rank = -1, Keyword = keyword };
            info.RealLinkUrl = realLinkUrl;
            return info;
        }

        private static string PageAddress(string url)
        {
            url = (url ?? "").Trim().ToLower();
            int scheme = url.IndexOf("://");
            return (scheme >= 0 ? url.Substring(scheme + 3) : url).TrimEnd('/');
        }

        private static KeywordRankInfo Search(string keyword, int pn, int pages, Func<HtmlNode, bool> isSite)
        {
            BLL.Baidu baidu = new BLL.Baidu();
            List<string> sites = new List<string>();
            for (int page = 0; page < pages; page++, pn += 10)
            {
                string searchUrl = BLL.Baidu.GetBaiduUrl() + "/s?wd=" + StringHelper.UrlEncode(keyword, Encoding.UTF8) + "&pn=" + pn;
                string html;
                try
                {
                    html = new HttpClient(searchUrl).GetString();
                }
                catch (Exception ex)
                {
                    Logs.Error("百度排名查询失败：" + keyword, ex);
                    return null;
                }
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);
                HtmlNode[] links = (doc.DocumentNode.SelectNodes("//h3/a") ?? Enumerable.Empty<HtmlNode>()).ToArray();
                sites.AddRange(links.Select(l => l.GetAttributeValue("href", "")));
                for (int i = 0; i < links.Length; i++)
                {
                    if (!isSite(links[i]))
                        continue;
                    HtmlNode block = links[i].ParentNode.ParentNode;
                    int resultNum = baidu.GetResultNum(html);
                    int id = IntPlus.Parse(block.GetAttributeValue("id", ""));
                    return new KeywordRankInfo
                    {
                        Rank = id > 0 ? id : pn + i + 1,
                        Keyword = keyword,
                        KeywordTitle = StringHelper.HtmlDecode(links[i].InnerText).Trim(),
                        LinkUrl = searchUrl,
                        RealLinkUrl = links[i].GetAttributeValue("href", ""),
                        IncludeNum = resultNum,
                        Competitor = resultNum,
                        E = links.Count(isSite),
                        SiteList = sites
                    };
                }
                if (links.Length == 0)
                    break;
            }
            return new KeywordRankInfo { Rank = -1, Keyword = keyword, SiteList = sites };
        }
    }
}
