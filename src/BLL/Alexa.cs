/*
 * Downloads the raw HTML of an external SEO statistics page for a host and returns it unparsed.
 * Each method builds the same query from the given root URL, so extracting backlinks, visitor IPs
 * or page views is left to the caller. Any failure becomes a fixed text instead of an exception.
 */
using System;
using System.Text;
using Common;
using System.Web;

namespace BLL
{
    public class Alexa
    {
        /// <summary>
        /// 3个月内Alexa反链数
        /// </summary>
        /// <param name="rooturl"></param>
        /// <returns></returns>
        public static string Alexa3month(string rooturl)
        {
            try
            {
                // rooturl is inserted without encoding, so it must be a bare host such as
                // example.com.
                string url = string.Format("http://seo.chinaz.com/?host={0}", rooturl);
                Common.HttpClient hc = new Common.HttpClient(url);
                string source = hc.GetString();
                return source;
            }
            catch (Exception)
            {
                // Callers get 获取失败 (fetch failed) instead of an exception and must test for it
                // before treating the result as HTML.
                return "获取失败";
            }
        }
        /// <summary>
        ///  该页面日平均访问IP数量
        /// </summary>
        /// <param name="rooturl"></param>
        /// <returns></returns>
        public static string AlexaIP(string rooturl)
        {
            try
            {
                string url = string.Format("http://seo.chinaz.com/?host={0}", rooturl);
                Common.HttpClient hc = new Common.HttpClient(url);
                string source = hc.GetString();
                return source;
            }
            catch (Exception)
            {
                return "获取失败";
            }
        }
        /// <summary>
        ///  日均浏览量
        /// </summary>
        /// <param name="rooturl"></param>
        /// <returns></returns>
        public static string AlexaPV(string rooturl)
        {
            try
            {
                string url = string.Format("http://seo.chinaz.com/?host={0}", rooturl);
                Common.HttpClient hc = new Common.HttpClient(url);
                string source = hc.GetString();
                return source;
            }
            catch (Exception)
            {
                return "获取失败";
            }
        }
    }
}
