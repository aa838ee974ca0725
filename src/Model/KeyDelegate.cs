/*
 * A keyword handed to the vendor for ranking (delegated), with its price per month, status and
 * current rank, and one day's rank record of such a keyword.
 */
using System;

namespace Model
{
    public class KeyDelegate
    {
        public Guid Id { get; set; }
        public string Keyword { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public string UserName { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// 单价（元/月）
        /// </summary>
        public decimal Price { get; set; }
        public int Rank { get; set; }
        /// <summary>
        /// 更新信息（排名或“无数据”）
        /// </summary>
        public string Update { get; set; }
        /// <summary>
        /// Common.KeyDelegateStatus 的值
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// Common.KeyDelegateKeyType 的值
        /// </summary>
        public int KeyType { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? ExpireTime { get; set; }
    }

    public class KeyDelegateRecord
    {
        public Guid KeyId { get; set; }
        public DateTime DayTime { get; set; }
        public int Rank { get; set; }
    }
}
