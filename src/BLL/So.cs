/*
 * Uses the 360 Search site (so.com) as a search engine for site statistics and keyword ranking.
 * Indexed-page and backlink counts are built as search URLs and handed to UrlHelper, which reads
 * the result count from the element of class "nums". GetRankInfo walks up to ten result pages for
 * a keyword and parses each with HtmlAgilityPack. It returns the first result whose link contains
 * the domain, with its rank and that page's result count.
 */
using Common;
using HtmlAgilityPack;
using Model;
using Model.Client;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace BLL
{
    public class So : ISearchEnginer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetResultNum(string html)
        {
            int resultNum = UrlHelper.GetResultNum(html, UrlHelper.NumsRegex);
            return resultNum;
        }
        //获取收录
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIncludeNum(string url)
        {
            // A "site:" query, with the colon already escaped as %3A. The url itself is appended
            // URL-encoded.
            string schurl = "http://www.so.com/s?q=site%3A" + StringHelper.UrlEncode(url, Encoding.UTF8);
           
            return GetResults(schurl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetResults(string schurl)
        {
           
            return UrlHelper.GetIncludeNum(schurl, UrlHelper.NumsRegex);
        }

        public int GetPageRank(string url)
        {
            throw new NotSupportedException("So: 无网站权重");
        }

        public KeywordRankInfo GetRanking(string html, string url, KeywordType keyType, string pageTitle)
        {
            return UrlHelper.GetRanking(html, url, keyType, pageTitle, "//h3/a", GetResultNum(html));
        }

        public System.Collections.Generic.List<KeysView> GetAllRanking(string keywords, string url)
        {
            throw new NotSupportedException("So: 未提供关键词全部排名");
        }
        //获取反链
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetRefLinks(string url)
        {
            // The backlink query passes the url as pc_url with src=linkscape, and its count is
            // read the same way as GetIncludeNum's.
            string schurl = "http://www.so.com/s?pc_url=" + StringHelper.UrlEncode(url, Encoding.UTF8) + "&src=linkscape";
            return GetResults(schurl);
        }

        // 获取关键词排名
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeywordRankInfo GetRankInfo(string keyword, string domain, KeywordType keyType = KeywordType.普通关键词, string pageTitle = "", int pn = 0)
        {
            KeywordRankInfo keywordRankInfo = null;
            try
            {
                string text = "http://www.so.com/s?src=360chrome_sc_tab&q=" + StringHelper.UrlEncode(keyword, Encoding.UTF8);
                HtmlDocument htmlDocument = new HtmlDocument();
                // Pages 1 to 10. The first request has no pn parameter, and later pages append
                // "&pn=" plus the page number.
                for (int i = 1; i < 11; i++)
                {
                    string text2 = text;
                    if (i > 1)
                    {
                        text2 = text2 + "&pn=" + i;
                    }
                    HttpClient httpClient = new HttpClient(text2);
                    string @string = httpClient.GetString(Encoding.UTF8);
                    // The next page's address is built by appending to the address the server
                    // answered with for the first page, not to the original query.
                    if (i == 1)
                    {
                        text = httpClient.ResponseUri.ToString();
                    }
                    htmlDocument.LoadHtml(@string);
                    int resultNum = GetResultNum(@string);
                    // Matches result titles by exact class strings, including trailing or doubled
                    // spaces. A result whose li has any other class is not seen.
                    HtmlNodeCollection htmlNodeCollection = htmlDocument.DocumentNode.SelectNodes("//li[@class='res-list' or @class='res-list res-list6 ' or @class='res-list res-news-left' or @class='res-list res-list7 ' or @class='res-list  second-res-list'] / h3/ a");
                    if (htmlNodeCollection != null)
                    {
                        for (int j = 0; j < htmlNodeCollection.Count; j++)
                        {
                            HtmlNode htmlNode = htmlNodeCollection[j];
                            if (htmlNode.Attributes["href"] != null)
                            {
                                string dryUrl = RequestPlus.GetDryUrl(htmlNode.Attributes["href"].Value);
                                // A plain substring test on the resolved link, so a domain also
                                // matches any URL that merely contains it.
                                if (dryUrl.Contains(domain))
                                {
                                    keywordRankInfo = new KeywordRankInfo();
                                    // Prefers the data-pos attribute on the result's li, which is
                                    // the h3's parent.
                                    if (htmlNode.ParentNode.ParentNode.Attributes["data-pos"] != null)
                                    {
                                        keywordRankInfo.Rank = IntPlus.Parse(htmlNode.ParentNode.ParentNode.Attributes["data-pos"].Value);
                                    }
                                    else
                                    {
                                        // Otherwise the rank is derived assuming ten results per
                                        // page, e.g. the fifth link (j = 4) on page 3 gives 5 + 20
                                        // = 25.
                                        keywordRankInfo.Rank = j + 1;
                                        if (i > 1)
                                        {
                                            keywordRankInfo.Rank += (i - 1) * 10;
                                        }
                                    }
                                    keywordRankInfo.Keyword = keyword;
                                    keywordRankInfo.KeywordTitle = htmlNode.InnerText;
                                    keywordRankInfo.RealLinkUrl = htmlNode.Attributes["href"].Value;
                                    keywordRankInfo.LinkUrl = text2;
                                    // Holds the count read from the page where the match was
                                    // found.
                                    keywordRankInfo.IncludeNum = resultNum;
                                    break;
                                }
                            }
                        }
                    }
                    if (keywordRankInfo != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                keywordRankInfo = new KeywordRankInfo();
                keywordRankInfo.Rank = -1;
                // Rethrows, so a caller never receives the Rank -1 object set just above.
                throw ex;
            }
            if (keywordRankInfo == null)
            {
                // No match in ten pages returns an empty KeywordRankInfo with default field values
                // rather than null.
                keywordRankInfo = new KeywordRankInfo();
            }
            return keywordRankInfo;
        }
    }
}
