/*
 * Wraps each delegated-ranking server call as a static method with no shared state. Every method
 * copies the caller's current user name, password and SiteID into a new request, stamps it with
 * this assembly's version, the GetMcInfo value and the configured client type, and posts it
 * through the encrypted HttpApiManager.Request overload under its own IOAction. One call submits
 * keywords for a site at a price, one lists delegations filtered by status, and the rest act on a
 * single key chosen by its Guid. Nothing here catches exceptions, so failures logged in
 * HttpApiManager reach the caller as thrown exceptions.
 */
using System;
using System.Collections.Generic;
using Common;
using static DataType.Send_DelegateSeo;
using Newtonsoft.Json;
using static DataType.Get_DelegateSeo;
using Model.Client;
using System.Reflection;
using static DataType.Get_KeyDelegateRecord;
using static DataType.Send_RenewalKeyDelegate;
using static DataType.Send_AddEndDayKeyDelegate;
using System.Web;

namespace SEO.Dal
{
    public class DelegateSeo
    {
        /// <summary>
        /// keyList is serialized as it is into List; an empty list still produces a request, and
        /// nothing here checks url or price before sending.
        /// </summary>
        public static DataType.Send_DelegateSeo.Get SendList(UserInfo userinfo, string url, List<Model.Client.CheckKey> keyList, int price)
        {
            DataType.Send_DelegateSeo.Send send = new DataType.Send_DelegateSeo.Send
                {
                    UserName = userinfo.Username,
                    Password = userinfo.Password,
                    Url = url,
                    Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    ClientType = Seting.ClientConfig.Instance.ClientType,
                    SiteID=userinfo.SiteID.ToString(),
                    ClientNo = Common.GetInfo.GetMcInfo(),
                    List = keyList,
                    Price=price
                };
            DataType.Send_DelegateSeo.Get back = new HttpApiManager().Request<DataType.Send_DelegateSeo.Get>(send, Common.IOAction.send_delegateseo);
            return back;
        }

        /// <summary>
        /// The reply is deserialized into DataType.Get_DelegateSeo.Get, while SendList's reply uses
        /// the Send_DelegateSeo.Get type of the same name, so the full namespaces must be kept.
        /// </summary>
        public static DataType.Get_DelegateSeo.Get GetList(UserInfo userinfo, KeyDelegateStatus keyStatus)
        {
            DataType.Get_DelegateSeo.Send send = new DataType.Get_DelegateSeo.Send
                {
                    UserName = userinfo.Username,
                    Password = userinfo.Password,
                    Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    ClientType = Seting.ClientConfig.Instance.ClientType,
                    SiteID = userinfo.SiteID.ToString(),
                    ClientNo = Common.GetInfo.GetMcInfo(),
                    KeyStatus=(int)(Common.KeyDelegateStatus)keyStatus
                };
            DataType.Get_DelegateSeo.Get back = new HttpApiManager().Request<DataType.Get_DelegateSeo.Get>(send, Common.IOAction.get_delegateseo);
            return back;
        }

        /// <summary>
        /// keyId, dayTime and rank are sent unchanged under send_updatedelegatekey; DayTime goes
        /// through Newtonsoft's default date format, so its DateTimeKind decides whether an offset
        /// is written.
        /// </summary>
        public static DataType.send_KeyDelegateRecord.Get UpdateDelegateKey(UserInfo userinfo, Guid keyId,DateTime dayTime,int rank)
        {
            DataType.send_KeyDelegateRecord.Send send = new DataType.send_KeyDelegateRecord.Send
            {
                UserName = userinfo.Username,
                Password = userinfo.Password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                KeyId = keyId,
                DayTime = dayTime,
                Rank = rank
            };
           DataType.send_KeyDelegateRecord.Get  back = new HttpApiManager().Request<DataType.send_KeyDelegateRecord.Get>(send, Common.IOAction.send_updatedelegatekey);
           return back;
        }

        /// <summary>
        /// Sends only the shared header plus the key's Guid; Guid.Empty is passed through as is,
        /// since nothing here checks it.
        /// </summary>
        public static DataType.Get_KeyDelegateRecord.Get GetKeyDelegateRecord(UserInfo userinfo, Guid keyId)
        {
            DataType.Get_KeyDelegateRecord.Send send = new DataType.Get_KeyDelegateRecord.Send
            {
                UserName = userinfo.Username,
                Password = userinfo.Password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                KeyId = keyId
            };
            var back = new HttpApiManager().Request<DataType.Get_KeyDelegateRecord.Get>(send, Common.IOAction.get_keydelegaterecord);
            return back;
        }


        /// <summary>
        /// Same request shape as GetKeyDelegateRecord, differing only in its request type and the
        /// send_renewalkeydelegate action.
        /// </summary>
        public static DataType.Send_RenewalKeyDelegate.Get RenewalKey(UserInfo userinfo, Guid keyId)
        {
            DataType.Send_RenewalKeyDelegate.Send send = new DataType.Send_RenewalKeyDelegate.Send
            {
                UserName = userinfo.Username,
                Password = userinfo.Password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                KeyId = keyId
            };
            var back = new HttpApiManager().Request<DataType.Send_RenewalKeyDelegate.Get>(send, Common.IOAction.send_renewalkeydelegate);
            return back;
        }


        /// <summary>
        /// Same request shape again, sent under send_addenddaykeydelegate; the reply type comes
        /// from the Send_AddEndDayKeyDelegate namespace.
        /// </summary>
        public static DataType.Send_AddEndDayKeyDelegate.Get AddEndDayKey(UserInfo userinfo, Guid keyId)
        {
            DataType.Send_AddEndDayKeyDelegate.Send send = new DataType.Send_AddEndDayKeyDelegate.Send
            {
                UserName = userinfo.Username,
                Password = userinfo.Password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                KeyId = keyId
            };
            var back = new HttpApiManager().Request<DataType.Send_AddEndDayKeyDelegate.Get>(send, Common.IOAction.send_addenddaykeydelegate);
            return back;
        }

        /// <summary>
        /// 托管关键词的排名截图（base64），在新接口的主机上按邮箱、编号与关键词取得；没有截图时为 null
        /// </summary>
        public static string GetRank(string email, string id, string keyword)
        {
            string url = string.Format("delegate/rank.ashx?email={0}&id={1}&keyword={2}", HttpUtility.UrlEncode(email), id, HttpUtility.UrlEncode(keyword));
            return new HttpApiManager().Request_Get<string>(url, null).Data;
        }
    }
}
