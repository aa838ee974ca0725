/*
 * Site-management requests for adding, deleting, binding, rate-setting and listing sites. Each
 * method copies its arguments into a request object, adds the assembly version,
 * GetInfo.GetMcInfo() as the client number and the configured client type, and passes it with a
 * fixed IOAction to a new HttpApiManager. The reply comes back unchanged. No state is kept between
 * calls, so they may run in any order. The account fields vary by method: AddSite and BindUrl take
 * raw username and password, DelUrl and SetTime read both from UserInfo, and GetUrlList sends only
 * the username.
 */
using System;
using log4net;
using System.Reflection;

namespace SEO.Dal
{
    /// <summary>
    /// URL
    /// </summary>
    public class Urls
    {
        /// <summary>
        /// 添加网站
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="url">网址</param>
        /// <param name="title">网站名称</param>
        /// <param name="bigType">大行业</param>
        /// <param name="smallType">小行业</param>
        /// <param name="siteType">网站类型</param>
        /// <param name="privince">省份</param>
        /// <param name="city">城市</param>
        /// <returns></returns>
        public DataType.Send_Site.Get AddSite(string userName, string password, string url,string urlName, string title, Guid bigType, Guid smallType, Guid siteType,
            Guid privince, Guid city)
        {
            // Unlike the other requests here, this one sends no SiteID and puts the password in
            // PassWord. The three type Guids and the province and city Guids are forwarded exactly
            // as given.
            var obj = new DataType.Send_Site.Send
            {
                UserName = userName,
                PassWord = password,
                Url = url,
                UrlName = urlName,
                Title = title,
                BigType = bigType,
                SmallType = smallType,
                SiteType = siteType,
                Privince = privince,
                City = city,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                ClientType = Seting.ClientConfig.Instance.ClientType
            };

            var getData = new HttpApiManager().Request<DataType.Send_Site.Get>(obj, Common.IOAction.send_site);
            return getData;
        }

        /// <summary>
        /// 删除URL
        /// </summary>
        /// <param name="userInfo">用户名</param>
        /// <param name="url">URL</param>
        /// <returns></returns>
        public DataType.Send_DelUrl.Get DelUrl(Model.Client.UserInfo userInfo, string url)
        {
            // The URL goes through RequestPlus.GetRootUrl instead of being sent as the caller
            // passed it. No SiteID is included in this request.
            var obj = new DataType.Send_DelUrl.Send
            {
                ClientNo = Common.GetInfo.GetMcInfo(),
                UserName = userInfo.Username,
                Password = userInfo.Password,
                Url = Common.RequestPlus.GetRootUrl(url),
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType
            };

            var getData = new HttpApiManager().Request<DataType.Send_DelUrl.Get>(obj, Common.IOAction.send_delurl);
            return getData;
        }

        /// <summary>
        /// URL绑定
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="id">网站ID</param>
        /// <param name="url">网站URL</param>
        /// <param name="siteid">服务器ID</param>
        /// <returns></returns>
        public DataType.Send_BindUrl.Get BindUrl(string username, string password, Guid id, string url, Guid siteid)
        {
            // SiteID here is the siteid Guid passed straight through. The NoRankKeyWord and
            // UpdateBaiduCache requests instead send userinfo.SiteID converted to a string.
            var obj = new DataType.Send_BindUrl.Send
            {
                Id = id,
                Url = url,
                UserName = username,
                Password = password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = siteid,
                ClientNo = Common.GetInfo.GetMcInfo()
            };

            var getData = new HttpApiManager().Request<DataType.Send_BindUrl.Get>(obj, Common.IOAction.send_bindurl);
            return getData;
        }

        /// <summary>
        /// URL频率设置
        /// </summary>
        /// <param name="userInfo">用户名</param>
        /// <param name="urlModel">URL</param>
        /// <returns></returns>
        public DataType.Send_UrlRate.Get SetTime(Model.Client.UserInfo userInfo, DataType.Send_UrlRate.Model urlModel)
        {
            // The whole Send_UrlRate.Model object goes into the Url field, so every rate setting
            // travels inside it. No SiteID is sent.
            var obj = new DataType.Send_UrlRate.Send
            {
                ClientNo = Common.GetInfo.GetMcInfo(),
                UserName = userInfo.Username,
                Password = userInfo.Password,
                Url = urlModel,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType
            };

            var getData = new HttpApiManager().Request<DataType.Send_UrlRate.Get>(obj, Common.IOAction.send_urlrate);
            return getData;
        }

        /// <summary>
        /// 获取网站列表
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        public DataType.Get_UrlList.Get GetUrlList(Model.Client.UserInfo userInfo)
        {
            // Only the username identifies the account here; neither a password nor a SiteID is
            // included.
            var obj = new DataType.Get_UrlList.Send
            {
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                UserName = userInfo.Username
            };

            var getData = new HttpApiManager().Request<DataType.Get_UrlList.Get>(obj, Common.IOAction.get_UrlList);
            return getData;
        }
    }
}
