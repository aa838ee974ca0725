/*
 * Queries a remote site-safety service about a URL and submits or reads back scan jobs. Each call
 * signs its request with an MD5 hash, sends the URL in a URL-safe Base64 form built by
 * UrlsafeBase64Code, and reads the reply. IsPhish and IsDownload sign an id/URL/timestamp string
 * and pull one status field out of the reply with a regex. The timestamp should come from
 * TimeStamp. SiteSafeAddTask starts a scan job, and SiteSafeResult reads it back by task id.
 * SiteSafeWebState deserializes the risk-warning JSON into the nested SiteState, RootData and Data
 * classes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Common;
using Newtonsoft.Json;
using System.Net;

namespace BLL
{
    public class SiteSafe
    {
        /// <summary>
        /// Milliseconds since the Unix epoch, with a dot inserted after the tenth digit to give
        /// seconds.milliseconds, e.g. 1234567890123 becomes "1234567890.123". Insert(10) needs at
        /// least ten digits, which current times have.
        /// </summary>
        public static string TimeStamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format(Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString().Insert(10, "."));
            }
        }

        /// <summary>
        /// 查询风险预警
        /// </summary>
        public class SiteState
        {
            public string state { get; set; }

            public string webstate { get; set; }

            public string msg { get; set; }

            public RootData Data { get; set; }
        }

        /// <summary>
        /// Holds one Data entry per check category, filled by Newtonsoft from the reply's JSON keys
        /// of the same names. Its default name matching is case-insensitive, which is how
        /// SiteState.Data is filled as well.
        /// </summary>
        public class RootData
        {
            public Data loudong { get; set; }

            public Data guama { get; set; }

            public Data xujia { get; set; }

            public Data cuangai { get; set; }

            public Data pangzhu { get; set; }

            public Data score { get; set; }

            public Data violation { get; set; }

            public Data google { get; set; }
        }

        /// <summary>
        /// Every field is kept as a string, so callers must parse counts, scores and levels
        /// themselves.
        /// </summary>
        public class Data
        {
            public string high { get; set; }

            public string mid { get; set; }

            public string low { get; set; }

            public string info { get; set; }

            public string score { get; set; }

            public string level { get; set; }

            public string msg { get; set; }
        }

        /// <summary>
        /// Returns true only when the reply's "status" value is exactly "0". An empty or unmatched
        /// reply gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPhish(string url, string timestamp)
        {
            string text = UrlsafeBase64Code(url);
            // The hash input is id + encoded URL + timestamp, then the secret is appended before
            // MD5. The same timestamp string must be sent in the query or the hash will not
            // correspond.
            string s = string.Format("{0}{1}{2}", new object[]
            {
                "YOUR_SITESAFE_ID",
                text,
                timestamp
            });
            string text2 = Security.Md5(s + "YOUR_SITESAFE_SECRET");
            string url2 = string.Format("http://www.sitesafe.cn/getPhishState?id={0}&url={1}&timestamp={2}&hash={3}", new object[]
            {
                "YOUR_SITESAFE_ID",
                text,
                timestamp,
                text2
            });
            HttpClient httpClient = new HttpClient(url2);
            string @string = httpClient.GetString();
            // Takes the text between the quotes after "status": in the raw reply, without parsing
            // it as JSON.
            string matchValue = StringHelper.getMatchValue(@string, "\\\"status\\\":\\\"(.*?)\\\"", RegexOptions.IgnoreCase);
            return matchValue.Equals("0");
        }

        // 1    安全
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsDownload(string url, string timestamp)
        {
            string text = UrlsafeBase64Code(url);
            string s = string.Format("{0}{1}{2}", new object[]
            {
                "YOUR_SITESAFE_ID",
                text,
                timestamp
            });
            string text2 = Security.Md5(s + "YOUR_SITESAFE_SECRET");
            string url2 = string.Format("http://www.sitesafe.cn/getDownloadState?id={0}&url={1}&timestamp={2}&hash={3}", new object[]
            {
                "YOUR_SITESAFE_ID",
                text,
                timestamp,
                text2
            });
            HttpClient httpClient = new HttpClient(url2);
            string @string = httpClient.GetString();
            string matchValue = StringHelper.getMatchValue(@string, "\\\"status\\\":\\\"(.*?)\\\"", RegexOptions.IgnoreCase);
            // Any status other than "1", including an empty match from an unexpected reply, makes
            // this return true.
            return !matchValue.Equals("1");
        }

        /// <summary>
        /// Posts the site as the "url" form field with a fixed user agent, a fixed referer and an
        /// empty cookie collection, following redirects. The answer depends only on the
        /// window.top.location target found in the returned page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSafe(string site)
        {
            HttpClient httpClient = new HttpClient("http://www.liulanqi.net/http_proxy.php");
            httpClient.UserAgent = "Mozilla/5.0 (Windows NT 6.1; rv:23.0) Gecko/20100101 Firefox/23.0";
            httpClient.PostingData.Add("url", site);
            httpClient.KeepContext = true;
            httpClient.AllowAutoRedirect = true;
            httpClient.Context.Referer = "http://www.sitesafe.cn/safe/30432";
            httpClient.Context.Cookies = new CookieCollection();
            httpClient.Verb = HttpVerb.POST;
            string @string = httpClient.GetString();
            string matchValue = StringHelper.getMatchValue(@string, "window\\.top\\.location=\\\"(.*?)\\\"", RegexOptions.IgnoreCase);
            // False only when the page redirects to this one fixed address. Any other target, or
            // no redirect found, counts as safe.
            return matchValue != "http://ip.chinaz.com/getip.aspx";
        }

        /// <summary>
        /// Uses the system ANSI code page (Encoding.Default), so non-ASCII URLs encode differently
        /// on machines with different code pages. "+" and "/" become "-" and "_", and "=" padding
        /// is kept, e.g. "a+b/" becomes "a-b_".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UrlsafeBase64Code(string message)
        {
            byte[] bytes = Encoding.Default.GetBytes(message);
            return Convert.ToBase64String(bytes).Replace("+", "-").Replace("/", "_");
        }

        /// <summary>
        /// Reverses UrlsafeBase64Code. The input must still carry its "=" padding or
        /// FromBase64String throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UrlsafeBase64Decode(string message)
        {
            byte[] bytes = Convert.FromBase64String(message.Replace("-", "+").Replace("_", "/"));
            return Encoding.Default.GetString(bytes);
        }
        /// <summary>
        /// 网站检测（查询）
        /// </summary>
        /// <param name="taskid">任务Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SiteSafeResult(string taskid)
        {
            string text = UrlsafeBase64Code(taskid);
            // The hash is taken over the raw task id, while the jobId field carries the encoded
            // form.
            string text2 = Security.Md5(string.Format("{0}{1}{2}", new object[]
            {
                taskid,
                "YOUR_SITESAFE_USER_ID",
                "YOUR_SITESAFE_KEY"
            }));
            HttpClient httpClient = new HttpClient("http://www.sitesafe.cn/site_result");
            httpClient.PostingData.Add("userId", "YOUR_SITESAFE_USER_ID");
            httpClient.PostingData.Add("hash", text2);
            httpClient.PostingData.Add("jobId", text);
            string @string = httpClient.GetString();
            // Returns the reply body unparsed.
            return @string;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SiteSafeAddTask(string url)
        {
            HttpClient httpClient = new HttpClient("http://www.sitesafe.cn/add_task");
            // Signs the plain URL, but posts the Base64 of "url;URL_KEY", so both must be built
            // from the same url string.
            string sf6_hash = Security.Md5(string.Format("{0}{1}{2}", new object[]
            {
                url,
                "YOUR_SITESAFE_USER_ID",
                "YOUR_SITESAFE_KEY"
            }));
            string sf6_url = UrlsafeBase64Code(string.Format("{0};{1}", new object[]
            {
                url,
                "YOUR_SITESAFE_URL_KEY"
            }));
            httpClient.PostingData.Add("userId", "YOUR_SITESAFE_USER_ID");
            httpClient.PostingData.Add("hash", sf6_hash);
            httpClient.PostingData.Add("url", sf6_url);
            string @string = httpClient.GetString();
            return @string;
        }
        /// <summary>
        ///风险预警 （查询）
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SiteState SiteSafeWebState(string url)
        {
            HttpClient httpClient = new HttpClient("http://www.sitesafe.cn/webstate");
             string sf6_hash = Security.Md5(string.Format("{0}{1}{2}", new object[]
            {
                url,
                "YOUR_SITESAFE_USER_ID",
                "YOUR_SITESAFE_KEY"
            }));
            string url2 = UrlsafeBase64Code(url);
            httpClient.PostingData.Add("userId", "YOUR_SITESAFE_USER_ID");
            httpClient.PostingData.Add("hash", sf6_hash);
            httpClient.PostingData.Add("url", url2);
            // Sends deep as "0" on every call.
            httpClient.PostingData.Add("deep", "0");
            string @string = httpClient.GetString();
            // Unicode escape sequences in the reply are converted before deserializing, so the msg
            // fields come out as readable text.
            @string = StringHelper.Unicode_UTF8(@string);      
            SiteState localSite = JsonConvert.DeserializeObject<SiteState>(@string);
            return localSite;
        }
    }
}
