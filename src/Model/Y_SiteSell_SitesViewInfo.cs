using System;

namespace Model
{
    // 站点出售视图类
    [Serializable]
    public class Y_SiteSell_SitesViewInfo
    {
        // 构造函数
        public Y_SiteSell_SitesViewInfo() { }

        // 信息 ID
        public Guid Id { get; set; }

        // 站点 ID
        public Guid SiteId { get; set; }

        // 挂牌公告
        public string Notice { get; set; }

        // 盈利模式
        public string ProfitModel { get; set; }

        // 价格
        public int Price { get; set; }

        // QQ
        public string QQ { get; set; }

        // 电话
        public string Tel { get; set; }

        // 成交状态
        public int DealStatus { get; set; }

        // 任务状态
        public int TaskStatus { get; set; }

        // 挂牌人 ID
        public Guid PublishID { get; set; }

        // 竞买人 ID
        public Guid AcceptID { get; set; }

        // 创建时间
        public DateTime CreateTime { get; set; }

        // 站点名称
        public string SiteName { get; set; }

        // URL
        public string Url { get; set; }

        // 大行业 ID
        public Guid BigType { get; set; }

        // 小行业 ID
        public Guid SmallType { get; set; }

        // Br
        public int Br { get; set; }

        // Pr
        public int Pr { get; set; }

        // 百度外链
        public int BaiduLinks { get; set; }
    }
}
