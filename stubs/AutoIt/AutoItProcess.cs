/*
 * Stand-in for the rank-screenshot driver: the real one drives the Windows program
 * Rank_Static\autoit.exe (a browser opened at a search page, then a screen capture), which cannot
 * run here. Each call starts that program with its command; where it is absent, GotoUrl and
 * TakeScreenShow throw FileNotFoundException naming it, which the caller reports.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BLL.Client
{
    public class AutoItProcess
    {
        private static readonly AutoItProcess instance = new AutoItProcess();

        public static AutoItProcess GetInstance()
        {
            return instance;
        }

        public void GotoUrl(string url)
        {
            Run("goto \"" + url + "\"");
        }

        public void TakeScreenShow(string file)
        {
            Run("shot \"" + file + "\"");
        }

        /// <summary>
        /// Nothing to close where the program is absent.
        /// </summary>
        public void CloseBrowser()
        {
            if (File.Exists(ProgramPath))
                Run("close");
        }

        private static string ProgramPath
        {
            get { return Path.Combine(Application.StartupPath, "Rank_Static", "autoit.exe"); }
        }

        private static void Run(string command)
        {
            string program = ProgramPath;
            if (!File.Exists(program))
                throw new FileNotFoundException("排名截图程序不存在：" + program, program);
            Process.Start(program, command).WaitForExit();
        }
    }
}
