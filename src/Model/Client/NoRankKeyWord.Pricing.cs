/*
 * Describes a keyword that does not rank yet, and prices it. BasePrice is worked out again on
 * every read from BaiduE, Competitor and BaiduIndex. EstimatedTime is worked out on every read
 * from Price alone. Price itself is a stored value that nothing here ties to BasePrice, and Status
 * holds the purchase state coded 1 to 4.
 */
using System;

namespace Model.Client
{
    public partial class NoRankKeyWord
    {
        public Guid Id { get; set; }
        public string KeyWord { get; set; }
        public int BaiduE { get; set; }
        public int BaiduIndex { get; set; }
        public int Competitor { get; set; }
        public int Price { get; set; }

        /// <summary>
        /// 基础价格
        /// </summary>
        public int BasePrice
        {
            // The index is mapped by band and then added to twice the sum of BaiduE and
            // Competitor. For example, BaiduE 3, Competitor 5 and BaiduIndex 250 gives 16 +
            // (500+300)*2 = 1616. An index of zero becomes 500 and also adds BaiduE % 10, and an
            // index above 10000 is added unchanged.
            get
            {
                int value = this.BaiduE * 2 + this.Competitor * 2;//添加百度收录和竞价缺失数进价格影响因子
                int bIndex = this.BaiduIndex;//百度指数

                if (bIndex == 0) { bIndex = 500; value += BaiduE % 10; }//有指数无数据
                else if (bIndex <= 100)
                {
                    bIndex = (bIndex + 500) * 2;
                }
                else if (bIndex <= 200)
                {
                    bIndex = (bIndex * 2 + 400) * 2;
                }
                else if (bIndex <= 300)
                {
                    bIndex = (bIndex * 2 + 300) * 2;
                }
                else if (bIndex <= 400)
                {
                    bIndex = (bIndex * 2 + 200) * 2;
                }
                else if (bIndex <= 500)
                {
                    bIndex = (bIndex * 2 + 100) * 2;
                }
                else if (bIndex <= 1000)
                {
                    bIndex = (bIndex * 2 + bIndex % 100) * 2;
                }
                else if (bIndex <= 10000)
                {
                    bIndex = (bIndex * 2 + bIndex % 1000) * 2;
                }

                return value + bIndex;
            }
        }

        private string _EstimatedTime;
        public string EstimatedTime
        {
            get
            {
                // Integer division counts whole thousands, so Price 2500 gives 3 after the
                // increment and reads "2-4个月". Any Price from 0 to 999 reads "1-2个月".
                var lenght = Price / 1000;
                lenght++;
                return string.Format("{0}-{1}个月", lenght > 1 ? lenght - 1 : lenght, lenght + 1);
            }
            set
            {
                _EstimatedTime = value;
            }
        }

        public string WebInfo { get; set; }
        public string Information { get; set; }
        public string Mark { get; set; }
        public DateTime CreateTime { get; set; }
        public bool IsSelect { get; set; }

        public string UserName { get; set; }
        public Guid UserId { get; set; }
        /// <summary>
        /// 苛刻关键词搜索排名
        /// </summary>
        public int Rank { get; set; }

        public DateTime? StandardTime { get; set; }

        /// <summary>
        /// (1.待购 2.已购 3.无需购买 4.退单)
        /// </summary>
        public int Status { get; set; }
    }
}
