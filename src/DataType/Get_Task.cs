/*
 * Defines the data exchanged when the client asks for keyword query tasks. The outer class has
 * only an empty constructor and acts as a container for three nested types. Send is the request,
 * carrying the client number, client type, version, user name and password. Get is the reply and
 * holds a list of Model entries. Each Model is one task: its Guid id, the target Url, the keywords
 * as one string, the search engine's home page and name, a check URL, a keyword type and a Ranking
 * value. No attributes rename any property, so with Newtonsoft.Json's default settings the JSON
 * field names are the C# property names.
 */
using System;
using System.Runtime.CompilerServices;
using Model.Client;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DataType
{
    /// <summary>
    /// 获取查询关键词任务
    /// </summary>
    public class Get_Task
    {
        /// <summary>
        /// 获取查询关键词任务
        /// </summary>
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Get_Task()
        {
        }



        /// <summary>
        /// 任务模型
        /// </summary>
        public class Model
        {
            /// <summary>
            /// 关键词类型
            /// 
            /// </summary>

            public int KeywordType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }



            /// <summary>
            /// 页面标题
            /// </summary>
            public string PageTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 任务ID
            /// </summary>
            public Guid Taskid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 要优化的URL
            /// </summary>
            public string Url { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 关侧词列表
            /// </summary>
            public string Keywords { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 搜索引擎主页
            /// </summary>
            public string SearchEngineHomePage { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


            /// <summary>
            /// 检测URL
            /// </summary>
            public string UrlForCheckKeywords { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 搜索引擎名字
            /// </summary>
            public string SearchEngineName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }



            /// <summary>
            /// 设置要监控的URL排名
            /// </summary>
            public int Ranking { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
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

          
           

            /// <summary>
            /// 登录账户
            /// </summary>
            public string UserName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// 登录密码
            /// </summary>
            public string Password { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        }




        /// <summary>
        /// 获取查询关键词任务
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 获取查询关键词任务
            /// </summary>

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Get()
            {
                // Creating the list here means a new Get always starts with an empty ModelList
                // rather than null. The same holds when a reply is deserialized without a
                // ModelList field, since the constructor has already run. Callers can therefore
                // loop over the list or add to it without a null check. An empty list then means
                // that no tasks came back. The public setter, or an explicit null in the JSON, can
                // still replace the list with null, so code that assigns ModelList must keep that
                // in mind.
                ModelList = new List<Model>();
            }

            /// <summary>
            /// 关键词任务
            /// </summary>
            public List<Model> ModelList { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
    }
}
