/*
 * Records one top-ranked result for a keyword: its rank, page URL, title and last update time.
 */
using System;

namespace Model.Client
{
    public class Top3
    {
        public int Id { get; set; }
        /// <summary>
        /// 排名
        /// </summary>
        public int Rank { get; set; }
        public DateTime UpdateTime { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public string KeyWord { get; set; }
    }
}
