/*
 * A "please wait" note laid over a window (or control) while work runs; it may be called from any
 * thread. The note belongs to the window, so any instance hides it; SetText changes the text of
 * this instance's note, before or after it is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SEO
{
    public class Loading
    {
        private static readonly Dictionary<Control, Label> notes = new Dictionary<Control, Label>();

        private string text = "正在加载，请稍候...";
        private Control owner;

        public void ShowLoading(Control control)
        {
            owner = control;
            Run(control, () =>
            {
                Label note;
                if (!notes.TryGetValue(control, out note))
                {
                    note = new Label { AutoSize = false, Size = new Size(320, 40), TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightYellow };
                    control.Controls.Add(note);
                    notes[control] = note;
                }
                note.Text = text;
                note.Location = new Point(Math.Max(0, (control.ClientSize.Width - note.Width) / 2), Math.Max(0, (control.ClientSize.Height - note.Height) / 2));
                note.BringToFront();
            });
        }

        public void SetText(string value)
        {
            text = value;
            Run(owner, () =>
            {
                Label note;
                if (notes.TryGetValue(owner, out note))
                    note.Text = value;
            });
        }

        public void HideLoading(Control control)
        {
            Run(control, () =>
            {
                Label note;
                if (notes.TryGetValue(control, out note))
                {
                    notes.Remove(control);
                    control.Controls.Remove(note);
                    note.Dispose();
                }
            });
        }

        private static void Run(Control control, Action action)
        {
            if (control == null || control.IsDisposed)
                return;
            Action locked = () => { lock (notes) action(); };
            if (control.InvokeRequired)
                control.BeginInvoke(locked);
            else
                locked();
        }
    }
}
