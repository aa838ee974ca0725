/*
 * Sends site-indexing requests in the two IncludeType modes, 快速收录 and 超级收录, and manages the link
 * revisit list. Each method fills a new request object with the user's current credentials and
 * SiteID, this assembly's version, the GetMcInfo value and the configured client type, sets an
 * IncludeType, and posts it through the encrypted HttpApiManager.Request under a fixed IOAction.
 * Adding, listing and checking a URL use the same action in both modes, so the IncludeType field
 * alone tells the server which mode is meant. The link revisit calls share one action and pick
 * between adding a batch and deleting one entry with Action 0 or 1.
 */
using System;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json;
using Model.Client;
using System.Reflection;
using System.Web;

namespace SEO.Dal
{
    public class IncludeUrl
    {
        /// <summary>
        /// 添加收录网址
        /// 很多方法的 参数爱have Model.Client.UserInfo 是因为用户的名称密码可能改变，所以有最新的用户的相关信息传过来
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public DataType.Send_IncludeUrl.Get SendUrl(UserInfo userinfo,string url)
        {
            // Fields are set one by one rather than by an initializer; the order has no effect,
            // because the object is only serialized once at the Request call.
            DataType.Send_IncludeUrl.Send send = new DataType.Send_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            // url is sent as given, without the GetRootUrl trimming that the keyword calls apply.
            send.Url = url;
            // Fixed to 快速收录; SendSuperIncludeUrl builds the same request type with 超级收录 under the
            // same action.
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            var back = new HttpApiManager().Request<DataType.Send_IncludeUrl.Get>(send, Common.IOAction.send_includeurl);
            return back;
        }

        /// <summary>
        /// 获取自己的已添加的网址列表
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Get_IncludeUrl.Get GetUrlList(UserInfo userinfo)
        {
            DataType.Get_IncludeUrl.Send send = new DataType.Get_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            // The list is filtered by this mode; GetSuperIncludeList sends the same request with
            // the other IncludeType.
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            var back = new HttpApiManager().Request<DataType.Get_IncludeUrl.Get>(send, Common.IOAction.get_includeurl);
            return back;
        }

        /// <summary>
        /// 网址测试
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="urlId"></param>
        /// <returns></returns>
        public DataType.Send_IncludeCheck.Get IncludeCheck(UserInfo userinfo, Guid urlId)
        {
            DataType.Send_IncludeCheck.Send send = new DataType.Send_IncludeCheck.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            // Only the id is sent, not the URL text, so urlId has to be one the server already
            // returned for this user.
            send.UrlID = urlId;
            var back = new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(send, Common.IOAction.send_includecheck);
            return back;
        }
        /// <summary>
        /// 获取自己的已添加的超级收录网址列表
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public DataType.Get_IncludeUrl.Get GetSuperIncludeList(UserInfo userinfo)
        {
            DataType.Get_IncludeUrl.Send send = new DataType.Get_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            // The same get_includeurl action as GetUrlList; this IncludeType value is the only
            // field that separates the two lists.
            send.IncludeType = Common.IncludeType.超级收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            var back = new HttpApiManager().Request<DataType.Get_IncludeUrl.Get>(send, Common.IOAction.get_includeurl);
            return back;
        }


        /// <summary>
        /// 发送超级收录网址
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public DataType.Send_IncludeCheck.Get SendSuperIncludeUrl(UserInfo userinfo, string url)
        {
            DataType.Send_IncludeUrl.Send send = new DataType.Send_IncludeUrl.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Url = url;
            send.IncludeType = Common.IncludeType.超级收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            // The reply is deserialized as Send_IncludeCheck.Get, whereas SendUrl reads the same
            // action's reply as Send_IncludeUrl.Get, so a change to either reply shape has to keep
            // both methods in step.
            var back = new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(send, Common.IOAction.send_includeurl);
            return back;
        }

        /// <summary>
        /// 超级收录网址测试
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="urlId"></param>
        /// <returns></returns>
        public DataType.Send_IncludeCheck.Get SuperIncludeCheck(UserInfo userinfo, Guid urlId)
        {
            DataType.Send_IncludeCheck.Send send = new DataType.Send_IncludeCheck.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            // Same action and fields as IncludeCheck; only the IncludeType differs.
            send.IncludeType = Common.IncludeType.超级收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            send.UrlID = urlId;
            var back = new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(send, Common.IOAction.send_includecheck);
            return back;
        }

        /// <summary>
        /// 对外连接批量发送网址
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="includeList"></param>
        /// <returns></returns>
        public DataType.Send_LinkRevisit.Get SendLinkRevisit(UserInfo userinfo, List<Model.IncludeUrlInfo> includeList)
        {
            DataType.Send_LinkRevisit.Send send = new DataType.Send_LinkRevisit.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.Urls = includeList;
            // Action 0 together with DelID Guid.Empty marks this request as an add rather than a
            // delete.
            send.Action = 0;
            send.DelID = Guid.Empty;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            var back = new HttpApiManager().Request<DataType.Send_LinkRevisit.Get>(send, Common.IOAction.send_linkrevisit);
            return back;
        }
        /// <summary>
        /// 对外连接反向的删除网址
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataType.Send_LinkRevisit.Get LinkRevisitDel(UserInfo userinfo, Guid id)
        {
            DataType.Send_LinkRevisit.Send send = new DataType.Send_LinkRevisit.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            // Action 1 selects deletion of the entry whose id is in DelID; Urls is not set on this
            // path.
            send.Action = 1;
            send.DelID = id;
            // The mode is fixed to 快速收录 for every link revisit call, so there is no 超级收录 variant
            // of this list.
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            var back = new HttpApiManager().Request<DataType.Send_LinkRevisit.Get>(send, Common.IOAction.send_linkrevisit);
            return back;
        }
        /// <summary>
        /// 获取对外连接信息列表
        /// </summary>
        /// <param name="userinfo"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public DataType.Get_LinkRevisit.Get GetLinkRevisit(UserInfo userinfo, string url)
        {
            DataType.Get_LinkRevisit.Send send = new DataType.Get_LinkRevisit.Send();
            send.ClientNo = Common.GetInfo.GetMcInfo();
            send.UserName = userinfo.Username;
            send.Password = userinfo.Password;
            send.IncludeType = Common.IncludeType.快速收录;
            send.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            send.ClientType = Seting.ClientConfig.Instance.ClientType;
            send.SiteID = userinfo.SiteID.ToString();
            // url is passed through unchanged to narrow the list; it is not reduced with
            // GetRootUrl.
            send.Url = url;
            var back = new HttpApiManager().Request<DataType.Get_LinkRevisit.Get>(send, Common.IOAction.get_linkrevisit);
            return back;
        }
    }
}
