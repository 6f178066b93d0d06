using System;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    /// <summary>
    /// The weld message box. The run, align and home threads append to it directly, with
    /// cross-thread checks turned off. Under Mono a text box is not thread-safe (painting on the UI
    /// thread while another thread changes the text throws or hangs), so reads and writes from
    /// other threads are passed to the UI thread.
    /// </summary>
    public class MessageTextBox : TextBox
    {
        public override string Text
        {
            get
            {
                return InvokeRequired ? (string)Invoke(new Func<string>(() => base.Text)) : base.Text;
            }
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => base.Text = value));
                }
                else
                {
                    base.Text = value;
                }
            }
        }
    }
}
