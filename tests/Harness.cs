using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace 四光束熔接系统.Tests
{
    /// <summary>
    /// 测试辅助：在一个临时工作目录里像 Program.Main 一样启动程序（自己的界面线程），
    /// 在界面线程上调用窗体的处理函数，并自动关闭弹出的消息框（记下其文字）。
    /// </summary>
    public static class App
    {
        public static string Dir;
        public static WeldForm Form;
        /// <summary>What the stand-ins wrote to standard error while the program started.</summary>
        public static string StartLog;
        public static readonly List<string> Messages = new List<string>();
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static void Start()
        {
            if (Form != null)
            {
                return;
            }
            Dir = Path.Combine(Path.GetTempPath(), "weldtest-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(Dir, "program"));
            Directory.CreateDirectory(Path.Combine(Dir, "frames"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "weldProgram.xml"), Path.Combine(Dir, "weldProgram.xml"));
            File.Copy(Path.Combine(bin, "program", "400-400.xml"), Path.Combine(Dir, "program", "400-400.xml"));
            Frames.Standard();
            Environment.SetEnvironmentVariable("DVP_FRAMES", Path.Combine(Dir, "frames"));
            Environment.CurrentDirectory = Dir;
            var ui = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                typeof(WeldForm).Assembly.GetType("四光束熔接系统.Program").GetMethod("Main", Any).Invoke(null, null);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            StartLog = Log(() =>
            {
                ui.Start();
                WaitUntil(() => WeldForm.weldForm != null && WeldForm.weldForm.timer1.Enabled, 30000);
            });
            Form = WeldForm.weldForm;
        }

        static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (text != null)
                {
                    lock (Messages)
                    {
                        Messages.Add((string)text.GetValue(f));
                    }
                    f.Close();
                }
            }
        }

        /// <summary>Waits until a message box with this text has been shown (and closed).</summary>
        public static void WaitMessage(string text, int ms = 5000)
        {
            WaitUntil(() => { lock (Messages) { return Messages.Contains(text); } }, ms);
        }

        /// <summary>How many message boxes with this text have been shown so far.</summary>
        public static int Shown(string text)
        {
            lock (Messages)
            {
                return Messages.Count(m => m == text);
            }
        }

        /// <summary>Runs an action and returns what the stand-ins wrote to standard error meanwhile.</summary>
        public static string Log(Action action)
        {
            TextWriter old = Console.Error;
            var log = new StringWriter();
            Console.SetError(TextWriter.Synchronized(log));
            try
            {
                action();
            }
            finally
            {
                Console.SetError(old);
            }
            return log.ToString();
        }

        public static void WaitUntil(Func<bool> condition, int ms = 10000)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    throw new TimeoutException("condition not met in " + ms + " ms");
                }
                Thread.Sleep(50);
            }
        }

        public static void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public static T Ui<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        /// <summary>A field of the form (or a static of WeldForm) by name.</summary>
        public static T Get<T>(string name, object target = null)
        {
            target = target ?? Form;
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(string name, object value, object target = null)
        {
            target = target ?? Form;
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        public static string Text(string control, object target = null)
        {
            Control c = Get<Control>(control, target);
            return Ui(() => c.Text);
        }

        public static void SetText(string control, string text, object target = null)
        {
            Control c = Get<Control>(control, target);
            Ui(() => c.Text = text);
        }

        /// <summary>Runs a private handler of the form (or of a dialog) on the UI thread.</summary>
        public static void Call(string handler, EventArgs e = null, object target = null)
        {
            target = target ?? Form;
            MethodInfo m = target.GetType().GetMethod(handler, Any);
            Ui(() => m.Invoke(target, new object[] { null, e ?? EventArgs.Empty }));
        }

        /// <summary>Starts a handler that opens a modal dialog, without waiting for it.</summary>
        public static void CallAsync(string handler, EventArgs e = null)
        {
            MethodInfo m = typeof(WeldForm).GetMethod(handler, Any);
            Form.BeginInvoke((Action)(() => m.Invoke(Form, new object[] { null, e ?? EventArgs.Empty })));
        }

        public static MouseEventArgs Mouse(MouseButtons button = MouseButtons.Left)
        {
            return new MouseEventArgs(button, 1, 0, 0, 0);
        }

        /// <summary>Waits for an open dialog of type T.</summary>
        public static T Dialog<T>() where T : Form
        {
            T found = null;
            WaitUntil(() => (found = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
            return found;
        }
    }

    /// <summary>
    /// Draws camera frames for the stand-in cameras: 640×480, background 220, fibres as bands of 30.
    /// </summary>
    public static class Frames
    {
        /// <summary>A fibre: its end face's last dark column, the band's top row and height, and a tilt (pixels per column).</summary>
        public class Fibre
        {
            public bool Left;
            public int EndX;
            public int Top;
            public int Height = 70;
            public double Slope;
            public int FaceShift;
        }

        public static Fibre L(int endX, int top, double slope = 0, int faceShift = 0)
        {
            return new Fibre { Left = true, EndX = endX, Top = top, Slope = slope, FaceShift = faceShift };
        }

        public static Fibre R(int endX, int top, double slope = 0, int faceShift = 0)
        {
            return new Fibre { Left = false, EndX = endX, Top = top, Slope = slope, FaceShift = faceShift };
        }

        /// <summary>Both views: left end at x 289, right end at x 350, both bands rows 200..269.</summary>
        public static void Standard()
        {
            Write("x.png", L(289, 200), R(350, 200));
            Write("y.png", L(289, 200), R(350, 200));
        }

        /// <summary>
        /// Writes a frame into the cameras' folder. A band's rows at column x run from
        /// Top + Slope·(x − EndX) for Height rows; the end face shifts by FaceShift columns from
        /// its top row to its bottom row.
        /// </summary>
        public static void Write(string name, params Fibre[] fibres)
        {
            var bmp = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
            for (int y = 0; y < 480; y++)
            {
                for (int x = 0; x < 640; x++)
                {
                    bool dark = fibres.Any(f =>
                    {
                        double top = f.Top + f.Slope * (x - f.EndX);
                        if (y < Math.Round(top) || y >= Math.Round(top) + f.Height)
                        {
                            return false;
                        }
                        int face = f.EndX + (int)Math.Round(f.FaceShift * (y - top) / (f.Height - 1));
                        return f.Left ? x <= face : x >= face;
                    });
                    bmp.SetPixel(x, y, dark ? Color.FromArgb(30, 30, 30) : Color.FromArgb(220, 220, 220));
                }
            }
            var ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Png);
            string dir = Path.Combine(App.Dir, "frames");
            File.WriteAllBytes(Path.Combine(dir, name + ".tmp"), ms.ToArray());
            File.Copy(Path.Combine(dir, name + ".tmp"), Path.Combine(dir, name), true);
            File.Delete(Path.Combine(dir, name + ".tmp"));
        }
    }
}
