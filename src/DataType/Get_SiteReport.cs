/*
 * Flat set of page audit figures, lengths and counts such as images without alt text, all ints
 * defaulting to zero, with no request or reply nesting.
 */
namespace DataType
{
    public class Get_SiteReport
    {
        public int TitleLength { get; set; }

        public int KeywordLength { get; set; }

        public int DescriptionLength { get; set; }

        public int UrlLength { get; set; }

        public int DynamicParameter { get; set; }

        public int NoAltImgCount { get; set; }

        public int FrameCount { get; set; }

        public int NoTextFlashCount { get; set; }

        public Get_SiteReport()
        { }
    }
}
