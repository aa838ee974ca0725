/*
 * The outsourcing platform's keyword look-ups on the vendor's API host: the quote of a keyword for a
 * site (price, rank on the platform, state) by word and site or by its id, and the ids of a
 * comma-separated keyword list for a site as the platform's JSON text ("id": n per keyword).
 */
using System;
using System.Text;
using Common;
using Model.Client;

namespace BLL.Client
{
    public class DelegateSeo
    {
        public const string KeyWordApi = "http://api.example.com/delegate/keyword.ashx?word={0}&url={1}";
        public const string KeyWordByIdApi = "http://api.example.com/delegate/keyword.ashx?id={0}";
        public const string KeyIdsApi = "http://api.example.com/delegate/keyids.ashx?keys={0}&url={1}";

        public static DelegateKeyWord GetDelegateKeyWord(string word, string url)
        {
            return new HttpApiManager().Request<DelegateKeyWord>(string.Format(KeyWordApi, StringHelper.UrlEncode(word, Encoding.UTF8), StringHelper.UrlEncode(url, Encoding.UTF8)));
        }

        public static DelegateKeyWord GetDelegateKeyWord(int id)
        {
            return new HttpApiManager().Request<DelegateKeyWord>(string.Format(KeyWordByIdApi, id));
        }

        /// <summary>
        /// 关键词在外包平台的编号；取不到时为 null
        /// </summary>
        public static string GetSeoKeyIds(string keys, string url)
        {
            try
            {
                return new HttpClient(string.Format(KeyIdsApi, StringHelper.UrlEncode(keys, Encoding.UTF8), StringHelper.UrlEncode(url, Encoding.UTF8))).GetString();
            }
            catch (Exception ex)
            {
                Logs.Error("外包关键词编号查询失败", ex);
                return null;
            }
        }
    }
}
