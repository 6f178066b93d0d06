/*
 * Tests the weld form's motion handlers by calling them through App and reading every position
 * back from the two card SDKs rather than from form state. Pos collects ten positions: the two Z
 * axes from mc, then the eight fixtures from CPci9014 in Fx order. Moved takes a snapshot, runs
 * one handler, waits for all ten axes to stop and returns the per-axis differences, so each test
 * can assert exact pulse counts. Gts uses reflection to read state that no SDK call returns. Tests
 * that check alignment first call Init and Standard, so that the fixtures have speed profiles and
 * both camera views show the standard frames.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using gts;
using Pci9014;
using Xunit;

namespace 四光束熔接系统.Tests
{
    /// <summary>
    /// 运动：设备初始化、手动 Z/夹具移动、间距与整体移动、手动/自动对齐、限位提示、停止、复位、夹具调整。
    /// 位置一律从卡的 SDK 读回；Z 轴 2000 脉冲/mm，夹具相对移动 1000 counts/s、连续运动 20000 counts/s。
    /// </summary>
    public class MotionTests
    {
        /// <summary>
        /// A single left-button event that every MouseDown and MouseUp handler call shares.
        /// </summary>
        static readonly MouseEventArgs Down = App.Mouse(MouseButtons.Left);
        // 八个夹具（与 Fx() 同序）的“上”按钮
        static readonly string[] Ups = { "LeftUpY", "LeftUpX", "LeftUpY1", "LeftUpX1", "RightUpY", "RightUpX", "RightUpY1", "RightUpX1" };

        // 十个轴：左Z、右Z、左 Y X Y1 X1、右 Y X Y1 X1
        static CardAxis9014[] Fx()
        {
            // The order matters: element i here is the fixture for Ups[i] and sits at index i + 2
            // of Pos.
            return new[] { WeldForm.fixtrueLeft1, WeldForm.fixtrueLeft2, WeldForm.fixtrueLeft3, WeldForm.fixtrueLeft4,
                WeldForm.fixtrueRight1, WeldForm.fixtrueRight2, WeldForm.fixtrueRight3, WeldForm.fixtrueRight4 };
        }

        static int Z(short axis)
        {
            // Reads the profile position of GTS axis 1 (left) or 2 (right) and rounds it to an
            // int, so position differences compare exactly.
            mc.GT_GetPrfPos(axis, out double pos, 1, out uint clk);
            return (int)Math.Round(pos);
        }

        static bool ZRuns(short axis)
        {
            // The axis counts as moving while status bit 1024 is set.
            mc.GT_GetSts(axis, out int sts, 1, out uint clk);
            return (sts & 1024) != 0;
        }

        static int F(CardAxis9014 a)
        {
            int pos = 0;
            // Reads the fixture's position from its AxisNo, with 0 as the second argument.
            CPci9014.p9014_get_pos(a.AxisNo, 0, ref pos);
            return pos;
        }

        static bool FRuns(CardAxis9014 a)
        {
            uint sts = 0;
            // Any nonzero motion status counts as moving.
            CPci9014.p9014_get_motion_status(a.AxisNo, ref sts);
            return sts != 0;
        }

        static int[] Pos()
        {
            // The layout is left Z, right Z, then the eight fixtures at indices 2..9.
            return new[] { Z(1), Z(2) }.Concat(Fx().Select(F)).ToArray();
        }

        static void WaitStill(int ms = 10000)
        {
            // Calls Fx() again on each poll and waits until none of the ten axes is running, for
            // up to ms milliseconds (10 s by default).
            App.WaitUntil(() => !ZRuns(1) && !ZRuns(2) && !Fx().Any(FRuns), ms);
        }

        /// <summary>Runs the handler, waits for all axes to stand, returns the ten position changes.</summary>
        static int[] Moved(string handler, EventArgs e = null)
        {
            int[] before = Pos();
            App.Call(handler, e);
            // A short pause so that WaitStill does not find the axes still before the handler's
            // move has started.
            Thread.Sleep(20);
            WaitStill();
            // Gives after minus before for each axis; for example, a right Z move of +200 pulses
            // shows 200 at index 1.
            return Pos().Zip(before, (a, b) => a - b).ToArray();
        }

        static bool LaserOn()
        {
            // The laser counts as on when bit 2 of raw input 4 is clear.
            mc.GT_GetDiRaw(4, out int di);
            return (di & 2) == 0;
        }

        /// <summary>A private field of the GTS stand-in (or of one of its objects): state no SDK call reads back.</summary>
        static object Gts(string field, object o = null)
        {
            // With no object, reads a static field of mc; otherwise reads a field of the object's
            // runtime type, public or not.
            Type t = o == null ? typeof(mc) : o.GetType();
            return t.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(o);
        }

        static void Init()
        {
            // Device initialization gives the fixtures their speed profiles and enables the Z
            // axes; the DeviceInitial test asserts both.
            App.Call("DeviceInitialToolStripMenuItem_Click");
        }

        /// <summary>Standard frames in both views (left end x 289, right end x 350, rows 200..269).</summary>
        static void Standard()
        {
            // Checks whether both previews already report the standard frame values, and rewrites
            // the frames only if they do not, then waits for the previews to match.
            CameraPreview x = WeldForm.cameraPreviewX, y = WeldForm.cameraPreviewY;
            Func<bool> ok = () => x.fCount == 2 && y.fCount == 2 && x.fiberLeft[0] == -31 && x.fiberRight[0] == 30
                && x.fiberLeft[1] == -5.5f && x.fiberRight[1] == -5.5f && y.fiberLeft[1] == -5.5f && y.fiberRight[1] == -5.5f
                && x.angleLeft == 0 && x.angleRight == 0 && y.angleLeft == 0 && y.angleRight == 0;
            if (!ok())
            {
                Frames.Standard();
                App.WaitUntil(ok);
            }
        }

        // 任务2：设备初始化使能八个夹具、两个Z轴和激光，开灯（输出2）
        [Fact]
        public void DeviceInitialEnablesFixturesAxesLaserAndLight()
        {
            App.Start();
            WaitStill();
            // 上电后的状态：GTS 卡复位（轴未使能、无激光参数）、灯关（输出2 = 1，低有效）、
            // 夹具速度曲线为 0（连续运动无速度）、9014 全部输出为 1（关）
            mc.GT_Reset();
            mc.GT_SetDoBit(12, 2, 1);
            foreach (CardAxis9014 f in Fx())
            {
                CPci9014.p9014_set_t_profile(f.AxisNo, 0, 0, 0, 0);
            }
            // Sets every output on both cards to 1, so the 0xff33 read later shows exactly which
            // bits initialization cleared.
            CPci9014.p9014_set_do(0, 0xffff);
            CPci9014.p9014_set_do(1, 0xffff);

            App.Call("DeviceInitialToolStripMenuItem_Click");

            // 两卡 DO 2、3、6、7 写 0（开）：0xffff & ~0xCC = 0xff33
            for (int card = 0; card < 2; card++)
            {
                uint word = 0;
                CPci9014.p9014_get_do(card, ref word);
                Assert.Equal(0xff33u, word);
            }
            // 八个夹具的速度曲线 MaxVel 20000：按住“上”按钮的连续运动以 20000 counts/s 运行
            for (int i = 0; i < 8; i++)
            {
                // Reads the speed while the button is held, then releases it before asserting, so
                // a failing assert does not leave the axis running.
                App.Call("btn" + Ups[i] + "_MouseDown", Down);
                double speed = 0;
                CPci9014.p9014_get_current_speed(Fx()[i].AxisNo, ref speed);
                App.Call("btn" + Ups[i] + "_MouseUp", Down);
                Assert.Equal(20000, speed);
            }
            WaitStill();
            // 两个 Z 轴使能；激光通道1：功率范围 0..90，输出频率 5
            Array axes = (Array)Gts("axes");
            Assert.True((bool)Gts("AxisOn", axes.GetValue(0)));
            Assert.True((bool)Gts("AxisOn", axes.GetValue(1)));
            object laser = ((IDictionary)Gts("lasers"))[(short)1];
            Assert.Equal(90.0, (double)Gts("MaxValue", laser));
            Assert.Equal(0.0, (double)Gts("MinValue", laser));
            Assert.Equal(5.0, (double)Gts("Frequency", laser));
            // 灯：输出 2 写 0（开）
            Assert.Equal(0, (int)((IDictionary)Gts("doWords"))[(short)12] & 4);
        }

        // 任务5：手动 Z 轴：输入 µm 的相对移动，按住点动、松开即停
        [Fact]
        public void ManualZMovesAndJogs()
        {
            App.Start();
            WaitStill();
            // The text boxes take micrometres, converted at 2000 pulses per mm.
            App.SetText("tbLeftZ", "100");
            App.SetText("tbRightZ", "100");
            // 100 µm = 0.1 mm × 2000 = 200 脉冲，左轴取反
            Assert.Equal(-200, Moved("btnExcuteLeftZ_Click")[0]);
            Assert.Equal(200, Moved("btnExcuteRightZ_Click")[1]);
            // 点动 100 脉冲/ms：Up = 方向1 = 负向，Down = 正向；各按住约 100 ms
            foreach (string b in new[] { "LeftUpZ", "LeftDownZ", "RightUpZ", "RightDownZ" })
            {
                // Left buttons drive axis 1 and right buttons axis 2; an Up button expects a
                // negative change.
                short axis = (short)(b.StartsWith("Left") ? 1 : 2);
                int sign = b.Contains("Up") ? -1 : 1;
                int p0 = Z(axis);
                App.Call("btn" + b + "_MouseDown", Down);
                Thread.Sleep(100);
                Assert.True(ZRuns(axis));
                // At 100 pulses/ms, 100 ms should give about 10000 pulses; the bound of 1000
                // leaves room for timing.
                Assert.True(sign * (Z(axis) - p0) > 1000, b);
                App.Call("btn" + b + "_MouseUp", Down);
                // Capturing the position right after MouseUp and finding it unchanged 100 ms later
                // shows that release stops the axis at once.
                int p1 = Z(axis);
                Thread.Sleep(100);
                Assert.False(ZRuns(axis));
                Assert.Equal(p1, Z(axis));
            }
        }

        // 任务6：手动夹具：X ×4，Y/X1/Y1 ×2，右 Y 取反；按住连续运动，右 Y/Y1 的“上”为负向
        [Fact]
        public void ManualFixtureMovesAndJogs()
        {
            App.Start();
            Init();
            WaitStill();
            string[] names = { "LeftY", "LeftX", "LeftY1", "LeftX1", "RightY", "RightX", "RightY1", "RightX1" };
            // "25.3"：×4 = 101.2 → 101，×2 = 50.6 → 51，右 Y → −51
            int[] expected = { 51, 101, 51, 51, -51, 101, 51, 51 };
            // The Up direction is negative only for right Y and right Y1, indices 4 and 6.
            int[] up = { 1, 1, 1, 1, -1, 1, -1, 1 };
            for (int i = 0; i < 8; i++)
            {
                App.SetText("tb" + names[i], "25.3");
                int[] d = Moved("btnExcute" + names[i] + "_Click");
                Assert.Equal(expected[i], d[i + 2]);
                // Each execute button must move only its own fixture.
                Assert.Equal(1, d.Count(v => v != 0));
            }
            foreach (string dir in new[] { "Up", "Down" })
            {
                int[] before = Pos();
                foreach (string b in Ups)
                {
                    // Presses all eight buttons before the 100 ms hold, so the fixtures jog
                    // together.
                    App.Call("btn" + b.Replace("Up", dir) + "_MouseDown", Down);
                }
                Thread.Sleep(100);
                int[] held = Pos();
                foreach (string b in Ups)
                {
                    App.Call("btn" + b.Replace("Up", dir) + "_MouseUp", Down);
                }
                // A short wait is enough, because release should stop the fixtures.
                WaitStill(500);
                int[] after = Pos();
                Thread.Sleep(100);
                // Two equal readings 100 ms apart show that the fixtures really stopped.
                Assert.Equal(after, Pos());
                for (int i = 0; i < 8; i++)
                {
                    // 20000 counts/s × 0.1 s ≈ 2000
                    Assert.True((dir == "Up" ? up[i] : -up[i]) * (held[i + 2] - before[i + 2]) > 500, dir + Ups[i]);
                }
            }
        }

        // 任务7：间距、合拢/分开/整体左右移、单根光纤到 Z 位置；间距点动
        [Fact]
        public void GapAndPairMoves()
        {
            App.Start();
            Standard();
            WaitStill();
            // The lens factor 1.5 takes part in every pixel-to-µm conversion below.
            Assert.Equal(1.5, WeldForm.lens);
            App.SetText("tbSpace", "20");
            App.SetText("tbDist", "100");
            App.SetText("tbLeftPosZ", "0");
            App.SetText("tbRightPosZ", "0");
            // fiberLeft[0] = 289 − 320 = −31 → −31·2/1.5 = −41.33；fiberRight[0] = 30 → 40
            // 间距 20：左 (−41.33 + 10)/1000 mm = −62.67 → −63 脉冲；右 (10 − 40)/1000 mm → −60
            // tbDist 100 µm = 200 脉冲；左到 0：−41.33 µm → −83；右到 0：−40 µm → −80
            var cases = new[]
            {
                Tuple.Create("btnExcuteSpace_Click", -63, -60),
                Tuple.Create("btnMerge_Click", -200, -200),
                Tuple.Create("btnSeparate_Click", 200, 200),
                Tuple.Create("btnAllLeft_Click", 200, -200),
                Tuple.Create("btnAllRight_Click", -200, 200),
                Tuple.Create("btnLeftPosZ_Click", -83, 0),
                Tuple.Create("btnRightPosZ_Click", 0, -80),
            };
            // The expected values depend only on the static frames and the text boxes, so each
            // delta holds no matter where the previous case left the axes.
            foreach (var c in cases)
            {
                int[] d = Moved(c.Item1);
                Assert.Equal(new[] { c.Item2, c.Item3 }, d.Take(2).ToArray());
            }
            // 间距点动：两轴同向 50 脉冲/ms，Up 负向、Down 正向，松开即停
            foreach (string dir in new[] { "Up", "Down" })
            {
                int[] p0 = Pos();
                App.Call("btnSpace" + dir + "_MouseDown", Down);
                Thread.Sleep(100);
                int[] p1 = Pos();
                App.Call("btnSpace" + dir + "_MouseUp", Down);
                WaitStill(500);
                int sign = dir == "Up" ? -1 : 1;
                // At 50 pulses/ms, 100 ms gives about 5000 pulses on each axis, well above the
                // bound of 1000.
                Assert.True(sign * (p1[0] - p0[0]) > 1000 && sign * (p1[1] - p0[1]) > 1000, dir);
            }
        }

        // 任务8：手动对齐：XY 由两视图的端面中心、XYθ 由两视图的轴向角度
        [Fact]
        public void ManualAlignXYAndTilt()
        {
            App.Start();
            Init();
            WaitStill();
            App.SetText("tbSpace", "20");
            CameraPreview x = WeldForm.cameraPreviewX, y = WeldForm.cameraPreviewY;
            // The finally block restores the standard frames, so later tests start from known
            // images.
            try
            {
                // X 视图：左带 185..254（中心 219.5 − 240 = −20.5），右带 215..284（9.5）
                // Y 视图：左带 230..299（24.5），右带 170..239（−35.5）
                Frames.Write("x.png", Frames.L(289, 185), Frames.R(350, 215));
                Frames.Write("y.png", Frames.L(289, 230), Frames.R(350, 170));
                // Waits until the previews have processed the new frames before any move is
                // computed from them.
                App.WaitUntil(() => x.fiberLeft[1] == -20.5f && x.fiberRight[1] == 9.5f && y.fiberLeft[1] == 24.5f && y.fiberRight[1] == -35.5f);
                // 左X = −20.5·2/1.5·4 = −109.3 → −109；左Y = 24.5·2/1.5·2 = 65.3 → 65
                // 右X = 9.5·2/1.5·4 = 50.7 → 51；右Y = −(−35.5·2/1.5·2 = −94.7 → −95) = 95
                int[] left = { 0, 0, 65, -109, 0, 0, 0, 0, 0, 0 };
                int[] right = { 0, 0, 0, 0, 0, 0, 95, 51, 0, 0 };
                Assert.Equal(left, Moved("btnAlignLeftXY_Click"));
                Assert.Equal(right, Moved("btnAlignRightXY_Click"));
                // The combined handler must move exactly the sum of the left and right moves.
                Assert.Equal(left.Zip(right, (a, b) => a + b), Moved("btnAlignXY_Click"));

                // 倾斜：X 视图左 0.005、右 −0.004，Y 视图左 −0.004、右 0.006（像素/列）。
                // 带顶行 = Round(200 + 斜率·(列 − 端面列))，台阶状；FibreProc 在端面前两列以外的列上
                // 做中点的最小二乘拟合（左带列 0..287，右带列 352..639），得 tan：
                // X 左 0.0046998，X 右 −0.0051079，Y 左 −0.0051079，Y 右 0.0067345
                Frames.Write("x.png", Frames.L(289, 200, 0.005), Frames.R(350, 200, -0.004));
                Frames.Write("y.png", Frames.L(289, 200, -0.004), Frames.R(350, 200, 0.006));
                Func<double, double> tan = deg => Math.Tan(deg * Math.PI / 180);
                // Compares the tangents of the reported angles within 1e-6 of the least-squares
                // values.
                App.WaitUntil(() => Math.Abs(tan(x.angleLeft) - 0.0046998) < 1e-6 && Math.Abs(tan(x.angleRight) + 0.0051079) < 1e-6
                    && Math.Abs(tan(y.angleLeft) + 0.0051079) < 1e-6 && Math.Abs(tan(y.angleRight) - 0.0067345) < 1e-6);
                // 移动量 = 杠杆长 × tan × 1000 × 2（X1 88.2，Y1 63.2），右侧取反：
                // 左X1 88.2·0.0046998·2000 = 829.0 → 829，左Y1 63.2·(−0.0051079)·2000 = −645.6 → −646
                // 右X1 −(88.2·(−0.0051079)·2000 = −901.0 → −901) = 901，右Y1 −(63.2·0.0067345·2000 = 851.2 → 851) = −851
                int[] left1 = { 0, 0, 0, 0, -646, 829, 0, 0, 0, 0 };
                int[] right1 = { 0, 0, 0, 0, 0, 0, 0, 0, -851, 901 };
                Assert.Equal(left1, Moved("btnAlignLeftXY1_Click"));
                // The handler name is used exactly as it appears.
                Assert.Equal(right1, Moved("btnAlignrRightXY1_Click"));
                Assert.Equal(left1.Zip(right1, (a, b) => a + b), Moved("btnAlignXY1_Click"));
            }
            finally
            {
                Standard();
            }
        }

        // 任务9：自动对齐：3 次粗对齐（XY + XYθ）、10 次细对齐 XY
        [Fact]
        public void AutoAlignRunsThirteenXYPasses()
        {
            App.Start();
            Init();
            Standard();
            WaitStill();
            App.SetText("tbSpace", "20");
            int[] before = Pos();
            App.Call("btnAlign_Click");
            // Allows up to 30 s for all thirteen passes.
            App.WaitUntil(() => App.Text("tbWeldMessage").Contains("自动对齐 完成！"), 30000);
            // Passes if the align thread has already ended or ends within 1 s.
            Assert.False(App.Get<Thread>("alignThread").IsAlive && !App.Get<Thread>("alignThread").Join(1000));
            string[] lines = App.Text("tbWeldMessage").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("自动对齐 开始...", lines[0]);
            Assert.Equal(13, lines.Count(l => l == "XY 对齐 完成！"));
            Assert.Equal(3, lines.Count(l => l == "XYθ 对齐 完成！"));
            Assert.Equal("自动对齐 完成！", lines.Last());
            // 标准帧每次：X = −5.5·2/1.5·4 = −29.3 → −29，Y = −5.5·2/1.5·2 = −14.7 → −15（右 Y 取反 +15），
            // 角度 0 → 倾斜不动；13 次：X −377，左Y −195，右Y +195
            int[] d = Pos().Zip(before, (a, b) => a - b).ToArray();
            // 13 × −29 = −377 on both X fixtures (indices 3 and 7); 13 × −15 = −195 on left Y, and
            // +195 on right Y.
            Assert.Equal(new[] { 0, 0, -195, -377, 0, 0, 195, -377, 0, 0 }, d);
        }

        // 任务12：轴到达限位时 lbLimit 提示，离开后 timerLimit 清除
        [Fact]
        public void LimitWarningShowsWhileAtLimitAndClears()
        {
            App.Start();
            WaitStill();
            try
            {
                // Holds the jog button down, so the axis runs until it reaches its limit at 40000.
                App.Call("btnLeftDownZ_MouseDown", Down);
                App.WaitUntil(() => App.Text("lbLimit") == "左Z轴到达正限位！", 3000);
                Assert.Equal(40000, Z(1));
                // 停在限位上：卡每 100 ms 轮询，timerLimit 每 200 ms 检查，提示一直保留
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(50);
                    Assert.Equal("左Z轴到达正限位！", App.Text("lbLimit"));
                }
            }
            finally
            {
                // 退回到 0：40000 脉冲 = 20 mm = 20000 µm（左轴取反）
                App.Call("btnLeftDownZ_MouseUp", Down);
                // Z/2 turns pulses into micrometres (2 pulses per µm); with the left axis
                // inverted, 20000 µm moves −40000 and returns to 0.
                App.SetText("tbLeftZ", (Z(1) / 2).ToString());
                Moved("btnExcuteLeftZ_Click");
            }
            Assert.Equal(0, Z(1));
            // Once the axis is off the limit, the label must clear within 2 s.
            App.WaitUntil(() => App.Text("lbLimit") == "", 2000);
        }

        // 任务18：停止：中止熔接/对齐线程，关激光，停十个轴，Z 轴速度回 100
        [Fact]
        public void StopWeldStopsThreadsLaserAndAxes()
        {
            App.Start();
            Init();
            Standard();
            WaitStill();
            App.SetText("tbSpace", "20");
            App.Call("btnAlign_Click");
            // Starts the align and weld threads, so the stop handler has both to end.
            App.Call("btnRegularWeld_Click");
            App.WaitUntil(LaserOn, 3000);   // 熔接第一步开启激光，随后等待 1 s
            App.Call("btnSpaceUp_MouseDown", Down);
            foreach (string b in Ups)
            {
                App.Call("btn" + b + "_MouseDown", Down);
            }
            // Setting MaxVel to 37 makes the later check for 100 prove that the stop handler reset
            // it.
            WeldForm.axisFixtrueLeft.MaxVel = 37;   // 推进步骤改过的速度
            WeldForm.axisFixtrueRight.MaxVel = 37;
            Thread run = App.Get<Thread>("runThread"), align = App.Get<Thread>("alignThread");
            Assert.True(run.IsAlive && align.IsAlive);
            // All ten axes must be moving before stop, so that stop has something to halt.
            Assert.True(ZRuns(1) && ZRuns(2) && Fx().All(FRuns));

            App.Call("btnStopWeld_Click");
            try
            {
                // Each thread must end within 2 s.
                Assert.True(run.Join(2000) && align.Join(2000));
                Assert.False(LaserOn());
                Assert.False(ZRuns(1) || ZRuns(2) || Fx().Any(FRuns));
                int[] p = Pos();
                // Positions that stay the same for 300 ms show the axes are not just slowing down.
                Thread.Sleep(300);
                Assert.Equal(p, Pos());
                Assert.Equal(100, WeldForm.axisFixtrueLeft.MaxVel);
                Assert.Equal(100, WeldForm.axisFixtrueRight.MaxVel);
            }
            finally
            {
                // Releases every held button even when an assert fails.
                App.Call("btnSpaceUp_MouseUp", Down);
                foreach (string b in Ups)
                {
                    App.Call("btn" + b + "_MouseUp", Down);
                }
            }
        }

        // 任务19：复位：左键两 Z 轴回零（先到正限位，再反向找 0 处的捕获）；右键复位设置窗口
        [Fact]
        public void ResetHomesZAndResetFormMovesToResetDistance()
        {
            App.Start();
            WaitStill();
            // The right-click opens a modal dialog, so the handler runs asynchronously while
            // Dialog waits for the form.
            App.CallAsync("btnReset_MouseDown", App.Mouse(MouseButtons.Right));
            ResetForm dlg = App.Dialog<ResetForm>();
            try
            {
                // n is the count of "请输入数字！" messages shown so far; the value "5.5" should add one
                // on save and one on reset.
                int n = App.Shown("请输入数字！");
                App.SetText("tbResetLeft", "5.5", dlg);
                App.Call("btnSave_Click", null, dlg);
                App.Call("btnReset_Click", null, dlg);
                App.WaitUntil(() => App.Shown("请输入数字！") == n + 2);
                App.SetText("tbResetLeft", "5000", dlg);
                App.SetText("tbResetRight", "3000", dlg);
                App.Call("btnSave_Click", null, dlg);
                // Saving writes both distances as "left,right" to resetPos.ini and updates
                // resetPos.
                Assert.Equal("5000,3000", File.ReadAllText(Path.Combine(App.Dir, "resetPos.ini")));
                Assert.Equal(new[] { 5000, 3000 }, WeldForm.resetPos);
                // 向外点动到正限位 40000，再 −5000 µm = −10000 脉冲 → 30000；右 −6000 → 34000
                App.Call("btnReset_Click", null, dlg);
                // Left: 40000 − 5000 µm × 2 = 30000; right: 40000 − 3000 × 2 = 34000.
                App.WaitUntil(() => Z(1) == 30000 && Z(2) == 34000 && !ZRuns(1) && !ZRuns(2), 5000);
            }
            finally
            {
                // Closes the dialog on the UI thread.
                App.Ui(() => dlg.Close());
            }

            // Seeds the message box, so that the assert can show the left-button reset clears it.
            App.SetText("tbWeldMessage", "x");
            App.Call("btnReset_MouseDown", Down);
            Assert.Equal("", App.Text("tbWeldMessage"));
            // Homing first drives both axes to the positive limit at 40000.
            App.WaitUntil(() => Z(1) == 40000 && Z(2) == 40000, 3000);
            App.WaitUntil(() => App.Text("tbWeldMessage") == "复位完成" && Z(1) <= 0 && Z(2) <= 0 && !ZRuns(1) && !ZRuns(2)
                && WeldForm.axisFixtrueLeft.MaxVel == 100 && WeldForm.axisFixtrueRight.MaxVel == 100, 5000);
            // 以 200 脉冲/ms 找 0，捕获每 100 ms 查询一次，停在 0 之后不到约 20000 脉冲处
            Assert.InRange(Z(1), -25000, 0);
            Assert.InRange(Z(2), -25000, 0);

            // 点动途中按停止：复位设置窗口的复位不再走复位距离，左键复位不再找原点
            foreach (Action reset in new Action[] { () => App.Ui(() => App.Form.AxisResetPos(WeldForm.axisFixtrueLeft, -5.0)),
                () => App.Call("btnReset_MouseDown", Down) })
            {
                App.SetText("tbWeldMessage", "");
                reset();
                App.WaitUntil(() => ZRuns(1), 2000);
                App.Call("btnStopWeld_Click");
                int[] p = { Z(1), Z(2) };
                Thread.Sleep(600);
                // Frozen positions and an empty message show that neither path went on or reported
                // "复位完成" after stop.
                Assert.Equal(p, new[] { Z(1), Z(2) });
                Assert.Equal("", App.Text("tbWeldMessage"));
            }
        }

        // 任务23：夹具调整：左侧四个夹具回原点（正限位 120000 → 原点 0），再到绝对位置 100000
        [Fact]
        public void FixtureAdjustmentHomesLeftFixturesThenMovesTo100000()
        {
            App.Start();
            Init();
            WaitStill();
            CardAxis9014[] left = Fx().Take(4).ToArray();
            // The menu item opens a modal dialog, so it is called asynchronously.
            App.CallAsync("FixtureAdjustmentToolStripMenuItem_Click");
            FixtureAdjustmentForm dlg = App.Dialog<FixtureAdjustmentForm>();
            try
            {
                App.Call("btnLeft_Click", null, dlg);
                Assert.Equal("左侧夹具调整中…", App.Text("lbStatus", dlg));
                // 超过 100000 只发生在去正限位的途中（在 120000 只停 100 ms）；机器忙时各段都留 30 s
                bool[] seen = new bool[4];
                // seen keeps the flag for each fixture once it has passed 100000, so a brief pass
                // is not missed between polls.
                App.WaitUntil(() => (seen = seen.Select((v, i) => v || F(left[i]) > 100000).ToArray()).All(v => v), 30000);
                App.WaitUntil(() => App.Text("lbStatus", dlg) == "左侧夹具调整完成", 30000);
                App.WaitUntil(() => left.All(a => !FRuns(a)), 30000);
                Assert.Equal(new[] { 100000, 100000, 100000, 100000 }, left.Select(F).ToArray());
            }
            finally
            {
                App.Ui(() => dlg.Close());
                // Stops anything still moving, so later tests start with still axes.
                App.Call("btnStopWeld_Click");
            }
        }
    }
}
