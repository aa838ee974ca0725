/*
 * Captures one rating given within a site: who rated, who was rated, the score, a remark and the
 * rater's work unit. The properties pass values straight to their fields without range checks, so
 * any integer score is accepted. The constructor stamps CreateTime with the local clock.
 */
using System;

namespace Model
{
    /// <summary>
    /// 网站评分
    /// </summary>
    [Serializable]
    public class SiteScores
    {
        public SiteScores()
        {
            this._createtime = DateTime.Now;
        }

        #region Model

        private Guid _id;
        private Guid _siteid;
        private DateTime _createtime;
        /// <summary>
        /// Nullable, so a rating with no score stays null and is distinct from a score of 0, and
        /// callers must check HasValue before reading Value.
        /// </summary>
        private int? _score;
        /// <summary>
        /// FromUser and ToUser are plain strings, so nothing here links them to accounts or stops
        /// both from holding the same name.
        /// </summary>
        private string _fromuser;
        private string _touser;
        private string _memo;
        private string _Unit;

        /// <summary>
        /// id
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 父级网站编号
        /// </summary>
        public Guid SiteID
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 分数
        /// </summary>
        public int? Score
        {
            set { _score = value; }
            get { return _score; }
        }
        /// <summary>
        /// 评价人
        /// </summary>
        public string FromUser
        {
            set { _fromuser = value; }
            get { return _fromuser; }
        }
        /// <summary>
        /// 接受人
        /// </summary>
        public string ToUser
        {
            set { _touser = value; }
            get { return _touser; }
        }
        /// <summary>
        /// 评分内容
        /// </summary>
        public string Memo
        {
            set { _memo = value; }
            get { return _memo; }
        }
        /// <summary>
        /// 工作单位
        /// </summary>
        public string Unit
        {
            set { _Unit = value; }
            get { return _Unit; }
        }
        #endregion

    }
}
