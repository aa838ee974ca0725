/*
 * Runs one piece of work on a background thread; the work calls End when it is done, which raises
 * OnCompleted on the given form's UI thread (directly when there is no live form).
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Common
{
    public class ThreadProgress
    {
        public delegate void Function();
        public delegate void CompletedDelegate(object sender, EventArgs e);

        public event CompletedDelegate OnCompleted;

        /// <summary>
        /// 在后台线程执行
        /// </summary>
        public void Progress(Function function)
        {
            new Thread(() => function()) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 结束，在窗体线程上触发 OnCompleted
        /// </summary>
        public void End(Form form, object state)
        {
            CompletedDelegate completed = OnCompleted;
            if (completed == null)
                return;
            if (form != null && !form.IsDisposed && form.IsHandleCreated)
                form.BeginInvoke(completed, state ?? this, EventArgs.Empty);
            else
                completed(state ?? this, EventArgs.Empty);
        }
    }
}
