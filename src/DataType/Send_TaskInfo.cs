/*
 * Reports task progress and errors in batches. One Send carries the client number, type and
 * version plus a list of per-task Model records. Each record holds the task's Guid, end and error
 * flags, error text, and start and end times. The Get reply holds a single Result flag for the
 * whole batch, not one per task.
 */
using System;
using System.Collections.Generic;
using Common;

namespace DataType
{
    /// <summary>
    /// Groups Model, Send and Get and has no state of its own.
    /// </summary>
    public class Send_TaskInfo
    {
        /// <summary>
        /// 任务信息明细记录
        /// </summary>
        public class Model
        {
            /// <summary>
            /// 任务ID
            /// </summary>
            public System.Guid TaskID { get; set; }
            /// <summary>
            /// 是否结束
            /// </summary>
            public bool IsEnd { get; set; }
            /// <summary>
            /// 是否有错误
            /// </summary>
            public bool IsError { get; set; }
            /// <summary>
            /// 错误描述
            /// </summary>
            public string Error { get; set; }
            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime StartTime { get; set; }
            /// <summary>
            /// 结束时间
            /// </summary>
            public DateTime EndTime { get; set; }
        }
        /// <summary>
        /// 发送的任务信息数据
        /// </summary>
        public class Send
        {
            public Send()
            {
                // Starts the list empty so records can be added at once without a null check; the
                // public setter still lets a caller replace it, including with null.
                ModelList = new List<Send_TaskInfo.Model>();
            }
            /// <summary>
            /// 客户编码
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户类型
            /// </summary>
            public ClientType ClientType { get; set; }
            /// <summary>
            /// 软件版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 任务信息明细记录列表
            /// </summary>
            public List<Model> ModelList { get; set; }
        }
        /// <summary>
        /// 任务信息对象类
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 是否保存状态
            /// </summary>
            public bool Result { get; set; }
        }
    }
}
