using System;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    /// <summary>
    /// A text box whose Text may be read and written from worker threads: the call is passed to
    /// the thread that owns the control. Under Mono a cross-thread write races the UI thread's
    /// painting (X11 deadlock, libgdiplus double free).
    /// </summary>
    public class UiTextBox : TextBox
    {
        public override string Text
        {
            get { return UiThread.Run(this, () => base.Text); }
            set { UiThread.Run(this, () => base.Text = value); }
        }
    }

    /// <summary>
    /// A label whose Text may be set from worker threads and card polls, like UiTextBox.
    /// </summary>
    public class UiLabel : Label
    {
        public override string Text
        {
            get { return UiThread.Run(this, () => base.Text); }
            set { UiThread.Run(this, () => base.Text = value); }
        }
    }

    internal static class UiThread
    {
        /// <summary>
        /// Runs func on the thread that owns the control.
        /// </summary>
        public static T Run<T>(Control control, Func<T> func)
        {
            return control.InvokeRequired ? (T)control.Invoke(func) : func();
        }
    }
}
