/*
 * The error log: each entry goes, with its time and the exception's text, to a daily file in the
 * log folder beside the program. Writing the log never throws.
 */
using System;
using System.IO;

namespace Common
{
    public class Logs
    {
        private static readonly object sync = new object();

        public static void Error(Exception ex)
        {
            Error(string.Empty, ex);
        }

        public static void Error(Type type, string message, Exception ex)
        {
            Error(type + " " + message, ex);
        }

        public static void Error(string message, Exception ex)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                string entry = string.Format("{0:yyyy-MM-dd HH:mm:ss} ERROR {1}\r\n{2}\r\n", DateTime.Now, message, ex);
                lock (sync)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"), entry);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
