/*
 * Account requests for registering or adding a user, logging in, and refreshing user information.
 * Reg picks between two action codes based on isAdd. Login decorates the returned site list with
 * image resources for display. UpdateUser is the only method that catches exceptions: it logs them
 * and returns null. Each call builds its request with the version, client number and client type
 * and sends it through a new HttpApiManager.
 */
using System;
using log4net;
using System.Reflection;
using HtmlAgilityPack;
using Common;

namespace SEO.Dal
{
    /// <summary>
    /// 用户类
    /// </summary>
    public class User
    {
        /// <summary>
        /// 注册用户
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="email">邮箱</param>
        /// <param name="tel">手机</param>
        /// <param name="qq">qq</param>
        /// <param name="name">管理员昵称</param>
        /// <param name="isAdd">注册或添加</param>
        /// <param name="siteId">服务器ID</param>
        /// <returns></returns>
        public DataType.Send_Reg.Get Reg(string username, string password, string newPassword, string email, string tel, string qq, string name, bool isAdd, Guid siteId,int userLevel)
        {
            // PassMd5 hashes newPassword when it is non-empty and the current password otherwise.
            // A null or empty newPassword therefore hashes password, while newPassword "abc"
            // hashes "abc". Both plain values are still sent, in PassWord and NewPassWord.
            var obj = new DataType.Send_Reg.Send
            {
                UserName = username,
                PassWord = password,
                PassMd5 = Security.Md5(String.IsNullOrEmpty(newPassword) ? password : newPassword),
                NewPassWord=newPassword,
                Email = email,
                Tel = tel,
                QQ = qq,
                Name = name,
                UserLevel = userLevel,
                IsAdd = isAdd,
                SiteID = siteId,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientNo = Common.GetInfo.GetMcInfo(),
                ClientType = Seting.ClientConfig.Instance.ClientType
            };
            // When isAdd is true the request goes out as send_hadreg, and otherwise as send_reg;
            // the same request shape serves both.
            var getData = new HttpApiManager().Request<DataType.Send_Reg.Get>(obj, isAdd ? IOAction.send_hadreg : IOAction.send_reg);
            return getData;
        }

        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="siteId">服务器ID</param>
        /// <returns></returns>
        public DataType.Send_Login.Get Login(string username, string password, Guid siteId)
        {
            var obj = new DataType.Send_Login.Send
            {
                ClientNo = Common.GetInfo.GetMcInfo(),
                UserName = username,
                Password = password,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                ClientType = Seting.ClientConfig.Instance.ClientType,
                SiteID = siteId
            };
            var getData = new HttpApiManager().Request<DataType.Send_Login.Get>(obj, IOAction.send_login);
            // Decoration runs only for a non-null reply with Islogin set, and any other reply is
            // returned untouched. Every site row gets the same refresh image for all three
            // engines. BindImg is star2 for SiteType.独立网站 and star1 for every other type.
            if (getData != null && getData.Islogin)
            {
                foreach (var line in getData.BaseConfig.UrlList)
                {
                    line.BaiduRefresh = Properties.Resources.refresh;
                    line.GoogleRefresh = Properties.Resources.refresh;
                    line.SogouRefresh = Properties.Resources.refresh;
                    line.BindImg = line.UrlType == SiteType.独立网站 ? Properties.Resources.star2 : Properties.Resources.star1;
                }

            }
            return getData;
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        public DataType.Send_UpdateUserInfo.Get UpdateUser(Model.Client.UserInfo userInfo)
        {
            // This starts as null so that, if building or sending the request throws, the
            // exception is logged and the caller receives null instead.
            DataType.Send_UpdateUserInfo.Get getData=null;
            try
            {
                DataType.Send_UpdateUserInfo.Send obj = new DataType.Send_UpdateUserInfo.Send
                {
                    ClientNo = Common.GetInfo.GetMcInfo(),
                    UserName = userInfo.Username,
                    Password = userInfo.Password,
                    Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    ClientType = Seting.ClientConfig.Instance.ClientType,
                    SiteID = userInfo.SiteID
                };
                getData= new HttpApiManager().Request<DataType.Send_UpdateUserInfo.Get>(obj, IOAction.Send_UpdateUserInfo);
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
            return getData;
        }
    }  
}
