/*
 * Drives the running weld form end to end through its own click handlers, then reads the results
 * back from the motion card, the fixture card, the form's text boxes and the program XML files.
 * Each test calls App.Start and changes shared state: text boxes, the card, camera frames,
 * weldProgram.xml or files under program. A finally block undoes those changes so later tests see
 * the standard frames, the original program list and 400-400.xml. Programs and RestorePrograms
 * pass edited program lists through the form's own dialog so that the selector boxes reload. Slant
 * and StandardFrames write camera frames and wait until the preview has measured them, so
 * cut-angle logic only runs on settled values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;

namespace 四光束熔接系统.Tests
{
    /// <summary>
    /// 激光手动操作与指示灯、拉力限制、存储程序熔接、常规熔接、常规程序的编辑/图表/保存/载入。
    /// </summary>
    public class WeldTests
    {
        /// <summary>
        /// Lets LoadProgram reach non-public instance fields and methods of the file dialog types
        /// by reflection.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Test output directory holding the untouched weldProgram.xml; Programs reads it and
        /// RestorePrograms copies it over the copy in App.Dir, so extras from earlier tests never
        /// pile up.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Last text a finished run appends to the weld log; tests poll Log().EndsWith(Done) to
        /// know the worker thread is done writing.
        /// </summary>
        const string Done = "熔接完成！\r\n";

        // 任务10：手动开/关激光、确认功率、功率加减1。桩卡没有读功率的调用，功率从它写到标准错误的记录读回
        [Fact]
        public void LaserByHand()
        {
            App.Start();
            string log;
            try
            {
                // The card records written while the lambda runs are returned here; the cleanup
                // calls in finally run after App.Log returns, so they are not in the parsed
                // sequence.
                log = App.Log(() =>
                {
                    // Power starts at 20 so confirm writes 20 and the arrows step from it.
                    App.SetText("tbPowerChange", "20");
                    App.Call("btnOpenLaser_Click");
                    Assert.True(LaserOn());
                    App.Call("btnConfirm_Click");
                    // One up goes 20 → 21, then two downs go 21 → 20 → 19; the card records each
                    // new value.
                    App.Call("btnPowerUp_Click");
                    Assert.Equal("21", App.Text("tbPowerChange"));
                    App.Call("btnPowerDown_Click");
                    App.Call("btnPowerDown_Click");
                    Assert.Equal("19", App.Text("tbPowerChange"));
                    App.Call("btnCloseLaser_Click");
                    Assert.False(LaserOn());
                });
            }
            finally
            {
                // Runs even when an assertion fails, so the next tests start with the laser off
                // and a zero power box.
                App.Call("btnCloseLaser_Click");
                App.SetText("tbPowerChange", "0");
            }
            // 激光器是通道1；Open 先把功率置 0 再开输出
            string[] laser = log.Split('\n').Select(s => s.Trim()).Where(s => s.StartsWith("gts: laser 1 ")).ToArray();
            // After open's two records, confirm writes the box value 20 and each arrow writes its
            // new value (21, 20, 19), then close turns the output off.
            Assert.Equal(new[] { "power 0", "output on", "power 20", "power 21", "power 20", "power 19", "output off" },
                laser.Select(s => s.Substring("gts: laser 1 ".Length)));
        }

        // 任务11：timerLimit_Tick 把卡的激光输入（低有效：位0 就绪 = 卡已打开，位1 = 激光输出开）显示为绿/红灯
        [Fact]
        public void LaserLampsFollowCardInputs()
        {
            App.Start();
            OvalShape ready = App.Get<OvalShape>("ledLaserReady");
            OvalShape emit = App.Get<OvalShape>("ledLaserIndicator");
            // Forces one timer tick before reading both fill colours on the UI thread, so each
            // check reflects the card state after the preceding click without waiting for the real
            // timer.
            Func<Color[]> lamps = () =>
            {
                App.Call("timerLimit_Tick");
                return App.Ui(() => new[] { ready.FillColor, emit.FillColor });
            };
            try
            {
                App.Call("btnOpenLaser_Click");
                // Card open and output on: both low-active inputs are low, so both lamps are lime.
                Assert.Equal(new[] { Color.Lime, Color.Lime }, lamps());
                App.Call("btnCloseLaser_Click");
                Assert.Equal(new[] { Color.Lime, Color.Red }, lamps());
                // 程序里没有关卡的处理函数：直接关掉卡，就绪输入变高
                gts.mc.GT_Close();
                Assert.Equal(new[] { Color.Red, Color.Red }, lamps());
            }
            finally
            {
                // Reopens the card before closing the laser, because the close handler goes
                // through the card; later tests need it open.
                gts.mc.GT_Open(0, 0);
                App.Call("btnCloseLaser_Click");
            }
        }

        // 任务15规则：开拉力开关的推进在 |拉力| 超过阈值时停轴并报告，放回轴原来的速度。左推进要严格大于，右推进、双推进等于就停
        [Fact]
        public void TensionLimitStopsAdvances()
        {
            App.Start();
            // Appends one three-advance program to the list and gets its selector index back.
            int index = Programs(new WeldProgarm
            {
                WeldProgramName = "拉力",
                ProgramSteps =
                {
                    new AdvanceLeft { MoveDist = 4000, MoveSpeed = 10, TensionSwitch = true, TensionLimit = 5 },
                    new AdvanceRight { MoveDist = 4000, MoveSpeed = 10, TensionSwitch = true, TensionLimit = -6 },
                    new AdvanceDouble { LeftMoveDist = 4000, LeftMoveSpeed = 10, RightMoveDist = 4000, RightMoveSpeed = 20, TensionSwitch = true, TensionLimit = 6 },
                },
            });
            try
            {
                Select(1, index);
                // Baseline pulse positions and maximum speeds, so the test can check distances
                // travelled and that each advance put the speed back.
                int l = Z(1), r = Z(2);
                double vl = WeldForm.axisFixtrueLeft.MaxVel, vr = WeldForm.axisFixtrueRight.MaxVel;
                // Equals the left limit of 5; the left advance only stops on strictly greater, so
                // it keeps moving.
                WeldForm.tension = 5;
                App.Call("btnWeld1_Click");
                // −4000/1000 mm = −8000 脉冲，速度 10/10 = 1 脉冲/ms：要走 8 s
                App.WaitUntil(() => Z(1) < l - 300);
                Thread.Sleep(500);
                Assert.False(Stopped(1));   // 5 不大于 5，继续走
                WeldForm.tension = -6;       // |−6| > 5 停左轴；右推进 |−6| ≥ |−6| 立即停
                App.WaitUntil(() => Log().EndsWith(Done));
                // All three advances see tension −6 when they check it, so each one reports the
                // same line.
                string m = "当前拉力为*-6*，超过阈值，跳过本条指令！\r\n";
                // A skipped advance still logs its start and completion lines around the report.
                Assert.Equal("左推进开始\r\n" + m + "左推进完成\r\n右推进开始\r\n" + m + "右推进完成\r\n双推进开始\r\n" + m + "双推进完成\r\n" + Done, Log());
                Assert.True(Stopped(1) && Stopped(2));
                // About 300 pulses to the wait, plus 500 ms at 1 pulse/ms, means roughly 800
                // pulses before tension changed; well under the full 8000.
                Assert.InRange(l - Z(1), 700, 2500);
                // The right advance stops at once, moving at most 100 pulses.
                Assert.InRange(Z(2) - r, 0, 100);
                Assert.Equal(vl, WeldForm.axisFixtrueLeft.MaxVel);
                Assert.Equal(vr, WeldForm.axisFixtrueRight.MaxVel);
            }
            finally
            {
                // Tension is reset before stopping, so nothing left running sees −6.
                WeldForm.tension = 0;
                App.Call("btnStopWeld_Click");
                RestorePrograms();
            }
        }

        // 任务15：btnWeld1 在工作线程上按顺序执行所选程序的每种步骤，并逐步记录
        [Fact]
        public void StoredProgramRunsEveryStepType()
        {
            App.Start();
            // The preview must measure the known end faces before the run; the fibre-position
            // arithmetic below relies on those values.
            StandardFrames();
            // TensionZero 不在内：它向拉力计串口 spTension 写清零帧，这里没有串口（MACHINE.md），
            // 串口未打开时 Write 抛 InvalidOperationException，工作线程上未处理的异常会结束整个进程。
            var steps = new List<WeldCommand>
            {
                new PartitionLine { PartiionText = "全部" }, new CloseLed(), new OpenLed(),
                new OpenLaser { LaserPower = 5 }, new ChangeLaser { LaserPower = 7 }, new WaitCommand { WaitTime = 0.1 }, new CloseLaser(),
                new AdvanceLeft { MoveDist = 100, MoveSpeed = 100 }, new AdvanceRight { MoveDist = 100, MoveSpeed = 100 },
                new AdvanceDouble { LeftMoveDist = 100, LeftMoveSpeed = 100, RightMoveDist = 100, RightMoveSpeed = 100 },
                new SetSpace { Space = 100 }, new AlignXY(), new AlignXY1(),
                new LeftFiberPosition { PositionZ = -100 }, new RightFiberPosition { PositionZ = 100 },
                new DoublePosition { LeftPositionZ = -100, RightPositionZ = 100 }, new CutAngleSet(),
            };
            var program = new WeldProgarm { WeldProgramName = "全部步骤" };
            program.ProgramSteps.AddRange(steps);
            int index = Programs(program);
            try
            {
                Select(1, index);
                // The run must leave the camera exposure as it found it.
                double exposure = WeldForm.cameraX.GetExposure();
                // Baselines for the left Z, right Z, left X fixture and right Y fixture axes.
                int l = Z(1), r = Z(2), lx = Fix(WeldForm.fixtrueLeft2), ry = Fix(WeldForm.fixtrueRight1);
                App.Call("btnWeld1_Click");
                // 运行中再点熔接按钮：提示，不开第二个线程
                Refused("btnWeld2_Click", "熔接程序正在运行！");
                // Twenty seconds covers every step, including the 0.1 s wait and the motions.
                App.WaitUntil(() => Log().EndsWith(Done), 20000);
                // Log labels in step order; each step writes its label plus 开始, then its label
                // plus 完成.
                string[] names = { "分割线", "关灯", "开灯", "开启激光", "激光设置", "等待", "关闭激光", "左推进", "右推进", "双推进",
                    "设置间距", "XY 对齐", "XYθ 对齐", "左光纤到位", "右光纤到位", "双到位", "切割角补偿" };
                Assert.Equal(string.Concat(names.Select(n => n + "开始\r\n" + n + "完成\r\n")) + Done, Log());
                // The CloseLaser step must leave the output off.
                Assert.False(LaserOn());
                Assert.Equal(exposure, WeldForm.cameraX.GetExposure());
                // 标准画面、lens 1.5：左端面 z = −31·2/1.5 = −41.33，右 30·2/1.5 = 40，两视图 y = −5.5·2/1.5 = −7.33（显示 +7.33）
                // 左Z（2000 脉冲/mm）：推进 −200，双推进 −200，间距 (−41.33+50)/1000 mm → 17，
                // 左到位与双到位各 (−41.33+100)/1000 → 117：共 −149
                Assert.Equal(-149, Z(1) - l);
                // 右Z：+200 +200，间距 (50−40)/1000 → 20，右到位与双到位各 (100−40)/1000 → 120：共 +660
                Assert.Equal(660, Z(2) - r);
                // 左X夹具：对齐 ToInt32(−7.33·4) = −29，左到位与双到位 ToInt32((0−7.33)·4) = −29：共 −87
                Assert.Equal(-87, Fix(WeldForm.fixtrueLeft2) - lx);
                // 右Y夹具：对齐 −ToInt32(−7.33·2) = +15，右到位与双到位 ToInt32((7.33−0)·2) = +15：共 +45
                Assert.Equal(45, Fix(WeldForm.fixtrueRight1) - ry);
            }
            finally
            {
                RestorePrograms();
            }
        }

        // 任务15规则：btnWeld2..4 的切割角门限（btnCA 关 → 不查；开 → 角度 ≥ tbCutAngle 拒绝，等于也拒绝）
        [Fact]
        public void WeldButtonsCutAngleGate()
        {
            App.Start();
            // A one-step program keeps each run short, so the log can be compared as a whole
            // string.
            int index = Programs(new WeldProgarm { WeldProgramName = "分割", ProgramSteps = { new PartitionLine { PartiionText = "x" } } });
            string ran = "分割线完成\r\n" + Done;
            try
            {
                // All four selectors point at the same program, so any weld button can run it.
                for (int i = 1; i <= 4; i++)
                {
                    Select(i, index);
                }
                // 左端面斜 7 列：atan(7/69) ≈ 5.8°（拟合台阶后标签显示 5.7°），右端面直
                Slant(7, 0);
                // Waits until the label shows a 5.x angle, which means the slanted frame has been
                // measured.
                App.WaitUntil(() => App.Text("lbCutAngleLeft").StartsWith("5."));
                // The displayed angle without the degree sign; used later as an exact limit to
                // test the equal case.
                string shown = App.Text("lbCutAngleLeft").TrimEnd('°');
                // btnCA toggles, so it is clicked only when the limit is on; afterwards the button
                // reads 启用 and the gate is off.
                if (WeldForm.isCALimit)
                {
                    App.Call("btnCA_Click");
                }
                Assert.Equal("启用", App.Text("btnCA"));
                // 5 is below the measured angle, but with the gate off the run still goes ahead.
                App.SetText("tbCutAngle", "5");
                App.Call("btnWeld2_Click");
                App.WaitUntil(() => Log() == ran);

                // Turns the gate on; the button now offers 关闭.
                App.Call("btnCA_Click");
                Assert.Equal("关闭", App.Text("btnCA"));
                Assert.True(WeldForm.isCALimit);
                // The measured angle of about 5.7 is at least 5, so it is refused.
                Refused("btnWeld3_Click", "切割角过大！");
                // A limit equal to the displayed angle is refused too.
                App.SetText("tbCutAngle", shown);
                Refused("btnWeld4_Click", "切割角过大！");
                Assert.Equal(ran, Log());   // 拒绝时不清记录、不运行
                // 选择框里的名字不是任何程序（如程序编辑里删掉了它）：提示，不运行
                ComboBox cb3 = App.Get<ComboBox>("cbWeldProgram3");
                // No selection and a name that matches no program.
                App.Ui(() => { cb3.SelectedIndex = -1; cb3.Text = "不存在"; });
                // At 90 the angle gate passes, so only the name lookup can refuse.
                App.SetText("tbCutAngle", "90");
                Refused("btnWeld3_Click", "未找到熔接程序！");
                // Unlike the angle refusals, this one leaves the log empty, so the log is cleared
                // before the name lookup.
                Assert.Equal("", Log());

                // Limit set 0.1 above the displayed angle, e.g. 5.7 → 5.8, before selector 1 runs.
                App.SetText("tbCutAngle", (double.Parse(shown) + 0.1).ToString());
                App.Call("btnWeld1_Click");
                App.WaitUntil(() => Log() == "分割线开始\r\n" + ran);
                // Toggles the gate back off; the button shows 启用 again.
                App.Call("btnCA_Click");
                Assert.Equal("启用", App.Text("btnCA"));
                Assert.False(WeldForm.isCALimit);
            }
            finally
            {
                // Leaves the gate off, the limit at 1, the standard frames and the original list,
                // even after a failed assertion.
                if (WeldForm.isCALimit)
                {
                    App.Call("btnCA_Click");
                }
                App.SetText("tbCutAngle", "1");
                StandardFrames();
                RestorePrograms();
            }
        }

        // 任务15规则：每种步骤经程序自己的存取（WeldSetForm 读入再写回 weldProgram.xml，WeldForm 再读入）类型和字段不丢
        [Fact]
        public void ProgramListKeepsEveryStepType()
        {
            App.Start();
            // Every step type with distinct, mostly non-default values, so a lost, swapped or
            // defaulted field shows up.
            var program = new WeldProgarm
            {
                WeldProgramName = "全类型",
                ProgramSteps =
                {
                    new AdvanceLeft { MoveDist = 1.5, MoveSpeed = 2.5, TensionSwitch = true, TensionLimit = -3.5 },
                    new AdvanceRight { MoveDist = 4.5, MoveSpeed = 5.5, TensionSwitch = true, TensionLimit = 6.5 },
                    new AdvanceDouble { LeftMoveDist = 1, LeftMoveSpeed = 2, RightMoveDist = 3, RightMoveSpeed = 4, TensionSwitch = true, TensionLimit = 5 },
                    new OpenLaser { LaserPower = 7.5 }, new CloseLaser(), new ChangeLaser { LaserPower = 8.5 },
                    new WaitCommand { WaitTime = 9.5 }, new SetSpace { Space = 10.5 }, new AlignXY(), new AlignXY1(),
                    new PartitionLine { PartiionText = "段落" }, new OpenLed(), new CloseLed(),
                    new LeftFiberPosition { PositionZ = 1, PositionX = 2, PositionY = 3 },
                    new RightFiberPosition { PositionZ = 4, PositionX = 5, PositionY = 6 },
                    new DoublePosition { LeftPositionZ = 7, LeftPositionX = 8, LeftPositionY = 9, RightPositionZ = 10, RightPositionX = 11, RightPositionY = 12 },
                    new CutAngleSet { AngleOffset = true, AngleLimit = 0.7 }, new TensionZero(),
                },
            };
            int index = Programs(program);
            try
            {
                // The list the form reloaded from the rewritten file; the index is where Programs
                // appended.
                WeldProgarm back = App.Get<List<WeldProgarm>>("weldProgarms_list")[index];
                Assert.Equal("全类型", back.WeldProgramName);
                Assert.Equal(program.ProgramSteps.Count, back.ProgramSteps.Count);
                for (int i = 0; i < back.ProgramSteps.Count; i++)
                {
                    WeldCommand a = program.ProgramSteps[i], b = back.ProgramSteps[i];
                    // An exact type check, so a step read back as a different step type fails
                    // here.
                    Assert.IsType(a.GetType(), b);
                    // Compares every public property of the step type one by one.
                    foreach (PropertyInfo p in a.GetType().GetProperties())
                    {
                        Assert.Equal(p.GetValue(a), p.GetValue(b));
                    }
                }
            }
            finally
            {
                RestorePrograms();
            }
        }

        // 任务16：常规熔接——切割角门限、第70步的端面修正（两个分支）、跑完后第70步复原为 ±(50 + positionOffset)
        [Fact]
        public void RegularWeldGateCorrectionAndReset()
        {
            App.Start();
            try
            {
                // 常规程序经 btnSave 重建：CutAngleSet{AngleOffset = true, AngleLimit = 10}，第70步 ±(50 + 1)
                App.Ui(() => App.Get<CheckBox>("cbCA").Checked = true);
                // Limit 10 and position offset 1 make step 70 advance ±51.
                Set("tbAngleLimit", "10", "tbPositonOffset", "1", "tbProgramName", "t16.xml");
                App.Call("btnSave_Click");
                List<WeldCommand> steps = App.Get<WeldProgarm>("regular_weldProgarm").ProgramSteps;
                // Re-reads index 70 on each call, because a run replaces that element with a
                // corrected copy.
                Func<AdvanceDouble> step70 = () => (AdvanceDouble)steps[70];

                // 左端面斜 14 列：atan(14/69) ≈ 11.5° ≥ 10 → 拒绝
                Slant(14, 0);
                // 11.5° is at least 10, so the click is refused before any run.
                Refused("btnRegularWeld_Click", "切割角度过大，无法进行熔接！！！");
                Assert.Equal("", Log());
                // After a refusal, step 70 keeps its saved 51.
                Assert.Equal(51, step70().LeftMoveDist);

                // 端面偏移 o = tan(切角)·(直径·2/lens)/2，直径 70 → 高 70·2/1.5 = 93.33。FibreProc 在行 207..262 上
                // 拟合端面列 = 端面列 + Round(斜列数·(行 − 200)/69)：斜 4 列 tan = 0.0554340，o = 2.586922；
                // 斜 8 列 tan = 0.1150376，o = 5.368421
                // 左 +4、右 +8：delta = 上角x − 下角x < 0，delta1 = 下角x − 上角x > 0，积 < 0 → 加 |2.586922 − 5.368421|/2 = 1.390750
                Slant(4, 8);
                App.Call("btnRegularWeld_Click");
                // 51 + 1.390750.
                Assert.Equal(52.390750, step70().LeftMoveDist, 6);
                Assert.Equal(-52.390750, step70().RightMoveDist, 6);
                // 只看修正，不跑完：停止按钮中止线程（于是不复原第70步，下次点击会整个换掉它）
                App.Call("btnStopWeld_Click");
                // Waits for the thread to end; otherwise the next click would be refused as still
                // running.
                App.WaitUntil(() => !App.Get<Thread>("runThread").IsAlive);

                // 左 +4、右 −8：delta、delta1 都 < 0，积 ≥ 0 → 加 (2.586922 + 5.368421)/2 = 3.977671；这次整个 81 步跑完（约 1 分钟）
                Slant(4, -8);
                // 51 + 3.977671.
                App.Call("btnRegularWeld_Click");
                // Kept so the test can check that the running step is neither replaced nor left
                // corrected.
                AdvanceDouble corrected = step70();
                Assert.Equal(54.977671, corrected.LeftMoveDist, 6);
                Assert.Equal(-54.977671, corrected.RightMoveDist, 6);
                // 运行中再点：提示，第70步不被换掉
                Refused("btnRegularWeld_Click", "熔接程序正在运行！");
                Assert.Same(corrected, step70());
                // The full 81-step run takes about a minute; 150 s leaves margin.
                App.WaitUntil(() => Log().EndsWith(Done), 150000);
                // Each step writes a completion line carrying its number, 0 through 80.
                Assert.Equal(81, Regex.Matches(Log(), @"\.\.\.\d+完成\r\n").Count);
                Assert.EndsWith("关闭激光...79完成\r\n切割角补偿...80完成\r\n" + Done, Log());
                Assert.Same(corrected, step70());
                // After a full run the same object is set back to ±(50 + 1).
                Assert.Equal(51, corrected.LeftMoveDist);
                Assert.Equal(-51, corrected.RightMoveDist);
                Assert.False(LaserOn());
            }
            finally
            {
                // Stops any run still going, restores frames and the default program, and removes
                // the saved file.
                App.Call("btnStopWeld_Click");
                StandardFrames();
                LoadProgram("400-400.xml");
                File.Delete(Path.Combine(App.Dir, "program", "t16.xml"));
            }
        }

        // 任务17：参数框驱动图表，btnSave 写 program/名称.xml（81 步），载入读回各参数框
        [Fact]
        public void RegularProgramChartSaveAndLoad()
        {
            App.Start();
            Chart c1 = App.Get<Chart>("chart1"), c2 = App.Get<Chart>("chart2");
            try
            {
                // Powers 20, 30, 40, 25 with times 2, 3, 4, 1, so the chart boundaries come out as
                // whole percentages.
                Set("tbPrefusePower", "20", "tbLaserPower1", "30", "tbLaserPower2", "40", "tbPullPower", "25",
                    "tbPrefuseTime", "2", "tbLaserTime1", "3", "tbLaserTime2", "4", "tbPullTime", "1");
                // 时间 2,3,4,1 → 共 10 → 段宽 20,30,40,10 % → 分界 20, 50, 90, 100
                Assert.Equal(new[] { 20.0, 50, 90, 100 }, App.Ui(() => new[] { c1.Series[1].Points[2].XValue,
                    c1.Series[3].Points[2].XValue, c1.Series[5].Points[2].XValue, c1.Series[7].Points[2].XValue }));
                // The middle point of each power segment sits at that segment's power.
                Assert.Equal(new[] { 20.0, 30, 40, 25 }, App.Ui(() => new[] { c1.Series[1].Points[1].YValues[0],
                    c1.Series[3].Points[1].YValues[0], c1.Series[5].Points[1].YValues[0], c1.Series[7].Points[1].YValues[0] }));
                // 位置图：预熔中点 10，分界 20, 50, 90，回拉中点 95，终点 100
                Assert.Equal(new[] { 10.0, 20, 50, 90, 95, 100 }, App.Ui(() => new[] { c2.Series[0].Points[1].XValue,
                    c2.Series[0].Points[2].XValue, c2.Series[1].Points[1].XValue, c2.Series[2].Points[1].XValue,
                    c2.Series[3].Points[1].XValue, c2.Series[3].Points[2].XValue }));

                // Clean, offset, distance and limit fields; these only reach the saved steps, not
                // the charts.
                Set("tbCleanPower", "12", "tbCleanTime", "0.5", "tbWeldOffset", "5", "tbPositonOffset", "2",
                    "tbPushDistance", "12", "tbPullDistance", "4", "tbAngleLimit", "2", "tbProgramName", "t17.xml");
                App.Ui(() => App.Get<CheckBox>("cbCA").Checked = true);
                App.Call("btnSave_Click");
                // Deserialises the file btnSave wrote with the same XmlSerializer type.
                List<WeldCommand> s = Read("t17.xml").ProgramSteps;
                Assert.Equal(81, s.Count);
                // Step 15 carries the clean power and step 16 the clean time.
                Assert.Equal(12, ((ChangeLaser)s[15]).LaserPower);
                Assert.Equal(0.5, ((WaitCommand)s[16]).WaitTime);
                // Step 60 places the faces at −50 + 5 and 50 + 5.
                var dp = (DoublePosition)s[60];
                Assert.Equal(new[] { -45.0, 55 }, new[] { dp.LeftPositionZ, dp.RightPositionZ });   // ∓50 + 5
                Assert.Equal(new[] { 52.0, 100, -52, 100 }, Advance(s[70]));                      // ±(50 + 2)
                // Laser powers sit at steps 71, 73, 75 and 77, with waits at 72 and 76 between
                // them.
                Assert.Equal(new[] { 20.0, 30, 40, 25 }, new[] { 71, 73, 75, 77 }.Select(i => ((ChangeLaser)s[i]).LaserPower));
                Assert.Equal(new[] { 2.0, 4 }, new[] { 72, 76 }.Select(i => ((WaitCommand)s[i]).WaitTime));
                Assert.Equal(new[] { 6.0, 2, -6, 2 }, Advance(s[74]));    // 12/2 = 6 每边，6/3 s = 2
                Assert.Equal(new[] { -2.0, 2, 2, 2 }, Advance(s[78]));    // 4/2 = 2 每边，2/1 s = 2
                var cas = (CutAngleSet)s[80];
                Assert.True(cas.AngleOffset);
                Assert.Equal(2, cas.AngleLimit);

                // Loads a different program first, so loading t17.xml visibly changes the boxes
                // instead of leaving them as typed.
                LoadProgram("400-400.xml");
                Assert.Equal("1", App.Text("tbLaserTime1"));   // 400-400：5/5
                LoadProgram("t17.xml");
                // 时间由距离/速度回推：6/2 = 3，回拉 2/2 = 1；距离为每边的两倍
                Assert.Equal(new[] { "12", "0.5", "5", "2", "20", "2", "30", "3", "40", "4", "25", "1", "12", "4", "2" },
                    new[] { "tbCleanPower", "tbCleanTime", "tbWeldOffset", "tbPositonOffset", "tbPrefusePower", "tbPrefuseTime",
                        "tbLaserPower1", "tbLaserTime1", "tbLaserPower2", "tbLaserTime2", "tbPullPower", "tbPullTime",
                        "tbPushDistance", "tbPullDistance", "tbAngleLimit" }.Select(n => App.Text(n)));
                // AngleOffset read back from step 80 checks the box again.
                Assert.True(App.Ui(() => App.Get<CheckBox>("cbCA").Checked));
            }
            finally
            {
                LoadProgram("400-400.xml");
                File.Delete(Path.Combine(App.Dir, "program", "t17.xml"));
            }
        }

        // 任务17规则：零时间取前段功率、零距离把对应时间置 0、全零时间不重画、非数字复位为 "0"、btnSave 把无时间或无距离的段清零
        [Fact]
        public void ChartFieldZeroRulesAndSaveZeroing()
        {
            App.Start();
            Chart c1 = App.Get<Chart>("chart1");
            try
            {
                // A zero time for laser 1 makes its power take the previous segment's 20.
                Set("tbPrefusePower", "20", "tbPrefuseTime", "2", "tbLaserTime1", "0");
                Assert.Equal("20", App.Text("tbLaserPower1"));
                // The same rule chains: laser 2 takes laser 1's 33, and the pull takes laser 2's
                // 44.
                Set("tbLaserPower1", "33", "tbLaserTime2", "0");
                Assert.Equal("33", App.Text("tbLaserPower2"));
                Set("tbLaserPower2", "44", "tbPullTime", "0");
                Assert.Equal("44", App.Text("tbPullPower"));

                // A zero push distance zeroes laser time 1, and that zero time again replaces the
                // typed 55 with 20.
                Set("tbLaserTime1", "3", "tbLaserPower1", "55", "tbPushDistance", "0");
                Assert.Equal(new[] { "0", "20" }, new[] { App.Text("tbLaserTime1"), App.Text("tbLaserPower1") });
                // A zero pull distance zeroes the pull time.
                Set("tbPullTime", "1", "tbPullDistance", "0");
                Assert.Equal("0", App.Text("tbPullTime"));
                // 只剩预熔 2 s → 终点 100 %；再把它也置 0，四段全零不重画（否则 0/0 = NaN）
                Assert.Equal(100, App.Ui(() => c1.Series[8].Points[0].XValue));
                Set("tbPrefuseTime", "0");
                Assert.Equal(100, App.Ui(() => c1.Series[8].Points[0].XValue));

                // Non-numeric text is reset to "0" in both a chart field and a plain field.
                Set("tbPrefusePower", "abc", "tbAngleLimit", "x");
                Assert.Equal(new[] { "0", "0" }, new[] { App.Text("tbPrefusePower"), App.Text("tbAngleLimit") });

                // 有距离、时间为 0：保存时距离、速度（5/0 = ∞，2/0 = ∞）都置 0，框也显示 0
                Set("tbPushDistance", "10", "tbPullDistance", "4", "tbProgramName", "t17r.xml");
                App.Call("btnSave_Click");
                // Save also writes the zeroed distances back into the boxes.
                Assert.Equal(new[] { "0", "0" }, new[] { App.Text("tbPushDistance"), App.Text("tbPullDistance") });
                List<WeldCommand> s = Read("t17r.xml").ProgramSteps;
                // Steps 74 and 78 are the push and pull advances; all four values are zeroed.
                Assert.Equal(new[] { 0.0, 0, 0, 0 }, Advance(s[74]));
                Assert.Equal(new[] { 0.0, 0, 0, 0 }, Advance(s[78]));
            }
            finally
            {
                LoadProgram("400-400.xml");
                File.Delete(Path.Combine(App.Dir, "program", "t17r.xml"));
            }
        }

        static string Log()
        {
            // The weld log box; tests compare it exactly, with \r\n line ends.
            return App.Text("tbWeldMessage");
        }

        /// <summary>Clicks and waits for one more message box with this text (the start test still needs the earlier ones).</summary>
        static void Refused(string handler, string message)
        {
            // Counting instead of checking presence lets one test expect the same message several
            // times, as the cut-angle test does.
            int before = App.Shown(message);
            App.Call(handler);
            App.WaitUntil(() => App.Shown(message) > before, 5000);
        }

        static bool LaserOn()
        {
            // Raw inputs of group 4; mask 2 is bit 1, which the lamp test calls laser output,
            // active low, so a clear bit means on.
            gts.mc.GT_GetDiRaw(4, out int di);
            return (di & 2) == 0;
        }

        static int Z(short axis)
        {
            // Profile position of the axis, rounded to whole pulses for exact comparisons.
            gts.mc.GT_GetPrfPos(axis, out double pos, 1, out uint clk);
            return (int)Math.Round(pos);
        }

        static bool Stopped(short axis)
        {
            // The axis counts as stopped when the status bit with value 1024 is clear.
            gts.mc.GT_GetSts(axis, out int sts, 1, out uint clk);
            return (sts & 1024) == 0;
        }

        static int Fix(CardAxis9014 axis)
        {
            int pos = 0;
            // Reads the position of the fixture axis numbered by axis.AxisNo from the other card.
            Pci9014.CPci9014.p9014_get_pos(axis.AxisNo, 0, ref pos);
            return pos;
        }

        static double[] Advance(WeldCommand c)
        {
            // Throws if the step is not AdvanceDouble; the array order is left distance, left
            // speed, right distance, right speed.
            var a = (AdvanceDouble)c;
            return new[] { a.LeftMoveDist, a.LeftMoveSpeed, a.RightMoveDist, a.RightMoveSpeed };
        }

        static void Set(params string[] pairs)
        {
            // Name/value pairs are applied in order, so each box's change handler sees the earlier
            // values; the zero rules depend on that order. An odd count throws on pairs[i + 1].
            for (int i = 0; i < pairs.Length; i += 2)
            {
                App.SetText(pairs[i], pairs[i + 1]);
            }
        }

        static WeldProgarm Read(string name)
        {
            // Reads from the program folder under App.Dir, where btnSave writes.
            using (var f = File.OpenRead(Path.Combine(App.Dir, "program", name)))
            {
                return (WeldProgarm)new XmlSerializer(typeof(WeldProgarm)).Deserialize(f);
            }
        }

        static void Select(int selector, int index)
        {
            ComboBox cb = App.Get<ComboBox>("cbWeldProgram" + selector);
            // SelectedIndex is set on the UI thread.
            App.Ui(() => cb.SelectedIndex = index);
        }

        /// <summary>
        /// weldProgram.xml = 原来的程序表 + extra，经程序自己的路径载入：btnSteps → WeldSetForm 确定（读入再写回）→ 选择框重载。
        /// 返回第一个新程序的序号。
        /// </summary>
        static int Programs(params WeldProgarm[] extra)
        {
            // Always starts from the untouched list in Bin.
            var xs = new XmlSerializer(typeof(List<WeldProgarm>));
            List<WeldProgarm> list;
            using (var f = File.OpenRead(Path.Combine(Bin, "weldProgram.xml")))
            {
                list = (List<WeldProgarm>)xs.Deserialize(f);
            }
            // The original count is the index of the first appended program.
            int first = list.Count;
            list.AddRange(extra);
            // Written where the form reads it; the dialog then reads it and writes it back.
            using (var f = File.Create(Path.Combine(App.Dir, "weldProgram.xml")))
            {
                xs.Serialize(f, list);
            }
            // Selector 4 must end up holding the whole new list.
            Reload(list.Count);
            return first;
        }

        static void RestorePrograms()
        {
            // The untouched list holds one program, as the count of 1 passed to Reload shows.
            File.Copy(Path.Combine(Bin, "weldProgram.xml"), Path.Combine(App.Dir, "weldProgram.xml"), true);
            Reload(1);
            // Puts every selector back on that one program.
            for (int i = 1; i <= 4; i++)
            {
                Select(i, 0);
            }
        }

        static void Reload(int count)
        {
            // Asynchronous because the dialog is modal and would block the call; Dialog then picks
            // up the open WeldSetForm.
            App.CallAsync("btnSteps_Click");
            WeldSetForm dlg = App.Dialog<WeldSetForm>();
            App.Call("btnSubmit_Click", target: dlg);
            ComboBox cb = App.Get<ComboBox>("cbWeldProgram4");
            // Done only when the dialog has closed and selector 4 has reloaded to the expected
            // count.
            App.WaitUntil(() => App.Ui(() => !dlg.Visible && cb.Items.Count == count));
        }

        /// <summary>
        /// btnProgramPath_Click 的 OpenFileDialog 在 Mono 下是 CommonDialog+DialogForm：填文件名框，按“打开”。
        /// </summary>
        static void LoadProgram(string name)
        {
            // Cleared so the final wait cannot pass on the old name when the same file is loaded
            // twice in a row.
            App.SetText("tbProgramName", "");
            // Asynchronous because the file dialog is modal.
            App.CallAsync("btnProgramPath_Click");
            Form form = null;
            // Polls the open forms until the visible dialog form appears.
            App.WaitUntil(() => (form = App.Ui(() => Application.OpenForms.Cast<Form>()
                .FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm"))) != null);
            // The dialog form's owner field holds the FileDialog whose private members are used
            // next.
            var dialog = (FileDialog)form.GetType().GetField("owner", Any).GetValue(form);
            var box = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog);
            App.Ui(() =>
            {
                // A full path into the program folder, then the open handler is invoked directly
                // with a null sender.
                box.Text = Path.Combine(App.Dir, "program", name);
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });
            // The load has finished once the name box shows the chosen file.
            App.WaitUntil(() => App.Text("tbProgramName") == name);
        }

        /// <summary>
        /// X 视图两端面各斜 l、r 列（上角到下角），等相机预览量到。
        /// </summary>
        static void Slant(int l, int r)
        {
            // Writes a new X-view frame with the left and right faces slanted by l and r columns.
            Frames.Write("x.png", Frames.L(289, 200, 0, l), Frames.R(350, 200, 0, r));
            Faces(l, r);
        }

        static void Faces(int l, int r)
        {
            CameraPreview x = WeldForm.cameraPreviewX;
            // Waits until two fibres are seen and each face's top-to-bottom column difference is
            // within 0.5 of the request; e.g. Slant(4, −8) needs the right face difference near
            // −8.
            App.WaitUntil(() => x.fCount == 2 && Math.Abs(x.endFaceLeft[2] - x.endFaceLeft[0] - l) < 0.5
                && Math.Abs(x.endFaceRight[2] - x.endFaceRight[0] - r) < 0.5);
        }

        static void StandardFrames()
        {
            Frames.Standard();
            Faces(0, 0);
            // Also waits for the left fibre value of −31 that the position arithmetic assumes, and
            // for two fibres in the Y view.
            App.WaitUntil(() => WeldForm.cameraPreviewX.fiberLeft[0] == -31 && WeldForm.cameraPreviewY.fCount == 2);
        }
    }
}
