/*
 * Tells which encoding a downloaded page is written in: the charset its own markup names, else
 * UTF-8 when the bytes are valid UTF-8, else GB2312 (the Chinese pages that name nothing). The name
 * returned is one Encoding.GetEncoding accepts.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace Common
{
    public class IdentifyEncoding
    {
        public string GetEncodingName(byte[] data)
        {
            string head = Encoding.ASCII.GetString(data, 0, System.Math.Min(data.Length, 4096));
            Match match = Regex.Match(head, @"<meta[^>]+charset\s*=\s*[""']?([\w-]+)", RegexOptions.IgnoreCase);
            if (match.Success)
            {
                try { return Encoding.GetEncoding(match.Groups[1].Value).WebName; }
                catch (System.ArgumentException) { }
            }
            try
            {
                new UTF8Encoding(false, true).GetString(data);
                return "utf-8";
            }
            catch (DecoderFallbackException)
            {
                return "gb2312";
            }
        }
    }
}
