/*
 * Starts the application and checks its startup state: four program boxes on the default program,
 * the regular weld parameters loaded from program/400-400.xml, both cameras and the first reported
 * Z position. It also starts a second process under mono in a directory with no weldProgram.xml.
 * That process reads its standard error until the second camera reports it has started, then
 * checks that an empty program table was created, and is killed if it is still running.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace 四光束熔接系统.Tests
{
    public class StartTests
    {
        // 任务1：启动后四个选择框、常规熔接参数、两台相机预览、十个轴都就位
        [Fact]
        public void StartLoadsProgramsRegularWeldAndCameras()
        {
            App.Start();
            // Waits for the message that no power meter port was found before checking controls.
            App.WaitMessage("未检测到功率计端口！");
            for (int i = 1; i <= 4; i++)
            {
                ComboBox cb = App.Get<ComboBox>("cbWeldProgram" + i);
                // Reads each ComboBox on the UI thread.
                Assert.Equal("默认程序", App.Ui(() => cb.Text));
                Assert.Equal(0, App.Ui(() => cb.SelectedIndex));
            }
            // program/400-400.xml：清洁功率10，预熔20/1，重叠30，推进距离 5×2，回拉 2/2
            Assert.Equal("400-400.xml", App.Text("tbProgramName"));
            Assert.Equal("10", App.Text("tbCleanPower"));
            Assert.Equal("20", App.Text("tbPrefusePower"));
            Assert.Equal("1", App.Text("tbLaserTime1"));
            // The push distance shown is 5 × 2 = 10.
            Assert.Equal("10", App.Text("tbPushDistance"));
            Assert.Equal("1", App.Text("tbPullTime"));
            Assert.Equal("x.png", WeldForm.cameraX.CameraName);
            Assert.Equal("y.png", WeldForm.cameraY.CameraName);
            // 左光纤端面在第289列：(289 − 320)·2/1.5 = −41.3 → −41
            App.WaitUntil(() => App.Text("lbLeftPosZ") == "-41");
            // 运动卡打开时全部输出写1（低有效，全关）
            Assert.Contains("gts: do type 12 word 0xFFFF", App.StartLog);

            // 第一次启动，还没有 weldProgram.xml：建一个空的程序表，照样打开两台相机
            string dir = Path.Combine(App.Dir, "first");
            Directory.CreateDirectory(Path.Combine(dir, "program"));
            File.Copy(Path.Combine(App.Dir, "program", "400-400.xml"), Path.Combine(dir, "program", "400-400.xml"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "四光束熔接系统.exe") + "\"")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            // DVP_FRAMES points the new process at the test frames directory.
            start.EnvironmentVariables["DVP_FRAMES"] = Path.Combine(App.Dir, "frames");
            using (Process p = Process.Start(start))
            {
                try
                {
                    string line;
                    // Reads lines until the y camera reports it has started; line is null if the
                    // stream ends first.
                    while ((line = p.StandardError.ReadLine()) != null && line != "dvp: y.png started")
                    {
                    }
                    Assert.NotNull(line);
                    // Checks that weldProgram.xml was created and is empty.
                    Assert.Equal(0, new FileInfo(Path.Combine(dir, "weldProgram.xml")).Length);
                }
                finally
                {
                    // Kills the process only if it has not already exited.
                    if (!p.HasExited)
                    {
                        p.Kill();
                    }
                }
            }
        }
    }
}
