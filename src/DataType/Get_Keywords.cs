using System;
using System.Collections.Generic;

namespace DataType
{
    public class Get_Keywords
    {
        public class Model
        {
            public string UpdateMBaiduRank { get; set; }
            public string UpdateKeyStatue { get; set; }

            /// <summary>
            /// 是否选中
            /// </summary>
            public bool IsSelected { get; set; }

            /// <summary>
            /// ID
            /// </summary>
            public Guid KeywordID { get; set; }

            /// <summary>
            /// 关键词
            /// </summary>
            public string Keyword { get; set; }

            /// <summary>
            /// 起始排名
            /// </summary>
            public int StartRanking { get; set; }
            
            /// <summary>
            /// 当前排名
            /// </summary>
            public int CurrentRanking { get; set; }
            
            /// <summary>
            /// 最近查询值
            /// </summary>
            public int CurrentNum { get; set; }

            /// <summary>
            /// 历史最高查询值
            /// </summary>
            public int TotalNum { get; set; }

            /// <summary>
            /// 是否优化
            /// </summary>
            public bool IsOptimization { get; set; }

            /// <summary>
            /// 开始优化时间
            /// </summary>
            public DateTime? ScoreStartTime { get; set; }

            /// <summary>
            /// 停止优化时间
            /// </summary>
            public DateTime? ScoreEndTime { get; set; }

            public bool IsDel { get; set; }

            /// <summary>
            /// 完整URL
            /// </summary>
            public string FullUrl { get; set; }

            /// <summary>
            /// 指数
            /// </summary>
            public int Rate { get; set; }

            /// <summary>
            /// 平台类型
            /// </summary>
            public Common.KeywordsType KeywordType { get; set; }

            /// <summary>
            /// 关键词类型
            /// </summary>
            public Common.KeywordType KeywordClass { get; set; }
            
            /// <summary>
            /// 页面标题
            /// </summary>
            public string PageTitle { get; set; }

            /// <summary>
            /// 链接URL
            /// </summary>
            public string LinkUrl { get; set; }
        }

        public class Send
        {
            /// <summary>
            /// 客户端编码
            /// </summary>
            public string ClientNo { get; set; }

            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }

            /// <summary>
            /// 客户端版本
            /// </summary>
            public string Version { get; set; }

            /// <summary>
            /// 会员系统登录账号
            /// </summary>
            public string UserName { get; set; }

            /// <summary>
            /// 会员系统登录密码
            /// </summary>
            public string Password { get; set; }

            /// <summary>
            /// 当前搜索引擎
            /// </summary>
            public string SearchEngine { get; set; }

            /// <summary>
            /// 完整URL
            /// </summary>
            public string Url { get; set; }

            /// <summary>
            /// 作用类型
            /// </summary>
            public int ActionType { get; set; }

            /// <summary>
            /// 大类型
            /// </summary>
            public Common.KeywordsType KeywordsType { get; set; }

            /// <summary>
            /// 单个关键词
            /// </summary>
            public string CaseKeyword { get; set; }

            public Send()
            {
                ActionType = 1;
            }
        }

        public class Get
        {
            public List<Model> ModelList { get; set; }

            public Get()
            {
                ModelList = new List<Model>();
            }
        }
    }
}
