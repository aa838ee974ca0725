/*
 * Carries a manual rank change for a single keyword: Send pairs client identity and credentials
 * with one Model holding a keyword Guid and its new rank, and Get returns a success flag with a
 * message. Unlike the add-keywords message, Send holds one entry rather than a list and its
 * constructor sets no defaults. Every property is plain unchecked storage.
 */
using System;

namespace DataType
{
    /// <summary>
    /// 手动刷新关键词排名
    /// </summary>
    public class Send_KeywordUpdateRank
    {
        /// <summary>
        /// Sets nothing, because the outer class only groups the nested types.
        /// </summary>
        public Send_KeywordUpdateRank()
        {
             
        }

        public class Model
        {
            /// <summary>
            /// 关键词ID
            /// </summary>
            private Guid keyId;
            /// <summary>
            /// Being a Guid struct it can never be null, so an unset id cannot be caught with a
            /// null check.
            /// </summary>
            public Guid KeyId
            {
                get { return keyId; }
                set { keyId = value; }
            }

            /// <summary>
            /// 关键词排名
            /// </summary>
            private int rank;
            /// <summary>
            /// Any int is stored, including zero and negatives.
            /// </summary>
            public int Rank
            {
                get { return rank; }
                set { rank = value; }
            }
        }

        /// <summary>
        /// 发送
        /// </summary>
        public class Send
        {
            /// <summary>
            /// Leaves every field at its default, so ClientNo, Version, UserName, Password and
            /// Keyword all start null.
            /// </summary>
            public Send()
            {
                      
            }

            /// <summary>
            /// 客户编号
            /// </summary>
            private string clientNo;
            public string ClientNo
            {
                get { return clientNo; }
                set { clientNo = value; }
            }

            /// <summary>
            /// 客户端类型 暂时用不到不判断
            /// </summary>
            private Common.ClientType clientType;
            public Common.ClientType ClientType
            {
                get { return clientType; }
                set { clientType = value; }
            }

            /// <summary>
            /// 版本号
            /// </summary>
            private string version;
            public string Version
            {
                get { return version; }
                set { version = value; }
            }

            /// <summary>
            /// 用户名
            /// </summary>
            private string userName;
            public string UserName
            {
                get { return userName; }
                set { userName = value; }
            }

            /// <summary>
            /// 密码
            /// </summary>
            private string password;
            public string Password
            {
                get { return password; }
                set { password = value; }
            }

            /// <summary>
            /// 关键词
            /// </summary>
            private Model keyword;
            /// <summary>
            /// Stays null until assigned, so reading Keyword.KeyId or Keyword.Rank before that
            /// throws NullReferenceException.
            /// </summary>
            public Model Keyword
            {
                get { return keyword; }
                set { keyword = value; }
            }
        }


        /// <summary>
        /// 接收
        /// </summary>
        public class Get
        {
            public Get()
            {

            }

            /// <summary>
            /// 状态 true成功 false失败
            /// </summary>
            private bool status;
            /// <summary>
            /// Defaults to false, so a reply that was never filled reads as a failure.
            /// </summary>
            public bool Status
            {
                get { return status; }
                set { status = value; }
            }

            /// <summary>
            /// 消息
            /// </summary>
            private string message;
            public string Message
            {
                get { return message; }
                set { message = value; }
            }
        }
    }
}
