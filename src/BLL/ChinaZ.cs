/*
 * Queries a public lookup service for the sites sharing a domain's server address and for the
 * domain's Google PageRank. SameIPSites posts the domain as form data and parses the lowercased
 * reply with XPath. GetPageRank appends the domain to a fixed URL and extracts the rank with a
 * regex.
 */
using System;
using System.Text;
using Common;
using Model;

namespace BLL
{
    public class ChinaZ
    {

        public SameIPSiteInfo SameIPSites(string siteUrl)
        {
            SameIPSiteInfo result = new SameIPSiteInfo();
            string URL = "http://ip.chinaz.com/";
            HttpClient httpClient = new HttpClient(URL);
            // The domain travels as the tdomain form field of a POST rather than in the URL.
            httpClient.Verb = HttpVerb.POST;
            httpClient.PostingData.Add("tdomain", siteUrl);


            string sHTML = httpClient.GetString().ToLower();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(sHTML);

            HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//ul[@class='iplist clearfix']/li");

            if (nodes != null)
            {
                foreach (HtmlAgilityPack.HtmlNode node in nodes)
                {
                    // Each list item's trimmed text becomes a URL, with no filtering on link
                    // attributes.
                    result.Urls.Add(node.InnerText.Trim());
                }
            }

            HtmlAgilityPack.HtmlNode ipNode = doc.DocumentNode.SelectSingleNode("//ul[@class='getlist ip-list clearfix']");
            // Address and location are filled only when the summary list is found; otherwise they
            // stay unset.
            if (ipNode != null)
            {
                result.IP = StringPlus.RegularInput(@"<li>ip:</i>(?<result>.*?)</li>", sHTML);
                result.Area = StringPlus.RegularInput(@"<li>位置:</i>(?<result>.*?)</li>", sHTML);
            }

            return result;
        }

        public int GetPageRank(string url)
        {
            // 0 is returned whenever the page yields no rank text.
            int result = 0;

            string URL = "http://rank.chinaz.com/pr/" + url;
            HttpClient httpClient = new HttpClient(URL);
            string HTML = httpClient.GetString();
            // The pattern pins the exact span classes and the full-width colon after PR, so only
            // this markup yields a rank.
            string str = StringPlus.RegularInput(@"<span class='gray fl mr20'>Google\s\sPR：</span><span class='red fl'><strong>(?<result>(\d+))?</strong></span>", HTML);
            if (str != "")
                result = int.Parse(str);
            return result;
        }
    }
}
