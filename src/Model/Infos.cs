/*
 * Holds one notice with an id, title, contents, the Guid of the user who created it, a creation
 * time and a type code. It is a Serializable property bag with no logic.
 */
using System;
namespace Model
{
    /// <summary>
    /// 信息
    /// </summary>
    [Serializable]
    public class Infos
    {
        public Infos()
        { }

        #region Model
        private Guid _id;
        private string _title;
        private string _contents;
        /// <summary>
        /// CreateUser is a Guid key rather than a name and is never null; whether it refers to an
        /// existing user is not checked here.
        /// </summary>
        private Guid _createuser;
        private DateTime? _createtime;
        /// <summary>
        /// The type property is lowercase, unlike the other properties, and its integer values are
        /// not defined in this class.
        /// </summary>
        private int? _type;
        /// <summary>
        /// 信息编号
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string Contents
        {
            set { _contents = value; }
            get { return _contents; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid CreateUser
        {
            set { _createuser = value; }
            get { return _createuser; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public int? type
        {
            set { _type = value; }
            get { return _type; }
        }
        #endregion Model

    }
}
