/*
 * Request and reply for per-site feature flags. Send names the client, its version and the site by
 * Guid. Get returns three booleans that control link display, the paid enterprise entry and online
 * payment.
 */
using Common;
using System;

namespace DataType
{
    public class Get_SiteConfig
    {
        public Get_SiteConfig()
        {
        }

        public class Send
        {
            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public ClientType ClientType { get; set; }
            /// <summary>
            /// 站点编号
            /// </summary>
            public Guid SiteID { get; set; }
            /// <summary>
            /// 软件版本号
            /// </summary>
            public string Version { get; set; }
        }

        public class Get
        {
            /// <summary>
            /// 显示ISEOW 对应 Color 字段的值控制是否显示在前台
            /// 用于企业网站，任何用户均有查看权限。
            /// ture:绿色
            /// false：红色
            /// </summary>
            public bool IsShowLink { get; set; }
            /// <summary>
            /// 企业网站（付费功能）。
            /// 用于企业自己查看的入口，没有权限管理。
            /// ture:绿色
            /// false：红色
            /// </summary>
            public bool IsClientWeb { get; set; }
            /// <summary>
            /// 高级版用户在线付费
            /// </summary>
            public bool IsOnlinePay { get; set; }

            /// <summary>
            /// IsShowLink starts true while IsClientWeb and IsOnlinePay keep the bool default of
            /// false, so a fresh Get shows the link with the paid features off.
            /// </summary>
            public Get()
            {
                IsShowLink = true; ;
            }
        }
    }
}
