/*
 * Shows a search results page in an embedded WebBrowser inside a modal dialog, opened through Init
 * because the constructor is private. For a search URL it first adds a pn offset so the page
 * holding the requested rank loads. When the load completes, the page HTML is re-parsed with
 * HtmlAgilityPack. The first result whose displayed address matches the target site's root gets a
 * border and a red note. Related searches and span contents are stripped and some click handlers
 * are altered. The edited HTML is then written back into the browser.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using Common;
using HtmlAgilityPack;

namespace SEO.UserControls
{
    /// <summary>
    /// 查看整个百度排名，原理：使用网页控件加载百度结果，将目标网站标红突出展示。
    /// </summary>
    public partial class UcSeeRank : UserControl
    {
        /// <summary>
        /// Rank to locate; it sets the page offset and appears in the window title.
        /// </summary>
        private int _firstRank;
        /// <summary>
        /// Static, so it holds the last non-blank URL loaded by any instance.
        /// </summary>
        public static string ResultUrl { get; private set; }

        /// <summary>
        /// One-based result page; it stays 1 when no offset is added.
        /// </summary>
        private int _fistPage = 1;

        /// <summary>
        /// Root of the target URL, matched against each result's displayed address.
        /// </summary>
        private string _rootUrl;
        /// <param name="baiduUrl">加载的搜索结果，包含{0}参数，为确定后的关键词，{1}参数。末尾不包含/s</param>
        /// <param name="rank">要定位到</param>
        /// <param name="targetUrl">空查看多个结果，其他的查看目标网站结果</param>
        private UcSeeRank(string baiduUrl, int rank, string targetUrl = "", string postStr = "")
        {
            InitializeComponent();
            _firstRank = rank;
            _rootUrl = RequestPlus.GetRootUrl(targetUrl);
            // Only search URLs that don't already carry a pn parameter get an offset.
            if (baiduUrl.Contains("www.baidu.com/s") && baiduUrl.IndexOf("&pn=", StringComparison.Ordinal) < 0)
            {
                if (_firstRank > 10 && _firstRank <= 100)
                {
                    // Ten results per page: rank 25 gives first 2, pn=20, page 3; rank 30 also
                    // gives page 3, because 30%10 is 0.
                    var first = rank % 10 == 0 ? _firstRank / 10 - 1 : _firstRank / 10;
                    baiduUrl += "&pn=" + first * 10;
                    _fistPage = first + 1;
                }
                if (_firstRank > 100)
                {
                    var first = rank % 10 == 0 ? _firstRank / 10 - 1 : _firstRank / 10;
                    baiduUrl += "&pn=" + first * 10;
                    _fistPage = first + 1;
                }
            }
            // Without postStr the page loads with a plain GET; otherwise the string is sent as a
            // UTF-8 form-encoded body.
            if (string.IsNullOrEmpty(postStr))
            {
                C加载需要标红突出.Navigate(new Uri(baiduUrl));
            }
            else
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(postStr);
                C加载需要标红突出.Navigate(new Uri(baiduUrl), "_self", bytes, "Content-Type: application/x-www-form-urlencoded ");
            }
            // Fires on every completed document, including the rewrite made at the end of the
            // handler.
            C加载需要标红突出.DocumentCompleted += 网页控件加载完成;
        }

        /// <summary>
        /// Hosts the control in a 930×450 BaseForm shown modally; any exception is logged and the
        /// user is asked to retry.
        /// </summary>
        public static void Init(string baiduUrl, int rank, string targetUrl = "", string postStr = "")
        {
            try
            {
                var uc = new UcSeeRank(baiduUrl, rank, targetUrl, postStr);
                uc.Dock = DockStyle.Fill;
                var result = uc;
                var frm = new BaseForm
                {
                    StartPosition = FormStartPosition.WindowsDefaultLocation,
                    ShowIcon = false,
                    Width = 930,
                    Height = 450
                };
                frm.Controls.Add(result);
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
                XtraMessageBox.Show("加载结果时发生异常，请重试，或者联系QQ:123456789", @"温馨提示");
            }
        }


        /// <summary>
        /// 网页加载完毕后文件本高亮匹配的外链并让其高亮，从而更加容易辨认
        /// </summary>
        private void 网页控件加载完成(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Only fills the title from the document when the form has no title yet.
            ParentForm.Text = ParentForm.Text == "" ? C加载需要标红突出.DocumentTitle : ParentForm.Text;
            // Assigning DocumentText loads the page as about:blank, so this stops the handler from
            // processing its own rewritten page again.
            if (C加载需要标红突出.Url.OriginalString == "about:blank")
                return;
            // Recorded before the host check, so non-search pages also update ResultUrl.
            ResultUrl = C加载需要标红突出.Url.ToString();
            if (!C加载需要标红突出.Url.ToString().Contains("www.baidu.com/s"))
                return;
            var doc = new HtmlAgilityPack.HtmlDocument();
            ParentForm.Text = string.Format("第{0}页查看第{1}排名，{2}", _fistPage, _firstRank, C加载需要标红突出.DocumentTitle);
            doc.LoadHtml(C加载需要标红突出.DocumentText);
            // Matches the container class exactly, trailing space included.
            var cols = doc.DocumentNode.SelectNodes("//div[@class='result c-container ']");
            if (cols != null)
            {
                foreach (var item in cols)
                {
                    var urlnode = item.SelectSingleNode(item.XPath + @"//div[@class='f13']");
                    if (urlnode != null && urlnode.InnerText.Length > 16)
                    {
                        bool flag = false;
                        // Breadcrumb-style addresses are compared with the root's part before its
                        // first slash. Addresses cut off with "..." are compared with the whole
                        // root, and an ellipsis at position 0 is not matched.
                        if (urlnode.InnerText.Contains(@"&gt"))
                        {
                            var index = urlnode.InnerText.IndexOf(@"&gt", StringComparison.Ordinal);
                            var firstUrl = urlnode.InnerText.Substring(0, index);
                            if (firstUrl.Contains(_rootUrl.Substring(0, _rootUrl.IndexOf(@"/", StringComparison.Ordinal))))
                            {
                                flag = true;
                            }
                        }
                        else if (urlnode.InnerText.IndexOf(@"...") > 0)
                        {
                            if (urlnode.InnerText.Substring(0, urlnode.InnerText.IndexOf(@"...")).Contains(_rootUrl))
                            {
                                flag = true;
                            }
                        }
                        if (flag)
                        {
                            item.SetAttributeValue("style", "BORDER-RIGHT-COLOR: rgb(0,0,0); BORDER-TOP-COLOR: rgb(0,0,0); BORDER-LEFT-COLOR: rgb(0,0,0); BORDER-BOTTOM-COLOR: rgb(0,0,0)");
                            var newEle = doc.CreateElement("div");
                            newEle.SetAttributeValue("style", "float:right;margin-right: 100px;color:black;background-color: red;font-size: 28px;");
                            // The note shows the result's id, the current time and the client
                            // address, with "::1" shown as 127.0.0.1.
                            newEle.InnerHtml = @"<span style='float:left;'>搜索引擎】-  来自于&nbsp;&nbsp;" + item.Attributes["id"].Value + "<br />第  名，时间 " + DateTime.Now + " <span style='font-size:15px;'>&nbsp;(" + Common.GetInfo.GetClientIp().Replace("::1", "127.0.0.1") + ")&nbsp;</span></span><p style='float:left;'>&nbsp;【&nbsp;&nbsp;</p>";
                            item.AppendChild(newEle);
                            // Only the first matching result is marked.
                            break;
                        }
                    }
                }
            }
            if (doc.DocumentNode.SelectSingleNode(@"//div[@id='rs']") != null)
                doc.DocumentNode.SelectSingleNode(@"//div[@id='rs']").RemoveAllChildren();
            var spans = doc.DocumentNode.SelectNodes(@"//span");
            if (spans != null)
            {
                foreach (var item in spans)
                {
                    // Spans that have no click attribute lose all their contents.
                    if (item.Attributes["click"] == null)
                    {
                        item.RemoveAllChildren();
                    }
                }
            }
            var links = doc.DocumentNode.SelectNodes(@"//a");
            if (links != null)
            {
                foreach (var item in links)
                {
                    if (item.Attributes["onmousedown"] != null && item.Attributes["onmousedown"].Value.Contains(@"set_tpl_stat('tl'"))
                    {
                        // The check keeps "return false;" from being added twice to set_tpl_stat
                        // handlers.
                        if (!item.Attributes["onmousedown"].Value.Contains("return false"))
                            item.SetAttributeValue("onmousedown", "return false;" + item.Attributes["onmousedown"].Value);
                    }
                }
            }

            if (doc.DocumentNode.SelectSingleNode(@"//a[@class='top-bar-home']") != null && doc.DocumentNode.SelectSingleNode(@"//a[@class='top-bar-home']").Attributes["href"] != null)
            {
                doc.DocumentNode.SelectSingleNode(@"//a[@class='top-bar-home']").Attributes["href"].Value = "/";
            }
            var scripts = doc.DocumentNode.SelectNodes(@"//script");
            if (scripts != null)
            {
                foreach (var item in scripts)
                {
                    // Script handlers that reference the analytics address get a local address put
                    // in front of them.
                    if (item.Attributes["onmousedown"] != null && item.Attributes["onmousedown"].Value.Contains(@"https://hm.baidu.com/hm.f"))
                    {
                        item.SetAttributeValue("onmousedown", @"http://127.0.0.1/" + item.Attributes["onmousedown"].Value);
                    }
                }
            }

            // Writes the edited HTML back, which fires DocumentCompleted again on about:blank.
            C加载需要标红突出.DocumentText = doc.DocumentNode.OuterHtml;
        }
    }
}
