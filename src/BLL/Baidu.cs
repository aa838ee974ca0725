/*
 * Reads site metrics from Baidu result pages: rankings, result, index and backlink counts,
 * snapshot dates, weight, promoted listings, keyword popularity and redirect targets. Most methods
 * build a query on a host that GetBaiduUrl picks at random from embedded configuration, fetch it
 * with Common.HttpClient and parse it with HtmlAgilityPack XPath queries. Count methods share the
 * RegexResult pattern set by the constructor and hand it to UrlHelper. GetPageRank(url, pr)
 * combines a supplied weight with Sogou's and with this class's index count. Failures are mostly
 * logged and mapped to 0, -1, DateTime.MinValue, an empty string or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using Common;
using Model.Client;
using System.Web;

namespace BLL
{
    public class Baidu : ISearchEnginer
    {
        /// <summary>
        /// Result-count pattern read by GetResultNum, GetResults and the ranking calls; the
        /// constructor fills it, and replacing it through RegexResult changes how every count on
        /// this instance is parsed.
        /// </summary>
        private String regexresult;
        public string RegexResult
        {
            get { return regexresult; }
            set { regexresult = value; }
        }

        #region ISearchEnginer 成员

        /// <summary>
        ///  Baidu 得到排名
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            UrlHelper urlhelper = new UrlHelper();
            // Returns every ranking UrlHelper finds; GetFirstRank makes the same call with true in
            // place of false and keeps only the first entry.
            return urlhelper.GetRankings(keywords, url, "百度", RegexResult, "//h3/a", false, true);
        }

        /// <summary>
        /// 读取关键词排名情况
        /// </summary>
        /// <param name="keywords">关键词</param>
        /// <param name="url">域名</param>
        /// <returns></returns>
        public KeysView GetFirstRank(string keywords, string url, bool isRoot = true)
        {
            KeysView KeysView = null;
            UrlHelper urlhelper = new UrlHelper();
            List<KeysView> keysviewlist = urlhelper.GetRankings(keywords, url, "百度", RegexResult, "//h3/a", true, isRoot);
            if (keysviewlist.Count > 0)
            {
                KeysView = keysviewlist[0];
            }
            return KeysView;
        }

        public int GetRank(string keyword, string url)
        {
            // 0 stands for not ranked, since GetFirstRank returns null when the list is empty;
            // GetRank always checks with the default isRoot of true.
            int rank = 0;
            KeysView keysview = GetFirstRank(keyword, url);
            if (keysview != null)
            {
                rank = keysview.CurrentRanking;
            }
            return rank;
        }

        /// <summary>
        /// 读取关键词检索结果数量
        /// </summary>
        /// <param name="html">html的源代码</param>
        /// <returns></returns>
        public int GetResultNum(string html)
        {
            int num = UrlHelper.GetResultNum(html, RegexResult);
            return num;
        }

        /// <summary>
        /// 结果页中网站的排名
        /// </summary>
        public KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle)
        {
            return UrlHelper.GetRanking(html, url, keywordType, pageTitle, "//h3/a", GetResultNum(html));
        }

        /// <summary>
        /// 获取网址的百度权重
        /// </summary>
        public int GetPageRank(string url)
        {
            // -1 means unknown; it is also what callers get when the API returns no model, because
            // the null dereference lands in the catch.
            int pr = -1;
            try
            {
                // Requests the BaiduBr entry through HttpApiManager and takes the weight from the
                // Br field of the typed reply.
                BaiduBrModel model = new HttpApiManager().HttpApiRequest<BaiduBrModel>("BaiduBr", url, true);
                pr = model.Br;
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return pr;
        }

        /// <summary>
        /// 获取网址的百度权重 (百度权重多接口)
        /// </summary>
        /// <remarks>
        /// * 百度权重多接口获取
        /// * k = (pr + pr2) / 2
        /// </remarks>        
        public int GetPageRank(string url, int pr)
        {
            if (!url.ToLower().Contains("http://"))
            {
                url = "http://" + url;
            }

            Sogou sogou = new Sogou();
            int pr2 = sogou.GetPageRank(url);
            // Dividing by 2.0 keeps the half for rounding, e.g. pr 3 and pr2 4 give 3.5.
            double acturalpr = (pr + pr2) / 2.0;

            // Math.Round rounds halves to even by default: 3.5 becomes 4 but 2.5 (pr 2, pr2 3)
            // becomes 2. The result is then capped at 10.
            int parserpr = (int)Math.Round(acturalpr);
            if (parserpr > 10)
            {
                parserpr = 10;
            }

            // A site with no Baidu index entries is forced to 0 whatever the two sources say; this
            // costs one more search on the root URL.
            if (this.GetIncludeNum(RequestPlus.GetRootUrl(url)) == 0)
            {
                parserpr = 0;
            }

            return parserpr;
        }

        /// <summary>
        /// 获取网站收录次数(百度)
        /// </summary>
        /// <param name="url">Url地址</param>
        /// <returns>The Includes.</returns>
        public int GetIncludeNum(string url)
        {
            // %3a is the encoded colon, so the query is site:url followed by an encoded space; url
            // itself is URL-encoded and the host may change on every call.
            string schurl = string.Format("{0}/s?wd=site%3a{1}%20", GetBaiduUrl(),StringHelper.UrlEncode(url, Encoding.UTF8));
            return GetResults(schurl);
        }

        /// <summary>
        /// 获取页面快照的时间
        /// </summary>
        /// <returns>The Site Shot Time.</returns>
        /// <param name="url">URL address.</param>
        public DateTime GetSiteShotTime(string url)
        {
            // Searches for the URL itself and passes it on so GetPageShotTime can reject a top
            // result from another site.
            string strUrl = string.Format("{0}/baidu?wd={1}", GetBaiduUrl(), url);
            Common.HttpClient hc = new Common.HttpClient(strUrl);
            DateTime time = this.GetPageShotTime(hc.GetString(), url);
            return time;
        }

        /// <summary>
        /// 获取页面快照的时间
        /// </summary>
        /// <returns>The page shot time.</returns>
        /// <param name="html">Html</param>
        public DateTime GetPageShotTime(string html,string validateUrl = "")
        {
            // DateTime.MinValue is the no-snapshot value, returned when no node, no matching URL
            // or no parseable date is found.
            DateTime time = DateTime.MinValue;
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            // Tries a span with class g first, then the c-showurl span inside a result table; only
            // the first match in the page is read, so the date comes from the top result.
            HtmlAgilityPack.HtmlNode node = doc.DocumentNode.SelectSingleNode("//span[@class='g']");
            if (node == null)
            {
                node = doc.DocumentNode.SelectSingleNode("//table[@class='result c-container ']//span[@class='c-showurl']");
            }
            if (node != null)
            {
                string strTime = node.InnerText;
                validateUrl = validateUrl.Replace("http://", "");
                if (validateUrl != "" && !strTime.Contains(validateUrl))
                {
                    return DateTime.MinValue;
                }
                // Accepts a dashed date such as 2014-5-3 with a year from 2000 to 2099, a run of
                // six to eight digits starting with 20, or a relative phrase such as 3小时前
                // (3 hours ago) or 2天前 (2 days ago).
                string result = StringPlus.RegularInput("(((20\\d\\d-\\d{1,2}-\\d{1,2}|(20\\d\\d\\d{1,2}\\d{1,2}))|(\\d+[小时天]前))(?!>转换))", strTime);
                // A snapshot taken hours ago counts as now; a 天前 (days ago) phrase or a digit run
                // stays as matched and becomes a date only if PageValidate.IsDateTime accepts it.
                if (result.Contains("小时前"))
                {
                    result = DateTime.Now.ToString();
                }
                if (PageValidate.IsDateTime(result))
                {
                    time = DateTime.Parse(result);
                }
            }
            return time;
        }

        /// <summary>
        /// 获取关键词百度搜索结果的相关url
        /// </summary>
        /// <param name="resultNode"></param>
        /// <returns></returns>
        public static Uri GetRelateUrl(HtmlAgilityPack.HtmlNode resultNode)
        {
            // Stays null when the result has no g span, its text is empty, or the first segment is
            // rejected by RequestPlus.IsUrl.
            Uri relateUri = null;
            // Prefixing the node's own XPath keeps the search inside this result, so another
            // result's g span is not picked up.
            HtmlAgilityPack.HtmlNode node = resultNode.SelectSingleNode(
                                                resultNode.XPath +
                                                "//span[@class='g']");
            if (node != null && StringPlus.IsNotNull(node.InnerText))
            {
                string text = StringHelper.HtmlDecode(node.InnerText);
                // Only the text before the first &gt; token is kept as the URL candidate.
                string[] temp = text.Split(new string[] { "&gt;" }, StringSplitOptions.RemoveEmptyEntries);
                if (temp.Length > 0)
                {
                    string result = temp[0];
                    if (RequestPlus.IsUrl(result))
                    {
                        if (!result.Contains("http://"))
                        {
                            result = "http://" + result;
                        }
                        relateUri = new Uri(result);
                    }
                }
            }
            return relateUri;
        }

        /// <summary>
        /// 获取关键词百度搜索结果的相关url的域名部分
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string GetRelateUrlDomain(Uri uri)
        {
            // A null Uri from GetRelateUrl maps to an empty string, so the two calls chain without
            // a null check.
            if (uri == null) return string.Empty;
            string domain = uri.Host;
            return domain;
        }

        /// <summary>
        /// 获取外链数(百度)
        /// </summary>
        /// <param name="url">Url地址.</param>
        public int GetRefLinks(string url)
        {
            string schurl = string.Format("{0}/links?wd={1}", GetBaiduUrl(),StringHelper.UrlEncode(url, Encoding.UTF8));
            return GetResults(schurl);
        }

        //获取网页搜索结果数
        private int GetResults(string schurl)
        {
            return UrlHelper.GetIncludeNum(schurl, RegexResult);
        }

        /// <summary>
        ///  Baidu 查询是否推广页面
        /// </summary>
        /// <param name="keyword"></param>
        public bool IsTuiguang(string keyword)
        {
            bool isTgPage = false;

            // Encoding.Default is the machine's ANSI code page, unlike GetBaiduHtmlSource, which
            // encodes as UTF-8 and sends ie=utf-8.
            string strKeyword = HttpUtility.UrlEncode(keyword, System.Text.Encoding.Default);
            string url = string.Format("{0}/baidu?wd={1}", GetBaiduUrl(), strKeyword);
            Common.HttpClient hc = new Common.HttpClient(url);
            hc.MaximumAutomaticRedirections = 5;
            hc.AllowAutoRedirect = true;
            hc.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0 Safari/537.36";

            try
            {
                string source = hc.GetString();

                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(source);
                // Any EC_mr15 block in the left result column counts as a promoted listing; none
                // found, or any failure, gives false.
                HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@id='content_left']//div[@class='EC_mr15']");
                if (nodes != null && nodes.Count > 0)
                {
                    isTgPage = true;
                }
            }
            catch (Exception e)
            {
                Logs.Error(e);
            }
            return isTgPage;
        }

        /// <summary>
        /// 获取百度跳转链接的url
        /// </summary>
        /// <param name="sLink"></param>
        /// <returns></returns>
        public string GetRedirectLink(string sLink)
        {
            try
            {
                Common.HttpClient hc = new Common.HttpClient(sLink);
                hc.AllowAutoRedirect = true;
                hc.TimeOut = 20000;
                string source = hc.GetString();

                // ResponseUri is the final address after redirects; without it, a second request
                // with redirects off reads the Location header instead.
                if (hc.ResponseUri != null)
                {
                    return hc.ResponseUri.ToString();
                }
                else
                {
                    hc.AllowAutoRedirect = false;
                    return hc.GetResponse().Headers["Location"];
                }
            }
            catch (Exception ex)
            {
                Logs.Error("GetRedirectLink,url" + sLink, ex);
                // On failure the caller falls back to the original link.
                return sLink;
            }

        }

        /// <summary>
        /// 获取html中指定域名的rank
        /// </summary>
        /// <param name="html"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        public int GetRankByHtml(string html, string domain)
        {
            // 0 means not found: empty HTML, no result containers, or no result whose g span
            // contains domain.
            int rank = 0;
            if (!string.IsNullOrEmpty(html))
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(html);
                // The class value starts with a space and must match exactly, so containers with
                // other class lists are skipped.
                HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@id='content_left']//div[@class=' c-container']");
                if (nodes != null)
                {
                    foreach (HtmlAgilityPack.HtmlNode node in nodes)
                    {
                        try
                        {
                            HtmlAgilityPack.HtmlNode n = node.SelectSingleNode(node.XPath + "//span[@class='g']");
                            if (n != null && n.InnerText.Contains(domain))
                            {
                                // The rank is read from the container's id attribute and the first
                                // match wins; a missing or non-numeric id throws inside the try,
                                // is logged to both sinks, and the loop goes on.
                                rank = int.Parse(node.Attributes["id"].Value);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.Error("GetRankByHtml HtmlNode", ex);
                            Client.OprBugs.Error("GetRankByHtml HtmlNode", ex, BugProduct.类库, "");
                        }


                    }
                }

            }
            return rank;
        }

        /// <summary>
        /// 下载百度搜索结果页html
        /// </summary>
        /// <param name="key">关键词，自动转Encoding</param>
        /// <param name="pn">搜索页数</param>
        /// <returns></returns>
        public string GetBaiduHtmlSource(string key, int pn = 0)
        {
            // HttpUtility.UrlEncode defaults to UTF-8, matching ie=utf-8; pn is passed through as
            // given, and an empty string is returned when the download fails.
            string url = string.Format("{0}/s?wd={1}&tn=baiduhome_pg&ie=utf-8&pn={2}",
                     GetBaiduUrl(), HttpUtility.UrlEncode(key), pn);

            Common.HttpClient hc = new Common.HttpClient(url);
            string html = string.Empty;
            try
            {
                html = hc.GetString();
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return html;
        }

        /// <summary>
        /// 查找html中符合domain的页面结果
        /// </summary>
        /// <param name="domain">domian-root</param>
        /// <param name="key">关键词</param>
        /// <param name="pn">页数</param>
        /// <returns></returns>
        public List<BaiduPage> GetResultListByDomain(string domain, string key, int pn)
        {
            string url = string.Format("{0}/s?wd={1}&tn=baiduhome_pg&ie=utf-8&pn={2}",
                     GetBaiduUrl(), HttpUtility.UrlEncode(key), pn);
            Common.HttpClient hc = new Common.HttpClient(url);
            string html = string.Empty;
            try
            {
                html = hc.GetString();
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }

            List<BaiduPage> results = new List<BaiduPage>();

            if (!string.IsNullOrEmpty(html))
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(html);
                HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@id='content_left']//div[@class=' c-container']");
                if (nodes != null)
                {
                    foreach (HtmlAgilityPack.HtmlNode node in nodes)
                    {

                        try
                        {
                            HtmlAgilityPack.HtmlNode n = node.SelectSingleNode(node.XPath + "//span[@class='g']");
                            if (n != null && n.InnerText.Contains(domain))
                            {
                                // Keeps the id and inner HTML; the break after Add means the list
                                // holds at most one page, the first whose g span contains domain.
                                BaiduPage item = new BaiduPage()
                                {
                                    Id = int.Parse(node.Attributes["id"].Value),
                                    Content = node.InnerHtml
                                };
                                results.Add(item);
                                break;
                            }

                        }
                        catch (Exception ex)
                        {
                            // Per-result parse errors such as a missing id are logged to both
                            // sinks, and the remaining results are still checked.
                            Logs.Error("重试失败3次CheckRefresh", ex);
                            Client.OprBugs.Error("重试失败3次CheckRefresh", ex, BugProduct.类库, "");
                        }

                    }
                }
            }
            return results;
        }

        /// <summary>
        /// 获取域名对应的IP信息页面
        /// </summary>
        /// <returns></returns>
        public string GetBaiduIp(string rooturl)
        {
            // A null host is rejected before the try and surfaces as ArgumentNullException, while
            // download failures return null.
            if (rooturl == null)
            {
                throw new ArgumentNullException("rooturl");
            }
            try
            {
                string url = string.Format("http://tool.chinaz.com/Tools/IP.aspx?url={0}&total=1", rooturl);
                Common.HttpClient hc = new Common.HttpClient(url);
                string source = hc.GetString();
                return source;
            }
            catch (Exception)
            {
                return null;
            }

        }

        public static string GetBaiduUrl(bool multiNode = true)
        {
            // Default host, used when multiNode is false or when reading the configuration or
            // picking a node fails, including when no Url node is listed.
            string baiduUrl = "http://www.baidu.com";

            try
            {

                if (multiNode)
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml(Client.Properties.Resources.StaticConfig);
                    System.Xml.XmlNodeList list = doc.SelectNodes("//EnviromentSettings/BaiduEnviroment/Node/Url");
                    if (list != null)
                    {
                        // A new Random per call picks one configured node uniformly; calls made
                        // close together can share a seed and so pick the same host.
                        var ran = new Random();
                        int index = ran.Next(0, list.Count);
                        baiduUrl = list[index].InnerText;
                    }
                }
            }
            catch (Exception)
            {
                baiduUrl = "http://www.baidu.com";
            }
            return baiduUrl;
        }

        /// <summary>
        /// 关键词热度
        /// </summary>
        /// <param name="key">关键词</param>
        /// <returns></returns>
        public static int GetKeyHot(string key)
        {
            int hot = 0; //heat
            try
            {
                string url = "http://index.baidu.com/ci/pc/wordinfo_search/";
                Common.HttpClient hc = new Common.HttpClient(url);
                hc.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.125 Safari/537.36";
                // The keyword is sent in PostingData as the wd field, not in the query string.
                hc.PostingData.Add("wd", key);
                var html = hc.GetString();
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(html);
                HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//ul[@class='word-list']/li");
                if (nodes != null)
                {
                    foreach (HtmlAgilityPack.HtmlNode node in nodes)
                    {
                        HtmlAgilityPack.HtmlNode n = node.SelectSingleNode(node.XPath + "//a[1]");
                        if (n != null)
                        {
                            // First match: the link text with any ... removed equals key ignoring
                            // case, and the item carries a cos_rate span whose text IntPlus.Parse
                            // turns into the result.
                            if (n.InnerText.Replace("...", "").ToLower() == key.ToLower() && node.SelectSingleNode(node.XPath + "//span[@class='cos_rate']") != null)
                            {
                                hot = IntPlus.Parse(node.SelectSingleNode(node.XPath + "//span[@class='cos_rate']").InnerText);
                                break;
                            }
                            else if (hot == 0 && n.SelectSingleNode(n.XPath + "//strong[1]") != null && n.SelectSingleNode(n.XPath + "//strong[1]").InnerText.ToLower() == key.ToLower() && node.SelectSingleNode(node.XPath + "//span[@class='cos_rate']") != null)
                            {
                                // Fallback match on the first strong element inside the link, for
                                // items whose full link text differs from key.
                                hot = IntPlus.Parse(node.SelectSingleNode(node.XPath + "//span[@class='cos_rate']").InnerText);
                                break;
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and ends the scan; hot is set only just before a break,
                // so the result is then 0.
                Logs.Error(ex);
            }
            return hot;
        }

        /// <summary>
        /// 获取百度跳转（结果页点击效果）
        /// </summary>
        /// <param name="url"></param>
        /// <returns>JSON格式的结果：-1 无结果，0 或 1</returns>
        public string DownBr(string url)
        {
            string sUrl = string.Format("{0}/s?wd={1}", GetBaiduUrl(),url);
            List<ShotInfo> nc = new SiteHelper().GetLinks(new Uri(sUrl), false);
            // -1 means GetLinks found no link on the search page for url; the value is returned as
            // JSON text, e.g. -1.
            int result = -1;
            if (nc.Count > 0)
            {
                string hrefVal = string.Empty;
                if (nc[0].ResultUrl != null)
                {
                    hrefVal = nc[0].ResultUrl.Replace("http://", "").Replace("...", "");
                }
                else
                {
                    hrefVal = new Baidu().GetRedirectLink(nc[0].RedirectUrl);
                    if (hrefVal != null)
                    {
                        hrefVal = hrefVal.Replace("https://www.", "").Replace("...", "");
                    }
                }
                //过滤高亮显示的关键词标签
                hrefVal = Common.StringHelper.Replace(hrefVal, "<.+?>", "").Trim();

                if (RequestPlus.GetRootUrl(url) == url)
                {
                    hrefVal = hrefVal.Replace("http://", "");
                }

                string[] temp = hrefVal.Split(new string[] { url }, StringSplitOptions.RemoveEmptyEntries);

                if (temp.Length >= 2)
                {
                    result = 1;
                }
                else
                {
                    result = temp.Length == 0 || temp[0].Equals("```") ? 0 : 1;
                }
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(result);
        }


        #endregion

        public Baidu()
        {
            // Captures the text between 百度为您找到相关结果 (Baidu found related results for you) in the
            // nums span and the following 个, allowing up to ten non-digits first, e.g. 约1,230,000
            // from 百度为您找到相关结果约1,230,000个.
            this.RegexResult = "(?<=<span class=\"nums\".{0,50}>百度为您找到相关结果)\\D{0,10}\\d*(,\\d{3})*(,\\d{3})*(?=个)";
        }
    }
}
