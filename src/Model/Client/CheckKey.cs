/*
 * Holds one keyword ranking entry, with selection flags and two prices worked out on each read
 * from Rank, Hot and SeoBase. The flags guard each other: Check and Check3 cannot both be true,
 * and WebCheck depends on State, so the order of assignments matters.
 */
using System;

namespace Model.Client
{
    public class CheckKey
    {
        public CheckKey()
        {
        }

        /// <summary>
        /// 查询中的关键词
        /// </summary>
        public CheckKey(string key, string state, ref string mark)
        {
            Key = key;
            State = state;
            Mark = mark;
        }

        /// <summary>
        /// 批量列表中以“_”相连的一条记录
        /// </summary>
        public CheckKey(string key, string url, string cacheUrl, string cacheTitle, string state, int rank, string level, string ip, DateTime checkTime, string mark = null)
        {
            Key = key;
            Url = url;
            CacheUrl = cacheUrl;
            CacheTitle = cacheTitle;
            State = state;
            Rank = rank;
            Level = level;
            Ip = ip;
            CheckTime = checkTime;
            Mark = mark;
        }

        public DateTime CheckTime { get; set; }
        /// <summary>
        /// Each setter reads the other field, so once one flag is true an assignment to the other
        /// is ignored until the first is cleared.
        /// </summary>
        private bool _Check;
        private bool _Check3;
        public bool Check
        {
            get
            {
                return this._Check;
            }
            set
            {
                if (!this._Check3)
                {
                    this._Check = value;
                }
            }
        }

        public bool Check3
        {
            get
            {
                return this._Check3;
            }
            set
            {
                if (!this._Check)
                {
                    this._Check3 = value;
                }
            }
        }
        public string Key { get; set; }
        public int KeyType { get; set; }
        public string CacheUrl { get; set; }
        public string CacheTitle { get; set; }
        public int Id { get; set; }
        public string Level { get; set; }
        public string State { get; set; }
        public int WebPrice { get; set; }
        private bool _WebCheck;
        /// <summary>
        /// Assignments are dropped unless State is exactly "3", so State must be set first.
        /// </summary>
        public bool WebCheck
        {
            get
            {
                return this._WebCheck;
            }
            set
            {
                if (this.State == "3")
                {
                    this._WebCheck = value;
                }
            }
        }
        public string Url { get; set; }
        public string Ip { get; set; }
        public int Rank { get; set; }
        public int Hot { get; set; }
        public int SeoBase { get; set; }
        /// <summary>
        /// Zero unless Rank is above 10, and Hot replaces SeoBase as the base from 500 up; e.g.
        /// Rank 12, Hot 300, SeoBase 50 gives 50 + 24 = 74.
        /// </summary>
        public int Price
        {
            get
            {
                int num = 0;
                if (this.Rank > 10)
                {
                    if (this.Hot < 500)
                    {
                        num = this.SeoBase + (this.Rank * 2);
                    }
                    else
                    {
                        num = this.Hot + (this.Rank * 2);
                    }
                }
                return num;
            }
        }
        /// <summary>
        /// Zero outside ranks 4 to 20, otherwise the same base choice at 15 per rank; e.g. Rank 5,
        /// Hot 800 gives 800 + 75 = 875.
        /// </summary>
        public int Price3
        {
            get
            {
                int num = 0;
                if ((this.Rank > 3) && (this.Rank <= 20))
                {
                    if (this.Hot < 500)
                    {
                        num = this.SeoBase + (this.Rank * 15);
                    }
                    else
                    {
                        num = this.Hot + (this.Rank * 15);
                    }
                }
                return num;
            }
        }
        public double WebSeoBase { get; set; }
        public string StateTitle { get; set; }
        public string Mark { get; set; }
    }
}
