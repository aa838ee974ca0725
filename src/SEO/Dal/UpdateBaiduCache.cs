/*
 * Wraps three snapshot-update requests, each tagged with IncludeType.快照更新 on the shared
 * include-URL action codes. SendUrl submits one URL, GetUrlList fetches the list, and IncludeCheck
 * names one entry by its Guid. The methods are instance members but keep no state, so they can be
 * called in any order. Every call builds a fresh HttpApiManager and returns its reply unchanged.
 */
using System;
using log4net;
using System.Reflection;
using Common;


namespace SEO.Dal
{
    /// <summary>
    /// 百度快照更新类
    /// </summary>
    public class UpdateBaiduCache
    {
        /// <summary>
        /// The url is sent exactly as passed, whereas Urls.DelUrl runs its argument through
        /// RequestPlus.GetRootUrl first.
        /// </summary>
        public DataType.Send_IncludeUrl.Get SendUrl(Model.Client.UserInfo userinfo, string url)
        {
            var obj = new DataType.Send_IncludeUrl.Send
            {
                ClientNo = GetInfo.GetMcInfo(),
                UserName = userinfo.Username,
                Password = userinfo.Password,
                Url = url,
                IncludeType = IncludeType.快照更新,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString()
            };
            return new HttpApiManager().Request<DataType.Send_IncludeUrl.Get>(obj, IOAction.send_includeurl);
        }

        public DataType.Get_IncludeUrl.Get GetUrlList(Model.Client.UserInfo userinfo)
        {
            var obj = new DataType.Get_IncludeUrl.Send
            {
                ClientNo = GetInfo.GetMcInfo(),
                UserName = userinfo.Username,
                Password = userinfo.Password,
                IncludeType = IncludeType.快照更新,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString()
            };
            return new HttpApiManager().Request<DataType.Get_IncludeUrl.Get>(obj ,IOAction.get_includeurl);
        }

        /// <summary>
        /// urlId travels as UrlID alongside the usual account fields. The reply is typed by
        /// Send_IncludeCheck rather than by the include-URL types the other two methods use.
        /// </summary>
        public DataType.Send_IncludeCheck.Get IncludeCheck(Model.Client.UserInfo userinfo, Guid urlId)
        {
            var obj = new DataType.Send_IncludeCheck.Send
            {
                ClientNo = GetInfo.GetMcInfo(),
                UserName = userinfo.Username,
                Password = userinfo.Password,
                IncludeType = IncludeType.快照更新,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = userinfo.SiteID.ToString(),
                UrlID = urlId
            };
            return new HttpApiManager().Request<DataType.Send_IncludeCheck.Get>(obj, IOAction.send_includecheck);
        }
    }
}
