/*
 * Scrapes a public lookup service for two things: the other sites that share a domain's server
 * address, with that address and its location, and the domain's Google PageRank. Each method
 * builds a request URL from a base constant plus the domain. It fetches the page with HttpClient
 * and pulls out values by XPath or regex. The two methods share no state.
 */
using System;
using System.Linq;
using System.Text;
using Common;
using Model;

namespace BLL
{
    public class Aizhan
    {
        /// <summary>
        /// Any part the page lacks is left unset on the returned object instead of raising an
        /// error.
        /// </summary>
        public SameIPSiteInfo SameIPSites(string siteUrl)
        {
            SameIPSiteInfo result = new SameIPSiteInfo();
            string url = Constant.BASEURL_AIZHANIP + siteUrl;
            HttpClient httpClient = new HttpClient(url);
            // Lowercasing the whole page lets the lowercase class names in the XPath match. It
            // also makes the returned URLs, area and IP lowercase.
            string sHTML = httpClient.GetString().ToLower();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(sHTML);

            HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//ul[@class='aizhan-ipsite brand-yellow clearfix mt20']/li/a");

            if (nodes != null)
            {
                foreach (HtmlAgilityPack.HtmlNode node in nodes)
                {
                    HtmlAgilityPack.HtmlAttribute attr = node.Attributes["target"];
                    // Only anchors whose target contains _blank count as neighbouring sites, and
                    // other links in the list are skipped.
                    if (attr != null && attr.Value.Contains("_blank"))
                        result.Urls.Add(node.Attributes["href"].Value.Trim());
                }
            }

            // The location is read from the sixth row of the ip-info table and the address from
            // the third, so a change in row order breaks both.
            HtmlAgilityPack.HtmlNode editPositionNode = doc.DocumentNode.SelectSingleNode("//table[@id='ip-info']/tbody/tr[6]/td/a");
            if (editPositionNode != null)
                result.Area = editPositionNode.InnerText.Trim();

            HtmlAgilityPack.HtmlNode ipNode = doc.DocumentNode.SelectSingleNode("//table[@id='ip-info']/tbody/tr[3]/td/a");
            if (ipNode != null)
                result.IP = ipNode.InnerText.Trim();

            return result;
        }

        public int GetPageRank(string url)
        {
            int result = 0;
            string URL = Constant.BASEURL_AIZHANPAGERANK + url;
            HttpClient httpClient = new HttpClient(URL);
            // The Referer header is set to the request URL itself before the page is fetched.
            httpClient.Context.Referer = Constant.BASEURL_AIZHANPAGERANK + url;
            string HTML = httpClient.GetString();
            // The named group captures only digits, so int.Parse receives a plain number. When no
            // text comes back, the rank stays 0.
            string str = StringPlus.RegularInput(@"<dd>Google\s\s:\sPageRank\s(?<result>(\d+))?</dd>", HTML);
            if (str != "")
                result = int.Parse(str);
            return result;
        }
    }
}
