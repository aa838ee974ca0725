/*
 * Holds a history of per-day search-engine index figures. Info keeps one HistoryRecord per date,
 * and AllData keeps a separate list of strings.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 历史记录信息
    /// </summary>
    public class HistoryRecordInfo
    {
        public List<string> AllData { get; set; }
        public List<HistoryRecord> Info { get; set; }
        public class HistoryRecord
        {
            /// <summary>
            /// Every figure, the date included, is kept as text, so callers parse it and handle
            /// empty or missing values themselves.
            /// </summary>
            public string Date { get; set; }
            public string BaiduAll { get; set; }
            public string BaiduDay { get; set; }
            public string Google { get; set; }
            public string Sogou { get; set; }
            public string SoSo { get; set; }
            public string BaiduLink { get; set; }
            public string YoudaoLink { get; set; }
            public string So { get; set; }
        }
    }
}
