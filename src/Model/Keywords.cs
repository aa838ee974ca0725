/*
 * A keyword to look up on a search engine.
 */
namespace Model
{
    public class Keywords
    {
        public string Keyword { get; set; }
    }
}
