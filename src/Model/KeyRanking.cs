/*
 * Holds one dated position for a keyword, linked by KeyWordID, together with the earlier position
 * it is compared against.
 */
using System;

namespace Model
{
    /// <summary>
    /// 关键词排名
    /// </summary>
    [Serializable]
    public class KeyRanking
    {
        public KeyRanking()
        { }

        #region Model
        private Guid _id;
        private Guid _keywordid;
        /// <summary>
        /// Rank is int?, so a missing position can be null, but OldRank is a plain int that starts
        /// at 0. As a result, a record with no earlier position cannot be told apart from one whose
        /// earlier value was 0.
        /// </summary>
        private int? _rank;
        private DateTime? _createtime;
        private int _oldrank;
        /// <summary>
        /// 主键
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 关键词主键
        /// </summary>
        public Guid KeyWordID
        {
            set { _keywordid = value; }
            get { return _keywordid; }
        }
        /// <summary>
        /// 排名
        /// </summary>
        public int? Rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }

        public int OldRank
        {
            set { _oldrank = value; }
            get { return _oldrank; }
        }
        #endregion Model
    }
}
