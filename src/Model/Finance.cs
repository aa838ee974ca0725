/*
 * Records one account payment entry for a user name, holding unit, type and memo text, a nullable
 * decimal amount and a nullable time. It is a Serializable class whose properties only pass values
 * to and from their fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 实体类 Finance 。(属性说明自动提取数据库字段的描述信息)
    /// 财务管理
    /// </summary>
    [Serializable]
    public class Finance
    {
        private Guid _id;
        /// <summary>
        /// The user is kept as name text rather than as a Guid key, unlike FeedBack.UserId and
        /// Infos.CreateUser.
        /// </summary>
        private string _username;
        private string _unit;
        private string _type;
        private string _memo;
        /// <summary>
        /// Amount is decimal?, which holds exact decimal money values without binary rounding; null
        /// means no amount, which is not the same as zero, and no sign or range is enforced.
        /// </summary>
        private decimal? _amount;
        //时间
        private DateTime? _time;

        public Finance()
        {

        }
        /// <summary>
        /// 主键
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            set { _memo = value; }
            get { return _memo; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal? Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime? Time//时间
        {
            set { _time = value; }
            get { return _time; }
        }
    }
}
