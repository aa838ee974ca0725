/*
 * A keyword and its search-popularity index, as the index API returns it.
 */
namespace Model.Client
{
    public class ZhiShuModel
    {
        public string word { get; set; }
        public string zhishu { get; set; }
        public string Keyword { get; set; }
    }
}
