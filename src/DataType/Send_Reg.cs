using System;
namespace DataType
{
    /// <summary>
    /// 注册用户使用
    /// </summary>
    public class Send_Reg
    {
        /// <summary>
        /// 注册的上传数据
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 注册名（新增用户使用）
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 注册密码
            /// </summary>
            public string PassWord { get; set; }
            /// <summary>
            /// 密码的md5值（修改使用）
            /// </summary>
            public string PassMd5 { get; set; }
            /// <summary>
            /// 新密码（修改使用）
            /// </summary>
            public string NewPassWord { get; set; }
            /// <summary>
            /// 邮箱
            /// </summary>
            public string Email { get; set; }
            /// <summary>
            /// 姓名
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// QQ
            /// </summary>
            public string QQ { get; set; }
            /// <summary>
            /// 手机
            /// </summary>
            public string Tel { get; set; }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 客户端编码
            /// </summary>
            public System.Guid SiteID { get; set; }
            /// <summary>
            /// 系统版本号
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 用户级别
            /// </summary>
            public int UserLevel { get; set; }
            /// <summary>
            /// 是新增还是修改
            /// </summary>
            public bool IsAdd { get; set; }
        }

        /// <summary>
        /// 注册的返回数据
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 是否可以注册
            /// </summary>
            public bool IsReg { get; set; }
            /// <summary>
            /// 错误提示
            /// </summary>
            public string Error { get; set; }
        }
    }
}
