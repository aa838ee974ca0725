/*
 * Holds one search-engine inclusion lookup: the page text, the extracted content and the result
 * count.
 */
namespace BLL
{
    public class SEInclude
    {
        public string PageString { get; set; }
        public string Content { get; set; }
        public int Results { get; set; }
    }
}
