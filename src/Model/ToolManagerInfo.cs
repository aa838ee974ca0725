/*
 * Holds a login account for quick access to a site tool: an identifier, a user name and a
 * password.
 */
using System;
namespace Model
{
    /// <summary>
    /// 快捷访问站长工具
    /// </summary>
    [Serializable]
    public class ToolManagerInfo
    {
        /// <summary>
        /// Each property reads and writes its private field directly, with no checks or defaults.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// ID
        /// </summary>
        public Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _UserName;
        /// <summary>
        /// 登陆账号
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        private string _PassWord;
        /// <summary>
        /// 登陆密码
        /// </summary>
        public string PassWord
        {
            get { return _PassWord; }
            set { _PassWord = value; }
        }
    }
}
