/*
 * Holds one keyword that has lost its search ranking: its page, rank, price, search engine and
 * owner, plus a status that starts at the normal value. QueueKey gives a stable identity for the
 * keyword and page pair.
 */
using System;

namespace Model.Client
{
    /// <summary>
    /// 无排名关键词
    /// </summary>
    public partial class NoRankKeyWord
    {
        public NoRankKeyWord()
        {
            // Starts every new instance at the normal status. The recovery panel only submits rows
            // whose status is the four-hour-recovery value, so a freshly built object is never
            // picked up by it.
            Status = (int)Common.NoRankKeyWordType.正常;
        }

        /// <summary>
        /// Redis队列信息。
        /// 作为标记信息，判断是否再次发送
        /// </summary>
        public string QueueKey
        {
            get
            {
                // Joins the two strings with no separator, so "ab" + "c" and "a" + "bc" give the
                // same key. A null part adds nothing to the result.
                return Keyword + Url;
            }
        }
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        public string Standard { get; set; }
        // Id (a Guid, as its callers set it), StandardTime, Price and Status are declared once, in
        // NoRankKeyWord.Pricing.cs.
        /// <summary>
        /// 当前百度排名
        /// </summary>
        public string CurrentRank { get; set; }
        /// <summary>
        /// 搜索引擎ID
        /// </summary>
        public int AssociatedEngine { get; set; }
        /// <summary>
        /// 搜索引擎
        /// </summary>
        public string AssociatedEngineTitle { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }
    }
}
