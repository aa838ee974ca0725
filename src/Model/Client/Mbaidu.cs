/*
 * Carries one mobile search result: title, abstract, site, date text and its rank position.
 */
namespace Model.Client
{
    public class Mbaidu
    {
        public string Title { get; set; }
  
        public string Abs { get; set; }

        public string Site { get; set; }

        public string Date { get; set; }

        /// <summary>
        /// 排名
        /// </summary>
        public int Rank { get; set; }
    }
}
