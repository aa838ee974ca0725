/*
 * Reports an operation's outcome as a success flag plus error and info messages; the generic form
 * also carries a value in Tag.
 */
namespace Model
{
    /// <summary>
    /// 结果处理
    /// </summary>
    public class ResultInfo<T>
    {

        /// <summary>
        /// 错误提示
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// 程序提示
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// 获取操作结果
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 作为容器
        /// </summary>
        public T Tag { get; set; }
    }
    /// <summary>
    /// Same three members without Tag, for results with no value; the two types share no base, so
    /// neither converts to the other.
    /// </summary>
    public class ResultInfo
    {

        /// <summary>
        /// 错误提示
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// 程序提示
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// 获取操作结果
        /// </summary>
        public bool IsSuccess { get; set; }
    }
}
