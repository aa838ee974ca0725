/*
 * Holds one keyword-ranking check task: the search engine to query, the page used for the check,
 * the target URL and keyword, and the task's outcome and timing. All members are plain
 * auto-properties with no checks, so nothing keeps IsEnd, IsError and ErrorInfo consistent with
 * each other.
 */
using System;

namespace Model.Client
{
    /// <summary>
    /// Ranking and CreateTime are nullable and start as null, while StartTime and EndTime are not
    /// and read as DateTime.MinValue until a caller sets them.
    /// </summary>
    public class TasksInfo
    {
        #region 属性
        /// <summary>
        /// 是否点击
        /// </summary>
        public bool IsClicked { get; set; }
        /// <summary>
        /// 搜索引擎主页地址
        /// </summary>
        public string SearchEngineHomePage { get; set; }
        /// <summary>
        /// 搜索引擎名称
        /// </summary>
        public string SearchEngineName { get; set; }
        /// <summary>
        /// 用于检索关键词排名的网页
        /// </summary>
        public string UrlForCheckKeywords { get; set; }
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; }
        /// <summary>
        /// 目标网址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 关键词在搜索结果中的位置
        /// </summary>
        public int? Ranking { get; set; }
        /// <summary>
        /// 是否结束
        /// </summary>
        public bool IsEnd { get; set; }
        /// <summary>
        /// 是否出现错误
        /// </summary>
        public bool IsError { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { get; set; }
        /// <summary>
        /// 任务创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        #endregion
    }
}
