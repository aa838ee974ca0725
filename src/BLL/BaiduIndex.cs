/*
 * Holds one keyword's index figure together with the site it was looked up for.
 */
using System;
namespace BLL
{
    public class BaiduIndex
    {
        public string Keyword { get; set; }
        public int Index { get; set; }
        public string Site { get; set; }
    }
}
