/*
 * Lets derived user controls run parameterless work on the UI thread.
 */
namespace SEO.UserControls
{
    using DevExpress.XtraEditors;
    using System.Runtime.CompilerServices;

    public class ControlBase : XtraUserControl
    {
        public void InvokeVoid(ControlBase.VoidDelegate target)
        {
            // Off the UI thread the call is queued without waiting, and dropped if no handle
            // exists yet; on the UI thread, target runs at once.
            if (this.InvokeRequired)
            {
                if (this.IsHandleCreated)
                {
                    base.BeginInvoke(target);
                }
            }
            else
            {
                target.DynamicInvoke(new object[0]);
            }
        }

        public delegate void VoidDelegate();
    }
}
