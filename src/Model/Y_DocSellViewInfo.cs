using System;

namespace Model
{
    /// <summary>
    /// Y_DocSell视图实体
    /// </summary>
    public class Y_DocSellViewInfo
    {
        #region 基本字段
        /// <summary>
        /// ID
        /// </summary>
        public System.Guid Id { get; set; }
        /// <summary>
        /// 站点ID
        /// </summary>
        public System.Guid SiteId { get; set; }
        /// <summary>
        /// 是否外链
        /// </summary>
        public bool IsLink { get; set; }
        /// <summary>
        /// 是否软文
        /// </summary>
        public bool IsNews { get; set; }
        /// <summary>
        /// 份数
        /// </summary>
        public int TotalNum { get; set; }
        /// <summary>
        /// 份数
        /// </summary>
        public int AcceptNum { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public int Price { get; set; }
        /// <summary>
        /// 联系QQ
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int DealStatus { get; set; }
        /// <summary>
        /// 发布者ID
        /// </summary>
        public System.Guid PublishID { get; set; }
        /// <summary>
        /// 接单ID
        /// </summary>
        public string AcceptID { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }
        /// <summary>
        /// 发布站点名称
        /// </summary>
        public string SiteName { get; set; }
        /// <summary>
        /// 发布站点地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 所属分类
        /// </summary>
        public System.Guid BigType { get; set; }
        /// <summary>
        /// 所属分类
        /// </summary>
        public System.Guid SmallType { get; set; }
        /// <summary>
        /// 百度权重
        /// </summary>
        public int Br { get; set; }
        /// <summary>
        /// PR
        /// </summary>
        public int Pr { get; set; }
        /// <summary>
        /// 反链数
        /// </summary>
        public int BaiduLinks { get; set; }
        /// <summary>
        /// 接单人用户名
        /// </summary>
        public string AcceptUserName { get; set; }
        /// <summary>
        /// 接单人手机
        /// </summary>
        public string AcceptTel { get; set; }
        /// <summary>
        /// 接单人QQ
        /// </summary>
        public string AcceptQQ { get; set; }
        #endregion
    }
}
