using System;

namespace Model
{
    /// <summary>
    /// 广告位置表
    /// </summary>
    [Serializable]
    public class ADLocation
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 广告类型
        /// </summary>
        public string AdType { get; set; }
        /// <summary>
        /// 是否是数字编码对应
        /// </summary>
        public bool AdNumType { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }

    /// <summary>
    /// 广告内容表
    /// </summary>
    [Serializable]
    public class ADs
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 广告内容
        /// </summary>
        public string ADContent { get; set; }

        /// <summary>
        /// 链接
        /// </summary>
        public string Link { get; set; }

        /// <summary>
        /// 广告位置
        /// </summary>
        public Guid AdLocationID { get; set; }

        /// <summary>
        /// CSS样式
        /// </summary>
        public string Css { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 广告长度
        /// </summary>
        public int ADLength { get; set; }
    }



    /// <summary>
    /// 代理申请表
    /// </summary>
    [Serializable]
    public class AgentApply
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteID { get; set; }

        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime? Addtime { get; set; }

    }
    /// <summary>
    /// 会员代理权限
    /// </summary>
    public class AgentRights
    {     
        /// <summary>
        /// 显示普通会员 true:显示 false隐藏
        /// </summary>
        public bool CanShowAgent { get; set; }   
        /// <summary>
        /// 显示银牌代理 true:显示 false隐藏
        /// </summary>
        public bool CanShowSliverAgent { get; set; }
        /// <summary>
        /// 显示金牌代理 true:显示 false隐藏
        /// </summary>
        public bool CanShowGoldAgent { get; set; }
        /// <summary>
        /// 是否可以查看用户 true：可以 false：不可以
        /// </summary>
        public bool CanShowUser { get; set; }
        /// <summary>
        /// 管理站点 注册方式权限
        /// </summary>
        public bool CanManageSite { get; set; }                     
    }

    /// <summary>
    /// 消息提示框
    /// </summary>
    [Serializable]
    public class Alert
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 警告类型
        /// </summary>
        public int AlertType { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime? LastUpdateTime { get; set; }

        /// <summary>
        /// 业务ID
        /// </summary>
        public Guid ServiceID { get; set; }

        /// <summary>
        /// 发送邮件
        /// </summary>
        public bool IsSendEmail { get; set; }
    }

    /// <summary>
    /// 百度首页模型
    /// </summary>
    public class BaiduPage
    {
        /// <summary>
        /// ID标识
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 页面内容
        /// </summary>
        public string Content { get; set; }
    }
}
