using System;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Model.Client;

namespace DataType
{
    /// <summary>
    /// 请求代理充值
    /// </summary>
    public class Send_AgentRecharge
    {
        /// <summary>
        /// 请求代理充值
        /// </summary>
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Send_AgentRecharge()
        {
        }





        /// <summary>
        /// 获取代理充值任务
        /// </summary>
        public class Send
        {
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

            /// <summary>
            /// 发送方（代理账户）
            /// </summary>
            public string FromUserName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 接收方（会员账户）
            /// </summary>
            public string ToUserName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 交易金额
            /// </summary>
            public int Integral_Banlance { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 充值卡类型
            /// </summary>
            public Common.PayUnitType PayUnitType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


            /// <summary>
            /// 获取代理充值任务
            /// </summary>
            
            [MethodImpl(MethodImplOptions.NoInlining)]

            public Send()
            {
            }

        }




        /// <summary>
        /// 返回
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 状态
            /// </summary>
            public bool Status { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 提示
            /// </summary>
            public string Message { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
    }
}
