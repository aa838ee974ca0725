/*
 * Pairs a bug-report request with the service's reply, each wrapping one model object that its
 * constructor creates, so a new instance never starts with a null member.
 */
namespace DataType
{
    /// <summary>
    /// BUG提交接口
    /// </summary>
    public class Send_Bug
    {
        /// <summary>
        /// 提交到WEBAPI
        /// </summary>
        public class Send
        {
            /// <summary>
            /// BUG信息
            /// </summary>
            public Model.OprBugsInfo BugInfo { get; set; }

            /// <summary>
            /// 构造方法
            /// </summary>
            public Send()
            {
                // Lets callers fill bug fields straight away on a new Send without first creating
                // BugInfo.
                BugInfo = new Model.OprBugsInfo();
            }
        }

        /// <summary>
        /// 返回客户端
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 返回结果
            /// </summary>
            public Model.ResultInfo Result { get; set; }

            /// <summary>
            /// 构造方法
            /// </summary>
            public Get()
            {
                // Gives a new Get a non-null Result before any field is read.
                Result = new Model.ResultInfo();
            }
        }
    }
}
