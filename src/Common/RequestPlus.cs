/*
 * URL rules of the client: the host of an address (dry URL), its registrable root domain, the
 * sub-domain prefix in front of the root, and whether a search result points into a site. A result
 * link matches by its own host, or, when the engine hands out a redirect link, by the address the
 * result block shows. For an independent keyword (KeywordType.独立关键词) the result's title must
 * also be part of the page title the keyword belongs to.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Common
{
    public class RequestPlus
    {
        /// <summary>
        /// 去掉协议、端口与路径后的主机名，如 http://www.a.com/x 得 www.a.com
        /// </summary>
        public static string GetDryUrl(string url)
        {
            string host = (url ?? "").Trim().ToLower();
            int scheme = host.IndexOf("://");
            host = scheme >= 0 ? host.Substring(scheme + 3) : host.TrimStart('/');
            int end = host.IndexOfAny(new char[] { '/', '?', '#', ':', '\\', ' ' });
            return end >= 0 ? host.Substring(0, end) : host;
        }

        /// <summary>
        /// 根域名，如 bbs.a.com.cn 得 a.com.cn；不是域名时为空
        /// </summary>
        public static string GetRootUrl(string url)
        {
            string host = GetDryUrl(url);
            IPAddress ip;
            if (IPAddress.TryParse(host, out ip))
                return host;
            string[] parts = host.Split('.');
            int n = parts.Length;
            if (n < 2)
                return string.Empty;
            int take = n > 2 && Regex.IsMatch(parts[n - 2] + "." + parts[n - 1], @"^(com|net|org|gov|edu|ac|co)\.[a-z]{2}$") ? 3 : 2;
            return string.Join(".", parts, n - take, take);
        }

        /// <summary>
        /// 根域名前的前缀，如 bbs.a.com 得 bbs
        /// </summary>
        public static string GetUrlPrefix(string url)
        {
            string host = GetDryUrl(url);
            string root = GetRootUrl(host);
            return host.Length > root.Length + 1 ? host.Substring(0, host.Length - root.Length - 1) : string.Empty;
        }

        public static string GetHttpUrl(string url)
        {
            url = (url ?? "").Trim();
            return url.Contains("://") ? url : "http://" + url;
        }

        /// <summary>
        /// 带 http:// 的地址，根域名前补 www.
        /// </summary>
        public static string GetHttpWWWUrl(string url)
        {
            UriBuilder builder = new UriBuilder(GetHttpUrl(url));
            if (builder.Uri.HostNameType == UriHostNameType.Dns && GetRootUrl(builder.Host) == builder.Host)
                builder.Host = "www." + builder.Host;
            return builder.Uri.ToString();
        }

        public static bool IsUrl(string url)
        {
            return Regex.IsMatch((url ?? "").Trim(), @"^(https?://)?([\w-]+\.)+[\w-]+(:\d+)?([/?#]\S*)?$", RegexOptions.IgnoreCase);
        }

        public static bool IsMatchRootUrl(string href, string rootUrl)
        {
            string host = GetDryUrl(href);
            return !string.IsNullOrEmpty(rootUrl) && (host == rootUrl || host.EndsWith("." + rootUrl));
        }

        public static bool IsMatchRootUrl(HtmlNode node, string rootUrl, KeywordType keywordType, string pageTitle)
        {
            return (IsMatchRootUrl(node.GetAttributeValue("href", ""), rootUrl) || IsMatchRootUrl(ShownUrl(node), rootUrl))
                && IsTitleMatch(node, keywordType, pageTitle);
        }

        public static bool IsMatchDryUrl(HtmlNode node, string dryUrl, KeywordType keywordType, string pageTitle)
        {
            return (GetDryUrl(node.GetAttributeValue("href", "")) == dryUrl || GetDryUrl(ShownUrl(node)) == dryUrl)
                && IsTitleMatch(node, keywordType, pageTitle);
        }

        /// <summary>
        /// 结果块（链接的祖父节点）中显示的网址
        /// </summary>
        private static string ShownUrl(HtmlNode node)
        {
            HtmlNode block = node.ParentNode == null ? null : node.ParentNode.ParentNode;
            HtmlNode shown = block == null ? null : block.SelectSingleNode(".//*[@class='g' or @class='c-showurl' or self::cite]");
            if (shown == null)
                return string.Empty;
            string[] words = StringHelper.HtmlDecode(shown.InnerText).Split(new char[] { ' ', '\u00a0', '>', '›' }, StringSplitOptions.RemoveEmptyEntries);
            return words.Length > 0 ? words[0] : string.Empty;
        }

        private static bool IsTitleMatch(HtmlNode node, KeywordType keywordType, string pageTitle)
        {
            if (keywordType != KeywordType.独立关键词 || string.IsNullOrEmpty(pageTitle))
                return true;
            return pageTitle.Contains(StringHelper.HtmlDecode(node.InnerText).Replace("...", "").Trim());
        }
    }
}
