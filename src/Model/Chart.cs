using System;

namespace Model
{
    /// <summary>
    /// 统计类
    /// </summary>
    public class Chart
    {
        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime ChartDay { get; set; }
    }
}
