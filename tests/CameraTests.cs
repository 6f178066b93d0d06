using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DVPCameraType;
using Xunit;

namespace 四光束熔接系统.Tests
{
    public class CameraTests
    {
        static CameraPreview X => WeldForm.cameraPreviewX;
        static CameraPreview Y => WeldForm.cameraPreviewY;

        // 显示值：Round(像素·2/lens)，lens 按 offset.ini（默认 1.5）
        static string D(double px) => Math.Round(px * 2 / WeldForm.lens).ToString();

        // 等到新帧被分析，再等一帧让回调写完所有结果
        static void WaitFrame(Func<bool> condition)
        {
            App.WaitUntil(condition);
            Thread.Sleep(150);
        }

        static void Standard()
        {
            Frames.Standard();
            WaitFrame(() => X.fCount == 2 && X.fiberLeft[0] == -31 && X.fiberRight[0] == 30
                && Y.fiberLeft[0] == -31 && Y.fiberRight[1] == -5.5f);
        }

        // 预览控件在屏幕上的样子：相机画面和叠加线
        internal static Bitmap Shot(Control c)
        {
            return App.Ui(() =>
            {
                Rectangle r = c.RectangleToScreen(c.ClientRectangle);
                var b = new Bitmap(r.Width, r.Height);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                }
                return b;
            });
        }

        // 第120行（背景）上有没有灰色网格竖线、红色中心竖线
        static (bool grid, bool centre) Overlay(Bitmap b)
        {
            bool grid = false, centre = false;
            for (int x = 0; x < b.Width; x++)
            {
                Color c = b.GetPixel(x, b.Height / 4);
                grid |= c.R == c.G && c.G == c.B && c.R > 90 && c.R < 170;
                centre |= c.R > 200 && c.G < 80 && c.B < 80;
            }
            return (grid, centre);
        }

        static uint Handle(CameraCreate c) => App.Get<uint>("cameraHandle", c);

        static double Exposure(CameraCreate c)
        {
            double e = 0;
            DVPCamera.dvpGetExposure(Handle(c), ref e);
            return e;
        }

        static T Ctl<T>(string name, object dlg) => App.Get<T>(name, dlg);

        static Color Fore(string label) => App.Ui(() => App.Get<Label>(label).ForeColor);

        // 任务3：实时预览，每帧都分析并画出；网格线、中心线跟随菜单勾选
        [Fact]
        public void LivePreviewAnalysesEachFrameAndDrawsMenuOverlays()
        {
            App.Start();
            try
            {
                // 左端面从289列移到300列：fiberLeft[0] = 300 − 320 = −20
                Frames.Write("x.png", Frames.L(300, 200), Frames.R(350, 200));
                App.WaitUntil(() => X.fiberLeft[0] == -20 && X.fiberRight[0] == 30);
                // 画面上第295列（旧端面289之后、新端面300之前）第234行变暗
                App.WaitUntil(() => { Bitmap b = Shot(X); return b.GetPixel(b.Width * 295 / 640, b.Height * 234 / 480).R < 99; });

                ToolStripMenuItem wgx = App.Form.WGXToolStripMenuItem;
                ToolStripMenuItem zxx = App.Form.ZXXToolStripMenuItem;
                bool grid = App.Ui(() => wgx.Checked), centre = App.Ui(() => zxx.Checked);
                foreach (string menu in new[] { "WGX", "ZXX", "WGX", "ZXX" })
                {
                    App.Call(menu + "ToolStripMenuItem_Click");
                    grid ^= menu == "WGX";
                    centre ^= menu == "ZXX";
                    Assert.Equal(grid, App.Ui(() => wgx.Checked));
                    Assert.Equal(centre, App.Ui(() => zxx.Checked));
                    foreach (CameraPreview p in new[] { X, Y })
                    {
                        Assert.Equal(grid, App.Get<bool>("showGrid", p));
                        Assert.Equal(centre, App.Get<bool>("showCenterLine", p));
                    }
                    App.WaitUntil(() => Overlay(Shot(X)) == (grid, centre));
                }
            }
            finally
            {
                // 重新 StartPreview 之后帧仍被分析
                Standard();
            }
        }

        // 任务4：两个视图里左右光纤的位置、角度、端面和切角
        [Fact]
        public void MeasurementDisplayShowsBothViews()
        {
            App.Start();
            try
            {
                Frames.Write("x.png", Frames.L(279, 190), Frames.R(361, 210));
                Frames.Write("y.png", Frames.L(299, 220, 0.05), Frames.R(340, 180, 0, 7));
                WaitFrame(() => X.fiberLeft[0] == -41 && X.fiberRight[0] == 41
                    && Y.fiberLeft[0] == -21 && Y.fiberRight[1] == -25.5f);
                App.Call("timer1_Tick");
                // X左：中心(279, 224.5) → (−41, −15.5)，lens 1.5 时 −55 / 21；端面 (279,190)(279,259) → (−41,−50)(−41,19)
                Assert.Equal(D(-41), App.Text("lbLeftPosZ"));
                Assert.Equal(D(15.5), App.Text("lbLeftPosX"));
                Assert.Equal("0°", App.Text("lbAngleLeftX"));
                Assert.Equal($"({D(-41)}, {D(50)})", App.Text("label31"));   // (−55, 67)
                Assert.Equal($"({D(-41)}, {D(-19)})", App.Text("label33"));  // (−55, −25)
                // X右：中心(361, 244.5) → (41, 4.5) → 55 / −6；端面 (41,−30)(41,39)，label32 显示下角、label34 上角
                Assert.Equal(D(41), App.Text("lbRightPosZ"));
                Assert.Equal(D(-4.5), App.Text("lbRightPosX"));
                Assert.Equal("0°", App.Text("lbAngleRightX"));
                Assert.Equal($"({D(41)}, {D(-39)})", App.Text("label32"));   // (55, −52)
                Assert.Equal($"({D(41)}, {D(30)})", App.Text("label34"));    // (55, 40)
                // Y左：斜率0.05 → atan 0.05 = 2.86° → 2.9°，端面处中心 y 220+34.5 = 254.5 → 14.5 → −19
                Assert.Equal(D(-14.5), App.Text("lbLeftPosY"));
                Assert.Equal("2.9°", App.Text("lbAngleLeftY"));
                // Y右：中心 y 214.5 → −25.5 → 34；角度0
                Assert.Equal(D(25.5), App.Text("lbRightPosY"));
                Assert.Equal("0°", App.Text("lbAngleRightY"));
                // 切角 = √(X² + Y²)：左 X 0、Y 为竖直端面对倾斜轴 atan 0.05 → 2.9°；右 Y 端面斜 7/69 → atan = 5.79°
                Assert.Equal("2.9°", App.Text("lbCutAngleLeft"));
                Assert.InRange(double.Parse(App.Text("lbCutAngleRight").TrimEnd('°')), 5.5, 6.1);
            }
            finally
            {
                Standard();
            }
        }

        // 规则：X视图 0 / 仅左 / 仅右光纤时的标签、颜色；切角只在两视图都有两根时更新
        [Fact]
        public void MeasurementDisplayFollowsFibreCountInXView()
        {
            App.Start();
            try
            {
                Frames.Write("x.png");
                WaitFrame(() => X.fCount == 0);
                App.Call("timer1_Tick");
                foreach (string side in new[] { "Left", "Right" })
                {
                    Assert.Equal("无光纤!", App.Text("lb" + side + "PosZ"));
                    Assert.Equal(Color.Red, Fore("lb" + side + "PosZ"));
                    Assert.Equal("", App.Text("lb" + side + "PosX"));
                    Assert.Equal("", App.Text("lbAngle" + side + "X"));
                }
                App.SetText("lbCutAngleLeft", "-");

                // 仅左：端面300列，中心(300, 234.5) → (−20, −5.5) → −27 / 7
                Frames.Write("x.png", Frames.L(300, 200));
                WaitFrame(() => X.fCount == 1 && X.leftOrRight == 0 && X.fiberLeft[0] == -20);
                App.Call("timer1_Tick");
                Assert.Equal(D(-20), App.Text("lbLeftPosZ"));
                Assert.Equal(Color.Black, Fore("lbLeftPosZ"));
                Assert.Equal(D(5.5), App.Text("lbLeftPosX"));
                Assert.Equal("0°", App.Text("lbAngleLeftX"));
                Assert.Equal("无光纤!", App.Text("lbRightPosZ"));
                Assert.Equal(Color.Red, Fore("lbRightPosZ"));
                Assert.Equal("", App.Text("lbRightPosX"));

                // 仅右：端面330列 → 10 → 13
                Frames.Write("x.png", Frames.R(330, 200));
                WaitFrame(() => X.fCount == 1 && X.leftOrRight == 1 && X.fiberRight[0] == 10);
                App.Call("timer1_Tick");
                Assert.Equal(D(10), App.Text("lbRightPosZ"));
                Assert.Equal(Color.Black, Fore("lbRightPosZ"));
                Assert.Equal(D(5.5), App.Text("lbRightPosX"));
                Assert.Equal("无光纤!", App.Text("lbLeftPosZ"));
                Assert.Equal(Color.Red, Fore("lbLeftPosZ"));
                Assert.Equal("", App.Text("lbLeftPosX"));
                Assert.Equal("-", App.Text("lbCutAngleLeft"));
            }
            finally
            {
                Standard();
            }
        }

        // 任务13：关灯存曝光并设30000、输出2写1、停显示定时器；开灯写0、恢复曝光、开定时器
        [Fact]
        public void LightOffSavesExposuresAndLightOnRestoresThem()
        {
            App.Start();
            // 桩卡不能读回输出字，核对它写输出时的日志
            try
            {
                WeldForm.cameraX.SetExposure(12000);
                WeldForm.cameraY.SetExposure(13000);
                string off = App.Log(() => App.Call("btnCloseLed_Click"));
                Assert.False(App.Ui(() => App.Form.timer1.Enabled));
                Assert.Equal(12000, WeldForm.cameraExposureX);
                Assert.Equal(13000, WeldForm.cameraExposureY);
                Assert.Equal(30000, Exposure(WeldForm.cameraX));
                Assert.Equal(30000, Exposure(WeldForm.cameraY));
                Assert.Contains("gts: do type 12 bit 2 = 1", off);

                string on = App.Log(() => App.Call("btnOpenLed_Click"));
                Assert.True(App.Ui(() => App.Form.timer1.Enabled));
                Assert.Equal(12000, Exposure(WeldForm.cameraX));
                Assert.Equal(13000, Exposure(WeldForm.cameraY));
                Assert.Contains("gts: do type 12 bit 2 = 0", on);
            }
            finally
            {
                App.Ui(() => App.Form.timer1.Start());
            }
        }

        // 任务21：相机设置对话框，逐项设置X相机、改镜头倍率写 offset.ini、保存两台相机的配置
        [Fact]
        public void CameraSettingsApplyToCameraAndAreSaved()
        {
            App.Start();
            App.CallAsync("CameraSetToolStripMenuItem_Click");
            CameraSetForm dlg = App.Dialog<CameraSetForm>();
            uint hx = Handle(WeldForm.cameraX);
            try
            {
                App.Ui(() =>
                {
                    Ctl<CheckBox>("cbAe", dlg).Checked = true;
                    Ctl<ComboBox>("cbAeMode", dlg).SelectedIndex = 2;
                    Ctl<NumericUpDown>("nudTarget", dlg).Value = 100;
                    Ctl<NumericUpDown>("nudAnalogGain", dlg).Value = 2.5m;
                    Ctl<RadioButton>("rbAntiFlick2", dlg).Checked = true;
                });
                var op = dvpAeOperation.AE_OP_OFF;
                DVPCamera.dvpGetAeOperation(hx, ref op);
                Assert.Equal(dvpAeOperation.AE_OP_CONTINUOUS, op);
                App.Ui(() =>
                {
                    Ctl<CheckBox>("cbAe", dlg).Checked = false;
                    Ctl<NumericUpDown>("nudAeMs", dlg).Value = 7;
                    Ctl<NumericUpDown>("nudAeUs", dlg).Value = 999;
                });
                var mode = dvpAeMode.AE_MODE_AE_AG;
                var flick = dvpAntiFlick.ANTIFLICK_DISABLE;
                int target = 0;
                float gain = 0;
                DVPCamera.dvpGetAeOperation(hx, ref op);
                DVPCamera.dvpGetAeMode(hx, ref mode);
                DVPCamera.dvpGetAeTarget(hx, ref target);
                DVPCamera.dvpGetAnalogGain(hx, ref gain);
                DVPCamera.dvpGetAntiFlick(hx, ref flick);
                Assert.Equal(dvpAeOperation.AE_OP_OFF, op);
                Assert.Equal(dvpAeMode.AE_MODE_AE_ONLY, mode);
                Assert.Equal(100, target);
                Assert.Equal(2.5f, gain);
                Assert.Equal(dvpAntiFlick.ANTIFLICK_50HZ, flick);
                Assert.Equal(7999, Exposure(WeldForm.cameraX));  // 7 ms + 999 us

                App.SetText("tbLens", "2", dlg);
                App.Call("btnConfirm_Click", target: dlg);
                Assert.Equal(2, WeldForm.lens);
                Assert.Equal(string.Join(",", WeldForm.offsetDist) + ",2", File.ReadAllText(Path.Combine(App.Dir, "offset.ini")).Trim());

                string fx = WeldForm.configPathX, fy = WeldForm.configPathY;
                File.Delete(fx);
                File.Delete(fy);
                App.Call("btnSaveCameraSet_Click", target: dlg);
                string[] x = File.ReadAllLines(fx);
                foreach (string line in new[] { "Exposure=7999", "AnalogGain=2.5", "AeOperation=AE_OP_OFF",
                    "AeMode=AE_MODE_AE_ONLY", "AeTarget=100", "AntiFlick=ANTIFLICK_50HZ" })
                {
                    Assert.Contains(line, x);
                }
                Assert.Contains("Exposure=" + Exposure(WeldForm.cameraY), File.ReadAllLines(fy));
            }
            finally
            {
                App.SetText("tbLens", "1.5", dlg);
                App.Call("btnConfirm_Click", target: dlg);
                App.Ui(() => { if (dlg.Visible) dlg.Close(); });
            }
        }

        // 规则：选第二台相机时显示并改动Y相机（X不变）；镜头倍率不是数字时提示且不写文件
        [Fact]
        public void CameraSettingsSwitchCameraAndRejectBadLens()
        {
            App.Start();
            uint hx = Handle(WeldForm.cameraX), hy = Handle(WeldForm.cameraY);
            DVPCamera.dvpSetExposure(hy, 4321);
            DVPCamera.dvpSetAnalogGain(hy, 1.75f);
            DVPCamera.dvpSetAntiFlick(hy, dvpAntiFlick.ANTIFLICK_60HZ);
            double exposureX = Exposure(WeldForm.cameraX);
            float gainX0 = 0, gainX = 0, gainY = 0;
            DVPCamera.dvpGetAnalogGain(hx, ref gainX0);
            App.CallAsync("CameraSetToolStripMenuItem_Click");
            CameraSetForm dlg = App.Dialog<CameraSetForm>();
            try
            {
                App.Ui(() => Ctl<ComboBox>("cbCamera", dlg).SelectedIndex = 1);
                Assert.Equal(4321, App.Ui(() => Ctl<TrackBar>("trackBarAeTime", dlg).Value));
                Assert.Equal(1.75m, App.Ui(() => Ctl<NumericUpDown>("nudAnalogGain", dlg).Value));
                Assert.True(App.Ui(() => Ctl<RadioButton>("rbAntiFlick3", dlg).Checked));
                App.Ui(() =>
                {
                    Ctl<NumericUpDown>("nudAnalogGain", dlg).Value = 3;
                    Ctl<TrackBar>("trackBarAeTime", dlg).Value = 5000;
                });
                DVPCamera.dvpGetAnalogGain(hy, ref gainY);
                Assert.Equal(3f, gainY);
                Assert.Equal(5000, Exposure(WeldForm.cameraY));
                DVPCamera.dvpGetAnalogGain(hx, ref gainX);
                Assert.Equal(gainX0, gainX);
                Assert.Equal(exposureX, Exposure(WeldForm.cameraX));
                // 曝光超出滑块范围（0-31999）时滑块停在最大值，切换相机不出错
                DVPCamera.dvpSetExposure(hy, 40000);
                App.Ui(() => { Ctl<ComboBox>("cbCamera", dlg).SelectedIndex = 0; Ctl<ComboBox>("cbCamera", dlg).SelectedIndex = 1; });
                Assert.Equal(31999, App.Ui(() => Ctl<TrackBar>("trackBarAeTime", dlg).Value));

                string ini = Path.Combine(App.Dir, "offset.ini");
                string before = File.ReadAllText(ini);
                double lens = WeldForm.lens;
                int shown = App.Shown("请输入数字！");
                App.SetText("tbLens", "abc", dlg);
                App.Call("btnConfirm_Click", target: dlg);
                App.WaitUntil(() => App.Shown("请输入数字！") > shown);
                Assert.Equal(lens, WeldForm.lens);
                Assert.Equal(before, File.ReadAllText(ini));
            }
            finally
            {
                App.Ui(() => { if (dlg.Visible) dlg.Close(); });
            }
        }

        // 任务22：中心偏移对话框，四个偏移作用到预览并写入 offset.ini；非整数提示且不写
        [Fact]
        public void CentreOffsetsApplyToPreviewsAndRejectNonIntegers()
        {
            App.Start();
            string ini = Path.Combine(App.Dir, "offset.ini");
            double lens = WeldForm.lens;
            CenterOffsetForm dlg = null;
            try
            {
                App.CallAsync("CenterOffsetToolStripMenuItem_Click");
                dlg = App.Dialog<CenterOffsetForm>();
                App.SetText("tbOffsetXX", "10", dlg);
                App.SetText("tbOffsetYX", "-6", dlg);
                App.SetText("tbOffsetXY", "4", dlg);
                App.SetText("tbOffsetYY", "8", dlg);
                App.Call("btnConfirm_Click", target: dlg);
                CenterOffsetForm first = dlg;
                App.WaitUntil(() => !App.Ui(() => first.Visible));
                Assert.Equal(new[] { 10, -6, 4, 8 }, WeldForm.offsetDist);
                // 偏移·lens/2：X 10 → 7.5，Y −6 → −4.5；第二组取反为 Y 偏移：4 → −3，8 → −6（lens 1.5）
                Assert.Equal((float)(10 * lens / 2), X.offsetX);
                Assert.Equal((float)(-4 * lens / 2), X.offsetY);
                Assert.Equal((float)(-6 * lens / 2), Y.offsetX);
                Assert.Equal((float)(-8 * lens / 2), Y.offsetY);
                Assert.Equal("10,-6,4,8," + lens, File.ReadAllText(ini).Trim());
                // 左端面 289 − 320 − 7.5 = −38.5；中心 y 234.5 − 240 + 3 = −2.5
                App.WaitUntil(() => X.fiberLeft[0] == (float)(-31 - 10 * lens / 2) && X.fiberLeft[1] == (float)(-5.5 + 4 * lens / 2));

                App.CallAsync("CenterOffsetToolStripMenuItem_Click");
                dlg = App.Dialog<CenterOffsetForm>();
                Assert.Equal("10", App.Text("tbOffsetXX", dlg));
                int shown = App.Shown("请输入数字！");
                App.SetText("tbOffsetYX", "1.5", dlg);
                App.Call("btnConfirm_Click", target: dlg);
                App.WaitUntil(() => App.Shown("请输入数字！") > shown);
                Assert.Equal(new[] { 10, -6, 4, 8 }, WeldForm.offsetDist);
                Assert.Equal((float)(-6 * lens / 2), Y.offsetX);
                Assert.Equal("10,-6,4,8," + lens, File.ReadAllText(ini).Trim());
            }
            finally
            {
                if (dlg != null)
                {
                    App.Ui(() => { if (dlg.Visible) dlg.Close(); });
                }
                Array.Clear(WeldForm.offsetDist, 0, 4);
                X.offsetX = X.offsetY = Y.offsetX = Y.offsetY = 0;
                Standard();
            }
        }
    }
}
