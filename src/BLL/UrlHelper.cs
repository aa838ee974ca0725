/*
 * Fetches web pages and search-engine result pages and pulls SEO figures out of them: a page's
 * title, a Google rank score from a checksum-signed toolbar query, the indexed-result count, and
 * the places where a given site appears for a keyword. GetAllRanking is the entry point for
 * rankings. It calls GetRankings, which encodes the keyword for each engine and hands one or two
 * result-page addresses to GetBaiduRanking, or one to GetOtherRanking. Both scan the nodes picked
 * by the caller's XPath, test each link against the site, and fill one KeysView per match, with
 * GetResultNum supplying the indexed count. GooglePR depends on GoogleCH, which runs mix over the
 * query text.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Web;
using System.Runtime.CompilerServices;
using System.Text;

using Common;
using Baidu = BLL.Baidu;
using BLL;
using HtmlAgilityPack;
using Model;
using Model.Client;

namespace BLL
{
    public class UrlHelper
    {
        /// <summary>
        /// 获取网页标题
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public static string GetTitle(string Url)
        {
            // Stays empty when the request, encoding lookup or parsing fails, or when the page has
            // no title element, because every exception below is swallowed.
            string strTitle = "";
            HttpClient httpClient = new HttpClient(Url);
            httpClient.AllowAutoRedirect = true;
            httpClient.MaximumAutomaticRedirections = 5;

            #region
            try
            {
                IdentifyEncoding iEncoing = new IdentifyEncoding();
                byte[] pageBytes = httpClient.GetBytes();
                // The encoding name is chosen by IdentifyEncoding from the raw bytes before
                // decoding; a name that Encoding.GetEncoding does not recognise throws and so also
                // yields the empty title.
                Encoding encoding = Encoding.GetEncoding(iEncoing.GetEncodingName(pageBytes));
                string content = encoding.GetString(pageBytes);
                HtmlAgilityPack.HtmlDocument html = new HtmlAgilityPack.HtmlDocument();
                html.LoadHtml(content);
                // Only the first title element in document order is used, and its text is trimmed
                // of surrounding whitespace.
                HtmlNode node = html.DocumentNode.SelectSingleNode("//title");
                if (node != null)
                {
                    strTitle = node.InnerText.Trim();
                }
            }
            catch (System.Exception ex)
            {
            }
            #endregion
            return strTitle;
        }

        /// <summary>
        /// 获取url的pr值
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static int GooglePR(string url)
        {
            // The URL is reduced by RequestPlus.GetDryUrl first, and that same reduced form is
            // hashed by GoogleCH and sent as q=info:, so the checksum and the query always
            // describe the same string.
            url = RequestPlus.GetDryUrl(url);
            string hash = GoogleCH(url);
            string baseurl = string.Format("http://toolbarqueries.google.com/tbr?client=navclient-auto&hl=en&ch={0}&ie=UTF-8&oe=UTF-8&features=Rank&q=info:{1}", hash, url);
            try
            {
                // 设置参数 
                HttpClient httpClient = new HttpClient(baseurl);
                string content = httpClient.GetString();
                // There are three outcomes: an empty body gives 0, a body such as "Rank_1:0:4"
                // gives its last number (4), and anything else is logged and gives -1. That
                // includes a body with no Rank_ line, where Groups[1].Value is empty and int.Parse
                // throws.
                if (content.Length == 0)
                {
                    return 0;
                }
                return int.Parse(Regex.Match(content, @"Rank_\d+:\d+:(\d+)").Groups[1].Value);
            }
            catch (Exception ex)
            {
                Common.Logs.Error("GooglePR URL: " + url, ex);
                return -1;
            }
        }

        /// <summary>
        /// Scrambles the three 32-bit words in place with a fixed sequence of subtract, shift and
        /// XOR steps, relying on unchecked uint arithmetic wrapping modulo 2^32.
        /// </summary>
        private static void mix(ref uint a, ref uint b, ref uint c)
        {
            a -= b; a -= c; a ^= (c >> 13); b -= c; b -= a; b ^= (a << 8);
            c -= a; c -= b; c ^= (b >> 13); a -= b; a -= c; a ^= (c >> 12);
            b -= c; b -= a; b ^= (a << 16); c -= a; c -= b; c ^= (b >> 5);
            a -= b; a -= c; a ^= (c >> 3); b -= c; b -= a; b ^= (a << 10);
            c -= a; c -= b; c ^= (b >> 15);
        } //end proc

        /// <summary>
        /// Computes the ch checksum for GooglePR. The string "info:" plus the URL is read 12
        /// characters at a time into three accumulators a, b and init, each character's UTF-16 code
        /// placed at one byte position. The leftover 0–11 characters and the total length are then
        /// folded in before a final mix.
        /// </summary>
        public static string GoogleCH(string url)
        {
            url = string.Format("info:{0}", url);
            int length = url.Length;
            uint init = 3862272608;
            int place = 0;
            int remainder = length;
            uint a, b, c;
            // a and b start from the same constant and init from its own; changing any seed
            // changes every checksum.
            a = b = 0x9e3779b9;
            // Each pass adds characters place..place+3 to a, place+4..+7 to b and place+8..+11 to
            // init, first character in the lowest byte; for example, "info" adds 'i' + ('n'<<8) +
            // ('f'<<16) + ('o'<<24) to a.
            while (remainder >= 12) //Handle most of the key
            {
                a = a + (uint)(url[place] + ((uint)url[place + 1] << 8) + ((uint)url[place + 2] << 16) + ((uint)url[place + 3] << 24));
                b = b + (uint)(url[place + 4] + ((uint)url[place + 5] << 8) + ((uint)url[place + 6] << 16) + ((uint)url[place + 7] << 24));
                init = init + (uint)(url[place + 8] + ((uint)url[place + 9] << 8) + ((uint)url[place + 10] << 16) + ((uint)url[place + 11] << 24));
                mix(ref a, ref b, ref init);
                place = place + 12;
                remainder = remainder - 12;
            } //end while 
            //------------------------------------ handle the last 11 bytes 
            init = init + (uint)length;
            // The first byte of c is reserved for the length 
            switch (remainder)  //all the case statements fall through to the next 
            {
                // The cases jump downward with goto, so a remainder of r adds all of the last r
                // characters; init's lowest byte holds the length, so its characters start at bit
                // 8. For "a.com", "info:a.com" is 10 long: the loop never runs, init gets +10, and
                // case 10 adds characters 9 and 8 to init, 7 to 4 to b and 3 to 0 to a.
                case 11: init = init + ((uint)url[place + 10] << 24); goto case 10;
                case 10: init = init + ((uint)url[place + 9] << 16); goto case 9;
                case 9: init = init + ((uint)url[place + 8] << 8); goto case 8;
                case 8: b = b + ((uint)url[place + 7] << 24); goto case 7;
                case 7: b = b + ((uint)url[place + 6] << 16); goto case 6;
                case 6: b = b + ((uint)url[place + 5] << 8); goto case 5;
                case 5: b = b + url[place + 4]; goto case 4;
                case 4: a = a + ((uint)url[place + 3] << 24); goto case 3;
                case 3: a = a + ((uint)url[place + 2] << 16); goto case 2;
                case 2: a = a + ((uint)url[place + 1] << 8); goto case 1;
                case 1: a = a + url[place + 0]; break;
            } //end switch 
            // One last mix after the tail; the checksum returned is the resulting init in unsigned
            // decimal with a literal "6" in front, so an init of 123 would give "6123".
            mix(ref a, ref b, ref init);
            //------------------------------------------- report the result 
            return string.Format("6{0}", init);
        }

        /// <summary>
        /// 获取收录数量
        /// </summary>
        /// <param name="url">要请求的地址</param>
        /// <param name="regexString">匹配收录数量的正则</param>
        /// <returns>收录数量</returns>
        public static int GetIncludeNum(string url, string regexString)
        {
            // Downloads the page, following up to five redirects, and leaves the count to
            // GetResultNum, so the same zero and exception rules apply; request failures are not
            // caught here.
            int intShotCount = 0;
            HttpClient httpClient = new HttpClient(url);
            httpClient.MaximumAutomaticRedirections = 5;
            httpClient.AllowAutoRedirect = true;
            httpClient.KeepContext = true;
            string matchs = httpClient.GetString();
            intShotCount = GetResultNum(matchs, regexString);
            return intShotCount;
        }


        /// <summary>
        /// Returns the figure that regexString captures in html, or 0 when the regex finds nothing
        /// or when the page has no element whose class attribute is exactly "nums".
        /// </summary>
        public static int GetResultNum(string html, string regexString)
        {
            int includeNum = 0;
            string match = StringPlus.RegularInput(regexString, html).Trim();
            if (StringPlus.IsNotNull(match))
            {
                // Both commas and dots are dropped as thousands separators, so "1,234,000" and
                // "1.234.000" both become 1234000; a figure above int.MaxValue or any leftover
                // non-digit text makes int.Parse throw to the caller.
                match = match.Replace(",", "");
                match = match.Replace(".", "");
                HtmlDocument htmlDoc = new HtmlDocument();
                htmlDoc.LoadHtml(html);
                // The class test is an exact attribute comparison, so an element with class "nums
                // foo" does not count.
                HtmlNodeCollection nodes = htmlDoc.DocumentNode.SelectNodes("//*[@class=\"nums\"]");
                if (nodes == null)
                {
                    match = "0";
                }
                else if (nodes.Count == 0)
                {
                    match = "0";
                }
                includeNum = int.Parse(match);
            }
            return includeNum;
        }

        public static string GetUrlReg(string url)
        {
            // Puts the URL in group 1 and a greedy rest-of-text in group 2, for example "a.com"
            // gives "(a.com)(.*)"; the URL is inserted as is, so any regex metacharacters in it
            // keep their regex meaning.
            return "(" + url + ")(.*)";
        }

        /// <summary>
        /// Reads a result count from the element whose class is "nums", e.g. 12,345 from such a
        /// span reading 找到约12,345条结果.
        /// </summary>
        public const string NumsRegex = "(?<=class=\"nums\"[^>]*>[^<\\d]*)\\d[\\d,]*";

        /// <summary>
        /// 关键词的搜索地址
        /// </summary>
        public static string GetSearchUrl(string keyword, EngineName engineName)
        {
            switch (engineName)
            {
                case EngineName.谷歌:
                    return Google.GetGoogleUrl() + "/search?q=" + HttpUtility.UrlEncode(keyword);
                case EngineName.奇虎360:
                    return "http://www.so.com/s?q=" + HttpUtility.UrlEncode(keyword);
                default:
                    return Baidu.GetBaiduUrl(true) + "/s?wd=" + HttpUtility.UrlEncode(keyword);
            }
        }

        /// <summary>
        /// Finds the site on one result page: the rank is the position of the first link, among
        /// those xPathUrl selects, that belongs to the site's root domain (and, for an independent
        /// keyword, carries the page title). Null when no link does.
        /// </summary>
        public static KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle, string xPathUrl, int includeNum)
        {
            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(html);
            HtmlNodeCollection nodes = htmlDoc.DocumentNode.SelectNodes(xPathUrl);
            for (int i = 0; nodes != null && i < nodes.Count; i++)
            {
                if (RequestPlus.IsMatchRootUrl(nodes[i], RequestPlus.GetRootUrl(url), keywordType, pageTitle))
                {
                    string href = nodes[i].GetAttributeValue("href", "");
                    Uri relateUrl = Baidu.GetRelateUrl(nodes[i].ParentNode.ParentNode);
                    return new KeywordRankInfo
                    {
                        Rank = i + 1,
                        KeywordTitle = StringHelper.HtmlDecode(nodes[i].InnerText).Trim(),
                        LinkUrl = href,
                        IncludeNum = includeNum,
                        RelateUrl = relateUrl != null ? relateUrl.Host : RequestPlus.GetDryUrl(url)
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// 获取所有关键词的排名
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="url"></param>
        /// <param name="searchEnginer"></param>
        /// <returns></returns>
        public static List<KeysView> GetAllRanking(string keyword, string url, string searchEnginer, string regexResult, string xPathUrl)
        {
            // Collects every matching result (isFirst false) and matches on the site's root domain
            // (isRoot true).
            UrlHelper helper = new UrlHelper();
            return helper.GetRankings(keyword, url, searchEnginer, regexResult, xPathUrl, false, true);
        }


        /// <summary>
        /// 获取排名
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="url"></param>
        /// <param name="searchEnginer"></param>
        /// <returns></returns>
        /// <example>http://www.baidu.com/s?wd=colame&rsv_page=1&pn=10
        /// http://www.baidu.com/s?wd=%C1%FA%D0%CB&pn=100</example>
        public List<KeysView> GetRankings(string keyword, string url, string searchEnginer, string regexResult, string xPathUrl, bool isFirst = false, bool isRoot = true)
        {
            List<KeysView> ranks = new List<KeysView>();
            // A null or empty keyword returns an empty list without any request.
            if (string.IsNullOrEmpty(keyword)) return ranks;
            // The site URL is passed lower-cased to both ranking methods.
            url = url.ToLower();

            string stringKeyWord = keyword;
            bool isYoudao = false;
            string google = "";
            switch (searchEnginer)
            {
                case "百度":
                    // Decoding first keeps an already percent-encoded keyword from being encoded
                    // twice. ToUpper then makes the hex escapes upper-case, but it also
                    // upper-cases plain letters, so "seo" is sent as "SEO".
                    stringKeyWord = System.Web.HttpUtility.UrlDecode(keyword, Encoding.UTF8);
                    stringKeyWord = System.Web.HttpUtility.UrlEncode(stringKeyWord, Encoding.UTF8).ToUpper();
                    break;
                case "谷歌":
                    stringKeyWord = System.Web.HttpUtility.UrlEncode(keyword);
                    // This branch and Bing's fill google, the address GetOtherRanking fetches; here
                    // a query-string fragment holding the address from Google.GetGoogleUrl and the
                    // encoded keyword as prefix.
                    google = string.Format("?q={0}&complete=1&aq=f&safe=images&prefix={1}", Google.GetGoogleUrl(), stringKeyWord);
                    break;
                case "搜狗":
                    // Encoding.Default is the machine's ANSI code page, so this engine and the
                    // next get the keyword bytes in that code page rather than UTF-8.
                    stringKeyWord = System.Web.HttpUtility.UrlEncode(keyword, Encoding.Default);
                    break;
                case "搜搜":
                    stringKeyWord = System.Web.HttpUtility.UrlEncode(keyword, Encoding.Default);
                    break;
                case "有道":
                    stringKeyWord = System.Web.HttpUtility.UrlEncode(keyword);
                    // Makes GetOtherRanking take the result count from the Youdao parser instead
                    // of the regex.
                    isYoudao = true;
                    break;
                case "QKS":
                    stringKeyWord = System.Web.HttpUtility.UrlEncode(keyword);
                    break;
                case "Bing":
                    google = "http://cn.bing.com/search?q=" + System.Web.HttpUtility.UrlEncode(keyword);
                    break;
                default:
                    break;
            }
            if (searchEnginer == "百度")
            {
                // Two result pages, at offsets pn=0 and pn=50, are fetched and their matches
                // joined in that order. Both calls pass startResult 0, and each entry's
                // CurrentRanking comes from the result block's id, not from the loop counter.
                string url1 = Baidu.GetBaiduUrl(true) + "/s?wd={0}&rsv_page=1&pn={1}";
                List<KeysView> rank1 = GetBaiduRanking(string.Format(url1, stringKeyWord, 0), regexResult, xPathUrl, 0, keyword, url, isFirst, isRoot);
                ranks.AddRange(rank1);
                List<KeysView> rank2 = GetBaiduRanking(string.Format(url1, stringKeyWord, 50), regexResult, xPathUrl, 0, keyword, url, isFirst, isRoot);
                ranks.AddRange(rank2);
            }
            else
            {
                // Every other engine gets a single request. Matches are appended to ranks through
                // the ref parameter, and errors there are logged rather than thrown.
                GetOtherRanking(ref ranks, google, isYoudao, regexResult, xPathUrl, 0, keyword, url, isFirst, isRoot);
            }
            return ranks;
        }

        /// <summary>
        /// Scans one result page. It downloads seUrl, gets the indexed count from GetResultNum,
        /// selects candidate links with xPathUrl, and builds a KeysView for each link that belongs
        /// to the site. Any exception is rethrown to GetRankings, so a failure here ends that whole
        /// call and drops the results gathered so far.
        /// </summary>
        private static List<KeysView> GetBaiduRanking(string seUrl, string regexString, string xPathUrl, int startResult, string keyword, string url, bool isFirst = false, bool isRoot = true)
        {
            List<KeysView> ranks = new List<KeysView>();
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.Url = seUrl;

                // httpClient.Url was set before this conversion, so the request uses the original
                // seUrl, while the stored SeUrl and the matching URL use the half-width forms.
                seUrl = StringPlus.FullCodeToHalfCode(seUrl);
                url = StringPlus.FullCodeToHalfCode(url);

                string matchs = httpClient.GetString();
                HtmlDocument htmlDoc = new HtmlDocument();
                htmlDoc.LoadHtml(matchs);
                int includeNum = GetResultNum(matchs, regexString);

                HtmlNodeCollection nodeHighlight = htmlDoc.DocumentNode.SelectNodes(xPathUrl);

                if (nodeHighlight != null)
                {
                    // i runs from startResult and nodes are read at i - startResult; with
                    // startResult 0, the i > 100 check stops the scan after 101 nodes.
                    for (int i = startResult; i < startResult + nodeHighlight.Count; i++)
                    {
                        if (i > 100)
                        {
                            break;
                        }
                        HtmlNode node = nodeHighlight[i - startResult];
                        if (node != null)
                        {
                            string dstUrl = node.Attributes["href"].Value;
                            if (dstUrl != null)
                            {
                                if (dstUrl.Length > 5 && !dstUrl.Substring(0, 5).Contains("http:") && !dstUrl.StartsWith("https:"))
                                {
                                    dstUrl = "http:" + dstUrl;
                                }
                            }
                            bool isMatch = false;
                            // isRoot picks matching on the site's root domain through
                            // IsMatchRootUrl; otherwise matching uses the GetDryUrl form through
                            // IsMatchDryUrl.
                            if (isRoot)
                            {
                                isMatch = RequestPlus.IsMatchRootUrl(node, RequestPlus.GetRootUrl(url), KeywordType.普通关键词, "");
                            }
                            else
                            {
                                isMatch = RequestPlus.IsMatchDryUrl(node, RequestPlus.GetDryUrl(url), KeywordType.普通关键词, "");
                            }
                            if (isMatch)
                            {
                                KeysView rank = new KeysView();
                                // The link's grandparent is treated as the whole result block; the
                                // related-URL lookup, the id and the snippet XPaths below are all
                                // taken relative to it.
                                HtmlNode parentNode = node.ParentNode.ParentNode;
                                try
                                {
                                    string title = string.Empty;
                                    if (Baidu.GetRelateUrl(parentNode) == null)
                                    {
                                        title = Baidu.GetRelateUrlDomain(new Uri("http://" + url));
                                    }
                                    else
                                    {
                                        title = Baidu.GetRelateUrlDomain(Baidu.GetRelateUrl(parentNode));
                                    }
                                    HtmlAttribute attr = parentNode.Attributes["id"];
                                    if (attr != null)
                                    {
                                        string id = attr.Value.Trim();
                                        // CurrentRanking is set only from a numeric id attribute
                                        // on the block; without one it keeps the KeysView default.
                                        if (PageValidate.IsNumber(id))
                                        {
                                            rank.CurrentRanking = int.Parse(id);
                                        }
                                    }
                                    rank.id = Guid.NewGuid();
                                    rank.Keyword = keyword;
                                    rank.Url = RequestPlus.GetRootUrl(title);
                                    rank.UrlPrefix = RequestPlus.GetUrlPrefix(title);
                                    rank.IncludeNum = includeNum;
                                    rank.PageTitle = node.InnerText;
                                    rank.SeUrl = seUrl;
                                    rank.LinkUrl = dstUrl;
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Logs.Error("解析Baidu.Title异常：" + keyword, ex);
                                    BLL.Client.OprBugs.Error("解析Baidu.Title异常：", ex, BugProduct.类库, "", seUrl, url, keyword, parentNode.InnerHtml);
                                    // A failure while reading the block is logged and reported,
                                    // and continue skips this link, including the isFirst check at
                                    // the loop end, so no half-filled entry is added.
                                    continue;
                                }
                                // Five snippet locations are tried in order and the first one
                                // found wins; the first space-separated token of its text becomes
                                // RalateUrl.
                                HtmlNode nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[1]/font");
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[2]/text()");
                                }
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[2]/span/text()");
                                }
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div/font/text()");
                                }
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div/text()");
                                }

                                if (nodeRk != null)
                                {
                                    string titleAndUrl = nodeRk.InnerText.Trim();
                                    if (StringPlus.IsNotNull(titleAndUrl))
                                    {
                                        string[] arrTitle = titleAndUrl.Split(' ');
                                        if (arrTitle.Length > 0)
                                        {
                                            rank.RalateUrl = arrTitle[0].Trim();
                                        }
                                    }
                                    // CacheUrl is filled only when a link exists inside the second
                                    // div's span.
                                    HtmlNode nodeC = node.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[2]/span/a");
                                    if (nodeC != null)
                                    {
                                        rank.CacheUrl = nodeC.Attributes["href"].Value;
                                    }
                                    // The snapshot time is fixed at DateTime.MinValue here, while
                                    // GetOtherRanking reads it from the block.
                                    rank.ShotTime = DateTime.MinValue;
                                }
                                // The entry is added even when no snippet node was found, carrying
                                // only the fields set in the try block.
                                ranks.Add(rank);
                            }
                        }
                        // With isFirst, the scan stops right after the first matched result.
                        if (isFirst && ranks.Count > 0)
                        {
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return ranks;
        }
        /// <summary>
        /// Runs the same scan as GetBaiduRanking for the other engines, with four differences.
        /// Results go into the caller's list through ref, the count comes from Youdao.GetResults
        /// when isYoudao is set, the snapshot time is read from the block, and a block without a
        /// numeric id ranks by its position. Exceptions are logged, not thrown, so entries added
        /// before a failure stay in the list.
        /// </summary>
        private void GetOtherRanking(ref List<KeysView> ranks, string seUrl, bool isYoudao, string regexString, string xPathUrl, int startResult, string keyword, string url, bool isFirst = false, bool isRoot = true)
        {
            HttpClient httpClient = new HttpClient();
            httpClient.Url = seUrl;
            try
            {
                seUrl = StringPlus.FullCodeToHalfCode(seUrl);
                url = StringPlus.FullCodeToHalfCode(url);

                string matchs = httpClient.GetString();
                HtmlDocument htmlDoc = new HtmlDocument();
                htmlDoc.LoadHtml(matchs);
                int includeNum = 0;
                if (isYoudao)
                {
                    Youdao youDao = new Youdao();
                    includeNum = youDao.GetResults(matchs);
                }
                else
                {
                    includeNum = GetResultNum(matchs, regexString);
                }

                HtmlNodeCollection nodeHighlight = htmlDoc.DocumentNode.SelectNodes(xPathUrl);
                if (nodeHighlight != null)
                {
                    for (int i = startResult; i < startResult + nodeHighlight.Count; i++)
                    {
                        if (i > 100)
                        {
                            break;
                        }
                        HtmlNode node = nodeHighlight[i - startResult];
                        if (node != null)
                        {
                            string dstUrl = node.Attributes["href"].Value;
                            if (dstUrl != null)
                            {
                                if (dstUrl.Length > 5 && !dstUrl.Substring(0, 5).Contains("http:") && !dstUrl.StartsWith("https:"))
                                {
                                    dstUrl = "http:" + dstUrl;
                                }
                            }
                            bool isMatch = false;
                            if (isRoot)
                            {
                                isMatch = RequestPlus.IsMatchRootUrl(node, RequestPlus.GetRootUrl(url), KeywordType.普通关键词, "");
                            }
                            else
                            {
                                isMatch = RequestPlus.IsMatchDryUrl(node, RequestPlus.GetDryUrl(url), KeywordType.普通关键词, "");
                            }
                            if (isMatch)
                            {
                                KeysView rank = new KeysView();
                                HtmlNode parentNode = node.ParentNode.ParentNode;
                                try
                                {
                                    string title = string.Empty;
                                    if (Baidu.GetRelateUrl(parentNode) == null)
                                    {
                                        title = Baidu.GetRelateUrlDomain(new Uri("http://" + url));
                                    }
                                    else
                                    {
                                        title = Baidu.GetRelateUrlDomain(Baidu.GetRelateUrl(parentNode));
                                    }

                                    HtmlAttribute attr = parentNode.Attributes["id"];
                                    if (attr != null)
                                    {
                                        string id = attr.Value.Trim();
                                        if (PageValidate.IsNumber(id))
                                        {
                                            rank.CurrentRanking = int.Parse(id);
                                        }
                                    }
                                    if (rank.CurrentRanking == 0) rank.CurrentRanking = i + 1;
                                    rank.id = Guid.NewGuid();
                                    rank.Keyword = keyword;
                                    rank.Url = RequestPlus.GetRootUrl(title);
                                    rank.UrlPrefix = RequestPlus.GetUrlPrefix(title);
                                    rank.IncludeNum = includeNum;
                                    rank.PageTitle = node.InnerText;
                                    rank.SeUrl = seUrl;
                                    rank.LinkUrl = dstUrl;
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Logs.Error("解析Baidu.Title异常：" + keyword, ex);
                                    BLL.Client.OprBugs.Error("解析Baidu.Title异常：", ex, BugProduct.类库, "", seUrl, url, keyword, parentNode.InnerHtml);
                                    continue;
                                }
                                HtmlNode nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[1]/font");
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[2]/text()");
                                }
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[2]/span/text()");
                                }
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div/font/text()");
                                }
                                if (nodeRk == null)
                                {
                                    nodeRk = node.ParentNode.ParentNode.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div/text()");
                                }
                                if (nodeRk != null)
                                {
                                    string titleAndUrl = nodeRk.InnerText.Trim();
                                    if (StringPlus.IsNotNull(titleAndUrl))
                                    {
                                        string[] arrTitle = titleAndUrl.Split(' ');
                                        if (arrTitle.Length > 0)
                                        {
                                            rank.RalateUrl = arrTitle[0].Trim();
                                        }
                                    }
                                    HtmlNode nodeC = node.SelectSingleNode(node.ParentNode.ParentNode.XPath + "/div[2]/span/a");
                                    if (nodeC != null)
                                    {
                                        rank.CacheUrl = nodeC.Attributes["href"].Value;
                                    }
                                    // GetPageShotTime receives the result block's full OuterHtml
                                    // and an empty second argument.
                                    rank.ShotTime = new Baidu().GetPageShotTime(node.ParentNode.ParentNode.OuterHtml, "");
                                }
                                ranks.Add(rank);
                            }
                        }
                        if (isFirst && ranks.Count > 0)
                        {
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.Logs.Error("解析百度排名异常：" + keyword + "\r\n" + seUrl, ex);
                // A thread abort is only logged and not reported through OprBugs; the runtime
                // raises ThreadAbortException again at the end of the catch block anyway.
                if (ex.GetType().FullName == "System.Threading.ThreadAbortException") return;
                BLL.Client.OprBugs.Error("解析百度排名异常：", ex, BugProduct.类库, "", seUrl, keyword);
            }

        }
    }
}
