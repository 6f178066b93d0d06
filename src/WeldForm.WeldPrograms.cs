/*
 * Part of the main weld form. Each of the four weld buttons looks up the program named in its
 * combo box and runs that program's steps one by one on a background thread, stored in the shared
 * runThread field. The steps dialog reloads every program from the XML file at filePath and
 * refills all four combo boxes in list order. The text-box handlers parse times and powers into
 * shared fields and redraw two charts through ChartChange. The program-path button loads one
 * program file, reads its parameters from fixed step positions and writes them back into the text
 * boxes, which fires those same handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace 四光束熔接系统
{
    public partial class WeldForm : Form
    {
        //熔接程序1按钮
        private void btnWeld1_Click(object sender, EventArgs e)
        {
            // The running check comes first, so a second click during a weld only shows a message
            // and starts nothing new.
            if (WeldRunning())
            {
                return;
            }
            // A false result from CutAngleLimit stops the weld here, and the only effect is the
            // message in the else branch.
            if (CutAngleLimit())
            {
                tbWeldMessage.Text = "";
                // SelectedIndex is -1 when the box text was typed rather than picked. The loop
                // then takes the first item whose string equals that text. For example, typed "A"
                // with items ["B","A"] gives index 1.
                int index = cbWeldProgram1.SelectedIndex;
                if (index == -1)
                {
                    string select_program = cbWeldProgram1.Text;
                    for(int i = 0;i < cbWeldProgram1.Items.Count;i++)
                    {
                        if (select_program == cbWeldProgram1.Items[i].ToString())
                        {
                            index = i;
                            break;
                        }
                    }
                }
                // This assumes the combo box items are in the same order as weldProgarms_list.
                // btnSteps_Click keeps that true by refilling the items from the list in list
                // order.
                // 选择框里的名字不是任何一个程序时不熔接
                if (index == -1)
                {
                    MessageBox.Show("未找到熔接程序！");
                    return;
                }
                // The index is used directly on weldProgarms_list, so it is only valid while the
                // items mirror the list.
                WeldProgarm select_weldProgram = weldProgarms_list[index];
                // The lambda captures the local select_weldProgram. If btnSteps_Click later
                // assigns a new list to weldProgarms_list, a run already started keeps stepping
                // through the program it was given.
                runThread = new Thread(() =>
                {
                    // Steps run strictly in list order, and each Excute call must return before
                    // the next step begins. An exception from any step ends the loop, and the
                    // final completion line is then never written.
                    foreach (WeldCommand command in select_weldProgram.ProgramSteps)
                    {
                        // Only this first button logs a start line before each step as well as a
                        // completion line after it.
                        tbWeldMessage.Text += command.commandName + "开始\r\n";
                        command.Excute();
                        tbWeldMessage.Text += command.commandName + "完成\r\n";
                    }
                    tbWeldMessage.Text += "熔接完成！\r\n";
                });
                runThread.Start();
            }
            else
            {
                MessageBox.Show("切割角过大！");
            }
        }
        //熔接程序2按钮
        private void btnWeld2_Click(object sender, EventArgs e)
        {
            if (WeldRunning())
            {
                return;
            }
            if (CutAngleLimit())
            {
                tbWeldMessage.Text = "";
                // The same lookup as button 1, using this button's own combo box: exact
                // SelectedIndex first, then a text match over the items.
                int index = cbWeldProgram2.SelectedIndex;
                if (index == -1)
                {
                    string select_program = cbWeldProgram2.Text;
                    for (int i = 0; i < cbWeldProgram2.Items.Count; i++)
                    {
                        if (select_program == cbWeldProgram2.Items[i].ToString())
                        {
                            index = i;
                            break;
                        }
                    }
                }
                // 选择框里的名字不是任何一个程序时不熔接
                if (index == -1)
                {
                    MessageBox.Show("未找到熔接程序！");
                    return;
                }
                // Index lookup into the shared program list, with the same ordering requirement as
                // the first button.
                WeldProgarm select_weldProgram = weldProgarms_list[index];
                runThread = new Thread(() =>
                {
                    foreach (WeldCommand command in select_weldProgram.ProgramSteps)
                    {
                        // Buttons 2 to 4 log only a line after each step finishes, with no start
                        // line.
                        command.Excute();
                        tbWeldMessage.Text += command.commandName + "完成\r\n";
                    }
                    tbWeldMessage.Text += "熔接完成！\r\n";
                });
                runThread.Start();
            }
            else
            {
                MessageBox.Show("切割角过大！");
            }
        }
        //熔接程序3按钮
        private void btnWeld3_Click(object sender, EventArgs e)
        {
            if (WeldRunning())
            {
                return;
            }
            if (CutAngleLimit())
            {
                tbWeldMessage.Text = "";
                // Same selection-then-text-match lookup, here for the third combo box.
                int index = cbWeldProgram3.SelectedIndex;
                if (index == -1)
                {
                    string select_program = cbWeldProgram3.Text;
                    for (int i = 0; i < cbWeldProgram3.Items.Count; i++)
                    {
                        if (select_program == cbWeldProgram3.Items[i].ToString())
                        {
                            index = i;
                            break;
                        }
                    }
                }
                // 选择框里的名字不是任何一个程序时不熔接
                if (index == -1)
                {
                    MessageBox.Show("未找到熔接程序！");
                    return;
                }
                WeldProgarm select_weldProgram = weldProgarms_list[index];
                runThread = new Thread(() =>
                {
                    foreach (WeldCommand command in select_weldProgram.ProgramSteps)
                    {
                        // Steps run in order; the log gets a line only after each Excute returns.
                        command.Excute();
                        tbWeldMessage.Text += command.commandName + "完成\r\n";
                    }
                    tbWeldMessage.Text += "熔接完成！\r\n";
                });
                runThread.Start();
            }
            else
            {
                MessageBox.Show("切割角过大！");
            }
        }
        //熔接程序4按钮
        private void btnWeld4_Click(object sender, EventArgs e)
        {
            if (WeldRunning())
            {
                return;
            }
            if (CutAngleLimit())
            {
                tbWeldMessage.Text = "";
                // Same lookup for the fourth combo box.
                int index = cbWeldProgram4.SelectedIndex;
                if (index == -1)
                {
                    string select_program = cbWeldProgram4.Text;
                    for (int i = 0; i < cbWeldProgram4.Items.Count; i++)
                    {
                        if (select_program == cbWeldProgram4.Items[i].ToString())
                        {
                            index = i;
                            break;
                        }
                    }
                }
                // 选择框里的名字不是任何一个程序时不熔接
                if (index == -1)
                {
                    MessageBox.Show("未找到熔接程序！");
                    return;
                }
                WeldProgarm select_weldProgram = weldProgarms_list[index];
                runThread = new Thread(() =>
                {
                    foreach (WeldCommand command in select_weldProgram.ProgramSteps)
                    {
                        // Same sequential step loop; a step's line appears only once it completes.
                        command.Excute();
                        tbWeldMessage.Text += command.commandName + "完成\r\n";
                    }
                    tbWeldMessage.Text += "熔接完成！\r\n";
                });
                runThread.Start();
            }
            else
            {
                MessageBox.Show("切割角过大！");
            }
        }
        /// <summary>
        /// 熔接线程还在运行时提示并返回true，不让第二个线程同时向机器发指令
        /// </summary>
        private bool WeldRunning()
        {
            // runThread is null before the first weld. IsAlive becomes false once the thread's
            // lambda returns, so a finished run no longer blocks a new one.
            if (runThread != null && runThread.IsAlive)
            {
                MessageBox.Show("熔接程序正在运行！");
                return true;
            }
            return false;
        }
        //选择程序步骤按钮
        private void btnSteps_Click(object sender, EventArgs e)
        {
            // 记录当前下面4个程序的选择
            string program1 = cbWeldProgram1.Text;
            // All four texts are captured before the items are cleared, so they can be applied
            // again after the refill.
            string program2 = cbWeldProgram2.Text;
            string program3 = cbWeldProgram3.Text;
            string program4 = cbWeldProgram4.Text;
            // 有先后程序的改变就把下面4个程序全部更新
            WeldSetForm weldSetForm = new WeldSetForm();
            // The lists are refreshed only when the dialog closes with OK. Any other result leaves
            // the items and weldProgarms_list unchanged.
            if (weldSetForm.ShowDialog() == DialogResult.OK)
            {
                cbWeldProgram1.Items.Clear();
                cbWeldProgram2.Items.Clear();
                cbWeldProgram3.Items.Clear();
                cbWeldProgram4.Items.Clear();
                // OpenOrCreate creates an empty file at filePath if none exists. The finally block
                // closes the stream even when Deserialize throws. The exception then leaves this
                // handler with the combo boxes already cleared.
                FileStream fileStream = new FileStream(filePath, FileMode.OpenOrCreate);
                // The serializer type comes from the current list object at run time, so
                // weldProgarms_list must be non-null on entry.
                XmlSerializer xmlSerializer = new XmlSerializer(weldProgarms_list.GetType());
                try
                {
                    weldProgarms_list = (List < WeldProgarm >) xmlSerializer.Deserialize(fileStream);
                }
                finally
                {
                    fileStream.Close();
                }
                // All four boxes are filled in the same list order, which keeps the index mapping
                // the weld buttons depend on.
                foreach (WeldProgarm weldProgarm in weldProgarms_list)
                {
                    cbWeldProgram1.Items.Add(weldProgarm.WeldProgramName);
                    cbWeldProgram2.Items.Add(weldProgarm.WeldProgramName);
                    cbWeldProgram3.Items.Add(weldProgarm.WeldProgramName);
                    cbWeldProgram4.Items.Add(weldProgarm.WeldProgramName);
                }
                // Selections are restored by Text, not index. A program that kept its name stays
                // selected even if its position changed. If its name is gone, the text stays and
                // the weld buttons report that no such program is found.
                cbWeldProgram1.Text = program1;
                cbWeldProgram2.Text = program2;
                cbWeldProgram3.Text = program3;
                cbWeldProgram4.Text = program4;
            }
        }
        //赋值图形
        private void ChartChange()
        {
            // The chart is redrawn only if at least one duration is nonzero. weldTime is their
            // sum, and each percent is that phase's share of a 0–100 axis. Example: times 2, 1, 5,
            // 2 give weldTime 10 and percents 20, 10, 50, 20, so the phase boundaries fall at 20,
            // 30, 80 and 100.
            if (prefuseTime!=0 || laserTime1 != 0 || laserTime2 != 0 || pullTime != 0)
            {
                weldTime = prefuseTime + laserTime1 + laserTime2 + pullTime;
                double prefusePercent = prefuseTime * 100 / weldTime;
                double laserPercent1 = laserTime1 * 100 / weldTime;
                double laserPercent2 = laserTime2 * 100 / weldTime;
                double pullPercent = pullTime * 100 / weldTime;

                //给预热功率赋值
                chart1.Series[0].Points[1].YValues[0] = prefusePower;
                //给预热区赋值
                chart1.Series[1].Points[1].XValue = prefusePercent / 2;
                chart1.Series[1].Points[2].XValue = prefusePercent;
                chart1.Series[1].Points[0].YValues[0] = prefusePower;
                chart1.Series[1].Points[1].YValues[0] = prefusePower;
                chart1.Series[1].Points[2].YValues[0] = prefusePower;
                //给靠拢区赋值
                chart1.Series[2].Points[0].XValue = prefusePercent;
                chart1.Series[2].Points[1].XValue = prefusePercent;
                chart1.Series[2].Points[0].YValues[0] = prefusePower;
                chart1.Series[2].Points[1].YValues[0] = laserPower1;
                //给重叠区赋值
                chart1.Series[3].Points[0].XValue = prefusePercent;
                chart1.Series[3].Points[1].XValue = laserPercent1/2 + prefusePercent;
                chart1.Series[3].Points[2].XValue = laserPercent1 + prefusePercent;
                chart1.Series[3].Points[0].YValues[0] = laserPower1;
                chart1.Series[3].Points[1].YValues[0] = laserPower1;
                chart1.Series[3].Points[2].YValues[0] = laserPower1;
                //给熔接准备区赋值
                chart1.Series[4].Points[0].XValue = laserPercent1 + prefusePercent;
                chart1.Series[4].Points[1].XValue = laserPercent1 + prefusePercent;
                chart1.Series[4].Points[0].YValues[0] = laserPower1;
                chart1.Series[4].Points[1].YValues[0] = laserPower2;
                //给熔接区赋值
                chart1.Series[5].Points[0].XValue = laserPercent1 + prefusePercent;
                chart1.Series[5].Points[1].XValue = laserPercent2 / 2 + laserPercent1 + prefusePercent;
                chart1.Series[5].Points[2].XValue = laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[5].Points[0].YValues[0] = laserPower2;
                chart1.Series[5].Points[1].YValues[0] = laserPower2;
                chart1.Series[5].Points[2].YValues[0] = laserPower2;
                //给回拉区赋值
                chart1.Series[6].Points[0].XValue = laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[6].Points[1].XValue = laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[6].Points[0].YValues[0] = laserPower2;
                chart1.Series[6].Points[1].YValues[0] = pullPower;
                //给回拉区赋值
                chart1.Series[7].Points[0].XValue = laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[7].Points[1].XValue = pullPercent / 2 + laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[7].Points[2].XValue = pullPercent + laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[7].Points[0].YValues[0] = pullPower;
                chart1.Series[7].Points[1].YValues[0] = pullPower;
                chart1.Series[7].Points[2].YValues[0] = pullPower;
                // Series 8 sits at the far right boundary. Only its first point's height, the pull
                // power, is set here.
                chart1.Series[8].Points[0].XValue = pullPercent + laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[8].Points[1].XValue = pullPercent + laserPercent2 + laserPercent1 + prefusePercent;
                chart1.Series[8].Points[0].YValues[0] = pullPower;

                //给位置赋值
                chart2.Series[0].Points[1].XValue = prefusePercent / 2;
                chart2.Series[0].Points[2].XValue = prefusePercent;
                chart2.Series[1].Points[0].XValue = prefusePercent;
                chart2.Series[1].Points[1].XValue = laserPercent1 + prefusePercent;
                chart2.Series[2].Points[0].XValue = laserPercent1 + prefusePercent;
                chart2.Series[2].Points[1].XValue = laserPercent2 + laserPercent1 + prefusePercent;
                chart2.Series[3].Points[0].XValue = laserPercent2 + laserPercent1 + prefusePercent;
                chart2.Series[3].Points[1].XValue = pullPercent / 2 + laserPercent2 + laserPercent1 + prefusePercent;
                chart2.Series[3].Points[2].XValue = pullPercent + laserPercent2 + laserPercent1 + prefusePercent;
            }
        }
        //预热时间改变事件
        private void tbPrefuseTime_TextChanged(object sender, EventArgs e)
        {
            // TryParse writes prefuseTime directly. On failure, such as empty text, the field
            // becomes 0 and the text is reset to "0". That new text raises this handler again,
            // which parses and redraws.
            if (double.TryParse(tbPrefuseTime.Text, out prefuseTime))
            {
                // An empty label hides the caption on the midpoint when the phase has zero width.
                if(prefuseTime==0)
                    //给标签设置暂无数据
                    chart1.Series[1].Points[1].Label = "";
                else
                    //给标签设置预热时间
                    chart1.Series[1].Points[1].Label = "预热\n时间";
                ChartChange();
            }
            else
                tbPrefuseTime.Text = "0";
        }
        //重叠區時間改变事件
        private void tbLaserTime1_TextChanged(object sender, EventArgs e)
        {
            if (double.TryParse(tbLaserTime1.Text, out laserTime1))
            {
                if (laserTime1 == 0)
                {
                    // With zero overlap time, the overlap power is copied from the preheat power,
                    // so the edges in series 2 and 4 collapse to flat lines. Writing
                    // tbLaserPower1.Text runs its own handler, which parses and redraws before the
                    // ChartChange below.
                    tbLaserPower1.Text = tbPrefusePower.Text;
                    //给标签设置暂无数据
                    chart1.Series[3].Points[0].Label = "";
                    chart1.Series[3].Points[1].Label = "";
                }
                else
                {
                    //给标签设置重叠功率
                    chart1.Series[3].Points[0].Label = "重叠\n功率";
                    chart1.Series[3].Points[1].Label = "重叠\n时间";
                }
                    
                ChartChange();
            }
            else
                tbLaserTime1.Text = "0";
        }
        //熔接區時間改变事件
        private void tbLaserTime2_TextChanged(object sender, EventArgs e)
        {
            // Same parse-or-reset pattern as the other time boxes, here feeding laserTime2.
            if (double.TryParse(tbLaserTime2.Text, out laserTime2))
            {

                if (laserTime2 == 0)
                {
                    // The same collapsing chain one phase later: with zero weld time, the weld
                    // power takes the overlap power's text.
                    tbLaserPower2.Text = tbLaserPower1.Text;
                    //给标签设置暂无数据
                    chart1.Series[5].Points[0].Label = "";
                    chart1.Series[5].Points[1].Label = "";
                }
                else
                {
                    //给标签设置熔接功率
                    chart1.Series[5].Points[0].Label = "熔接\n功率";
                    chart1.Series[5].Points[1].Label = "熔接\n时间";
                }
                    
                ChartChange();
            }
            else
                tbLaserTime2.Text = "0";
        }
        //回拉時間改变事件
        private void tbPullTime_TextChanged(object sender, EventArgs e)
        {
            // Same parse-or-reset pattern, here feeding pullTime.
            if (double.TryParse(tbPullTime.Text , out pullTime))
            {
                if (pullTime == 0)
                {
                    // With zero pull time, the pull power follows the weld power, so the last
                    // phase adds no step to the curve.
                    tbPullPower.Text = tbLaserPower2.Text;
                    //给标签设置暂无数据
                    chart1.Series[7].Points[0].Label = "";
                    chart1.Series[7].Points[1].Label = "";
                }
                else
                {
                    //给标签设置回拉功率
                    chart1.Series[7].Points[0].Label = "回拉\n功率";
                    chart1.Series[7].Points[1].Label = "回拉\n时间";
                }
                    
                ChartChange();
            }
            else
                tbPullTime.Text = "0";
        }
        //预热功率改变事件
        private void tbPrefusePower_TextChanged(object sender, EventArgs e)
        {
            // The power handlers only parse and redraw; chart labels are left unchanged. Failed
            // text is reset to "0", which re-enters the handler.
            if (double.TryParse(tbPrefusePower.Text, out prefusePower))
            {
                ChartChange();
            }
            else
                tbPrefusePower.Text = "0";
        }
        //重叠功率改变事件
        private void tbLaserPower1_TextChanged(object sender, EventArgs e)
        {
            // Overlap power follows the same parse, redraw or reset pattern. It also runs when the
            // overlap or weld time handlers copy text in.
            if (double.TryParse(tbLaserPower1.Text, out laserPower1))
            {
                ChartChange();
            }
            else
                tbLaserPower1.Text = "0";
        }
        //熔接功率改变事件
        private void tbLaserPower2_TextChanged(object sender, EventArgs e)
        {
            // Weld power follows the same pattern. It is also the source copied into the pull
            // power when pull time is zero.
            if (double.TryParse(tbLaserPower2.Text, out laserPower2))
            {
                ChartChange();
            }
            else
                tbLaserPower2.Text = "0";
        }
        //回拉功率改变事件
        private void tbPullPower_TextChanged(object sender, EventArgs e)
        {
            // Pull power follows the same parse, redraw or reset pattern as the other powers.
            if (double.TryParse(tbPullPower.Text, out pullPower))
            {
                ChartChange();
            }
            else
                tbPullPower.Text = "0";
        }
        //退靠轴移动距离改变事件
        private void tbPushDistance_TextChanged(object sender, EventArgs e)
        {
            // Distances update only their fields and do not redraw the chart themselves.
            if (double.TryParse(tbPushDistance.Text, out pushDistance))
            {
                // A zero push distance forces the overlap time text to "0". That chains into
                // tbLaserTime1_TextChanged, which copies the power and redraws.
                if (pushDistance == 0)
                    tbLaserTime1.Text = "0";
            }
            else
                tbPushDistance.Text = "0";
        }
        //回拉轴移动距离改变事件
        private void tbPullDistance_TextChanged(object sender, EventArgs e)
        {
            if (double.TryParse(tbPullDistance.Text, out pullDistance))
            {
                // Likewise, a zero pull distance zeroes the pull time through its text box, and
                // that handler then matches pull power to weld power.
                if (pullDistance == 0)
                    tbPullTime.Text = "0";
            }
            else
                tbPullDistance.Text = "0";
        }

        private void cbCA_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is only mirrored into isAngleOffset here; nothing else runs.
            isAngleOffset = cbCA.Checked;
        }

        private void tbAngleLimit_TextChanged(object sender, EventArgs e)
        {
            // On a failed parse, angleLimit becomes 0 and the text is reset to "0". The chart is
            // not touched.
            if (!double.TryParse(tbAngleLimit.Text , out angleLimit))
                tbAngleLimit.Text = "0";
        }

        private void btnProgramPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The folder is created first so the dialog always opens in an existing directory.
            if (!Directory.Exists(programPath))
                Directory.CreateDirectory(programPath);
            dialog.InitialDirectory = programPath;
            dialog.Filter = "xml文件(*.xml)|*.xml";
            //点击确定才进行路径操作
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //获取选择的文件名
                string fileName = Path.GetFileName(dialog.FileName);

                // 以读的方式打开指定的文件
                FileStream fileStream = new FileStream(dialog.FileName, FileMode.Open);
                // A single WeldProgarm is deserialized, with the type taken from
                // regular_weldProgarm, so that field must be non-null. The finally block closes
                // the file even if deserialization throws.
                XmlSerializer xmlSerializer = new XmlSerializer(regular_weldProgarm.GetType());
                try
                {
                    regular_weldProgarm = (WeldProgarm)xmlSerializer.Deserialize(fileStream);
                }
                finally
                {
                    fileStream.Close();
                }

                // Only the file name is shown, not its folder.
                tbProgramName.Text = fileName;

                // Parameters are read from fixed step positions: 15, 16, 60 and 70 to 78, plus the
                // last step. A list with fewer steps throws ArgumentOutOfRangeException. A step of
                // another type at one of these positions throws InvalidCastException. Either
                // exception leaves regular_weldProgarm already replaced by the loaded file.
                ChangeLaser changeLaser = (ChangeLaser)regular_weldProgarm.ProgramSteps[15];
                WaitCommand waitCommand1 = (WaitCommand)regular_weldProgarm.ProgramSteps[16];
                DoublePosition weldPosition = (DoublePosition)regular_weldProgarm.ProgramSteps[60];
                AdvanceDouble advanceDouble1 = (AdvanceDouble)regular_weldProgarm.ProgramSteps[70];
                ChangeLaser commandLaser1 = (ChangeLaser)regular_weldProgarm.ProgramSteps[71];
                WaitCommand waitCommand2 = (WaitCommand)regular_weldProgarm.ProgramSteps[72];
                ChangeLaser commandLaser2 = (ChangeLaser)regular_weldProgarm.ProgramSteps[73];
                AdvanceDouble advanceDouble2 = (AdvanceDouble)regular_weldProgarm.ProgramSteps[74];
                ChangeLaser commandLaser3 = (ChangeLaser)regular_weldProgarm.ProgramSteps[75];
                WaitCommand waitCommand3 = (WaitCommand)regular_weldProgarm.ProgramSteps[76];
                ChangeLaser commandLaser4 = (ChangeLaser)regular_weldProgarm.ProgramSteps[77];
                AdvanceDouble advanceDouble3 = (AdvanceDouble)regular_weldProgarm.ProgramSteps[78];
                CutAngleSet cutAngleSet = (CutAngleSet)regular_weldProgarm.ProgramSteps.Last();

                cleanPower = changeLaser.LaserPower;
                cleanTime = waitCommand1.WaitTime;
                // The form values are the stored values shifted by 50 in opposite directions. For
                // example, LeftPositionZ 30 shows a weld offset of 80, and LeftMoveDist 120 shows
                // a position offset of 70.
                weldOffset = weldPosition.LeftPositionZ+50;
                positionOffset = advanceDouble1.LeftMoveDist-50;
                prefusePower = commandLaser1.LaserPower;
                prefuseTime = waitCommand2.WaitTime;
                laserPower1 = commandLaser2.LaserPower;
                // Overlap time is derived as distance over speed, for example 0.5 / 0.25 = 2. The
                // push distance shown is twice LeftMoveDist, so 0.5 shows as 1.
                laserTime1 = advanceDouble2.LeftMoveDist / advanceDouble2.LeftMoveSpeed;
                laserPower2 = commandLaser3.LaserPower;
                laserTime2 = waitCommand3.WaitTime;
                pullPower = commandLaser4.LaserPower;
                pullTime = advanceDouble3.RightMoveDist / advanceDouble3.RightMoveSpeed;
                pushDistance = advanceDouble2.LeftMoveDist * 2;
                pullDistance = advanceDouble3.RightMoveDist * 2;
                isAngleOffset = cutAngleSet.AngleOffset;
                angleLimit = cutAngleSet.AngleLimit;
                // A zero distance or speed sets both time and distance to 0. Double division would
                // otherwise give NaN for 0/0 or Infinity for x/0.
                if (advanceDouble2.LeftMoveDist==0 || advanceDouble2.LeftMoveSpeed == 0)
                {
                    laserTime1 = 0;
                    pushDistance = 0;
                }
                if(advanceDouble3.RightMoveDist == 0 || advanceDouble3.RightMoveSpeed == 0)
                {
                    pullTime = 0;
                    pullDistance = 0;
                }

                // Each assignment below raises that text box's handler in order, which re-parses
                // the value and redraws. Because each power is written before its time, a zero
                // time then overwrites the loaded power. For example, laserTime1 = 0 replaces
                // laserPower1 with the preheat power's text.
                tbCleanPower.Text = cleanPower.ToString();
                tbCleanTime.Text = cleanTime.ToString();
                tbWeldOffset.Text = weldOffset.ToString();
                tbPositonOffset.Text = positionOffset.ToString();
                tbPrefusePower.Text = prefusePower.ToString();
                tbPrefuseTime.Text = prefuseTime.ToString();
                tbLaserPower1.Text = laserPower1.ToString();
                tbLaserTime1.Text = laserTime1.ToString();
                tbLaserPower2.Text = laserPower2.ToString();
                tbLaserTime2.Text = laserTime2.ToString();
                tbPullPower.Text = pullPower.ToString();
                tbPullTime.Text = pullTime.ToString();
                tbPushDistance.Text = pushDistance.ToString();
                tbPullDistance.Text = pullDistance.ToString();
                // isAngleOffset already holds the loaded value. Setting Checked only brings the
                // checkbox into line, and its handler writes the same value again if it fires.
                cbCA.Checked = isAngleOffset;
                tbAngleLimit.Text = angleLimit.ToString();
            }
        }
    }
}
