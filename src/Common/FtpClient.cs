/*
 * A small FTP client over FtpWebRequest: lists a remote folder in detail.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Common
{
    public class FtpClient
    {
        private readonly string uri;
        private readonly NetworkCredential credential;

        /// <param name="server">FTP 主机（可带 ftp://）</param>
        /// <param name="remotePath">远程目录，空为根目录</param>
        public FtpClient(string server, string remotePath, string userName, string password)
        {
            uri = (server.StartsWith("ftp://") ? server : "ftp://" + server).TrimEnd('/') + "/" + (remotePath ?? "").Trim('/');
            credential = new NetworkCredential(userName, password);
        }

        /// <summary>
        /// 目录的详细列表，每行一项
        /// </summary>
        public string[] GetFilesDetailList()
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            request.Credentials = credential;
            List<string> lines = new List<string>();
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    if (line.Length > 0)
                        lines.Add(line);
            }
            return lines.ToArray();
        }
    }
}
