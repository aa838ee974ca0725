/*
 * Looks up the registration record for a domain. GetWhois first sends the domain to one whois page
 * and keeps only the text inside its PRE element. If that gives nothing, it falls back to
 * GetWhoisFromAliWhois, which joins two other pages and strips a fixed phrase. GetShotWhois stands
 * apart and returns an external service's raw response, or null on any failure.
 */
using System;
using System.Linq;
using System.Text;
using Common;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
namespace BLL
{
    public class Whois
    {
        public static string GetWhois(string url)
        {

            try
            {
                string whois = GetWhoisUsingHttpClient(url);
                // A null or empty extraction triggers the fallback; exceptions from either source
                // are logged and rethrown with a bare throw, which keeps the original stack trace.
                if (string.IsNullOrEmpty(whois) == true)
                {
                    whois = GetWhoisFromAliWhois(url);
                }
                return whois;
            }
            catch (System.Exception ex)
            {
                Common.Logs.Error("获取whois失败：" + url, ex);
                throw;
            }
        }

        private static string GetWhoisFromAliWhois(string domain)
        {
            string Url = string.Format("http://can.cn.alibaba.com/domain_can_get.htm?domainName={0}", domain);
            HttpClient httpClient = new HttpClient(Url);
            StringBuilder result = new StringBuilder();
            result.Append(httpClient.GetString());

            string Url2 = string.Format("http://who.cn.alibaba.com/whois.htm?domain_name={0}&buildwhois.x=45&buildwhois.y=19&buildwhois=%CF%EA%CF%B8%B2%E9%D1%AF", domain);
            httpClient.Url = Url2;
            result.Append(httpClient.GetString());
            // The two responses are appended in request order, using one HttpClient, before the
            // fixed phrase is removed from the combined text.
            return StringHelper.Replace(result.ToString(), "最新检索： 申请调整 ", "");
        }

        private static string GetWhoisUsingHttpClient(string domain)
        {
            string url = "http://whois.example/whois";
            HttpClient httpClient = new HttpClient(url);
            // The domain goes into PostingData under the key "domain".
            httpClient.PostingData.Add("domain", domain);
            string matchs = httpClient.GetString();
            // The (?is) flags make the match case-insensitive and let the dot cross line breaks,
            // so a multi-line record inside PRE is captured whole; the lazy .*? stops at the first
            // closing tag.
            return StringHelper.getMatchValue(matchs, "(?is)<PRE>(.*?)</PRE>(?-is)", RegexOptions.IgnoreCase);
        }

        public static string GetShotWhois(string rooturl)
        {
            try
            {
                string query = string.Format("http://www.whoisxmlapi.com/whoisserver/WhoisService?domainName={0}&username=YOUR_USERNAME&password=YOUR_PASSWORD", rooturl);
                HttpClient httpClient1 = new HttpClient(query);
                return httpClient1.GetString();
            }
            catch (System.Exception)
            {
                // Any failure returns null instead of an exception, unlike GetWhois.
                return null;
            }
        }
    }
}
