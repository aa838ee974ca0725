/*
 * The embedded browser of the client's web pages (pay, recharge, messages). It raises NewWindow2
 * when a page opens a new window, so the host can show that window in a tab of its own by handing
 * back the new browser's Application object (Internet Explorer's DWebBrowserEvents2 event).
 * Where the runtime has no browser engine (Mono), Navigate still sends the request itself, with
 * the post data and a cookie store that follows redirects, and shows the page's text, its table
 * cells apart and its rows and blocks on lines of their own; a failed
 * request throws to the caller as a navigation error would be reported.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SEO.UserControls
{
    public class NewWindow2EventArgs : EventArgs
    {
        /// <summary>
        /// 新窗口的浏览器对象，由宿主设置
        /// </summary>
        public object PPDisp { get; set; }

        public bool Cancel { get; set; }
    }

    public class MultiWebBrowser : WebBrowser
    {
        private static readonly bool NoEngine = Type.GetType("Mono.Runtime") != null;

        private readonly CookieContainer cookies = new CookieContainer();
        private TextBox page;
        private AxHost.ConnectionPointCookie cookie;

        public event EventHandler<NewWindow2EventArgs> NewWindow2;

        /// <summary>
        /// 浏览器的 Application 对象
        /// </summary>
        public object Application
        {
            get
            {
                if (NoEngine)
                    return null;
                object browser = ActiveXInstance;
                return browser.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, browser, null);
            }
        }

        public new void Navigate(string urlString, string targetFrameName, byte[] postData, string additionalHeaders)
        {
            if (!NoEngine)
            {
                base.Navigate(urlString, targetFrameName, postData, additionalHeaders);
                return;
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlString.Contains("://") ? urlString : "http://" + urlString);
            request.CookieContainer = cookies;
            foreach (string line in (additionalHeaders ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] header = line.Split(new[] { ':' }, 2);
                if (header.Length == 2 && header[0].Trim().Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    request.ContentType = header[1].Trim();
                else if (header.Length == 2)
                    request.Headers[header[0].Trim()] = header[1].Trim();
            }
            if (postData != null)
            {
                request.Method = "POST";
                using (Stream stream = request.GetRequestStream())
                    stream.Write(postData, 0, postData.Length);
            }
            HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                document.LoadHtml(reader.ReadToEnd());
            if (page == null)
            {
                page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
                Controls.Add(page);
            }
            // table cells apart and the title, rows, lines and blocks on lines of their own, as an engine lays them out
            foreach (HtmlAgilityPack.HtmlNode node in document.DocumentNode.SelectNodes("//title|//td|//th|//tr|//br|//p|//div|//li") ?? Enumerable.Empty<HtmlAgilityPack.HtmlNode>())
                node.AppendChild(document.CreateTextNode(node.Name == "td" || node.Name == "th" ? "\t" : "\r\n"));
            page.Text = HtmlAgilityPack.HtmlEntity.DeEntitize(document.DocumentNode.InnerText).Trim();
        }

        protected override void CreateSink()
        {
            base.CreateSink();
            cookie = new AxHost.ConnectionPointCookie(ActiveXInstance, new BrowserEvents(this), typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            if (cookie != null)
            {
                cookie.Disconnect();
                cookie = null;
            }
            base.DetachSink();
        }

        [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface DWebBrowserEvents2
        {
            [DispId(251)]
            void NewWindow2([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool cancel);
        }

        private class BrowserEvents : StandardOleMarshalObject, DWebBrowserEvents2
        {
            private readonly MultiWebBrowser browser;

            public BrowserEvents(MultiWebBrowser browser)
            {
                this.browser = browser;
            }

            public void NewWindow2(ref object ppDisp, ref bool cancel)
            {
                NewWindow2EventArgs e = new NewWindow2EventArgs { PPDisp = ppDisp, Cancel = cancel };
                EventHandler<NewWindow2EventArgs> handler = browser.NewWindow2;
                if (handler != null)
                    handler(browser, e);
                ppDisp = e.PPDisp;
                cancel = e.Cancel;
            }
        }
    }
}
