/*
 * Collects search-engine figures and on-page SEO data for a site, a page or a keyword.
 * Search-engine numbers such as index counts, ranks and backlinks come from ISearchEnginer
 * implementations chosen by an engine enum. Result-page scraping, page metadata and link lists
 * come from fetching HTML with Common.HttpClient and querying it with HtmlAgilityPack XPath. Other
 * figures, such as speed, domain age, Alexa data and site value, are scraped from remote web
 * tools. Each call builds its own client and document and the class has no fields, so calls share
 * no state. Failures are mostly logged and turned into null, an empty value or "0" rather than
 * thrown.
 */
using BLL.Client;
using Common;
using Model;
using Model.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using HtmlAgilityPack;
using System.Net;
using System.IO;
using System.Xml;
using LinkInfo = Model.Client.LinkInfo;

namespace BLL
{
    /// <summary>
    /// Stateless helper: every method works only on its arguments and the objects it creates.
    /// Instances can be made freely and used from any thread, and the Uri overload of GetLinks does
    /// exactly that by creating a new SiteHelper for parsing.
    /// </summary>
    public class SiteHelper
    {
        /// <summary>
        /// Returns an engine's result count for a URL, limited to a recent time window, as a
        /// string. Baidu and Google each build their own query and time filter. Any other engine
        /// value skips the switch and returns the initial "0".
        /// </summary>
        public string GetInclude(string url, Common.DateType dateType, Common.Engine engine)
        {
            string num = "0";
            Common.HttpClient httpClient = new Common.HttpClient();
            ISearchEnginer searchEnginer;
            string Url;
            switch (engine)
            {
                case Common.Engine.baidu:
                    searchEnginer = new Baidu();
                    Url = string.Format(@"{0}/baidu.php?url={1}", Baidu.GetBaiduUrl(true), url);
                    switch (dateType)
                    {
                        // For Baidu the window is a pair of stamps from TimeHelper, start then
                        // end, placed in the gpc parameter. Day uses the current-day stamp for
                        // both ends, week and month start from their own stamp and end at the
                        // current day, and all adds no filter.
                        case Common.DateType.day: Url += "&gpc=stf=" + Common.TimeHelper.GetCurrDayStamp().ToString() + "," + Common.TimeHelper.GetCurrDayStamp().ToString() + "|stftype=1"; break;
                        case Common.DateType.week: Url += "&gpc=stf=" + Common.TimeHelper.GetNearlyAWeekStamp().ToString() + "," + Common.TimeHelper.GetCurrDayStamp().ToString() + "|stftype=1"; break;
                        case Common.DateType.month: Url += "&gpc=stf=" + Common.TimeHelper.GetNearlyAMonthStamp().ToString() + "," + Common.TimeHelper.GetCurrDayStamp().ToString() + "|stftype=1"; break;
                        case Common.DateType.all: break;
                    }
                    httpClient.Url = Url;
                    string result = httpClient.GetString();
                    // The Baidu instance is only used to parse the count out of the fetched HTML;
                    // the request itself goes through the local httpClient.
                    int num2 = searchEnginer.GetResultNum(result);
                    num = num2.ToString();
                    break;
                case Common.Engine.google:
                    Google google = new Google();
                    // The Google query template from GetQueryUrlSim is filled with the engine base
                    // and the URL. The tbs suffix narrows the window, and DateType.all adds
                    // nothing. Google.GetResults does its own fetching, so httpClient is unused on
                    // this path.
                    Url = string.Format(google.GetQueryUrlSim(), Google.GetGoogleUrl(), url);
                    switch (dateType)
                    {
                        case Common.DateType.day: Url += "&tbs=qdr:d"; break;
                        case Common.DateType.week: Url += "&tbs=qdr:w"; break;
                        case Common.DateType.month: Url += "&tbs=qdr:m"; break;
                    }
                    num = (google.GetResults(Url)).ToString();
                    break;
            }
            return num;
        }
        /// <summary>
        /// Returns the snapshot time Baidu reports for the URL, formatted with ToShortDateString,
        /// so the text follows the current thread culture.
        /// </summary>
        public string GetSiteShot(string url)
        {
            string time = "";
            Baidu baidu = new Baidu();
            time = baidu.GetSiteShotTime(url).ToShortDateString();
            return time;
        }
        /// <summary>
        /// Page rank from the chosen engine, as a string. Only baidu, google and sogou are handled;
        /// any other engine returns "0".
        /// </summary>
        public string GetSiteRank(string url, Common.Engine engine)
        {
            string num = "0";
            ISearchEnginer searchEnginer;
            switch (engine)
            {
                case Common.Engine.baidu:
                    searchEnginer = new Baidu();
                    int num2 = searchEnginer.GetPageRank(url);
                    num = num2.ToString();
                    break;
                case Common.Engine.google:
                    searchEnginer = new Google();
                    int num3 = searchEnginer.GetPageRank(url);
                    num = num3.ToString();
                    break;
                case Common.Engine.sogou:
                    searchEnginer = new Sogou();
                    num = searchEnginer.GetPageRank(url).ToString();
                    break;
            }
            return num;
        }
        /// <summary>
        /// Maps seven engine values to their ISearchEnginer class and returns that engine's
        /// included-page count for the URL as a string.
        /// </summary>
        public string GetSiteInclude(string url, Common.Engine engine)
        {
            int num = 0;
            ISearchEnginer searchEnginer = null;
            switch (engine)
            {
                case Common.Engine.baidu:
                    searchEnginer = new Baidu();
                    break;
                case Common.Engine.google:
                    searchEnginer = new Google();
                    break;
                case Common.Engine.sogou:
                    searchEnginer = new Sogou();
                    break;
                case Common.Engine.soso:
                    searchEnginer = new Soso();
                    break;
                case Common.Engine.youdao:
                    searchEnginer = new Youdao();
                    break;
                case Common.Engine.bing:
                    searchEnginer = new Bing();
                    break;
                case Common.Engine.so:
                    searchEnginer = new So();
                    break;
            }
            num = searchEnginer.GetIncludeNum(url);
            return num.ToString();
        }
        /// <summary>
        /// Same engine mapping as GetSiteInclude, but asks the engine for its backlink count
        /// through GetRefLinks.
        /// </summary>
        public string GetRefLink(string url, Common.Engine engine)
        {
            int num = 0;
            ISearchEnginer searchEnginer = null;
            switch (engine)
            {
                case Common.Engine.baidu:
                    searchEnginer = new Baidu();
                    break;
                case Common.Engine.google:
                    searchEnginer = new Google();
                    break;
                case Common.Engine.sogou:
                    searchEnginer = new Sogou();
                    break;
                case Common.Engine.soso:
                    searchEnginer = new Soso();
                    break;
                case Common.Engine.youdao:
                    searchEnginer = new Youdao();
                    break;
                case Common.Engine.bing:
                    searchEnginer = new Bing();
                    break;
                case Common.Engine.so:
                    searchEnginer = new So();
                    break;
            }
            num = searchEnginer.GetRefLinks(url);
            return num.ToString();
        }
        /// <summary>
        /// Builds the Baidu search URL for the keyword and appends rn, the result count per page,
        /// so the default of 10 requests ten results. Fetching and parsing are left to the Uri
        /// overload, so this returns null when the fetch or parse throws.
        /// </summary>
        public List<ShotInfo> GetLinks(Model.Keywords keyword, int page = 10, bool NoCache = true)
        {
            List<ShotInfo> links = null;
            string Url = UrlHelper.GetSearchUrl(keyword.Keyword, EngineName.百度);
            Url = Url + "&rn=" + page;
            links = GetLinks(new Uri(Url), NoCache);
            return links;
        }
        /// <summary>
        /// Downloads the result page and parses it with the HTML overload. A null return means the
        /// request or parsing threw and was logged; an empty list means the page was read but held
        /// no usable entries.
        /// </summary>
        public List<ShotInfo> GetLinks(Uri uri, bool NoCache = true)
        {
            List<ShotInfo> links = null;
            try
            {
                string url = uri.AbsoluteUri;
                Common.HttpClient httpClient = new Common.HttpClient(url);
                string html = httpClient.GetString();
                links = new SiteHelper().GetLinks(html, NoCache);
            }
            catch (Exception ex)
            {
                Logs.Error("获取百度快照出错", ex);
            }
            return links;
        }
        /// <summary>
        /// Parses a Baidu result page into ShotInfo records, one per td with class 'f'. Each entry
        /// gets its URL, title, rank, snapshot link, snapshot date and related URL. Entries are
        /// handled one at a time in their own try block, so one malformed entry is logged and
        /// dropped while the rest are kept. When no td matches, the list is returned empty, not
        /// null.
        /// </summary>
        public List<ShotInfo> GetLinks(string Html, bool NoCache = true)
        {
            var links = new List<ShotInfo>();
            var Doc = new HtmlDocument();
            Doc.LoadHtml(Html);
            var Nodes = Doc.DocumentNode.SelectNodes(@"//td[@class='f']");
            if (Nodes != null)
            {
                foreach (var item in Nodes)
                {
                    #region 快照标题摘要链接
                    try
                    {
                        var info = new ShotInfo();
                        // The XPath starts from item.XPath, the absolute path of the cell, so the
                        // lookup stays inside this result. Entries without a cached-copy link are
                        // skipped when NoCache is true and kept, with CacheUrl left unset, when it
                        // is false.
                        var CacheNode = item.SelectSingleNode(item.XPath + @"/font/nobr/a[@class='m']");
                        if (CacheNode == null&&NoCache)
                            continue;
                        if (CacheNode != null)
                            info.CacheUrl = CacheNode.Attributes["href"].Value;
                        var TTNode = item.SelectSingleNode(item.XPath + @"/h3/a");
                        info.Url = TTNode.Attributes["href"].Value;
                        info.Title = TTNode.InnerText;
                        // Rank comes from the cell's id attribute. A missing or non-numeric id
                        // throws here, and the per-entry catch drops that entry.
                        var RankStr = item.Attributes["id"].Value;
                        info.Rank = int.Parse(RankStr);

                        var InfoNode = item.SelectSingleNode(item.XPath + @"/font");
                        if (InfoNode != null)
                        {

                            // First candidate for the snapshot date: a value matched against a
                            // year-month-day pattern written with the Chinese date characters,
                            // with leap-day and month-length cases spelled out.
                            var ShotTimeStr = Common.StringHelper.getMatchValue(InfoNode.InnerText, @"(?<=((20[0-1][0-9]年(0[1-9]|1[0-2])月(([0-2][1-9])|10|20|30|31))|((19[0-9][0-9]年(0[1-9]|1[0-2])月(([0-2][1-9])|10|20|30|31)))|((\d{2}(0[48]|[2468][048]|[13579][26])|((0[48]|[2468][048]|[3579][26])00))年0?2月29日)|((19[0-9][0-9]|20[0-9][0-9])年(0[469]|11)月(0[1-9]|[12][0-9]|30)日)|((19[0-9][0-9]|20[0-9][0-9])年(0?2)月(0[1-9]|1[0-9]|2[0-8])日)|((19[0-9][0-9]|20[0-9][0-9])年(0[1359]|1[02])月(0[1-9]|[12][0-9]|30|31)日)))", RegexOptions.IgnoreCase);
                            DateTime TempTime;
                            // A relative "N days ago" phrase overrides the candidate. With N=3 the
                            // date becomes today minus three days, turned back into text by
                            // ToShortDateString. A failed TryParse leaves Days at 0, which gives
                            // today.
                            if (InfoNode.InnerText.Contains("天前"))
                            {
                                int Days;
                                int.TryParse(Common.StringHelper.getMatchValue(InfoNode.InnerText, @"\d+(?=天前)", RegexOptions.IgnoreCase), out Days);
                                TempTime = DateTime.Now.AddDays(-Days);
                                ShotTimeStr = TempTime.ToShortDateString();
                            }
                            DateTime TempShotTime;
                            // If the candidate still does not parse, a second pattern for
                            // dash-separated year-month-day dates is tried.
                            if (!DateTime.TryParse(ShotTimeStr, out TempShotTime))
                            {
                                ShotTimeStr = Common.StringHelper.getMatchValue(InfoNode.InnerText, @"(?<=((20[0-1][0-9]-(0[1-9]|1[0-2])-(([0-2][1-9])|10|20|30|31))|((19[0-9][0-9]-(0[1-9]|1[0-2])-(([0-2][1-9])|10|20|30|31)))|((\d{2}(0[48]|[2468][048]|[13579][26])|((0[48]|[2468][048]|[3579][26])00))-0?2-29)|((19[0-9][0-9]|20[0-9][0-9])-(0[469]|11)-(0[1-9]|[12][0-9]|30))|((19[0-9][0-9]|20[0-9][0-9])-(0?2)-(0[1-9]|1[0-9]|2[0-8]))|((19[0-9][0-9]|20[0-9][0-9])-(0[1359]|1[02])-(0[1-9]|[12][0-9]|30|31))))", RegexOptions.IgnoreCase);
                            }
                            try
                            {
                                // Traced cases: a non-empty string is parsed again with
                                // DateTime.Parse. An empty string gets TempShotTime, which is
                                // DateTime.MinValue whenever TryParse failed. If Parse throws, the
                                // same fallback is used and the error is logged, so ShotTime is
                                // always assigned on this path.
                                if (!string.IsNullOrEmpty(ShotTimeStr))
                                    info.ShotTime = DateTime.Parse(ShotTimeStr);
                                else
                                    info.ShotTime = TempShotTime;
                            }
                            catch (Exception ex)
                            {
                                info.ShotTime = TempShotTime;
                                Logs.Error("解析百度快照日期出错", ex);
                            }
                            
                            // The related-result link is read by Baidu.GetRelateUrl. ResultUrl
                            // keeps the full link and RelateUrl keeps what GetRelateUrlDomain
                            // derives from it.
                            var uri = Baidu.GetRelateUrl(item);
                            if(uri!=null)
                            {
                                info.ResultUrl = uri.ToString();
                                info.RelateUrl = Baidu.GetRelateUrlDomain(new Uri(info.ResultUrl));
                            }
                        }
                        // Protocol-relative links that start with two slashes get an http: prefix,
                        // so callers always receive an absolute URL for those entries.
                        if (info.Url != null && info.Url.Length > 2 && info.Url.Substring(0, 2) == "//")
                        {
                            info.Url = "http:" + info.Url;
                        }
                        links.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // Logged twice, once to the general log and once to the bug store together
                        // with the cell's inner HTML, so the failing markup can be inspected
                        // later.
                        Logs.Error("解析快照出错", ex);
                        OprBugs.Error("异常解析快照", ex, Common.BugProduct.类库,string.Empty,item.InnerHtml);
                    }
                    #endregion
                }
            }
            
            return links;
        }
        /// <summary>
        /// Compares a live page with its cached copy and sets Status on the same ShotInfo. The live
        /// page is fetched up to three times. After the third failure the exception message is
        /// written into all three Web fields, so the comparison below still runs and reports a
        /// change.
        /// </summary>
        public void CheckCache(ShotInfo shotInfo)
        {

            try
            {
                GetPageInfo(shotInfo, false);
            }
            catch (Exception)
            {
                try
                {
                    GetPageInfo(shotInfo, false);
                }
                catch (Exception)
                {
                    try
                    {
                        GetPageInfo(shotInfo, false);    
                    }
                    catch(Exception ex3)
                    {
                        shotInfo.WebDescription = ex3.Message;
                        shotInfo.WebKeyword = ex3.Message;
                        shotInfo.WebTitle = ex3.Message;
                    }
                }
            }
            // The cached copy is fetched once and without a catch, so a failure here propagates to
            // the caller, and Status is then left as it was.
            GetPageInfo(shotInfo, true);
            // Title, description and keywords are compared pairwise with string equality after
            // trimming. Any one difference marks the entry as changed; a null on both sides counts
            // as equal.
            if (shotInfo.WebTitle != shotInfo.CacheTitle || shotInfo.CacheDescription != shotInfo.WebDescription || shotInfo.CacheKeyword != shotInfo.WebKeyword)
                shotInfo.Status = "有变化";
            else
                shotInfo.Status = "没变化";
            
        }
        /// <summary>
        /// Convenience overload: wraps the two URLs in a new ShotInfo, runs the comparison and
        /// returns it with the Web, Cache and Status fields filled.
        /// </summary>
        public ShotInfo CheckCache(string Url, string CacheUrl)
        {
            ShotInfo shotInfo = new ShotInfo() { 
                Url = Url,
                CacheUrl = CacheUrl
            };
            CheckCache(shotInfo);
            return shotInfo;
        }
        /// <summary>
        /// 获取标题关键词描述
        /// </summary>
        /// <param name="c"></param>
        /// <param name="isCache"></param>
        private void GetPageInfo(ShotInfo c,bool isCache=false)
        {
            // Fetches either the live URL or the cache URL and writes title, keywords and
            // description into the matching Web or Cache fields. Fields whose tag or content
            // attribute is missing are left untouched, so values from earlier calls remain.
            // Network errors are not caught here; CheckCache decides how to handle them.
            string url = c.Url;
            if (isCache)
                url = c.CacheUrl;
            // Redirects are followed, up to five hops, so the cached copy can land on its final
            // address. That address is read back from ResponseUri below.
            Common.HttpClient httpClient = new Common.HttpClient(url)
            {
                MaximumAutomaticRedirections = 5,
                AllowAutoRedirect=true,
                TimeOut=10000
            };
            string re = string.Empty;
            if(isCache)
                re = httpClient.GetString();
            else
                re = httpClient.GetString();
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(re);
             var TitleNode = doc.DocumentNode.SelectSingleNode(@"//title");
                    if (TitleNode != null)
                    {
                        if (isCache)
                            c.CacheTitle = TitleNode.InnerText.Trim();
                        else
                            c.WebTitle = TitleNode.InnerText.Trim();
                    }
                    var kw = GetKeywordsHtmlNode(doc);
                    if (kw != null)
                    {
                        var kwa = kw.Attributes["content"];
                        if (kwa != null)
                        {
                            if (isCache)
                                c.CacheKeyword = kwa.Value.Trim();
                            else
                                c.WebKeyword = kwa.Value.Trim();
                        }
                    }
                    var desc = GetDescriptionHtmlNode(doc);
                    if (desc != null)
                    {
                        var desca = desc.Attributes["content"];
                        if (desca != null)
                        {
                            if (isCache)
                                c.CacheDescription = desca.Value.Trim();
                            else
                                c.WebDescription = desca.Value.Trim();
                        }
                    }
                    // Only for the cached copy, ShotUrl records where the snapshot really is. A
                    // meta http-equiv Location tag wins, using its href attribute; without that
                    // tag the client's final response address after redirects is used.
                    if (isCache)
                    {
                        var LocationNode = doc.DocumentNode.SelectSingleNode(@"//meta[@http-equiv='Location']");
                        if (LocationNode != null)
                        {
                            var json = LocationNode.Attributes["href"];
                            if (json != null)
                            {
                                c.ShotUrl = json.Value;
                            }
                        }
                        else
                        {
                            if (httpClient.ResponseUri != null)
                            {
                                c.ShotUrl = httpClient.ResponseUri.AbsoluteUri;
                            }
                        }
                    }
        }
        /// <summary>
        /// 获取链接
        /// </summary>
        /// <param name="Html"></param>
        /// <returns></returns>
        public List<LinkInfo> GetLinks(string Html,string Url, bool OnlyInner)
        {
            // Boolean shortcut: true limits the result to internal links, false returns both
            // kinds.
            Common.LinkType linkType = Common.LinkType.全部;
            if (OnlyInner)
                linkType = Common.LinkType.内链;
            return GetLinks(Html, Url, linkType);
        }
        /// <summary>
        /// 获取当前页面的要求的域名的链接
        /// </summary>
        /// <param name="html">html</param>
        /// <param name="includeUrl">域名</param>
        /// <param name="include">以域名开头还是有域名</param>
        /// <returns>返回链接列表</returns>
        public List<string> GetIncludeLinks(string html, string includeUrl, bool include = false)
        {
            // Returns the hrefs of anchors that mention includeUrl. By default it matches anywhere
            // in the href. With include true the href must start with the http scheme followed by
            // includeUrl. Values are trimmed and lowercased, and duplicates are kept.
            var Doc = new HtmlDocument();
            Doc.LoadHtml(html);
            string xpath = string.Format(@"//a[contains(@href,'{0}')]", includeUrl);
            if (include)
            {
                xpath = string.Format(@"//a[starts-with(@href,'http://{0}')]", includeUrl);
            }
            var Nodes = Doc.DocumentNode.SelectNodes(xpath);
            var r = new List<string>();
            if (Nodes != null)
            {
                foreach (var item in Nodes)
                {
                    r.Add(item.Attributes["href"].Value.Trim().ToLower());
                }
            }
            return r;
        }
        /// <summary>
        /// 获取页面中指定类型的链接
        /// </summary>
        /// <param name="Html">html</param>
        /// <param name="Url">页面地址</param>
        /// <param name="linkType">链接类型</param>
        /// <returns></returns>
        public List<LinkInfo> GetLinks(string Html, string Url, Common.LinkType linkType)
        {
            // Lists the distinct links on a page, tagged internal or external. Url is reduced to
            // its bare host form by GetDryUrl, and IsInnerLink judges each href against it.
            // Anchors that IsInnerLink rejects, such as scripts, mail links, fragments and other
            // schemes, are dropped, as are types that linkType filters out.
            var DryUrl = RequestPlus.GetDryUrl(Url);
            var links = new List<LinkInfo>();
            var Doc = new HtmlDocument();
            Doc.LoadHtml(Html);
            var Nodes = Doc.DocumentNode.SelectNodes(@"//a[@href]");
            if (Nodes != null)
            {
                foreach (var item in Nodes)
                {
                    Common.LinkType type = Common.LinkType.内链;
                    var info = new LinkInfo();
                    // Lowercasing happens before classification and storage, so the scheme checks
                    // in IsInnerLink see lowercase text and two hrefs that differ only in case
                    // count as duplicates.
                    string href = item.Attributes["href"].Value.Trim().ToLower();
                    var check = IsInnerLink(href, DryUrl);
                    if (check.IsSuccess)
                    {
                        type = check.Tag;
                        if (linkType == Common.LinkType.全部 || linkType == type)
                        {
                            // Deduplication is a linear scan of the list for each anchor, and the
                            // first anchor with a given href supplies the title. The stored Url is
                            // the raw href, not the absolute form IsInnerLink builds in
                            // result.Info.
                            if (!links.Exists(l => l.Url == href))
                            {
                                info.Url = href;
                                info.Title = item.InnerText.Trim();
                                info.Type = type.ToString();
                                links.Add(info);
                            }
                        }
                    }
                }
            }
            return links;
        }
        /// <summary>
        /// 判断链接是内链还是外链
        /// </summary>
        /// <param name="href">链接</param>
        /// <param name="dryUrl">页面域名</param>
        /// <returns></returns>
        public ResultInfo<Common.LinkType> IsInnerLink(string href, string dryUrl)
        {
            // Classifies one href. IsSuccess false means the link is ignored; otherwise Tag says
            // internal or external. Rejected: empty hrefs, anything with a parenthesis, any
            // non-http scheme, mailto links, and relative links that start with # or contain a
            // percent sign.
            var result = new ResultInfo<Common.LinkType>();
            if (string.IsNullOrEmpty(href))
            {
                result.IsSuccess = false;
                return result;
            }
            if (href.Contains("("))
            {
                result.IsSuccess = false;
                return result;
            }
            if (href.Contains("://") && StringPlus.Left(href, 7) != "http://")
            {
                result.IsSuccess = false;
                return result;
            }
            if (StringPlus.Left(href, 7) == "mailto:")
            {
                result.IsSuccess = false;
                return result;
            }
            if (!href.Contains("http://"))
            {
                if (href[0] == '#')
                {
                    result.IsSuccess = false;
                    return result;
                }
                if (href.Contains("%"))
                {
                    result.IsSuccess = false;
                    return result;
                }
                if (href[0] == '/')
                    result.Info = string.Format("http://{0}{1}", dryUrl, href);
                else
                    result.Info = string.Format("http://{0}/{1}", dryUrl, href);
                result.Tag = Common.LinkType.内链;
            }
            else if (RequestPlus.IsMatchRootUrl(href, RequestPlus.GetRootUrl(dryUrl)))
            {
                result.Tag = Common.LinkType.内链;
            }
            else
            {
                result.Tag = Common.LinkType.外链;
            }
            result.IsSuccess = true;
            return result;
        }
        /// <summary>
        /// 获取链接，如果网页内不存在，则返回空值
        /// </summary>
        /// <param name="url"></param>
        /// <param name="linkType">链接类型</param>
        /// <returns></returns>
        public List<LinkInfo> GetLinks(string url,LinkType linkType)
        {
            // Fetches the page itself, after GetHttpUrl normalises the address, and classifies its
            // links. Returns null when the request or parsing throws, as opposed to an empty list
            // for a page with no qualifying links.
            List<LinkInfo> links = null;
            var Url = Common.RequestPlus.GetHttpUrl(url);
            var DryUrl = RequestPlus.GetDryUrl(url);
            try
            {
                Common.HttpClient httpClient = new Common.HttpClient(Url);
                string html = httpClient.GetString();
                links = GetLinks(html, DryUrl, linkType);
            }
            catch (Exception ex)
            {
                Logs.Error("获取链接出错" + url, ex);
            }
            return links;
        }
        /// <summary>
        /// 获取关键词密度，关键词体积/网页体积=关键词密度
        /// </summary>
        /// <param name="html">网页内容，已解码的HTML格式</param>
        /// <param name="key">关键词</param>
        /// <returns></returns>
        public double GetKeywordsRate(string html, string key)
        {
            // Density equals total matched key characters divided by visible text length. For
            // example, 4 matches of a 3-character key in 200 characters of text give 12 / 200 =
            // 0.06. Division is done in double, so empty text gives NaN or infinity instead of an
            // exception.
            string text = this.GetHtmlText(html);
            int keywordsRateNum = this.GetKeywordsRateNum(text, key);
            return (double)(keywordsRateNum * key.Length) / (double)text.Length;
        }
        /// <summary>
        /// 根据HTML文本获取HTMLDocument，删掉Title，Style，Script，因为这些都不计在关键词出现总数中
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public string GetHtmlText(string html)
        {
            // Decodes entities, drops title, style and script elements, and returns the remaining
            // inner text. Tabs, newlines and plain spaces are then removed, so word boundaries are
            // lost and lengths count only visible characters.
            var Doc = new HtmlDocument();
            Doc.LoadHtml(StringHelper.HtmlDecode(html));
            RemoveNodes(Doc, "//title");
            RemoveNodes(Doc, "//style");
            RemoveNodes(Doc, "//script");
            if (Doc.DocumentNode != null)
            {
                string r = Doc.DocumentNode.InnerText.Replace("\t", "").Replace("\n", "").Replace(" ", "");

                // Any tag-like text left after decoding, such as escaped markup that turned back
                // into angle brackets, is replaced by a single space.
                r = StringHelper.Replace(r, "<[^>]*>", " ");
                return r;
            }
            return String.Empty;
        }
        public int GetKeywordsRateNum(string html, string key)
        {
            string text = this.GetHtmlText(html);
            // The key is passed as a regex pattern with IgnoreCase, so regex metacharacters in it
            // act as pattern syntax. The count is the number of matches, and 0 when the helper
            // returns null.
            List<string> matchValueList = StringHelper.getMatchValueList(text, key, RegexOptions.IgnoreCase);
            int num = 0;
            if (matchValueList != null)
            {
                num = matchValueList.Count;
            }
            return num;
        }
        public void RemoveNodes(HtmlDocument Doc, string XPath)
        {
            if (Doc.DocumentNode != null)
            {
                var Nodes = Doc.DocumentNode.SelectNodes(XPath);
                if (Nodes != null)
                {
                    // The node count is read before removal, and each node is detached by index
                    // from the selected collection. An XPath with no matches leaves the document
                    // unchanged.
                    int Count = Nodes.Count;
                    for (int i = 0; i < Count; i++)
                    {
                        Nodes[i].Remove();
                    }
                }
            }
        }

        /// <summary>
        /// 得到网页的体检报告，以及页面优化建议
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public DataType.Get_SiteReport GetSiteReport(string url)
        {
            if (string.IsNullOrEmpty(url))
                return null;
            if(!url.ToLower().Contains("http://"))
                url = RequestPlus.GetHttpUrl(url);
            DataType.Get_SiteReport result = new DataType.Get_SiteReport();
            HttpClient httpClient = new HttpClient(url);
            httpClient.AllowAutoRedirect = true;
            httpClient.MaximumAutomaticRedirections = 5;
            string html = httpClient.GetString();
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            var TitleNode = doc.DocumentNode.SelectSingleNode(@"//title");
            if (TitleNode != null)
            {
                result.TitleLength = TitleNode.InnerText.Trim().Length;
            }
            var Keywords = GetKeywordsHtmlNode(doc);
           
            if (Keywords != null)
            {
                result.KeywordLength = Keywords.Attributes["content"].Value.Trim().Length;
            }
            var Description = GetDescriptionHtmlNode(doc);
            if (Description != null)
            {
                result.DescriptionLength = Description.Attributes["content"].Value.Trim().Length;
            }
            // URL length is measured on the normalised http form, not on the text the caller
            // passed in.
            result.UrlLength = RequestPlus.GetHttpUrl(url).Length;
            var LinkNodes = doc.DocumentNode.SelectNodes(@"//a");
            if (LinkNodes != null)
            {
                foreach (var link in LinkNodes)
                {
                    var Atrr = link.Attributes["href"];
                    if (Atrr != null)
                    {
                        var Href = Atrr.Value;
                        // A link counts as dynamic when its href contains a question mark or an
                        // ampersand; anchors without href are ignored.
                        if (Href.Contains("?") || Href.Contains("&"))
                        {
                            result.DynamicParameter += 1;
                        }
                    }
                }
            }

            var ImgNodes = doc.DocumentNode.SelectNodes(@"//img");
            if (ImgNodes != null)
            {
                foreach (var img in ImgNodes)
                {
                    // Only a missing alt attribute is counted; an empty alt="" is not.
                    if (img.Attributes["alt"] == null)
                        result.NoAltImgCount += 1;
                }
            }
            // Frames and iframes add to one FrameCount, and only when src is absent or empty.
            // Frames that do have a source are not counted.
            var FrameNodes = doc.DocumentNode.SelectNodes(@"//frame");
            if (FrameNodes != null)
            {
                foreach (var frame in FrameNodes)
                {
                    if (frame != null)
                    {
                        var Src = frame.Attributes["src"];
                        if (Src == null || string.IsNullOrEmpty(Src.Value))
                        {
                            result.FrameCount += 1;
                        }
                    }
                    else
                    {
                        result.FrameCount += 1;
                    }
                }
            }
            var IframeNodes = doc.DocumentNode.SelectNodes(@"//iframe");
            if (IframeNodes != null)
            {
                foreach (var frame in IframeNodes)
                {
                    if (frame != null)
                    {
                        var Src = frame.Attributes["src"];
                        if (Src == null || string.IsNullOrEmpty(Src.Value))
                        {
                            result.FrameCount += 1;
                        }
                    }
                    else
                    {
                        result.FrameCount += 1;
                    }
                }
            }
            // Objects and embeds without a usable src attribute both add to NoTextFlashCount.
            var FlashNodes = doc.DocumentNode.SelectNodes(@"//object");
            if (FlashNodes != null)
            {
                foreach (var flash in FlashNodes)
                {
                    if (flash != null)
                    {
                        var Src = flash.Attributes["src"];
                        if (Src == null || string.IsNullOrEmpty(Src.Value))
                        {
                            result.NoTextFlashCount += 1;
                        }
                    }
                    else
                    {
                        result.NoTextFlashCount += 1;
                    }
                }
            }
            var EmbedNodes = doc.DocumentNode.SelectNodes(@"//embed");
            if (EmbedNodes != null)
            {
                foreach (var embed in EmbedNodes)
                {
                    if (embed != null)
                    {
                        var Src = embed.Attributes["src"];
                        if (Src == null || string.IsNullOrEmpty(Src.Value))
                        {
                            result.NoTextFlashCount += 1;
                        }
                    }
                    else
                    {
                        result.NoTextFlashCount += 1;
                    }
                }
            }
            // Embeds lacking quality, pluginspace and type attributes are then subtracted, whether
            // or not they had a src, and the total is clamped at zero. For example, one object
            // without src and one embed with src but none of those attributes give 1 - 1 = 0.
            var EmbedNoEEnds = doc.DocumentNode.SelectNodes(@"//embed[not(@quality)][not(@pluginspace)][not(@type)]");
            if (EmbedNoEEnds != null)
            {
                result.NoTextFlashCount -= EmbedNoEEnds.Count;
            }
            if (result.NoTextFlashCount < 0)
                result.NoTextFlashCount = 0;
            return result;
        }
        /// <summary>
        /// 获取sitemaps
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool GetSiteMap(string url)
        {
            // True when either sitemap.xml or sitemaps.xml exists under the given base. The second
            // name is checked only if the first is missing, and url is joined with a slash as
            // given.
            bool have = false;
            have = Site.IsExits(url + "/sitemap.xml");
            if(!have)
                have = Site.IsExits(url + "/sitemaps.xml");
            return have;
        }
        /// <summary>
        /// 获取网站的速度
        /// </summary>
        /// <param name="url"></param>
        /// <returns>毫秒值</returns>
        public string GetSiteSpeed(string url)
        {
            // Timing is measured by Site on the bare host form of the URL and returned as the
            // total milliseconds in text form.
            string speeed = "";
            Site site = new Site(RequestPlus.GetDryUrl(url));
            speeed = site.GetSiteSpeed().TotalMilliseconds.ToString();
            return speeed;
        }
        /// <summary>
        /// 获取PingDom速度
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public Dictionary<string, string> SiteSpeed(string url)
        {
            // Posts the URL eleven times to a remote page-speed tool and collects one figure per
            // request. The Referer, Accept and user-agent values mimic a browser visit. On an
            // exception the dictionary keeps the figures gathered so far.
            Common.HttpClient httpClient = new Common.HttpClient("http://tools.pingdom.com/fpt/");
            httpClient.Context.Referer = "http://tools.pingdom.com/fpt/?analyzeit";
            httpClient.Accept = @"*/*";
            httpClient.UserAgent = @"Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0)";
            Dictionary<string, string> ss = new Dictionary<string, string>();
            try
            {
                List<string> mm = new List<string>();
                mm.Add("[TotalSize]");
                mm.Add("[JSONSize]");
                mm.Add("[ImageSize]");
                mm.Add("[CSSSize]");
                mm.Add("[FlashSize]");
                mm.Add("[NumDomains]");
                mm.Add("[NumRequests]");
                mm.Add("[RepeatViewVSize]");
                mm.Add("[RepeatViewLoadTime]");
                mm.Add("[RepeatViewRequests]");
                mm.Add("[LoadTime]");
                // Request i asks for figure q=i and stores it under label mm[i-1]. For example,
                // i=1 is stored under "[TotalSize]" and i=11 under "[LoadTime]". A result with no
                // match is stored as "0".
                for (int i = 1; i < 12; i++)
                {
                    httpClient.PostingData.Add("url", url);
                    httpClient.PostingData.Add("execute", "Analyze");
                    httpClient.PostingData.Add("q", i.ToString());
                    string result = httpClient.GetString();
                    string number = StringHelper.getMatchValue(result, @"(?<=(<div id=.result[^>]*>))[\s\S]*?(?=</div>)", RegexOptions.IgnoreCase);
                    ss.Add(mm[i - 1], number == "" ? "0" : number);
                    // Posting fields are cleared after each request, so each post carries only
                    // url, execute and the current q. If the same keys were added twice, the Add
                    // calls would collide.
                    httpClient.PostingData.Clear();
                }
                mm.Clear();
            }
            catch (Exception ex)
            {
                // A thread abort, as raised when a web request is ended, is not logged; any other
                // exception is logged to both stores.
                if (ex.GetType().FullName != "System.Threading.ThreadAbortException")
                {
                    Logs.Error("分析网站速度出错", ex);
                    OprBugs.Error("分析网站速度出错", ex, Common.BugProduct.类库);
                }
            }
            return ss;
        }
        /// <summary>
        /// 获取域名的有效期
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetDomainYear(string url)
        {
            // Posts the address to a remote whois page and returns the text inside the first
            // element whose id matches the pattern, up to the next tag. Returns null on failure
            // after logging.
            try
            {
                Common.HttpClient httpClient = new Common.HttpClient(@"http://www.itdog.cn/whois/");
                httpClient.Context.Referer = @"http://www.itdog.cn/whois/?q=sample.example";
                httpClient.Accept = @"*/*";
                httpClient.PostingData.Add(@"url", url);
                string result = httpClient.GetString();
                string number = StringHelper.getMatchValue(result, @"(?<=(<div[^>]*id=.first[^>]*>))[\s\S]*?(?=<)", RegexOptions.IgnoreCase);
                return number;
            }
            catch (Exception ex)
            {
                Logs.Error("获取域名年份出错", ex);
                OprBugs.Error("获取域名年份出错", ex, Common.BugProduct.类库);
                return null;
            }
        }
        /// <summary>
        /// 获取反向链接
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetReverseLinks(string url)
        {
            // Asks the first backlink source and, if it returns null or an empty string, the
            // second. "0" is returned only when both come back empty.
            string backData = getLinkAmount(url);
            if (string.IsNullOrEmpty(backData))
            {
                backData = getLinks(url);
            }
            if (!string.IsNullOrEmpty(backData))
                return backData;
            return "0";
        }

        /// <summary>
        /// Returns the text between the count label and the closing font tag. The greedy .* runs to
        /// the last closing font tag on the same line. Returns null on failure.
        /// </summary>
        private static string getLinkAmount(string url)
        {
            try
            {
                string ur = "http://www.linkvehicle.com/backlink-query/?type=amount&raw=1&dowith=null&q=" + url;
                HttpClient httpClient = new HttpClient(ur);
                string respo = httpClient.GetString();
                string r = StringHelper.getMatchValue(respo, @"(?<=(共找到和<font[^>]*>)).*(?=(</font>))", RegexOptions.IgnoreCase);
                return r;
            }
            catch (Exception ex)
            {
                Logs.Error("获取反链出错", ex);
                OprBugs.Error("获取反链出错", ex, Common.BugProduct.类库);
                return null;
            }
        }
        private string getLinks(string url)
        {
            try
            {
                if (url.ToLower().Contains("http://"))
                {
                    url = url.Replace("http://", "");
                }
                string ur = string.Format(@"http://whois.chinaz.com/comn/SEOComn.aspx?act=105&url={0}", url);
                HttpClient httpClient = new HttpClient(ur);
                string respo = httpClient.GetString();
                // The token runs from REG_Q= up to the last ampersand on the line, because .* is
                // greedy. It is then re-encoded: percent signs first, so that the %26 added next
                // for ampersands is not escaped again, and backslashes removed.
                url = StringHelper.getMatchValue(respo, @"(?<=(REG_Q=)).*(?=(&))", RegexOptions.IgnoreCase).Replace("%", "%25").Replace(@"\", "").Replace("&", "%26");
                httpClient.Url = @"http://whois.chinaz.com/history/?q=" + url;
                respo = httpClient.GetString();
                // The result is the shortest text between the first pair of # characters in the
                // second response.
                string relink = StringHelper.getMatchValue(respo, @"(?<=(#))[\s\S]*?(?=(#))", RegexOptions.IgnoreCase);
                return relink;
            }
            catch (Exception ex)
            {
                Logs.Error("获取反链出错", ex);
                OprBugs.Error("获取反链出错",ex,Common.BugProduct.类库);
                return null;
            }
        }
        public static string GetDirectoryInclude(string url)
        {
            // Double formatting: the inner Format fills only the engine base and turns the escaped
            // braces into a literal {0}, which the outer Format then replaces with url. The result
            // is a site: query on that base.
            string
            digest = string.Format(String.Format(@"{0}/s?wd=site:{{0}}", Baidu.GetBaiduUrl(true)), url);
            Common.HttpClient httpClient = new Common.HttpClient(digest);
            // A fresh, empty cookie collection is set so the request starts without stored
            // cookies.
            httpClient.Context.Cookies = new CookieCollection();
            httpClient.UserAgent = @"Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET4.0C; .NET4.0E)";
            String keyWord = httpClient.GetString();
            return GetKeyIncludeByHtml(keyWord);
        }
        /// <summary>
        /// 百度关键词得到的值
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static string GetBaiduKeyWord(string keyword)
        {
            // Returns an HTML fragment built from a template with three slots. If anything throws,
            // the unformatted template, placeholders included, is returned, so callers always get
            // a string.
            string re = @"<div><span>相关网页</span>{0}条</div><div><span>包含网页</span>{1}条</div><div><span>索引量</span>{2}</div>";
            try
            {
                string url = UrlHelper.GetSearchUrl(keyword, EngineName.百度);
                Common.HttpClient httpClient = new Common.HttpClient(url);
                string html = httpClient.GetString();
                // These two values are counts of how many times each label appears before a count
                // word, not the numbers on the page. sy holds the raw result-count text.
                int xgcount = StringHelper.getMatchValueList(html, @"(?<=(相关网页)).*?零?(?=条)", RegexOptions.IgnoreCase).Count;
                int bhcount = StringHelper.getMatchValueList(html, @"(?<=(包含网页)).*?零?(?=条)", RegexOptions.IgnoreCase).Count;
                string sy = StringHelper.getMatchValue(html, @"(?<=(百度为您找到相关结果约<b>)).*?(?=(</b>))", RegexOptions.IgnoreCase);
                re = string.Format(re, xgcount, bhcount, sy);

            }
            catch (Exception ex)
            {
                Logs.Error("获取基本的关键词出错", ex);
            }
            return re;
        }
        public static Dictionary<string, string> GetKeywordAnalysis(string keyword)
        {
            try
            {
                // The keyword is URL-encoded as GB2312 bytes before it is sent in the query
                // string, and Unicode_UTF8 then converts escapes in the response.
                string keyWord = StringHelper.UrlEncode(keyword, Encoding.GetEncoding("GB2312"));//GB2312
                Common.HttpClient httpClient = new Common.HttpClient(@"http://api.8760.cn/api/Typing/searchtyping.ashx?key=" + keyWord);
                string tt = httpClient.GetString();
                tt = StringHelper.Unicode_UTF8(tt);
                Dictionary<string, string> result = new Dictionary<string, string>();
                // Each value is the greedy text between an opening tag and the last matching
                // closing tag on the line. The three keys are always present when no exception
                // occurs; on failure null is returned.
                result.Add("practices", StringHelper.getMatchValue(tt, @"(?<=(<practices>)).*(?=(</practices>))", RegexOptions.IgnoreCase));
                result.Add("competition", StringHelper.getMatchValue(tt, @"(?<=(<competition>)).*(?=(</competition>))", RegexOptions.IgnoreCase));
                result.Add("information", StringHelper.getMatchValue(tt, @"(?<=(<information>)).*(?=(</information>))", RegexOptions.IgnoreCase));
                return result;
            }
            catch (Exception ex)
            {
                Logs.Error("获取关键词分析数据出错", ex);
                OprBugs.Error("获取关键词分析数据出错",ex,Common.BugProduct.类库);
                return null;
            }
        }
        /// <summary>
        /// 得到隐藏页面的Keywords的HtmlNode
        /// </summary>
        /// <param name="HtmlDoc"></param>
        /// <returns></returns>
        public static HtmlNode GetKeywordsHtmlNode(HtmlDocument HtmlDoc)
        {
            return GetKKeywordsHtmlNode(HtmlDoc, @"keywords");
        }
        /// <summary>
        /// 得到隐藏页面的Description的HtmlNode
        /// </summary>
        /// <param name="HtmlDoc"></param>
        /// <returns></returns>
        public static HtmlNode GetDescriptionHtmlNode(HtmlDocument HtmlDoc)
        {
            return GetKKeywordsHtmlNode(HtmlDoc, @"description");
        }
        /// <summary>
        /// Returns the first meta element whose name, lowercased, equals type, or null. type must
        /// already be lowercase for a match, and later duplicates are ignored.
        /// </summary>
        private static HtmlNode GetKKeywordsHtmlNode(HtmlDocument Doc, string type)
        {
            HtmlNode node = null;
            var groups = Doc.DocumentNode.SelectNodes("//meta");
            if (groups != null)
            {
                foreach (var item in groups)
                {
                    if (item.Attributes["name"] != null)
                    {
                        string key = item.Attributes["name"].Value;
                        if (key.ToLower() == type)
                        {
                            node = item;
                            break;
                        }
                    }
                }
            }
            return node;
        }
        /// <summary>
        /// 根据一个网页得到他的keywords和description的值
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetWeb_Title_Keywords_Description(string html)
        {
            // All three keys are added up front with empty values, so callers can index them even
            // if parsing throws. Key casing is mixed: Title, keywords, Description.
            Dictionary<string, string> d = new Dictionary<string, string>();
            d.Add("Title", "");
            d.Add("keywords", "");
            d.Add("Description", "");
            try
            {
                var Doc = new HtmlDocument();
                Doc.LoadHtml(html);
                var TitleNode = Doc.DocumentNode.SelectSingleNode(@"//title");
                if (TitleNode != null)
                {
                    d["Title"] = TitleNode.InnerText.Trim();
                }
                var kw = GetKeywordsHtmlNode(Doc);
                if (kw != null)
                {
                    d["keywords"] = kw.GetAttributeValue("content", "").Trim();
                }
                var desc = GetDescriptionHtmlNode(Doc);
                if (desc != null)
                {
                    d["Description"] = desc.GetAttributeValue("content", "").Trim();
                }
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return d;
        }
        /// <summary>
        /// 得到一个网站的标题
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetSiteTitle(string url)
        {
            try
            {
                if (!url.ToLower().Contains("http://"))
                    url = "http://" + url;
                Common.HttpClient httpClient = new Common.HttpClient(url);
                httpClient.AllowAutoRedirect = true;
                httpClient.MaximumAutomaticRedirections = 5;
                string html = httpClient.GetString();
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);
                var TitleNode = doc.DocumentNode.SelectSingleNode(@"//title");
                if (TitleNode != null)
                {
                    return TitleNode.InnerText.Trim();
                }
                else { return "未采集到title"; }
            }
            catch (Exception ex)
            {
                Logs.Error(url, ex);
                // On failure the exception message is returned in place of a title, so callers
                // cannot tell an error from a page title by type.
                return ex.Message;
            }
        }
        /// <summary>
        /// 百度为您找到相关结果约521,000,000个
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static string GetKeyInclude(string keyword)
        {
            // An empty keyword returns "0" without a request. A failed request also returns "0",
            // while a page without a matching element returns whatever GetKeyIncludeByHtml gives.
            if (string.IsNullOrEmpty(keyword))
                return "0";
            string
               digest = string.Format(@"{0}/s?ie=utf-8&tn=baiduhome_pg&wd={1}", Baidu.GetBaiduUrl(true), HttpUtility.UrlEncode(keyword));
            Common.HttpClient httpClient = new Common.HttpClient(digest);
            string keyNum = "0";
            try
            {
                String html = httpClient.GetString();
                keyNum = GetKeyIncludeByHtml(html);
            }
            catch (Exception)
            {
                return keyNum;
            }
            return keyNum;
        }
        public static string GetKeyIncludeByHtml(string html)
        {
            // Takes the text right after an opening div or span whose tag contains "nums",
            // starting from the result-count sentence and ending at the next tag.
            return StringHelper.getMatchValue(html, @"(?<=<(div|span)[^>]*nums[^>]*>)百度为您找到相[^<]*", RegexOptions.IgnoreCase);
        }
        /// <summary>
        /// 得到关键词指向的URL和他的标题
        /// </summary>
        /// <param name="html"></param>
        /// <returns>用“^”分割</returns>
        public static string GetKeyUrlTitle(string html)
        {
            // Pulls the first result's title and displayed URL from a search page and joins them
            // with a caret. The title comes from the first anchor in div id '1', or otherwise the
            // first anchor in a result div. Either half is empty when nothing matches.
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNode tdTitleNode = doc.DocumentNode.SelectSingleNode(@"//div[@id='1']//a");
            if (tdTitleNode == null)
            {
                tdTitleNode = doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @class, ' '), ' result ')]/a");
            }
            // The displayed URL is looked up through a fixed order of XPath fallbacks, each tried
            // only when every earlier one found nothing.
            HtmlNode hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[@id='1']/div[@class='f13']/font");
            if (hrefNode == null)
            {
                hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' result ')]/div/font[contains(concat(' ', @class, ' '), ' newTimeFactor_before_a ')]");
            }
            if (hrefNode == null)
            {
                hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[@id='1']/div[@class='f1s']");
            }
            if (hrefNode == null)
            {
                hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @class, ' '), ' f1s ')]");
            }
            if (hrefNode == null)
            {
                hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[@id='1']/div[contains(concat(' ', @class, ' '), ' f130 ')]");
            }
            if (hrefNode == null)
            {
                hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @class, ' '), ' result c-container ')]/div/font");
            }
            if (hrefNode == null)
            {
                hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[@id='1']/div[@class='g']");
            }
            if (hrefNode == null)
            {
                hrefNode = doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @class, ' '), ' f130 ')]");
            }
            string title = string.Empty;
            if (tdTitleNode != null)
                title = tdTitleNode.InnerText;
            string href = string.Empty;
            if (hrefNode != null)
            {
                // If the text contains http, the piece before the first slash is taken; otherwise
                // the piece before the first space. For example, host/path followed by a space and
                // a date yields host/path.
                var hrefArray = hrefNode.InnerText.Split(new char[] { '/' });
                if (!hrefNode.InnerText.Contains(@"http"))
                {
                    hrefArray = hrefNode.InnerText.Split(new char[] { ' ' });
                }
                href = hrefArray[0];
            }
            return string.Format("{0}^{1}", title, href);
        }
        public static Dictionary<string, string> GetKeyInfo(string key){
            string
                digest = string.Format(@"{0}/s?ie=utf-8&tn=baiduhome_pg&wd={1}", Baidu.GetBaiduUrl(true), HttpUtility.UrlEncode(key));
            Common.HttpClient httpClient = new Common.HttpClient(digest);
            try
            {
                String html = httpClient.GetString();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("RankNumber", GetKeyIncludeByHtml(html));
                // The caret format always yields at least two parts, so uts[1] exists; a caret
                // inside the title would shift the URL part. Any exception, including from the
                // request, returns null.
                string[] uts = GetKeyUrlTitle(html).Split(new char[] { '^' });
                dic.Add("Title", uts[0]);
                dic.Add("DefaultUrl", uts[1]);
                return dic;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取网站价值
        /// </summary>
        /// <returns></returns>
        public static string GetWebPrice(string url)
        {
            string value = "";
            // A query is made only when RequestPlus.IsUrl rejects the input. Otherwise, and when
            // the value element is missing or the request fails, an empty string is returned.
            if (!Common.RequestPlus.IsUrl(url))
            {
                var httpClient = new HttpClient(@"http://whois.chinaz.com/seo/" + url);
                try
                {
                    string html = httpClient.GetString();
                    var Doc = new HtmlDocument();
                    Doc.LoadHtml(html);

                    var ValueNode = Doc.DocumentNode.SelectSingleNode(@"//font[@class='btp_font_24 btp_fon24bold']");
                    if (ValueNode != null)
                        value = ValueNode.InnerText;
                    else
                        value = "";
                }
                catch (Exception ex)
                {
                    Logs.Error(@"get http://whois.chinaz.com/seo/" + url, ex);
                    OprBugs.Error(@"获取网站价值出错", ex, Common.BugProduct.类库, string.Empty, url);
                }
            }
            return value;
        }
        /// <summary>
        /// 得到ALEXA排名数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAlexaSort(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            // The second source is used only when the first returns null, which happens only when
            // it throws. Missing nodes on the first page still give a dictionary of empty strings.
            Dictionary<string, string> dic = GetAlexaSortByAleax(url);
            if (dic == null)
            {
                dic = GetAlexaSortBy7c(url);
            }
            return dic;
        }
        /// <summary>
        /// 得到ALEXA的排名数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAlexaSortByAleax(string url)
        {
            // Referer is set to the request address itself, and KeepContext is turned on for this
            // client.
            string u = string.Format(@"http://www.alexa.cn/index.cgi?url={0}", url);
            var httpClient = new HttpClient(u);
            httpClient.Context.Referer = u;
            httpClient.KeepContext = true;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                string html = httpClient.GetString();
                var Doc = new HtmlDocument();
                Doc.LoadHtml(html);
                var skey = Doc.DocumentNode.SelectSingleNode(@"//div[@id='keys']/div[3]/div[2]");
                var skey2 = Doc.DocumentNode.SelectSingleNode(@"//div[@id='content']/div[2]/div[3]/div[2]");
                var kwn = Doc.DocumentNode.SelectSingleNode(@"//div[@id='keywords']/div[2]/div[1]");
                var kwn2 = Doc.DocumentNode.SelectSingleNode(@"//div[@id='content']/div[2]/div[4]/div[3]/table[1]/thead/tr/th[3]");
                var ms = Doc.DocumentNode.SelectSingleNode(@"//a[@id='rating_response']");
                var ms2 = Doc.DocumentNode.SelectSingleNode(@"//body/div[3]/div[2]/div/div/div[2]/table/tbody/tr/td[2]/div/font");
                var Ap = Doc.DocumentNode.SelectSingleNode(@"//div[@class='muted']/ul/li/ul/li/div[2]");
                var dt = Doc.DocumentNode.SelectSingleNode(@"//ul/li/div[3]");
                var pv = Doc.DocumentNode.SelectSingleNode(@"//div[@class='mainStats']/span");

                // Every key is added even when its node is missing, using the node's inner HTML or
                // an empty string, so both sources return the same nine keys.
                dic.Add("BounceRate", (skey!=null?skey.InnerHtml:""));
                dic.Add("PageViewsPerUser", (skey2!=null?skey2.InnerHtml:""));
                dic.Add("GlobalRank", (kwn!=null?kwn.InnerHtml:""));
                dic.Add("Url", (kwn2!=null?kwn2.InnerHtml:""));
                dic.Add("DailyTimeOnSite", (ms!=null?ms.InnerHtml:""));
                dic.Add("InIndex", (ms2!=null?ms2.InnerHtml:""));
                dic.Add("RateReviews", (Ap!=null?Ap.InnerHtml:""));
                dic.Add("SearchInput", (dt!=null?dt.InnerHtml:""));
                dic.Add("UpdateTime", (pv!=null?pv.InnerHtml:""));

            }
            catch (Exception ex)
            {
                Logs.Error(@"获取网站的Alexa数据出错：" + url, ex);
                return null;
            }

            return dic;
        }
        /// <summary>
        /// 得到ALEXA的排名数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAlexaSortBy7c(string url)
        {
            // Fallback source with the same nine keys as GetAlexaSortByAleax, filled from its own
            // XPath layout. It logs to both stores and returns null on failure.
            string u = string.Format(@"http://whois.chinaz.com/alexa/{0}", url);
            var httpClient = new HttpClient(u);
            httpClient.Context.Referer = @"http://whois.chinaz.com/alexa/";
            httpClient.KeepContext = true;
            try
            {
                string html = httpClient.GetString();
                var Doc = new HtmlDocument();
                Doc.LoadHtml(html);
                var BounceRate = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' webrating ')]/table/tr/td/div/ul[2]/li/span[@class='WhLSpan_1']");//跳出率
                var PageViewsPerUser = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' webrating ')]/table/tr/td/div/ul[2]/li[2]/span[@class='WhLSpan_1']");//人均PV
                var GlobalRank = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' webrating ')]/table/tr/td/div/ul[2]/li[3]/b");
                var Url = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' webrating ')]/table/tr/td/div/ul[2]//span/a");//域名
                var DailyTimeOnSite = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' daradar ')]//div[contains(concat(' ', @class, ' '), ' rbox ')]/div/span");
                var InIndex = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' qcindex ')]/ul[contains(concat(' ', @class, ' '), ' num ')]");//在建索引量
                var RateReviews = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' comment ')]/ul//font");//DiggOut
                var SearchInput = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' comment ')]/ul//font");
                var UpdateTime = Doc.DocumentNode.SelectSingleNode(@"//div[contains(concat(' ', @id, ' '), ' webrating ')]/p[@class='rightp']");//QC更新时间

                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("BounceRate", (BounceRate!=null?BounceRate.InnerHtml:""));
                dic.Add("PageViewsPerUser", (PageViewsPerUser != null ? PageViewsPerUser.InnerHtml : ""));
                dic.Add("GlobalRank", (GlobalRank != null ? GlobalRank.InnerHtml : ""));
                dic.Add("Url", (Url != null ? Url.InnerHtml : ""));
                dic.Add("DailyTimeOnSite", (DailyTimeOnSite != null ? DailyTimeOnSite.InnerHtml : ""));
                dic.Add("InIndex", (InIndex != null ? InIndex.InnerHtml : ""));
                dic.Add("RateReviews", (RateReviews != null ? RateReviews.InnerHtml : ""));
                dic.Add("SearchInput", (SearchInput != null ? SearchInput.InnerHtml : ""));
                dic.Add("UpdateTime", (UpdateTime != null ? UpdateTime.InnerHtml : ""));
                return dic;
            }
            catch (Exception ex)
            {
                Logs.Error(@"获取网站的Alexa数据出错：" + url, ex);
                OprBugs.Error(@"获取网站的Alexa数据出错：" + url, ex, Common.BugProduct.类库);
                return null;
            }
        }
        #region 操作站长平台接口
        /// <summary>
        /// Text form of RenderXmlBin: decodes the bytes as UTF-8. Returns an empty string if the
        /// byte result is null.
        /// </summary>
        public static string RenderXml(List<LinkInfo> links, DateTime lastmod,string changefreq,string priority, Common.EngineName en)
        {
            string result = "";
            Byte[] r = RenderXmlBin(links, lastmod, changefreq, priority, en);
            if (r != null)
            {
                result = Encoding.UTF8.GetString(r);
            }
            return result;
        }
        public static Byte[] RenderXmlBin(List<LinkInfo> links, DateTime lastmod, string changefreq, string priority, Common.EngineName en)
        {
            Byte[] result = null;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                XmlWriterSettings m_Settings = new XmlWriterSettings();
                m_Settings.Indent = true;
                // UTF8Encoding(false) writes no byte-order mark, so the decoded text starts
                // directly with the XML declaration.
                m_Settings.Encoding = new UTF8Encoding(false);//解决xml头标记bom
                m_Settings.NewLineChars = "\r\n";
                using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, m_Settings))
                {
                    xmlWriter.WriteStartDocument();
                    // The urlset root differs by engine. Baidu gets it without a namespace, Google
                    // with the sitemaps.org schema namespace.
                    switch (en)
                    {
                        case Common.EngineName.百度: xmlWriter.WriteStartElement("urlset"); break;
                        case Common.EngineName.谷歌: xmlWriter.WriteStartElement("urlset","http://www.sitemaps.org/schemas/sitemap/0.9"); break;
                    }
                    
                    #region 循环添加url标签
                    // Every entry shares the same lastmod, formatted as yyyy-MM-dd, plus the same
                    // changefreq and priority, while loc comes from each link's Url.
                    foreach (var item in links)
                    {
                        xmlWriter.WriteStartElement("url");
                        xmlWriter.WriteElementString("loc", item.Url);
                        xmlWriter.WriteElementString("lastmod", lastmod.ToString("yyyy-MM-dd"));
                        xmlWriter.WriteElementString("changefreq", changefreq);
                        xmlWriter.WriteElementString("priority", priority);
                        xmlWriter.WriteEndElement();
                    }
                    #endregion
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                }
                // The bytes are read only after the XmlWriter's using block has ended. Disposing
                // the writer flushes the closing tags into the stream; reading earlier could
                // return a truncated document.
                result = memoryStream.ToArray();
            }
            
            return result;
        }
        #endregion
    }
}
