using System;
using System.Runtime.CompilerServices;
using Model.Client;
using System.Collections.Generic;

namespace DataType
{
    /// <summary>
    /// 同步高质量外链任务
    /// </summary>
    public class Get_UrlList
    {
        /// <summary>
        /// 同步高质量外链任务
        /// </summary>
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Get_UrlList()
        {
        }




        /// <summary>
        /// 任务
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 登录账户
            /// </summary>
            public string UserName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 版本
            /// </summary>
            public string Version { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }



        }


        /// <summary>
        /// 任务
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 任务列表
            /// </summary>
            public List<Model.Client.UrlInfo> List { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 是否任务取成功
            /// </summary>
            public bool Status { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 任务返回消息
            /// </summary>
            public string Message { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
    }
}
