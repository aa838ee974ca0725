/*
 * Process and desktop helpers of the client: start a program from the program folder (or a command
 * line) unless one of that name already runs, trim the process's memory, open a link in the
 * default browser.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Common
{
    public class UIPlus
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// 启动程序：app 为程序目录下的程序名（不带 .exe）或带参数的命令行；mode 为窗口样式（ProcessWindowStyle）
        /// </summary>
        public void ProcessApp(string app, int mode)
        {
            ProcessStartInfo info;
            int space = app.IndexOf(' ');
            if (space > 0)
            {
                info = new ProcessStartInfo(app.Substring(0, space), app.Substring(space + 1));
            }
            else
            {
                if (Process.GetProcessesByName(app).Length > 0)
                    return;
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, app + ".exe");
                if (!File.Exists(file))
                    throw new FileNotFoundException("未找到程序 " + file, file);
                info = new ProcessStartInfo(file);
            }
            info.WindowStyle = (ProcessWindowStyle)mode;
            Process.Start(info);
        }

        /// <summary>
        /// 回收内存，Windows 上并收缩工作集
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
        }

        /// <summary>
        /// 用默认浏览器打开链接
        /// </summary>
        public static void LinkUrl(string url)
        {
            Process.Start(url.Contains("://") ? url : "http://" + url);
        }
    }
}
