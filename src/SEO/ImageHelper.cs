/*
 * Images sent by the server as base64 text (rank screenshots).
 */
using System;
using System.Drawing;
using System.IO;

namespace SEO
{
    public static class ImageHelper
    {
        /// <summary>
        /// 空文本或不是图片时为 null
        /// </summary>
        public static Image Base64StringToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return null;
            try
            {
                return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
