/*
 * Builds the requests for sending and fetching no-rank keywords, hands each to a new
 * HttpApiManager instance, and returns its typed reply unchanged. Both methods fill the same
 * account and client fields: user name, password and SiteID from the passed user info, the
 * executing assembly's version, the configured client type, and GetInfo.GetMcInfo() as the client
 * number. Sending also carries the keyword list and the price.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Reflection;
using Common;

namespace SEO.Dal
{
    /// <summary>
    /// 未收录关键词
    /// </summary>
    public class NoRankKeyWord
    {
        /// <summary>
        /// 发送未收录关键词
        /// </summary>
        /// <param name="userinfo">用户信息</param>
        /// <param name="keyList">未收录关键词</param>
        /// <returns></returns>
        public static DataType.Send_NoRankKeyWord.Get SendList(Model.Client.UserInfo userinfo, List<Model.Client.NoRankKeyWord> keyList, int price)
        {
            // The price is sent as given, and the keyword list object itself goes into the request
            // rather than a copy of it.
            var obj = new DataType.Send_NoRankKeyWord.Send
            {
                UserName = userinfo.Username,
                Password = userinfo.Password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString(),
                ClientNo = GetInfo.GetMcInfo(),
                List = keyList,
                Price=price
            };
            return new HttpApiManager().Request<DataType.Send_NoRankKeyWord.Get>(obj, IOAction.send_norankkeyword);
        }

        /// <summary>
        /// Sends the same identifying fields as SendList but no list or price, so only the action
        /// code tells the server to fetch rather than store.
        /// </summary>
        public static DataType.Get_NoRankKeyWord.Get GetNoRankKeyWordList(Model.Client.UserInfo userinfo)
        {
            var obj = new DataType.Get_NoRankKeyWord.Send
            {
                UserName = userinfo.Username,
                Password = userinfo.Password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString(),
                ClientNo = GetInfo.GetMcInfo()
            };
            return new HttpApiManager().Request<DataType.Get_NoRankKeyWord.Get>(obj, IOAction.get_norankkeyword);
        }
    }
}
