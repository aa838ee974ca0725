/*
 * Fetches a domain's DNS record count from a public lookup service and returns the raw response
 * text unparsed.
 */
using System;
using System.Text;
using Common;
namespace BLL
{
    public class SiteDns
    {
        /// <summary>
        /// 获取解析记录数
        /// </summary>
        /// <param name="rooturl">根域名</param>
        public static string GetDnsNum(string rooturl)
        {
            try
            {
                // The root domain is inserted into the query string as host without any encoding.
                string url = string.Format("http://x.siteinfo.cn/websiteinfo?type=dnsinfo&host={0}&display=single&ajax=1&rnd=0.0076783840294498205", rooturl);
                HttpClient http = new HttpClient(url);
                return http.GetString();
            }
            catch (Exception)
            {
                // Any failure is swallowed and returned as null, so callers must check for null
                // before using the text.
                return null;
            }
        }
    }
}
