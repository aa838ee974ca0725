/*
 * Defines the data exchanged when the client asks for link tasks. Send carries only the client
 * number, client type and version, with no user name or password, unlike the keyword request. Get
 * is the reply and holds UrlTasks, a list of Model entries that each give a Url, a search engine
 * name and a check URL. This Model is a separate type from the Model nested in Get_Task, so
 * outside code must qualify it through its enclosing class.
 */
using System;
using System.Runtime.CompilerServices;
using Model.Client;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DataType
{
    /// <summary>
    /// 获取无权重外链任务
    /// </summary>
    public class Get_UrlTask
    {
        /// <summary>
        /// 获取无权重外链任务
        /// </summary>
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Get_UrlTask()
        {
        }



        /// <summary>
        /// 任务模型
        /// </summary>
        public class Model
        {



           
            /// <summary>
            /// 要优化的URL
            /// </summary>
            public string Url { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


            

            /// <summary>
            /// 搜索引擎名字
            /// </summary>
            public string SearchEngineName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }



            /// <summary>
            /// 检测URL
            /// </summary>
            public string UrlForCheckKeywords { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


        }




        /// <summary>
        /// 任务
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


           

        }




        /// <summary>
        /// 任务
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 任务
            /// </summary>
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Get()
            {
                // As with the keyword reply, the list starts empty rather than null. A reply that
                // omits UrlTasks, or one built by hand, can be iterated at once, and an empty list
                // means no tasks were returned.
                UrlTasks = new List<Model>();
            }

            /// <summary>
            /// 地址列表
            /// </summary>
            public List<Model> UrlTasks { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
    }
}
