/*
 * Finds where a given site first appears in Baidu results for a keyword. GetBaiduModelRank
 * requests up to ten result pages of 100 entries each, moving on by following the last "n" pager
 * link, and scans each page's result headings in order. The first heading whose cite text contains
 * url becomes the returned model, with its title, abstract, site, date and 1-based overall rank.
 * Otherwise null is returned, and any exception leaves its message in error.
 */
using System;
using Common;
using Model.Client;
using System.Text;
using HtmlAgilityPack;
using System.Security.Cryptography;


namespace BLL
{
    public class Mbaidu
    {
        public Model.Client.Mbaidu GetBaiduModelRank(string key, string url, ref string error)
        {
            // model also serves as loop state: it is non-null only once a match was found, and
            // that is what stops the page loop.
            Model.Client.Mbaidu model = null;
            try
            {
                string nextUrl = "";
                Common.HttpClient tool = new Common.HttpClient
                    ("http://www.baidu.com/s?usm=4&rn=100&ie=utf-8&wd=" + StringHelper.UrlEncode(key, System.Text.Encoding.UTF8) + "&pn=0");
                tool.UserAgent =
                   "User-Agent: Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322)";
                HtmlDocument doc = new HtmlDocument();

                // j is the 1-based page number, so at most ten pages (1000 results) are examined.
                for (int j = 1; j < 11; j++)
                {
                    if (model != null)
                        break;

                    // Page 1 uses the URL given to the constructor. Later pages use the pager href
                    // saved from the previous page, and if none was saved the client keeps its
                    // previous URL.
                    if (j > 1 && !string.IsNullOrEmpty(nextUrl))
                    {
                        tool.Url = "http://www.baidu.com" + nextUrl;
                    }

                    string source = tool.GetString();
                    doc.LoadHtml(source);
                    HtmlNode pageNode = doc.DocumentNode.SelectSingleNode("(//div[@class='page']/a[@class='n'])[last()]");
                    if (pageNode != null)
                    {
                        // The pager href has "amp;page=" rewritten to "page=" before HTML
                        // decoding, so it can be appended directly to the host.
                        nextUrl = StringHelper.HtmlDecode(pageNode.Attributes["href"].Value.Replace("amp;page=", "page="));
                    }
                    HtmlNodeCollection searchList = doc.DocumentNode.SelectNodes("//div[@id='content_left']/div/h3");

                    if (searchList != null)
                    {
                        for (int i = 0; i < searchList.Count; i++)
                        {
                            // A fresh model is filled for every heading and reset to null when its
                            // cite does not contain url, so a non-null model after this loop
                            // always means a match.
                            model = new Model.Client.Mbaidu();
                            HtmlNode htmlNode = searchList[i];
                            HtmlNode titleNode = htmlNode.SelectSingleNode(htmlNode.XPath + "/a");
                            if (titleNode != null)
                            {
                                model.Title = StringHelper.HtmlDecode(titleNode.InnerText);
                            }
                            HtmlNode absNode = htmlNode.SelectSingleNode(htmlNode.XPath + "/../div[1]");
                            if (absNode != null)
                            {
                                model.Abs = StringHelper.HtmlDecode(absNode.InnerText);
                            }
                            HtmlNode siteNode = htmlNode.SelectSingleNode(htmlNode.XPath + "/../div[2]/div/cite");
                            if (siteNode != null)
                            {
                                model.Site = siteNode.InnerText;
                            }
                            HtmlNode dateNode = htmlNode.SelectSingleNode(htmlNode.XPath + "/../div[2]/div/span");
                            if (dateNode != null)
                            {
                                model.Date = dateNode.InnerText;

                            }
                            if (model.Site != null && model.Site.Contains(url))
                            {

                                // Removes from the title any tag whose text contains
                                // checked=checked, then trims it.
                                model.Title = StringHelper.Replace(model.Title, "<(\".*?\"|[\\s\\S])*?checked=checked[\\s\\S]*?>", "").Trim();

                                // Strips the "site-date" text, built from the cite and span read
                                // above, out of the abstract.
                                model.Abs = model.Abs == null ? null : model.Abs.Replace(model.Site + "-" + model.Date, "").Trim();
                                // Example: the third heading on page 2 gives (2-1)*100 + (2+1) =
                                // 103.
                                model.Rank = (j - 1) * 100 + (i + 1);
                                // Leaves the heading loop; the null check at the top of the page
                                // loop then ends the search.
                                break;
                            }
                            else
                            {
                                model = null;
                            }
                        }
                    }
                }

             
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return model;
        }
    }
}
