/*
 * The HTTP client every scraper and API channel uses. A request is a GET, or a form POST when Verb
 * is POST or any form data was added to PostingData. It goes through WebRequest's default proxy,
 * which Mono takes from the http_proxy environment variable. The reply text is decoded with the
 * encoding the caller gives, else the charset the server names, else DefaultEncoding when set,
 * else the one IdentifyEncoding reads from the bytes (GBK/GB2312 pages as well as UTF-8 ones).
 * Network and HTTP errors are thrown to the caller after ResponseStatus and HttpErrorMessage are
 * set.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Common
{
    public enum HttpVerb { GET, POST }

    /// <summary>
    /// 请求上下文：Referer 与 Cookie
    /// </summary>
    public class HttpClientContext
    {
        public string Referer { get; set; }
        public CookieCollection Cookies { get; set; }
    }

    public class HttpClient
    {
        public HttpClient() : this(null) { }

        public HttpClient(string url)
        {
            Url = url;
            Verb = HttpVerb.GET;
            PostingData = new NameValueCollection();
            Context = new HttpClientContext();
            Accept = "*/*";
            UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0)";
            TimeOut = 100000;
            AllowAutoRedirect = true;
            MaximumAutomaticRedirections = 50;
            HttpErrorMessage = string.Empty;
        }

        public string Url { get; set; }
        public HttpVerb Verb { get; set; }
        /// <summary>
        /// 表单数据，非空时以 POST 提交
        /// </summary>
        public NameValueCollection PostingData { get; private set; }
        public HttpClientContext Context { get; set; }
        /// <summary>
        /// 保留服务器返回的 Cookie 供下次请求使用
        /// </summary>
        public bool KeepContext { get; set; }
        public string Accept { get; set; }
        public string UserAgent { get; set; }
        public Encoding DefaultEncoding { get; set; }
        /// <summary>
        /// 超时（毫秒）
        /// </summary>
        public int TimeOut { get; set; }
        public bool AllowAutoRedirect { get; set; }
        public int MaximumAutomaticRedirections { get; set; }
        public Uri ResponseUri { get; private set; }
        public WebExceptionStatus ResponseStatus { get; private set; }
        public string HttpErrorMessage { get; private set; }

        public HttpWebResponse GetResponse()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Accept = Accept;
            request.UserAgent = UserAgent;
            request.Timeout = TimeOut;
            request.ReadWriteTimeout = TimeOut;
            request.AllowAutoRedirect = AllowAutoRedirect;
            if (AllowAutoRedirect && MaximumAutomaticRedirections > 0)
                request.MaximumAutomaticRedirections = MaximumAutomaticRedirections;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            if (!string.IsNullOrEmpty(Context.Referer))
                request.Referer = Context.Referer;
            request.CookieContainer = new CookieContainer();
            if (Context.Cookies != null)
                request.CookieContainer.Add(Context.Cookies);
            try
            {
                if (Verb == HttpVerb.POST || PostingData.Count > 0)
                {
                    StringBuilder form = new StringBuilder();
                    foreach (string key in PostingData.AllKeys)
                    {
                        if (form.Length > 0) form.Append('&');
                        form.Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(PostingData[key] ?? ""));
                    }
                    byte[] body = Encoding.UTF8.GetBytes(form.ToString());
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                ResponseStatus = WebExceptionStatus.Success;
                HttpErrorMessage = string.Empty;
                ResponseUri = response.ResponseUri;
                if (KeepContext)
                {
                    if (Context.Cookies == null) Context.Cookies = new CookieCollection();
                    Context.Cookies.Add(response.Cookies);
                }
                return response;
            }
            catch (WebException ex)
            {
                ResponseStatus = ex.Status;
                HttpErrorMessage = ex.Message;
                throw;
            }
        }

        public byte[] GetBytes()
        {
            string charset;
            return Download(out charset);
        }

        public string GetString()
        {
            return GetString(null);
        }

        public string GetString(Encoding encoding)
        {
            string charset;
            byte[] data = Download(out charset);
            if (encoding == null && !string.IsNullOrEmpty(charset))
            {
                try { encoding = Encoding.GetEncoding(charset.Trim('"', ' ')); }
                catch (ArgumentException) { }
            }
            if (encoding == null)
                encoding = DefaultEncoding ?? Encoding.GetEncoding(new IdentifyEncoding().GetEncodingName(data));
            return encoding.GetString(data);
        }

        private byte[] Download(out string charset)
        {
            using (HttpWebResponse response = GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream memory = new MemoryStream())
            {
                charset = response.CharacterSet;
                // Mono reports ISO-8859-1 for a text/* reply that names no charset.
                if ((response.ContentType ?? "").IndexOf("charset", StringComparison.OrdinalIgnoreCase) < 0)
                    charset = null;
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
