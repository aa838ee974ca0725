/*
 * Holds one order row joined with site details as plain auto-properties, with no logic, validation
 * or shared state, so callers fill and read it in any order. Besides the order's own counts,
 * price, contacts, status, publisher, categories and creation time, it keeps the publishing site
 * in PublishSiteName and PublishSiteUrl apart from SiteName, Url and the ranking figures Br, Pr
 * and BaiduLinks. AcceptIDs is kept as a single string, and CompleteNum sits beside TotalNum and
 * AcceptNum as a separate count that nothing here ties to them.
 */
using System;

namespace Model
{
    /// <summary>
    /// The attribute lets runtime serializers such as BinaryFormatter handle instances; this works
    /// because every backing field is a Guid, bool, int, string or DateTime, so adding a property
    /// of a non-serializable type would make such serialization throw.
    /// </summary>
    [Serializable]
    public class Y_DocSell_SitesViewInfo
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
        /// 发布时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }
        /// <summary>
        /// 所属分类
        /// </summary>
        public System.Guid BigType { get; set; }
        /// <summary>
        /// 所属分类
        /// </summary>
        public System.Guid SmallType { get; set; }
        /// <summary>
        /// 发布站点名称
        /// </summary>
        public string PublishSiteName { get; set; }
        /// <summary>
        /// 发布站点地址
        /// </summary>
        public string PublishSiteUrl { get; set; }
        /// <summary>
        /// 接单站点
        /// </summary>
        public string AcceptIDs { get; set; }
        /// <summary>
        /// 已接
        /// </summary>
        public int CompleteNum { get; set; }
        /// <summary>
        /// 接单人——站点
        /// </summary>
        public string SiteName { get; set; }
        /// <summary>
        /// 接单人——网址
        /// </summary>
        public string Url { get; set; }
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
        #endregion
    }
}
