using System;

namespace Model
{
    // 站点类
    [Serializable]
    public class Y_SitesInfo
    {
        // 构造函数
        public Y_SitesInfo() { } 

        // 站点 ID
        public Guid Id { get; set; }

        // 用户 ID
        public Guid UserId { get; set; }

        // 站点名称
        public string SiteName { get; set; }

        // URL
        public string Url { get; set; }

        // 大行业 ID
        public Guid BigType { get; set; }

        // 小行业 ID
        public Guid SmallType { get; set; }

        // 创建时间
        public DateTime CreateTime { get; set; }

        // 是否锁定出售
        public bool LockSiteSell { get; set; }

        // 是否锁定认领
        public bool LockSiteHire { get; set; }

        // 是否锁定管理修改链接
        public bool LockLinkChange { get; set; }

        // 是否锁定出售链接
        public bool LockLinkSell { get; set; }

        // 是否锁定文档发布
        public bool LockDocPub { get; set; }

        // 是否锁定文档接收
        public bool LockDocAccept { get; set; }

        // 是否锁定文档发布出售
        public bool LockDocSell { get; set; }

        // Br
        public int Br { get; set; }

        // Pr
        public int Pr { get; set; }

        // 百度外链
        public int BaiduLinks { get; set; }
    }
}
