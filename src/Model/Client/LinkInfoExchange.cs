/*
 * Holds one link-exchange listing for a partner site: its address, display name, title, keywords
 * and description, the exchange type, ranking figures, reverse link and contact, plus creation and
 * update times. Type starts as mutual and IncludedKey starts as no, so a new listing has those
 * values until a caller changes them.
 */
using System;

namespace Model.Client
{
    /// <summary>
    /// 友链交换数据
    /// </summary>
    public class LinkInfoExchange
    {
        public Guid Id { get; set; }

        public Guid CategoryId { get; set; }
        public Guid UserId { get; set; }
        /// <summary>
        /// 网址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 网址名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 交换者
        /// </summary>
        public string LinkName { get; set; }
        /// <summary>
        /// 显示标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keywords { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 类型（1.相互 2.单向）
        /// </summary>
        public int Type { get; set; } = (int)LinkExchangeType.Mutual;
        public string Baidu { get; set; }
        public string Haosou { get; set; }

        /// <summary>
        /// 是否包含关键词（0.否 1.是）
        /// </summary>
        public int IncludedKey { get; set; } = (int)Status.No;

        public int Br { get; set; }
        public int Pr { get; set; }
        public string ReverseLink { get; set; }
        public string QQ { get; set; }

        /// <summary>
        /// Nothing in this class sets either time, so unless a caller assigns them they stay at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime UpdateTime { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
