using System;
using System.Runtime.CompilerServices;
using Model.Client;

namespace DataType
{
    /// <summary>
    /// 申请成为金牌代理
    /// </summary>
    public class Send_AgentApply
    {
        /// <summary>
        /// 申请成为金牌代理
        /// </summary>
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Send_AgentApply()
        {
        }





        /// <summary>
        /// 申请成为金牌代理
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 登录账户
            /// </summary>
            public string UserName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 登录密码
            /// </summary>
            public string Password { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 站点编号
            /// </summary>
            public string SiteID { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 版本
            /// </summary>
            public string Version { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }




        /// <summary>
        /// 返回
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 是否错误
            /// </summary>
            public bool IsError { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 错误信息
            /// </summary>
            public string Error { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
    }
}
