/*
 * One bug report as the client sends it: product, title, the exception's type, message and stack,
 * the reporter, and up to four extra run-time values.
 */
namespace Model
{
    public class OprBugsInfo
    {
        public string Product { get; set; }
        public string Title { get; set; }
        public string ExceptionType { get; set; }
        public string Message { get; set; }
        public string BugInfo { get; set; }
        public string Reporter { get; set; }
        public string Attr1 { get; set; }
        public string Attr2 { get; set; }
        public string Attr3 { get; set; }
        public string Attr4 { get; set; }
    }
}
