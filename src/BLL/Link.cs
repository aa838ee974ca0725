/*
 * Fetches a domain's inbound links from public lookup services and turns the replies into LinkInfo
 * objects or a host-to-count map. The public entry GetLinkSearch hands off to GetLinks, which
 * posts a form, cuts each link record out of the text reply with regular expressions and builds a
 * page list from the total count. A second path loads a results page as HTML and reads its rows by
 * position instead. A bad row is only logged and dropped, while a failure of the whole request is
 * logged and also reported in the background through OprBugs.Error.
 */
namespace BLL
{
    using Common;
    using HtmlAgilityPack;
    using Model;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class Link
    {
        /// <summary>
        /// Returns null after any exception. When t is null or empty, tm is forced to true whatever
        /// the caller passed, so GetLinkSearch("a.com", "1") posts limit as null and tm as "True".
        /// </summary>
        public static LinkInfo GetLinkSearch(string url, string page, string t = null, bool tm = false, int record = 0)
        {
            try
            {
                if (string.IsNullOrEmpty(t))
                {
                    tm = true;
                }
                return GetLinks(url, page, t, tm, record);
            }
            catch (Exception exception)
            {
                Common.Logs.Error("外链情况", exception);
				// The url is the only extra attribute, so it ends up in the report's Attr1
				// property.
				BLL.Client.OprBugs.Error("外链情况", exception, Common.BugProduct.客户端, "", new string[] { url });
			}
			return null;
		}


        /// <summary>
        /// 获取域名外链检查结果
        /// </summary>
        /// <param name="url">域名</param>
        /// <param name="page">返回第几页（乘以100条数据）</param>
        /// <param name="t">全局查询返回数据（文本类型）</param>
        /// <param name="tm">全局查询返回数据（文本类型）</param>
        /// <returns></returns>
        private static LinkInfo GetLinkSearchInternal(string url, string page, string t = null, bool tm = false)
        {

            // The address is built up in steps: the domain, then an optional page segment, then
            // "/whole/" plus t, then "m/" appended directly. For url a.com, page 2, t x and tm
            // true, the path ends in a.com/2/whole/xm/.
            string urlsearch = string.Format(@"http://pr.aizhan.com/{0}/", url);
            if (!string.IsNullOrEmpty(page))
            {
                urlsearch = string.Format(@"http://pr.aizhan.com/{0}/{1}", url, page);
            }
            if (!string.IsNullOrEmpty(t))
            {
                urlsearch = urlsearch + "/whole/" + t;
            }
            if (tm) urlsearch += @"m/";
            Common.HttpClient httpClient = new Common.HttpClient(urlsearch);
            string strHtml = httpClient.GetString();
            HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
            htmlDoc.LoadHtml(strHtml);
            // Each result row is a div whose id contains "tr_". If there are no such rows the
            // method returns null rather than an empty LinkInfo.
            HtmlNodeCollection nodes = htmlDoc.DocumentNode.SelectNodes(@".//div[contains(@id,'tr_')]");
            if (nodes == null) return null;
            List<LinkInfo.LinkValue> list = new List<LinkInfo.LinkValue>();
            foreach (HtmlNode node in nodes)
            {
                try
                {
                    LinkInfo.LinkValue values = new LinkInfo.LinkValue();
                    // Fields are read by position from the row's child span and a elements, with
                    // all whitespace stripped. A missing child throws, and the catch below turns
                    // that into a skipped row.
                    values.LinkUrl = Common.StringHelper.Replace(node.SelectSingleNode(node.XPath + "/span/a").InnerText, @"\s", "");
                    //如果外链URL为空，继续循环
                    if (values.LinkUrl == "")
                    {
                        continue;
                    }
                    values.LinkName = Common.StringHelper.Replace(node.SelectSingleNode(node.XPath + "/a").InnerText, @"\s", "");
                    values.Url = Common.StringHelper.Replace(node.SelectSingleNode(node.XPath + "/span[2]").InnerText, @"\s", "");
                    values.UrlName = Common.StringHelper.Replace(node.SelectSingleNode(node.XPath + "/span[4]").InnerText, @"\s", "");
                    values.PR = Common.StringHelper.Replace(node.SelectSingleNode(node.XPath + "/span[5]").InnerText, @"\s", "");
                    // BR is the digit match taken from the first attribute of the image inside the
                    // sixth span.
                    values.BR = Common.StringHelper.getMatchValue(node.SelectSingleNode(node.XPath + "/span[6]/a/img").Attributes[0].Value, @"\d", RegexOptions.IgnoreCase);
                    values.LinkCount = Common.StringHelper.Replace(node.SelectSingleNode(node.XPath + "/span[7]").InnerText, @"\s", "");
                    list.Add(values);
                }
                catch (Exception exception)
                {
                    Common.Logs.Error("URL:" + url + "外链抓取错误", exception);
                }
            }
            // The total count comes from the digits in a related-link path in the raw HTML. The
            // page numbers are captured from the text next to the page selector that calls
            // gotopage.
            string linkCount = Common.StringHelper.getMatchValue(strHtml, @"'/rd/externallink/relatedlink/(\d*).html", RegexOptions.IgnoreCase);
            List<string> page_list = Common.StringHelper.getMatchValueList(strHtml, @".*onclick=gotopage\(this.value\).*\s%3e\s(?<name>\d*)\s.*", RegexOptions.IgnoreCase);
            return new LinkInfo() { PageList = page_list, LinkList = list, LinkCount = linkCount };
        }
        private static LinkInfo GetLinks(string url, string page, string t = null, bool tm = false, int record = 0)
        {

            // tm is sent as "True" or "False" through bool.ToString, page goes out as the nocache
            // field and record as returntype. A record above 0 sets both noredirect and c to "1".
            string httpurl = "http://checkoutbacklink.net/index.php";
            HttpClient httpClient = new HttpClient(httpurl);
            httpClient.PostingData.Add("domain", url);
            httpClient.PostingData.Add("limit", t);
            httpClient.PostingData.Add("tm", tm.ToString());
            httpClient.PostingData.Add("app", "cip");
            httpClient.PostingData.Add("uid", "0");
            httpClient.PostingData.Add("mod", "action");
            httpClient.PostingData.Add("nocache", page);
            httpClient.PostingData.Add("method", "GetReportData");
            httpClient.PostingData.Add("returntype", record.ToString());
            httpClient.PostingData.Add("noredirect", record > 0 ? "1" : "0");
            httpClient.PostingData.Add("status", "0");
            httpClient.PostingData.Add("c", record > 0 ? "1" : "0");
            httpClient.PostingData.Add("ajaxbasic", "1");
            string json = httpClient.GetString();
            // The reply is scanned as text and not parsed as JSON. Each match runs from a
            // "url_title" object start to the next "]", and every field is then pulled out of that
            // slice by its own quoted-key pattern.
            var links = Common.StringHelper.getMatchValueList(json, @"\[\{""url_title""\:\""(?<name>.*?)\]", RegexOptions.IgnoreCase);
            List<LinkInfo.LinkValue> list = new List<LinkInfo.LinkValue>();
            if (links != null)
            {
                foreach (var node in links)
                {
                    try
                    {
                        LinkInfo.LinkValue values = new LinkInfo.LinkValue();
                        values.LinkUrl = Common.StringHelper.getMatchValue(node, @"""url_from""\:""(?<name>.*?)""", RegexOptions.IgnoreCase);
                        values.LinkName = Common.StringHelper.getMatchValue(node, @"""url_domain_title""\:""(?<name>.*?)""", RegexOptions.IgnoreCase);
                        // Url is always the queried domain, never a value from the reply.
                        values.Url = url;
                        values.UrlName = Common.StringHelper.getMatchValue(node, @"""url_to""\:""(?<name>.*?)""", RegexOptions.IgnoreCase);
                        values.PR = Common.StringHelper.getMatchValue(node, @"""link_form_pr""\:""(?<name>.*?)""", RegexOptions.IgnoreCase);
                        values.BR = Common.StringHelper.getMatchValue(node, @"""link_from_br""\:""(?<name>.*?)""", RegexOptions.IgnoreCase);
                        values.LinkCount = Common.StringHelper.getMatchValue(node, @"""link_count""\:""(?<name>.*?)""", RegexOptions.IgnoreCase);
                        list.Add(values);
                    }
                    catch (Exception exception)
                    {
                        Common.Logs.Error("URL:" + url + "外链抓取错误", exception);
                    }
                }
            }
            string linkCount = Common.StringHelper.getMatchValue(json, @"""cnt_all_links""\:""(?<name>.*?)""", RegexOptions.IgnoreCase);
            //得到页码
            int linkCount_i = Common.IntPlus.Parse(linkCount);
            // Pages hold 100 links each. For example, a count of 250 gives 2.5, which rounds up to
            // 3 and yields pages "1", "2" and "3". A count of 0 leaves the page list empty.
            double doubleLinkCount = Math.Ceiling(linkCount_i / 100.0);
            List<string> page_list = new List<string>();
            for (int i = 0; i < doubleLinkCount; i++)
            {
                page_list.Add((i + 1).ToString());
            }
            // The count is parsed again here, so LinkCount carries the integer form rather than
            // the raw captured text.
            return new LinkInfo() { PageList = page_list, LinkList = list, LinkCount = Common.IntPlus.Parse(linkCount).ToString() };
        }


        /// <summary>
        /// 获取域名外链检查结果(chinaz)
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Dictionary<string, int> GetLinkInfoDomainByChinaz(string url)
        {
            // Posts a fixed query for the first page of 20 related results, ordered descending,
            // for the given host.
            var httpurl = @"http://link.chinaz.com";
            Common.HttpClient httpClient = new Common.HttpClient(httpurl);
            httpClient.PostingData.Add("host", url);
            httpClient.PostingData.Add("keyword", "");
            httpClient.PostingData.Add("token", "0");
            httpClient.PostingData.Add("linkfilter", "1");
            httpClient.PostingData.Add("list", "Relation");
            httpClient.PostingData.Add("event", "0");
            httpClient.PostingData.Add("MemberLogID", "");
            httpClient.PostingData.Add("page", "0");
            httpClient.PostingData.Add("pageSize", "20");
            httpClient.PostingData.Add("order", "1");
            httpClient.PostingData.Add("order_desc", "desc");
            httpClient.PostingData.Add("domain", "0");
            httpClient.PostingData.Add("ajax", "");
            var html = httpClient.GetString();
            // Two patterns run over the same HTML. One captures the link text of each row and the
            // other captures a cell further down the row, and results are paired by index.
            var urlList = Common.StringHelper.getMatchValueList(html, @"<tr>\s.*\s.*\s.*.*\s(?<name>\S.*)</a>", RegexOptions.IgnoreCase);
            var cntList = Common.StringHelper.getMatchValueList(html, @"<tr>\s.*\s.*\s.*.*\s.*\s.*\s.*\s.*\s(?<name>\S.*)<\/td>", RegexOptions.IgnoreCase);
            var result = new Dictionary<string, int>();
            // Pairing is only done when both lists have the same length. Otherwise an empty
            // dictionary is returned.
            if (urlList.Count == cntList.Count)
            {
                for (var i = 0; i < urlList.Count; i++)
                {
                    // A duplicate host keeps its first count. A count that is not a valid int is
                    // skipped without logging.
                    if (!result.ContainsKey(urlList[i]))
                    {
                        try
                        {
                            var cnt = int.Parse(cntList[i]);
                            result.Add(urlList[i], cnt);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 外链查询
        /// </summary>
        /// <param name="rooturl"></param>
        /// <returns></returns>
        public static string GetHomebackLinkByAizhan(string rooturl)
        {
            try
            {
                // Returns the raw HTML of the lookup page with no parsing, or null if the request
                // throws.
                string urlsearch = string.Format(@"http://pr.aizhan.com/?domain={0}", rooturl);
                Common.HttpClient httpClient = new Common.HttpClient(urlsearch);
                return httpClient.GetString();
            }
            catch (Exception)
            {
                return null;
            }
        }


        public static void GetLinkCheck(string url)
        {
            // Each call posts a fresh GUID as the token and throws the reply away. Exceptions are
            // not caught and reach the caller.
            var httpurl = @"http://meta-info.com/jp/?r=links";
            Common.HttpClient httpClient = new Common.HttpClient(httpurl);
            httpClient.PostingData.Add("w", "keyword");
            httpClient.PostingData.Add("target", url);
            httpClient.PostingData.Add("kv", "");
            httpClient.PostingData.Add("uniq_token", Guid.NewGuid().ToString());
            httpClient.PostingData.Add("controller", "link");
            httpClient.GetString();
        }


    }
}
