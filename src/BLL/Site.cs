using System;
using System.Collections.Specialized;
using System.Web;
using Common;
using System.Net;
using Model;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace BLL
{
    /// <summary>
    /// Instance methods use _url for search queries and link counts, _fullUrl for length and speed,
    /// and _wwwUrl for home-page fetches, PageRank and same-IP lookups.
    /// </summary>
    public class Site
    {
        private string _url;
        private string _fullUrl;

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public string FullUrl
        {
            get { return _fullUrl; }
        }
        /// <summary>
        /// Set by the constructor and replaceable through WWWUrl; it may or may not already contain
        /// a scheme, which FullWWWUrl allows for.
        /// </summary>
        private string _wwwUrl;

        public Site(string RootUrl)
        {
            _url = RootUrl.ToLower();
            _fullUrl = "http://" + _url;
            if (RequestPlus.GetRootUrl(_url) == _url)
            {
                _wwwUrl = "www." + _url;
            }
            else
            {
                _wwwUrl = _url;
            }
        }

        public string WWWUrl
        {
            get { return _wwwUrl; }
            set { _wwwUrl = value; }
        }

        public string FullWWWUrl
        {
            get
            {
                if (!_wwwUrl.ToLower().Contains("http://"))
                {
                    return "http://" + _wwwUrl;
                }
                return _wwwUrl;
            }
        }

        /// <summary>
        /// 获取当前输入的有效地址
        /// </summary>
        /// <param name="indexUrl"></param>
        /// <returns></returns>
        public static string GetUrl(string indexUrl)
        {
            // Reads the "url" query parameter of the current request, so HttpContext.Current must
            // be available. indexUrl is returned when the parameter is missing or
            // RequestPlus.GetRootUrl yields nothing for it.
            string url = HttpContext.Current.Request.QueryString["url"];
            if (StringPlus.IsNotNull(url))
            {
                var rootUrl = RequestPlus.GetRootUrl(url);
                if (string.IsNullOrEmpty(rootUrl))
                {
                    url = indexUrl;
                }

            }
            else
            {
                url = indexUrl;
            }
            return url;
        }

        /// <summary>
        /// 网站报告
        /// </summary>
        /// <returns></returns>
        public DataType.Get_SiteReport GetSiteReport()
        {
            // Fetches the home page once, following up to five redirects, and counts several
            // markup features. Fields with no matching nodes keep their default values.
            DataType.Get_SiteReport report = new DataType.Get_SiteReport();
            //得到首页信息
            HttpClient client = new HttpClient(this.FullWWWUrl);
            client.AllowAutoRedirect = true;
            client.MaximumAutomaticRedirections = 5;
            // The source is lowercased before parsing, so the XPath queries and attribute names
            // below are matched in lowercase, and text lengths are measured on the lowercased
            // text.
            var source = client.GetString().ToLower();

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(source);
            HtmlNode titleNode = doc.DocumentNode.SelectSingleNode("//head/title");
            if (titleNode != null)
            {
                report.TitleLength = titleNode.InnerText.Trim().Length;
            }
            HtmlNode keywordNode = SiteHelper.GetKeywordsHtmlNode(doc);
            if (keywordNode != null)
            {
                report.KeywordLength = keywordNode.Attributes["content"].Value.Trim().Length;
            }
            HtmlNode descriptionNode = SiteHelper.GetDescriptionHtmlNode(doc);
            if (descriptionNode != null)
            {
                report.DescriptionLength = descriptionNode.Attributes["content"].Value.Trim().Length;
            }
            report.UrlLength = _fullUrl.Length;

            HtmlNodeCollection aList = doc.DocumentNode.SelectNodes("//a");
            if (aList != null)
            {
                foreach (HtmlNode node in aList)
                {
                    HtmlAttribute href = node.Attributes["href"];
                    if (href != null)
                    {
                        string hrefStr = href.Value;
                        // Any href containing "=" or "?" counts as one dynamic link. For example,
                        // "a.aspx?id=1" adds 1 once, not twice.
                        if (hrefStr.Contains("=") || hrefStr.Contains("?"))
                        {
                            report.DynamicParameter += 1;
                        }
                    }
                }
            }
            HtmlNodeCollection imgList = doc.DocumentNode.SelectNodes("//img");
            if (imgList != null)
            {
                foreach (HtmlNode node in imgList)
                {
                    // Each img with no alt attribute adds 1; an img with an empty alt still counts
                    // as having one.
                    if (node.Attributes["alt"] == null)
                    {
                        report.NoAltImgCount += 1;
                    }
                }
            }
            // Frames, iframes and inputs all add to FrameCount: each one whose title attribute is
            // missing or empty adds 1.
            HtmlNodeCollection frameList = doc.DocumentNode.SelectNodes("//frameset/frame");
            if (frameList != null)
            {
                foreach (HtmlNode node in frameList)
                {
                    if (node != null)
                    {
                        var title = node.Attributes["title"];
                        if (title == null || string.IsNullOrEmpty(title.Value))
                        {
                            report.FrameCount += 1;
                        }
                    }
                    else
                    {
                        report.FrameCount += 1;
                    }
                }
            }
            var iframeList = doc.DocumentNode.SelectNodes("//iframe");
            if (iframeList != null)
            {
                foreach (HtmlNode node in iframeList)
                {
                    if (node != null)
                    {
                        var title = node.Attributes["title"];
                        if (title == null || string.IsNullOrEmpty(title.Value))
                        {
                            report.FrameCount += 1;
                        }
                    }
                    else
                    {
                        report.FrameCount += 1;
                    }
                }
            }
            var inputList = doc.DocumentNode.SelectNodes("//input");
            if (inputList != null)
            {
                foreach (HtmlNode node in inputList)
                {
                    if (node != null)
                    {
                        var title = node.Attributes["title"];
                        if (title == null || string.IsNullOrEmpty(title.Value))
                        {
                            report.FrameCount += 1;
                        }
                    }
                    else
                    {
                        report.FrameCount += 1;
                    }
                }
            }
            // Flash movies are counted as all object "movie" params minus those whose object sits
            // directly inside a link. For example, 3 movies with 1 inside an <a> gives 2. The
            // result is clamped so it never goes below zero.
            HtmlNodeCollection flashList = doc.DocumentNode.SelectNodes("//object/param[@name='movie']");
            if (flashList != null)
            {
                report.NoTextFlashCount += flashList.Count;
            }
            HtmlNodeCollection caList = doc.DocumentNode.SelectNodes("//a/object/param[@name='movie']");
            if (caList != null)
            {
                report.NoTextFlashCount -= caList.Count;
            }
            if (report.NoTextFlashCount < 0)
            {
                report.NoTextFlashCount = 0;
            }
            return report;
        }

        /// <summary>
        /// 得到网站信息
        /// </summary>
        /// <returns></returns>
        public SiteInfo GetSiteInfo()
        {
            // Reads title, keywords and description from the home page, then asks the Google,
            // Baidu and Sogou helpers for ranking values.
            SiteInfo info = new SiteInfo();
            //得到首页信息
            HttpClient client = new HttpClient(this.FullWWWUrl);
            client.AllowAutoRedirect = true;
            client.MaximumAutomaticRedirections = 5;
            var source = client.GetString().ToLower();

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(source);
            HtmlNode titleNode = doc.DocumentNode.SelectSingleNode("//head/title");
            if (titleNode != null)
            {
                info.Title = titleNode.InnerText.Trim();
            }
            HtmlNode keywordNode = SiteHelper.GetKeywordsHtmlNode(doc);
            if (keywordNode != null)
            {
                info.Keyword = keywordNode.Attributes["content"].Value.Trim();
            }
            HtmlNode descriptionNode = SiteHelper.GetDescriptionHtmlNode(doc);
            if (descriptionNode != null)
            {
                info.Description = descriptionNode.Attributes["content"].Value.Trim();
            }

            //取得谷歌域名权重
            Google google = new Google();
            // PR must be computed first because the Baidu call receives it as an argument. Google
            // is given the www form, while Baidu and Sogou get the bare address.
            info.PR = google.GetPageRank(_wwwUrl);

            //取得百度域名权重
            Baidu baidu = new Baidu();
            info.BR = baidu.GetPageRank(_url, info.PR);


            //取得搜狗域名权重
            Sogou sogou = new Sogou();
            info.SR = sogou.GetPageRank(_url);
            return info;
        }

        /// <summary>
        /// 检查url是否为有效URL
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsExits(string url)
        {
            // Returns true when a GET of url completes without throwing; any exception, whatever
            // its cause, gives false.
            bool flag = false;
            HttpClient client = new HttpClient(url);

            try
            {
                string str = client.GetString();
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// 取得指向网站的反向链接总数
        /// </summary>
        /// <returns></returns>
        public int GetRefLinks()
        {
            int num = 0;

            // Queries Baidu for "link: " plus the bare address, with the colon and space
            // percent-encoded in the query.
            string url = "http://www.baidu.com/s?rsv_bp=0&rsv_spt=3&wd=link%3A%20" + _url;
            HttpClient client = new HttpClient(url);
            string source = client.GetString();
            // The named group num captures digits with optional thousands commas, such as "1,234",
            // which becomes 1234 once the commas are removed.
            string pattern1 = @"style=""color:#666666; font-size:14px; padding:0px 0px 9px 0px;"">包含外部链接网页<nobr>约(?'num'((\d)+\,?)+)篇";
            string tn = StringPlus.RegularInput(pattern1, source);
            if (StringPlus.IsNotNull(tn))
            {
                tn = tn.Replace(",", "");
            }
            //如果字符串是数字，则返回数
            if (PageValidate.IsNumber(tn))
            {
                num = int.Parse(tn);
            }
            // Returns 0 when the pattern is not found or the capture is not numeric.
            return num;
        }
        /// <summary>
        /// 解析域名IP
        /// </summary>
        /// <param name="wwwUrl"></param>
        /// <returns></returns>
        public static string ResolveIP(string wwwUrl)
        {
            string ip = "";
            try
            {
                // Returns the first address Dns.GetHostAddresses gives; an empty result or any
                // lookup exception yields an empty string.
                IPAddress[] ipAddress = Dns.GetHostAddresses(wwwUrl);
                if (ipAddress.Length > 0)
                {
                    ip = ipAddress[0].ToString();
                }
            }
            catch
            {
            }
            return ip;
        }

        /// <summary>
        /// 同IP域名（相关域名）
        /// </summary>
        public Model.SameIPSiteInfo SameIPSites()
        {
            Model.SameIPSiteInfo result = new Model.SameIPSiteInfo();
            ChinaZ chinaZ = new ChinaZ();
            // ChinaZ is tried first, which replaces the empty instance created above. Aizhan is
            // asked only when that result has no IP, and its result is then returned as is.
            result = chinaZ.SameIPSites(_wwwUrl);
            if (string.IsNullOrEmpty(result.IP))
            {
                Aizhan aizhan = new Aizhan();
                result = aizhan.SameIPSites(_wwwUrl);
            }
            return result;
        }

        /// <summary>
        /// 得到百度指数（包括推出和热器）
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static List<BaiduIndex> GetBaiduIndex(string keyword)
        {
            List<BaiduIndex> list = new List<BaiduIndex>();
            // A null or empty keyword, as judged by StringPlus.IsNotNull, returns an empty list
            // without sending any request.
            if (StringPlus.IsNotNull(keyword))
            { 
                // Posts the keyword as form field "keyword" with a matching Referer and parses the
                // returned page.
                HttpClient client = new HttpClient("http://www.8048.com/zhaxun.html");
                HttpClientContext cont = new HttpClientContext();
                cont.Referer = "http://www.8048.com/zhaxun.html";
                client.Context = cont;
                client.Verb = HttpVerb.POST;
                client.PostingData.Add("keyword", keyword);
                var source = client.GetString();
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(source);
                // Each div whose class starts with "workreportdetailx" becomes one BaiduIndex, and
                // its child divs are looked up by exact class.
                HtmlNodeCollection keywordNodes = doc.DocumentNode.SelectNodes("//div[starts-with(@class,'workreportdetailx')]");
                if (keywordNodes != null)
                {
                    foreach (HtmlNode node in keywordNodes)
                    {
                        BaiduIndex keywordInfo = new BaiduIndex();
                        HtmlNode ky = node.SelectSingleNode("div[@class='Workreporttitle']");
                        if (ky != null)
                        {
                            keywordInfo.Keyword = ky.InnerText;
                        }
                        HtmlNode kin = node.SelectSingleNode("div[@class='workreportbaiduzhishu']");
                        // Index is set only when the text passes PageValidate.IsNumber; otherwise
                        // it stays at its default.
                        if (kin != null && PageValidate.IsNumber(kin.InnerText))
                        {
                            keywordInfo.Index = int.Parse(kin.InnerText);
                        }
                        HtmlNode kin2 = node.SelectSingleNode("div[@class='workreporttuijianzhishu']");
                        if (kin2 != null)
                        {
                            keywordInfo.Site = kin2.InnerText;
                        }
                        // An entry is added even when none of its child divs was found.
                        list.Add(keywordInfo);

                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 得到指URL的全部Beian信息
        /// </summary>
        /// <returns></returns>
        public Beian GetBeianByUrl()
        {
            // Uses the first record GetBeian returns for the bare address; when there are no
            // records, a new empty Beian is returned.
            Beian beian = new Beian();
            List<Beian> list = new List<Beian>();
            list = GetBeian(_url);
            if (list.Count > 0)
            {
                beian = list[0];
            }
            return beian;
        }
        /// <summary>
        /// 得到全部Beian信息
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static List<Beian> GetBeian(string keyword)
        {
            List<Beian> list = new List<Beian>();
            // As in GetBaiduIndex, a null or empty keyword returns an empty list, and otherwise
            // the keyword is posted as "keyword".
            if (StringPlus.IsNotNull(keyword))
            {
                HttpClient client = new HttpClient("http://www.beianbeian.com/case-search/");
                HttpClientContext cont = new HttpClientContext();
                cont.Referer = "http://www.beianbeian.com/case-search/";
                client.Context = cont;
                client.Verb = HttpVerb.POST;
                client.PostingData.Add("keyword", keyword);
                var source = client.GetString();
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(source);
                // Each table body row maps to one Beian, with columns 1 to 6 in order: OrgName,
                // OrgType, No, SiteName, Url, AuditDate.
                HtmlNodeCollection beianNodes = doc.DocumentNode.SelectNodes("//table[@class='table table-hover']/tbody/tr");
                if (beianNodes != null)
                {
                    foreach (HtmlNode node in beianNodes)
                    {
                        Beian beianInfo = new Beian();
                        HtmlNode n = node.SelectSingleNode("td[1]");
                        if (n != null)
                        {
                            beianInfo.OrgName = n.InnerText;
                        }
                        HtmlNode n1 = node.SelectSingleNode("td[2]");
                        if (n1 != null)
                        {
                            beianInfo.OrgType = n1.InnerText;
                        }
                        HtmlNode n2 = node.SelectSingleNode("td[3]");
                        if (n2 != null)
                        {
                            beianInfo.No = n2.InnerText;
                        }
                        HtmlNode n3 = node.SelectSingleNode("td[4]");
                        if (n3 != null)
                        {
                            beianInfo.SiteName = n3.InnerText;
                        }
                        HtmlNode n4 = node.SelectSingleNode("td[5]");
                        if (n4 != null)
                        {
                            beianInfo.Url = n4.InnerText;
                        }
                        HtmlNode n5 = node.SelectSingleNode("td[6]");
                        // AuditDate is parsed from the trimmed text only when
                        // PageValidate.IsDateTime accepts it, so DateTime.Parse is never reached
                        // for other text.
                        if (n5 != null && PageValidate.IsDateTime(n5.InnerText.Trim()))
                        {
                            beianInfo.AuditDate = DateTime.Parse(n5.InnerText.Trim());
                        }
                        list.Add(beianInfo);

                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 得到百度收录和url源代码
        /// </summary>
        /// <param name="pn">分页数</param>
        /// <param name="schUrl">要替换的url</param>
        /// <returns></returns>
        public SEInclude GetBaiduInclude(string lm, string pn, string schUrl)
        {
            SEInclude result = new SEInclude();


            // Builds a site: query with 10 results per page. pn is passed through as the offset
            // and lm as the tn parameter, both as given.
            string baiduUrl = "http://www.baidu.com/s?rn=10&wd=site:" + this._url + "&pn=" + pn + "&tn=" + lm;
            HttpClient client = new HttpClient(baiduUrl);
            string baiduSource = client.GetString();

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(baiduSource);

            //匹配收录及快照
            HtmlNode resNode = doc.DocumentNode.SelectSingleNode("//table[@class='f']/..");
            if (resNode != null)
            {
                string pageString = resNode.OuterHtml.ToLower();

                // The pager block is lowercased, and every "/s?" is replaced by schUrl so its
                // links point at the caller's page instead of the search engine. For example, with
                // schUrl "include.aspx?", "/s?wd=x&pn=10" becomes "include.aspx?wd=x&pn=10".
                pageString = pageString.Replace("/s?", schUrl);
                result.PageString = pageString;
            }
            //匹配搜索结果
            HtmlNodeCollection aNodes = doc.DocumentNode.SelectNodes("//div[@class='nors']");
            if (aNodes != null)
            {
                string res = "";
                foreach (HtmlNode node in aNodes)
                {
                    // Concatenates the outer HTML of every "nors" div in page order.
                    res += node.OuterHtml;
                }
                result.Content = res;
            }

            Baidu baidu = new Baidu();
            // The result count is read from the raw source, which is not lowercased here.
            result.Results = baidu.GetResultNum(baiduSource);
            return result;
        }

        /// <summary>
        /// 得到谷歌收录和url源代码
        /// </summary>
        /// <param name="lm">分页数</param>
        /// <returns></returns>
        public SEInclude GetGoogleInclude(string lm)
        {
            SEInclude result = new SEInclude();
            try
            {
                // The host comes from Google.GetGoogleUrl, lm is sent as pn, and up to 50
                // redirects are followed.
                string googleUrl = Google.GetGoogleUrl() + "/search?rn=10&pn=" + lm + "&q=site:" + this._url;
                HttpClient client = new HttpClient(googleUrl);
                client.AllowAutoRedirect = true;
                client.MaximumAutomaticRedirections = 50;
                string googleSource = client.GetString();

                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(googleSource);

                //匹配搜索结果
                HtmlNodeCollection aNodes = doc.DocumentNode.SelectNodes("//div[@class='srg']//div[starts-with(@class,'g')]");
                if (aNodes != null)
                {
                    string res = "";
                    foreach (HtmlNode node in aNodes)
                    {
                        res += node.OuterHtml;
                    }
                    result.Content = res;
                }
                //匹配收录数
                Google google = new Google();
                result.Results = google.GetResultNum(googleSource);
            }
            catch (Exception ex)
            {
                // Any failure is logged and the partly filled result is still returned.
                // GetBaiduInclude has no such handler, so its exceptions reach the caller.
                Logs.Error(ex);
            }
            return result;
        }


        /// <summary>
        /// 网站速度
        /// </summary>
        /// <returns></returns>
        public TimeSpan GetSiteSpeed()
        {
            TimeSpan ts = new TimeSpan();
            DateTime dt1 = System.DateTime.Now;

            Common.HttpClient client = new Common.HttpClient(_fullUrl);
            client.MaximumAutomaticRedirections = 5;
            client.AllowAutoRedirect = true;
            client.GetString();
            DateTime dt2 = System.DateTime.Now;
            ts = dt2 - dt1;
            return ts;
        }


    }

    /// <summary>
    /// 同一IP的域名
    /// </summary>
    public class SameIPSite
    {
        private StringCollection urls;
        private string area;
        private String ip;

        public StringCollection Urls
        {
            get { return urls; }
            set { urls = value; }
        }


        public string Area
        {
            get { return area; }
            set { area = value; }
        }

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        public SameIPSite()
        {
            // Urls starts empty, so callers can add to it without a null check.
            this.urls = new StringCollection();
        }
    }
}
