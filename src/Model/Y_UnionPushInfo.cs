using System;

namespace Model
{
    // 推送信息类
    [Serializable]
    public class Y_UnionPushInfo
    {
        // 构造函数
        public Y_UnionPushInfo() { }

        // ID
        public Guid Id { get; set; }

        // 文档 ID
        public Guid DocID { get; set; }

        // 联盟 ID
        public Guid UnionID { get; set; }

        // 推送状态
        public int Status { get; set; }

        // 订单 ID
        public Guid OrderID { get; set; }
    }
}
