/*
 * The error log shown while the server status reads offline: the newest file of the client's log
 * folder (Common.Logs), or a note that there is none.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SEO.UserControls
{
    public class UcError : BaseClientControl
    {
        private MemoEdit memoLog;

        public UcError()
        {
            this.memoLog = new MemoEdit { Dock = DockStyle.Fill, Name = "memoLog" };
            this.Controls.Add(this.memoLog);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.log").OrderBy(f => f).LastOrDefault() : null;
            memoLog.Text = file == null ? "暂无错误日志" : File.ReadAllText(file);
        }
    }
}
