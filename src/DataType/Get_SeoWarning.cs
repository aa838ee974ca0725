/*
 * Describes alerts raised when a watched page's title, keywords, description, BR or PR values
 * change. Send identifies the client and the user with credentials. Get returns the change
 * records, each a Model tied to a URL list entry through UrlID.
 */
using Common;
using System;
using System.Collections.Generic;
namespace DataType
{
    public class Get_SeoWarning
    {
        public Get_SeoWarning()
        {
        }

        /// <summary>
        /// Each watched value follows the same four-part pattern: old value, new value, a nullable
        /// change timestamp and an alert flag, so a consumer can compare old with new and decide
        /// per field whether to warn.
        /// </summary>
        public class Model
        {
            /// <summary>
            /// 记录本身 Guid
            /// </summary>
            public Guid id { get; set; }
            /// <summary>
            /// 对应url列表项id
            /// </summary>
            public Guid UrlID { get; set; }
            /// <summary>
            /// Title旧值
            /// </summary>
            public string TitleOld { get; set; }
            /// <summary>
            /// Title新值
            /// </summary>
            public string TitleNew { get; set; }
            /// <summary>
            /// Title变更时间戳
            /// </summary>
            public DateTime? TitleChangeTime { get; set; }
            /// <summary>
            /// Title 是否预警
            /// </summary>
            public bool TitleIsAlert { get; set; }

            /// <summary>
            /// 附加关键词旧值
            /// </summary>
            public string SiteKeywordOld { get; set; }
            /// <summary>
            /// 附加关键词新值
            /// </summary>
            public string SiteKeywordNew { get; set; }
            /// <summary>
            /// 附加关键词变更时间戳
            /// </summary>
            public DateTime? SiteKeywordChangeTime { get; set; }
            /// <summary>
            /// 附加关键词 是否预警
            /// </summary>
            public bool SiteKeywordIsAlert { get; set; }

            /// <summary>
            /// 描述旧值
            /// </summary>
            public string DescriptionOld { get; set; }
            /// <summary>
            /// 描述新值
            /// </summary>
            public string DescriptionNew { get; set; }
            /// <summary>
            /// 描述变更时间戳
            /// </summary>
            public DateTime? DescriptionChangeTime { get; set; }
            /// <summary>
            /// 描述 是否预警
            /// </summary>
            public bool DescriptionIsAlert { get; set; }

            /// <summary>
            /// 网页内容旧值
            /// </summary>
            public int? BROld { get; set; }
            /// <summary>
            /// 网页内容新值
            /// </summary>
            public int? BRNew { get; set; }
            /// <summary>
            /// 网页内容变更时间戳
            /// </summary>
            public DateTime? BRChangeTime { get; set; }
            /// <summary>
            /// 网页内容 是否预警
            /// </summary>
            public bool BRIsAlert { get; set; }

            /// <summary>
            /// 外链旧值
            /// </summary>
            public int? PROld { get; set; }
            /// <summary>
            /// 外链新值
            /// </summary>
            public int? PRNew { get; set; }
            /// <summary>
            /// 外链变更时间戳
            /// </summary>
            public DateTime? PRChangeTime { get; set; }
            /// <summary>
            /// 外链 是否预警
            /// </summary>
            public bool PRIsAlert { get; set; }

        }

        /// <summary>
        /// Unlike the proxy request, this one also carries the user name and password.
        /// </summary>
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
            /// 软件版本号
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
        }

        /// <summary>
        /// Reply wrapper holding only the records; it has no status or message fields.
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 数据集合
            /// </summary>
            public List<Get_SeoWarning.Model> ModelList { get; set; }
            public Get()
            {
                // Starting with an empty list lets callers enumerate ModelList on a fresh Get
                // without a null check, unless something later sets it to null.
                ModelList = new List<Get_SeoWarning.Model>();
            }
        }

    }
}
