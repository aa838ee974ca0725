using System;

namespace Model
{
    // 文档信息类
    [Serializable]
    public class Y_UnionDocInfo
    {
        // 构造函数
        public Y_UnionDocInfo() { }

        // 文档 ID
        public Guid Id { get; set; }

        // 标题
        public string Title { get; set; }

        // 文档内容
        public string DocContent { get; set; }

        // 创建者
        public Guid CreateUser { get; set; }

        // QQ
        public string QQ { get; set; }

        // 电话
        public string Tel { get; set; }

        // 创建时间
        public DateTime CreateTime { get; set; }
    }
}
