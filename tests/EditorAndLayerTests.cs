/*
 * Tests the weld-program editor dialogs and the axis, output-card and camera wrappers of the
 * running program by calling their private handlers through reflection on the UI thread and
 * checking the results. The helpers at the top wrap the App harness: Begin and OpenEditor post
 * handlers that open nested modal dialogs, App.Dialog waits for those dialogs to appear, and Pick,
 * Edit and AddCommand drive the lists and the parameter grid as a user would. A timer on the UI
 * thread closes message boxes and records their text in App.Messages, and Mark and WaitMessage
 * look only at entries added after a given count. Tests that change weldProgram.xml keep its bytes
 * and write them back in finally. Hardware tests record the start position or output words and
 * restore them the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace 四光束熔接系统.Tests
{
    public class EditorAndLayerTests
    {
        /// <summary>
        /// Includes NonPublic and Static so reflection finds the forms' private click handlers and
        /// private control fields.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// App.Dir is null until App.Start has run, so this is read only after Start.
        /// </summary>
        static string Xml => Path.Combine(App.Dir, "weldProgram.xml");

        /// <summary>Starts a dialog's handler that opens a nested modal dialog, without waiting.</summary>
        static void Begin(Form dlg, string handler)
        {
            MethodInfo m = dlg.GetType().GetMethod(handler, Any);
            // BeginInvoke rather than Invoke, because the handler shows a modal dialog and a
            // synchronous call would block the test thread until that dialog closed; the null
            // sender and EventArgs.Empty match App.Call.
            dlg.BeginInvoke((Action)(() => m.Invoke(dlg, new object[] { null, EventArgs.Empty })));
        }

        static WeldSetForm OpenEditor()
        {
            // btnSteps_Click shows the editor modally, so it is posted, and Dialog then polls
            // until a visible WeldSetForm exists.
            App.CallAsync("btnSteps_Click");
            return App.Dialog<WeldSetForm>();
        }

        static void Close(Form dlg, string button)
        {
            App.Call(button, target: dlg);
            // Polls Visible on the UI thread so the next step runs only after the dialog has
            // really closed; a handler that refuses to close leaves it visible and this times out
            // after the default 10000 ms.
            App.WaitUntil(() => !App.Ui(() => dlg.Visible));
        }

        static string[] Items(string list, Form dlg)
        {
            Control c = App.Get<Control>(list, dlg);
            // ComboBox and ListBox item collections both implement IList, so one path returns
            // their ToString texts; any other control type throws InvalidCastException.
            return App.Ui(() => (c is ComboBox cb ? (System.Collections.IList)cb.Items : ((ListBox)c).Items).Cast<object>().Select(o => o.ToString()).ToArray());
        }

        /// <summary>Selects an entry of a list box (or combo box) as a click would.</summary>
        static void Pick(string list, Form dlg, string item)
        {
            Control c = App.Get<Control>(list, dlg);
            App.Ui(() =>
            {
                if (c is ComboBox cb)
                {
                    // IndexOf gives -1 for a missing item, and SelectedIndex -1 clears the
                    // selection rather than throwing.
                    cb.SelectedIndex = cb.Items.IndexOf(item);
                }
                else
                {
                    ((ListBox)c).SelectedIndex = ((ListBox)c).Items.IndexOf(item);
                }
            });
        }

        static void PickStep(WeldSetForm ws, int index)
        {
            ListBox l = App.Get<ListBox>("WeldStepList", ws);
            // Setting SelectedIndex raises the list's selection-change event on the UI thread,
            // just as a click would.
            App.Ui(() => l.SelectedIndex = index);
        }

        /// <summary>Types a value into the value column of a parameter row, as a user edit.</summary>
        static void Edit(WeldSetForm ws, int row, object value)
        {
            DataGridView g = App.Get<DataGridView>("WeldSet", ws);
            App.Ui(() =>
            {
                // CurrentCell is moved first so the grid treats that row as the one being edited;
                // writing Value then raises CellValueChanged for column 1, the value column.
                g.CurrentCell = g.Rows[row].Cells[1];
                g.Rows[row].Cells[1].Value = value;
            });
        }

        static string Cell(WeldSetForm ws, int row)
        {
            DataGridView g = App.Get<DataGridView>("WeldSet", ws);
            // Convert.ToString turns a null cell into an empty string and a number into its text,
            // so assertions compare strings such as "0".
            return App.Ui(() => Convert.ToString(g.Rows[row].Cells[1].Value));
        }

        /// <summary>
        /// Values fill grid rows 0, 1, 2… in order before the step is added; for example ("左推进",
        /// "500") sets row 0 to 500 and leaves the other rows at their defaults.
        /// </summary>
        static void AddCommand(WeldSetForm ws, string command, params object[] values)
        {
            Pick("WeldCommandList", ws, command);
            for (int i = 0; i < values.Length; i++)
            {
                Edit(ws, i, values[i]);
            }
            App.Call("btnAddStep_Click", target: ws);
        }

        /// <summary>Names a program in the SaveFileForm that a WeldSetForm handler has opened.</summary>
        static void NameIt(string name)
        {
            // Expects a SaveFileForm opened by an earlier Begin call on the editor.
            SaveFileForm sf = App.Dialog<SaveFileForm>();
            App.SetText("tbName", name, sf);
            Close(sf, "btnConfirm_Click");
        }

        static int Mark()
        {
            // The lock is needed because the UI thread's timer appends to Messages while the test
            // thread reads it.
            lock (App.Messages)
            {
                return App.Messages.Count;
            }
        }

        /// <summary>Waits for a message box shown after the mark (the list is left to other tests).</summary>
        static void WaitMessage(int mark, string text)
        {
            // Skip(mark) ignores boxes shown before the mark, so text left by earlier steps or
            // tests cannot satisfy the wait.
            App.WaitUntil(() => { lock (App.Messages) { return App.Messages.Skip(mark).Contains(text); } }, 5000);
        }

        static List<WeldCommand> Steps(WeldSetForm ws)
        {
            // Returns the live step list of the editor's selected program, so later asserts see
            // edits without a save.
            return App.Get<WeldProgarm>("select_weldProgarm", ws).ProgramSteps;
        }

        // 任务20：编辑器里新建、加步骤、插入、删步骤、改参数、重命名、复制、删程序，确定后写入 weldProgram.xml，四个选择框刷新
        [Fact]
        public void EditSessionWritesProgramFileAndRefreshesSelectors()
        {
            // Start returns at once if the form already exists, so every test shares one running
            // program and one working directory.
            App.Start();
            byte[] original = File.ReadAllBytes(Xml);
            try
            {
                WeldSetForm ws = OpenEditor();
                // The copied program file starts with the single program 默认程序, which has 7 steps.
                Assert.Equal(new[] { "默认程序" }, Items("cbWeldProgram", ws));
                Assert.Equal(7, Items("WeldStepList", ws).Length);

                Begin(ws, "btnNewProgram_Click");
                NameIt("测试程序");
                Assert.Equal(new[] { "默认程序", "测试程序" }, Items("cbWeldProgram", ws));
                Assert.Empty(Items("WeldStepList", ws));
                // The five AddCommand calls build steps 0..4: 开灯, 左推进, 开启激光, 等待, 关闭激光.
                AddCommand(ws, "开灯");
                AddCommand(ws, "左推进", "500");
                AddCommand(ws, "开启激光", "30");
                AddCommand(ws, "等待", "2");
                AddCommand(ws, "关闭激光");

                // 在“开启激光”(2) 前插入分割线，再改它的名称
                PickStep(ws, 2);
                Begin(ws, "btnInsert_Click");
                WeldCommandForm wc = App.Dialog<WeldCommandForm>();
                Pick("WeldCommandList", wc, "分割线");
                Close(wc, "btnConfirm_Click");
                // Row 0 of the inserted partition step is its text; the list then shows it framed
                // by dashes, as asserted below.
                Edit(ws, 0, "熔接");
                // 删掉“等待”(4)，选中移到其后的“关闭激光”
                PickStep(ws, 4);
                App.Call("btnDeleteStep_Click", target: ws);
                Assert.Equal(new[] { "开灯", "左推进", "------------ 熔接 ------------", "开启激光", "关闭激光" }, Items("WeldStepList", ws));
                Assert.Equal(4, App.Ui(() => App.Get<ListBox>("WeldStepList", ws).SelectedIndex));

                // The later program list has no 测试程序, so saving under a new name replaces that
                // entry rather than adding one.
                Begin(ws, "btnSaveProgram_Click");
                NameIt("熔接A");
                // 复制得到“熔接A-副本”，命名为“熔接B”，把副本的占空比改成60：原程序仍为30
                Begin(ws, "btnCopy_Click");
                NameIt("熔接B");
                // Step 3 of the copy is 开启激光; the asserts on file[1] and file[2] show that editing
                // it leaves the original at 30, so the copy does not share its steps.
                PickStep(ws, 3);
                Edit(ws, 0, "60");
                Begin(ws, "btnNewProgram_Click");
                NameIt("临时");
                // Deleting the selected program 临时 leaves 熔接B selected, as asserted below.
                App.Call("btnDeleteProgram_Click", target: ws);
                Assert.Equal(new[] { "默认程序", "熔接A", "熔接B" }, Items("cbWeldProgram", ws));
                Assert.Equal("熔接B", App.Text("cbWeldProgram", ws));
                // Submit writes the whole program list to weldProgram.xml and closes the editor.
                Close(ws, "btnSubmit_Click");

                List<WeldProgarm> file;
                using (var fs = File.OpenRead(Xml))
                {
                    // Reads the file back with the same list type it was written as.
                    file = (List<WeldProgarm>)new XmlSerializer(typeof(List<WeldProgarm>)).Deserialize(fs);
                }
                Assert.Equal(new[] { "默认程序", "熔接A", "熔接B" }, file.Select(p => p.WeldProgramName));
                Assert.Equal(7, file[0].ProgramSteps.Count);
                foreach (var p in new[] { file[1], file[2] })
                {
                    Assert.Equal(new[] { "开灯", "左推进", "分割线", "开启激光", "关闭激光" }, p.ProgramSteps.Select(s => s.commandName));
                    var al = (AdvanceLeft)p.ProgramSteps[1];
                    // Only row 0 (500) was edited, so speed 1000, switch false and threshold 10
                    // are the step's defaults.
                    Assert.Equal(new object[] { 500.0, 1000.0, false, 10.0 }, new object[] { al.MoveDist, al.MoveSpeed, al.TensionSwitch, al.TensionLimit });
                    Assert.Equal("熔接", ((PartitionLine)p.ProgramSteps[2]).PartiionText);
                }
                Assert.Equal(30, ((OpenLaser)file[1].ProgramSteps[3]).LaserPower);
                Assert.Equal(60, ((OpenLaser)file[2].ProgramSteps[3]).LaserPower);

                for (int i = 1; i <= 4; i++)
                {
                    // The main form's four selectors cbWeldProgram1..4 list the new programs but
                    // keep 默认程序 selected.
                    Assert.Equal(new[] { "默认程序", "熔接A", "熔接B" }, Items("cbWeldProgram" + i, App.Form));
                    Assert.Equal("默认程序", App.Text("cbWeldProgram" + i));
                }

                // 程序表文件是新建的空文件：编辑器照样打开，没有程序
                File.WriteAllBytes(Xml, new byte[0]);
                WeldSetForm empty = OpenEditor();
                // A zero-length file yields an editor with no programs instead of an exception.
                Assert.Empty(Items("cbWeldProgram", empty));
                Close(empty, "btnCancel_Click");
            }
            finally
            {
                RestorePrograms(original);
            }
        }

        /// <summary>Closes any dialog left open (nested ones first).</summary>
        static void CloseDialogs()
        {
            // OpenForms lists forms in opening order, so reversing it closes nested dialogs before
            // the dialogs that own them; the main form is skipped.
            foreach (Form f in App.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != App.Form).Reverse().ToArray()))
            {
                App.Ui(() => f.Close());
            }
        }

        /// <summary>Writes the program file back and lets the editor reload the four selectors from it.</summary>
        static void RestorePrograms(byte[] original)
        {
            // Dialogs are closed first so that the editor opened below is the only one showing.
            CloseDialogs();
            File.WriteAllBytes(Xml, original);
            // Submitting the editor makes the main form reload its four selectors from the
            // restored file.
            Close(OpenEditor(), "btnSubmit_Click");
            // Submitting re-serializes the list, so the original bytes are written once more to
            // leave the file exactly as it was.
            File.WriteAllBytes(Xml, original);
        }

        // 规则：步骤参数的检查——占空比 0-90 且保留一位小数，拉力阈值 0-90 取整，非数字置0；取消不写文件
        [Fact]
        public void ParameterChecksRoundRejectAndResetCells()
        {
            App.Start();
            byte[] original = File.ReadAllBytes(Xml);
            try
            {
                WeldSetForm ws = OpenEditor();
                // The mark is taken before any edit, so every message box checked below comes from
                // this test.
                int mark = Mark();
                // 默认程序第4步“开启激光”：45.67 存为 45.7；95 超出 0-90 → 提示，格子和步骤都置0
                PickStep(ws, 4);
                Edit(ws, 0, "45.67");
                // 45.67 keeps one decimal place and is stored as 45.7.
                Assert.Equal(45.7, ((OpenLaser)Steps(ws)[4]).LaserPower);
                Edit(ws, 0, "95");
                WaitMessage(mark, "光源占空比取值范围为0-90，请重新输入！");
                Assert.Equal("0", Cell(ws, 0));
                Assert.Equal(0, ((OpenLaser)Steps(ws)[4]).LaserPower);
                // 第5步“等待”：非数字 → 提示并置0
                PickStep(ws, 5);
                Edit(ws, 0, "abc");
                WaitMessage(mark, "请输入数字！");
                Assert.Equal(0, ((WaitCommand)Steps(ws)[5]).WaitTime);

                // 新加“左推进”：阈值(第3行) 95 → 提示置0，12.6 → 13；开关格 "True" 不当数字检查
                Pick("WeldCommandList", ws, "左推进");
                Edit(ws, 3, "95");
                WaitMessage(mark, "拉力监测取值范围为0-90，请重新输入！");
                Assert.Equal("0", Cell(ws, 3));
                Edit(ws, 3, "12.6");
                Assert.Equal("13", Cell(ws, 3));
                // A second mark taken after the rounding, so the check at the end sees only
                // messages from the switch edit onward.
                int noText = Mark();
                // Row 2 is the switch; the DoesNotContain check below proves that "True" raised no
                // "请输入数字！" box.
                Edit(ws, 2, "True");
                App.Call("btnAddStep_Click", target: ws);
                var al = (AdvanceLeft)Steps(ws).Last();
                Assert.True(al.TensionSwitch);
                Assert.Equal(13, al.TensionLimit);
                // “双推进”的阈值在第5行：−3 低于0 → 提示置0
                Pick("WeldCommandList", ws, "双推进");
                Edit(ws, 5, "-3");
                WaitMessage(noText, "拉力监测取值范围为0-90，请重新输入！");
                Assert.Equal("0", Cell(ws, 5));
                lock (App.Messages)
                {
                    Assert.DoesNotContain("请输入数字！", App.Messages.Skip(noText));
                }
                Close(ws, "btnCancel_Click");
                // Cancel must leave the file byte-for-byte unchanged.
                Assert.Equal(original, File.ReadAllBytes(Xml));
            }
            finally
            {
                CloseDialogs();
                File.WriteAllBytes(Xml, original);
            }
        }

        // 规则：名称窗口拒绝空名和重名，指令窗口拒绝未选指令，两窗口都留着；取消后程序和步骤不变
        [Fact]
        public void NameAndCommandDialogsRefuseEmptyDuplicateAndNoSelection()
        {
            App.Start();
            try
            {
                WeldSetForm ws = OpenEditor();
                int mark = Mark();
                Begin(ws, "btnNewProgram_Click");
                SaveFileForm sf = App.Dialog<SaveFileForm>();
                // A name of only spaces counts as empty.
                App.SetText("tbName", "  ", sf);
                App.Call("btnConfirm_Click", target: sf);
                WaitMessage(mark, "名称不能为空！");
                // Surrounding spaces are ignored, so " 默认程序 " collides with the existing name and
                // the dialog stays open.
                App.SetText("tbName", " 默认程序 ", sf);
                App.Call("btnConfirm_Click", target: sf);
                WaitMessage(mark, "该名称已存在！");
                Assert.True(App.Ui(() => sf.Visible));
                Close(sf, "btnCancel_Click");
                // Cancelling the name dialog adds no program.
                Assert.Equal(new[] { "默认程序" }, Items("cbWeldProgram", ws));

                PickStep(ws, 0);
                Begin(ws, "btnInsert_Click");
                WeldCommandForm wc = App.Dialog<WeldCommandForm>();
                // Confirming with no command selected is refused and the dialog stays open.
                App.Call("btnConfirm_Click", target: wc);
                WaitMessage(mark, "请选择命令！");
                Assert.True(App.Ui(() => wc.Visible));
                Close(wc, "btnCancel_Click");
                Assert.Equal(7, Items("WeldStepList", ws).Length);
                // Cancelling the insert keeps 7 steps and leaves the selection on step 0.
                Assert.Equal(0, App.Ui(() => App.Get<ListBox>("WeldStepList", ws).SelectedIndex));
                Close(ws, "btnCancel_Click");
            }
            finally
            {
                CloseDialogs();
            }
        }

        static double PrfPos(short axis)
        {
            // Reads one axis (count 1); the clock value is discarded.
            gts.mc.GT_GetPrfPos(axis, out double pos, 1, out uint clk);
            return pos;
        }

        static int Sts(short axis)
        {
            gts.mc.GT_GetSts(axis, out int sts, 1, out uint clk);
            return sts;
        }

        static void WaitAxis(short axis)
        {
            // Polls the axis status until bit value 1024 reads 0, for at most 5000 ms.
            App.WaitUntil(() => (Sts(axis) & 1024) == 0, 5000);
        }

        // 任务24：Axis 的 ClearPos、ScanMove、GetVel、GetDist、GetPos、PTMove、CloseLmt、ChangeJogMoveSpeed，及 ControlCard.GetAdcValue
        [Fact]
        public void AxisClearsScansPtMovesJogsAndSwitchesLimitsOff()
        {
            App.Start();
            Axis ax = WeldForm.axisFixtrueLeft;   // GTS 轴1，DisToPos 2000 脉冲/mm
            short n = ax.AxisNo;
            WaitAxis(n);
            // Rounded so the final PrfPos assert can compare exactly after the move back.
            double p0 = Math.Round(PrfPos(n));
            try
            {
                // Card is reached through Any because it may not be public; GetAdcValue's result
                // is not checked, so the call only has to run without throwing.
                object card = typeof(Axis).GetProperty("Card", Any).GetValue(ax);
                card.GetType().GetMethod("GetAdcValue").Invoke(card, new object[] { (short)0 });
                ax.ClearPos();
                Assert.Equal(0, PrfPos(n));
                // ScanMove(2000, 5000)：2000·2000/2000 = 2000 脉冲，5000·2000/10⁶ = 10 脉冲/ms；位置0 不大于0 → 到 +2000
                ax.ScanMove(2000, 5000);
                Assert.Equal(5000, ax.GetVel()[0], 6);    // 10·10⁶/2000
                WaitAxis(n);
                // GetPos reports pulses here: 2000 pulses after the first scan.
                Assert.Equal(2000, ax.GetPos());
                Assert.Equal(1000, ax.GetDist(), 6);      // 2000/2000·1000
                // 从 +2000 再扫：1000 脉冲，200 脉冲/ms，越过零点到 −1000
                ax.ScanMove(1000, 100000);
                WaitAxis(n);
                Assert.Equal(-1000, ax.GetPos());
                // 1000 pulses / 2000 pulses per mm × 1000 = 500.
                Assert.Equal(500, ax.GetDist(), 6);

                // 关限位后 PT：先清零，10 ms 到 1000，50 ms 到 41000，越过 +40000 不停
                ax.CloseLmt();
                ax.PTMove(new List<double> { 1000, 41000 }, new List<int> { 10, 50 }, new List<short> { 0, 0 });
                WaitAxis(n);
                Assert.Equal(41000, PrfPos(n));
                // With limits switched off, bit 32 stays clear even past +40000.
                Assert.Equal(0, Sts(n) & 32);
                ax.Initial();                             // 限位重新打开：41000 ≥ 40000 → 正限位位32
                Assert.Equal(32, Sts(n) & 32);

                // 负向点动 −2 脉冲/ms，改速为 −20：GetVel = 20·10⁶/2000 = 10000
                ax.JogMove(2, 1);
                ax.ChangeJogMoveSpeed(-20);
                gts.mc.GT_GetPrfVel(n, out double vel, 1, out uint clk);
                // The card's profile velocity reads −20 pulses/ms directly after the speed change.
                Assert.Equal(-20, vel);
                Assert.Equal(10000, ax.GetVel()[0], 6);
                // Confirms the jog is moving the axis down, below the +40000 positive limit.
                App.WaitUntil(() => PrfPos(n) < 40000, 2000);
            }
            finally
            {
                ax.StopMove();
                WaitAxis(n);
                // Initial switches the limits back on before the axis is moved home.
                ax.Initial();
                ax.ClearPos();
                // After ClearPos the current point is 0, so moving to p0 / DisToPos mm puts the
                // profile position back at p0 pulses.
                ax.PointMove(p0 / ax.DisToPos);
                WaitAxis(n);
            }
            Assert.Equal(p0, PrfPos(n));
            // Neither limit bit (32 or 64) may remain set after the restore.
            Assert.Equal(0, Sts(n) & (32 | 64));
        }

        static uint Moving(int axis)
        {
            uint status = 0;
            // The tests treat a motion status of 0 as stopped.
            Pci9014.CPci9014.p9014_get_motion_status(axis, ref status);
            return status;
        }

        static uint DoWord(int card)
        {
            uint word = 0;
            // Reads the whole output word of one card.
            Pci9014.CPci9014.p9014_get_do(card, ref word);
            return word;
        }

        // 任务24：CardAxis9014 的 SetVel、PointMove、GetCurVel、GetPos、SetHome
        [Fact]
        public void FixtureAxisSetsSpeedMovesAndReadsBack()
        {
            App.Start();
            CardAxis9014 fx = WeldForm.fixtrueLeft3;
            int n = fx.AxisNo;
            App.WaitUntil(() => Moving(n) == 0, 5000);
            fx.GetPos();
            // GetPos refreshes the Position field, which is kept as the start position for the
            // restore.
            int p0 = fx.Position;
            try
            {
                // SetVel(5000)：起始=最大=5000 计数/s；相对 +1000 走 0.2 s
                fx.SetVel(5000);
                fx.PointMove(1000);
                fx.GetCurVel();
                // CurVel reads 5000 while the 0.2 s move is still running and 0 once it has
                // stopped.
                Assert.Equal(5000, fx.CurVel);
                App.WaitUntil(() => Moving(n) == 0, 5000);
                fx.GetPos();
                Assert.Equal(p0 + 1000, fx.Position);
                fx.GetCurVel();
                Assert.Equal(0, fx.CurVel);
                // SetHome：当前位置记为 0，原点电平仍是轴设定的电平（此处设为高有效 1）
                fx.HomeLevel = 1;
                fx.Initial();
                // App.Log captures what is written to standard error during SetHome; the line must
                // carry the axis number, home mode 0 and the level 1 set just before.
                Assert.Contains("p9014: axis " + n + " home mode 0 level 1", App.Log(fx.SetHome));
                fx.GetPos();
                Assert.Equal(0, fx.Position);
                fx.PointMove(-1000);
                App.WaitUntil(() => Moving(n) == 0, 5000);
                fx.GetPos();
                Assert.Equal(-1000, fx.Position);
            }
            finally
            {
                fx.Stop();
                fx.HomeLevel = 0;
                fx.Initial();
                // Writes the start position back into the axis position register directly, without
                // moving.
                Pci9014.CPci9014.p9014_set_pos(n, 0, p0);
            }
        }

        // 任务24：ControlCards9014 的 CloseAxis、SetDo、GetDo
        [Fact]
        public void FixtureCardsSwitchOutputs()
        {
            App.Start();
            // The class is reached by name through reflection rather than referenced as a type.
            Type t = typeof(WeldForm).Assembly.GetType("四光束熔接系统.ControlCards9014");
            // AllCards9014 is static, so GetValue takes null.
            object cards = t.GetProperty("AllCards9014").GetValue(null);
            // Wraps GetDo so the asserts read as plain bool calls.
            Func<int, uint, bool> getDo = (c, b) => (bool)t.GetMethod("GetDo").Invoke(cards, new object[] { c, b });
            // The output words of both cards are saved for the finally block.
            uint w0 = DoWord(0), w1 = DoWord(1);
            try
            {
                // 输出全开（低有效，写0）时 CloseAxis 把两块卡的 2、3、6、7 号输出全关（写1）→ 0xCC 全置位
                Pci9014.CPci9014.p9014_set_do(0, 0);
                Pci9014.CPci9014.p9014_set_do(1, 0);
                t.GetMethod("CloseAxis").Invoke(null, null);
                // Mask 0xCC is bits 2, 3, 6 and 7; all four must read 1 (off) on both cards.
                Assert.Equal(0xCCu, DoWord(0) & 0xCC);
                Assert.Equal(0xCCu, DoWord(1) & 0xCC);
                // Because outputs are low-active, a set bit reads back as off.
                Assert.False(getDo(0, 2));
                Assert.False(getDo(1, 7));
                // SetDo(0, 5, 开) 写0：第5位 (0x20) 清零，GetDo 读回开；关则置位
                t.GetMethod("SetDo").Invoke(cards, new object[] { 0, 5u, true });
                Assert.Equal(0u, DoWord(0) & 0x20);
                Assert.True(getDo(0, 5));
                t.GetMethod("SetDo").Invoke(cards, new object[] { 0, 5u, false });
                Assert.Equal(0x20u, DoWord(0) & 0x20);
                Assert.False(getDo(0, 5));
            }
            finally
            {
                // The saved output words are restored whether or not the asserts passed.
                Pci9014.CPci9014.p9014_set_do(0, w0);
                Pci9014.CPci9014.p9014_set_do(1, w1);
            }
        }

        // 任务24：CameraCreate 的 LoadConfig、Open、Restart 和 CountFrame 事件
        [Fact]
        public void CameraLoadsConfigReopensRestartsAndCountsFrames()
        {
            App.Start();
            CameraCreate cam = WeldForm.cameraY;
            // The index passed to Open is y.png's position among the frames folder's PNGs sorted
            // by ordinal name.
            uint index = (uint)Directory.GetFiles(Path.Combine(App.Dir, "frames"), "*.png")
                .Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToList().IndexOf("y.png");
            int frames = 0;
            // Only 640-wide frames with a non-null data pointer are counted.
            EventHandler<NewFrameEventArgs> count = (s, e) =>
            {
                if (e.Frame.iWidth == 640 && e.FrameData != IntPtr.Zero)
                {
                    frames++;
                }
            };
            string backup = Path.Combine(App.Dir, "cameraY.bak"), cfg = Path.Combine(App.Dir, "cameraY.test");
            // The current settings are saved first so finally can reload them.
            cam.SaveConfig(backup);
            cam.CountFrame += count;
            try
            {
                // Frames must already be arriving before the config is changed.
                App.WaitUntil(() => frames >= 2, 3000);
                // The config is one key=value pair per line.
                File.WriteAllLines(cfg, new[] { "Exposure=2500", "AnalogGain=2", "AeOperation=AE_OP_OFF",
                    "AeMode=AE_MODE_AE_ONLY", "AeTarget=100", "AntiFlick=ANTIFLICK_50HZ" });
                cam.LoadConfig(cfg);
                Assert.Equal(2500, cam.GetExposure());
                Assert.Equal(2f, cam.GetAnalogGain());
                Assert.Equal(DVPCameraType.dvpAeMode.AE_MODE_AE_ONLY, cam.GetAeMode());
                Assert.Equal(100, cam.GetAeTarget());
                Assert.Equal(DVPCameraType.dvpAntiFlick.ANTIFLICK_50HZ, cam.GetAntiFlick());
                // 关掉后句柄无效（曝光读不到 → 0）；Open(序号) 重新打开，Restart 让帧重新来
                cam.Close();
                Assert.Equal(0, cam.GetExposure());
                // 关掉后 SDK 的帧缓冲已释放，预览重画时仍画出自己存下的最后一帧（第250列第234行是左光纤）
                CameraPreview y = WeldForm.cameraPreviewY;
                App.Ui(() => y.Refresh());
                System.Drawing.Bitmap shot = CameraTests.Shot(y);
                Assert.True(shot.GetPixel(shot.Width * 250 / 640, shot.Height * 234 / 480).R < 99);
                cam.Open(index);
                Assert.Equal(2500, cam.GetExposure());
                // The count is reset before Restart, so two new frames must arrive after the
                // restart.
                frames = 0;
                cam.Restart();
                App.WaitUntil(() => frames >= 2, 3000);
            }
            finally
            {
                // The handler is removed and the camera reopened, restarted and given its saved
                // settings, even if an assert failed while it was closed.
                cam.CountFrame -= count;
                cam.Open(index);
                cam.Restart();
                cam.LoadConfig(backup);
            }
            // Waits for the preview's fCount to read 2 again before the test ends.
            App.WaitUntil(() => WeldForm.cameraPreviewY.fCount == 2, 3000);
        }
    }
}
