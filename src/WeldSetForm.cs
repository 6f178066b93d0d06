/*
 * Edits welding programs in a dialog. Programs are read from an XML file into a list, and one is
 * picked in the combo box. Its ordered steps are built from the fixed command list, each step's
 * parameters are edited in a two-column grid, and OK writes the whole list back to the file. Combo
 * box entries share indices with weldProgarms_list, and WeldStepList entries share indices with
 * the current program's ProgramSteps, so each add, insert or delete changes both sides at the same
 * index. Grid values are addressed by row position, and the filling flag keeps programmatic
 * refills from being handled as edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace 四光束熔接系统
{
    public partial class WeldSetForm : Form
    {
        /// <summary>
        /// Relative path, so the file is read and written in the process's current working
        /// directory; both loading and the OK button use it.
        /// </summary>
        private String filePath = "weldProgram.xml";
        /// <summary>
        /// Every program held in memory. Entry i corresponds to combo box entry i, which the
        /// delete, rename, copy and selection handlers rely on. Loading replaces it with the
        /// deserialized list.
        /// </summary>
        List<WeldProgarm> weldProgarms_list = new List<WeldProgarm>();
        //当前选中熔接程序
        WeldProgarm select_weldProgarm = new WeldProgarm() { WeldProgramName = "" };

        /// <summary>
        /// Scratch object used only inside the copy handler; it is rebuilt on each copy, and the
        /// object read back from XML becomes a new list entry.
        /// </summary>
        WeldProgarm copy_weldProgarm = new WeldProgarm();

        /// <summary>
        /// Set while the parameter grid is refilled for a selected command or step.
        /// </summary>
        bool filling;
        public WeldSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载XML文件中所有的熔接程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeldSetForm_Load(object sender, EventArgs e)
        {
            // Starts the combo box empty so its entries come only from the file and stay aligned
            // with weldProgarms_list.
            this.cbWeldProgram.Items.Clear();
            // OpenOrCreate creates the file if it is missing. Its content is read as a serialized
            // List<WeldProgarm>; a new empty file leaves the list empty.
            FileStream fsr = new FileStream(filePath, FileMode.OpenOrCreate);
            // The serializer is built from the list's runtime type, List<WeldProgarm>, so the
            // file's root element is that list.
            XmlSerializer serializer = new XmlSerializer(weldProgarms_list.GetType());
            try
            {
                // A freshly created file has length zero. Skipping it avoids deserializing an
                // empty stream, which XmlSerializer rejects, and leaves the initial empty list in
                // place.
                if (fsr.Length > 0)
                {
                    // as yields null rather than throwing when the root is not a
                    // List<WeldProgarm>, which is why the loop below is guarded by a null check.
                    weldProgarms_list = serializer.Deserialize(fsr) as List<WeldProgarm>;
                }
            }
            finally
            {
                // Closed in finally so that a deserialization exception does not leave the file
                // handle open.
                fsr.Close();
            }
            if (weldProgarms_list != null)
            {
                foreach (WeldProgarm item in weldProgarms_list)
                {
                    cbWeldProgram.Items.Add(item.WeldProgramName);
                    // Selecting index 0 raises cbWeldProgram_SelectedIndexChanged, which makes the
                    // first program current and lists its steps; on later iterations the index is
                    // already 0.
                    this.cbWeldProgram.SelectedIndex = 0;
                }
            }
            // Index 0 is the first dashed header, which has no case in
            // WeldCommandList_SelectedIndexChanged. Selecting it clears the step selection made
            // just above and leaves the grid without rows, so the form opens with nothing being
            // edited.
            WeldCommandList.SelectedIndex = 0;
            WeldSet.ClearSelection();
        }

        /// <summary>
        /// 新建按钮按下后，弹出窗口输入名称，保存后新建一个熔接程序，然后添加到下拉框显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewProgram_Click(object sender, EventArgs e)
        {
            // The names already in the combo box are copied into a list and handed to the naming
            // dialog together with its title.
            string[] items = new string[this.cbWeldProgram.Items.Count];
            this.cbWeldProgram.Items.CopyTo(items, 0);
            List<string> listNames = items.ToList();
            //新建窗口
            SaveFileForm save = new SaveFileForm("新建熔接程序", listNames);
            if (save.ShowDialog() == DialogResult.OK)
            {
                // The new object becomes the current program before it is added, so steps added
                // afterwards go into this list entry.
                select_weldProgarm = new WeldProgarm();
                select_weldProgarm.WeldProgramName = save.WeldProgramName;
                cbWeldProgram.Items.Add(select_weldProgarm.WeldProgramName);
                weldProgarms_list.Add(select_weldProgarm);
                int index = cbWeldProgram.Items.Count;
                // Selecting the last entry raises cbWeldProgram_SelectedIndexChanged, which reads
                // weldProgarms_list at that index. The program therefore has to be in the list
                // already, as it is after the Add above. The handler then rebuilds the step list
                // from the new program's steps.
                cbWeldProgram.SelectedIndex = index - 1;
            }
        }

        /// <summary>
        /// 删除按钮按下后，从下拉框和程序列表中删除选中的熔接程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteProgram_Click(object sender, EventArgs e)
        {
            int index = cbWeldProgram.SelectedIndex;
            if (index != -1)
            {
                // Removes the entry from the combo box and from the list at the same index so the
                // two stay aligned.
                cbWeldProgram.Items.RemoveAt(index);
                weldProgarms_list.RemoveAt(index);
                // When the removed entry was the last one, the previous entry is selected;
                // otherwise the entry that moved into the removed position is selected. With three
                // programs, deleting index 2 selects index 1, and deleting index 0 selects the
                // former index 1, now at 0. Each selection reloads the steps through the change
                // handler.
                if (index == cbWeldProgram.Items.Count)
                {
                    // Deleting the only program leaves nothing to select, so the current program,
                    // the name and the step list are cleared by hand.
                    if (index == 0)
                    {
                        select_weldProgarm = new WeldProgarm() { WeldProgramName = "" };
                        cbWeldProgram.Text = "";
                        WeldStepList.Items.Clear();//清空步骤列表
                    }
                    else
                    {
                        cbWeldProgram.SelectedIndex = index - 1;
                    }
                }
                else
                {
                    cbWeldProgram.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// 从指令列表框中添加指令到步骤列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddStep_Click(object sender, EventArgs e)
        {
            //从list中获取指令名称字符串
            int select_command = WeldCommandList.SelectedIndex;
            // Without a selected command there is no parameter template in the grid to read from.
            if (select_command == -1)
            {
                return;
            }
            //根据选择的指令进行添加
            double advance_dist = 0, advance_speed = 0;
            // Locals that only hold parsed grid values; each case reads its own subset and leaves
            // the rest at zero.
            double laserPower = 0, dwellTime = 0;
            double space = 0;
            double positionZ = 0, positionX = 0, positionY = 0;
            double leftPositionZ = 0, leftPositionX = 0, leftPositionY = 0;
            double rightPositionZ = 0, rightPositionX = 0, rightPositionY = 0;
            string partiionText = "";
            bool tensionSwitch = false;
            double tensionLimit = 0;
            // The switch matches the displayed command text. A new command therefore needs its
            // text in the command list, a row layout in WeldCommandList_SelectedIndexChanged and a
            // case here. Dashed headers fall to default and add nothing.
            string s = WeldCommandList.Items[select_command] as string;
            switch (s)
            {
                case "左推进":
                    // Grid rows are read by position, in the layout
                    // WeldCommandList_SelectedIndexChanged builds: row 0 distance, row 1 speed,
                    // row 2 the True/False combo cell, row 3 tension limit. Convert.ToBoolean
                    // accepts the combo's "True" or "False" text.
                    advance_dist = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    advance_speed = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                    tensionSwitch = Convert.ToBoolean(WeldSet.Rows[2].Cells[1].Value.ToString());
                    tensionLimit = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                    AdvanceLeft al = new AdvanceLeft() { MoveDist = advance_dist, MoveSpeed = advance_speed, TensionSwitch = tensionSwitch, TensionLimit = tensionLimit };
                    // The step is appended to the current program and its display name to
                    // WeldStepList, so both end at the same index.
                    select_weldProgarm.ProgramSteps.Add(al);
                    WeldStepList.Items.Add(al.commandName);
                    break;
                case "右推进":
                    advance_dist = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    advance_speed = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                    tensionSwitch = Convert.ToBoolean(WeldSet.Rows[2].Cells[1].Value.ToString());
                    tensionLimit = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                    AdvanceRight ar = new AdvanceRight() { MoveDist = advance_dist, MoveSpeed = advance_speed, TensionSwitch = tensionSwitch, TensionLimit = tensionLimit };
                    select_weldProgarm.ProgramSteps.Add(ar);
                    WeldStepList.Items.Add(ar.commandName);
                    break;
                case "双推进":
                    // This command uses six rows: left distance and speed, right distance and
                    // speed, the combo cell at row 4 and the limit at row 5.
                    double left_advance_dist = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    double left_advance_speed = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                    double right_advance_dist = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                    double right_advance_speed = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                    tensionSwitch = Convert.ToBoolean(WeldSet.Rows[4].Cells[1].Value.ToString());
                    tensionLimit = Convert.ToDouble(WeldSet.Rows[5].Cells[1].Value);
                    AdvanceDouble ad = new AdvanceDouble() 
                    { 
                        LeftMoveDist = left_advance_dist, LeftMoveSpeed = left_advance_speed, 
                        RightMoveDist = right_advance_dist, RightMoveSpeed = right_advance_speed,
                        TensionSwitch = tensionSwitch, TensionLimit = tensionLimit
                    };
                    select_weldProgarm.ProgramSteps.Add(ad);
                    WeldStepList.Items.Add(ad.commandName);
                    break;
                case "等待":
                    dwellTime = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    WaitCommand wc = new WaitCommand() { WaitTime = dwellTime };
                    select_weldProgarm.ProgramSteps.Add(wc);
                    WeldStepList.Items.Add(wc.commandName);
                    break;
                case "开启激光":
                    laserPower = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    OpenLaser ol = new OpenLaser() { LaserPower = laserPower };
                    select_weldProgarm.ProgramSteps.Add(ol);
                    WeldStepList.Items.Add(ol.commandName);
                    break;
                case "关闭激光":
                    // Commands without parameters ignore the grid entirely.
                    CloseLaser cl = new CloseLaser();
                    select_weldProgarm.ProgramSteps.Add(cl);
                    WeldStepList.Items.Add(cl.commandName);
                    break;
                case "激光设置":
                    laserPower = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    ChangeLaser changeLaser = new ChangeLaser() { LaserPower = laserPower };
                    select_weldProgarm.ProgramSteps.Add(changeLaser);
                    WeldStepList.Items.Add(changeLaser.commandName);
                    break;
                case "设置间距":
                    space = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    SetSpace setSpace = new SetSpace() { Space = space };
                    select_weldProgarm.ProgramSteps.Add(setSpace);
                    WeldStepList.Items.Add(setSpace.commandName);
                    break;
                case "XY 对齐":
                    AlignXY axy = new AlignXY();
                    select_weldProgarm.ProgramSteps.Add(axy);
                    WeldStepList.Items.Add(axy.commandName);
                    break;
                case "XYθ 对齐":
                    AlignXY1 axy1 = new AlignXY1();
                    select_weldProgarm.ProgramSteps.Add(axy1);
                    WeldStepList.Items.Add(axy1.commandName);
                    break;
                case "开灯":
                    OpenLed openLed = new OpenLed();
                    select_weldProgarm.ProgramSteps.Add(openLed);
                    WeldStepList.Items.Add(openLed.commandName);
                    break;
                case "关灯":
                    CloseLed closeLed = new CloseLed();
                    select_weldProgarm.ProgramSteps.Add(closeLed);
                    WeldStepList.Items.Add(closeLed.commandName);
                    break;
                case "左光纤到位":
                    // Rows 0, 1 and 2 hold Z, X and Y in that order, not X, Y, Z.
                    positionZ = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    positionX = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                    positionY = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                    LeftFiberPosition lfp = new LeftFiberPosition() { PositionZ = positionZ, PositionX = positionX, PositionY = positionY };
                    select_weldProgarm.ProgramSteps.Add(lfp);
                    WeldStepList.Items.Add(lfp.commandName);
                    break;
                case "右光纤到位":
                    positionZ = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    positionX = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                    positionY = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                    RightFiberPosition rfp = new RightFiberPosition() { PositionZ = positionZ, PositionX = positionX, PositionY = positionY };
                    select_weldProgarm.ProgramSteps.Add(rfp);
                    WeldStepList.Items.Add(rfp.commandName);
                    break;
                case "双到位":
                    leftPositionZ = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                    leftPositionX = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                    leftPositionY = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                    rightPositionZ = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                    rightPositionX = Convert.ToDouble(WeldSet.Rows[4].Cells[1].Value);
                    rightPositionY = Convert.ToDouble(WeldSet.Rows[5].Cells[1].Value);
                    DoublePosition dfp = new DoublePosition()
                    {
                        LeftPositionZ = leftPositionZ,
                        LeftPositionX = leftPositionX,
                        LeftPositionY = leftPositionY,
                        RightPositionZ = rightPositionZ,
                        RightPositionX = rightPositionX,
                        RightPositionY = rightPositionY
                    }; 
                    select_weldProgarm.ProgramSteps.Add(dfp);
                    WeldStepList.Items.Add(dfp.commandName);
                    break;
                case "分割线":
                    // The separator's value is free text, so it is taken as a string without
                    // numeric conversion.
                    partiionText = WeldSet.Rows[0].Cells[1].Value.ToString();
                    PartitionLine pl = new PartitionLine() { PartiionText = partiionText };
                    select_weldProgarm.ProgramSteps.Add(pl);
                    // Separators are listed as their text between dashes rather than by command
                    // name. The insert, step-edit and program-selection handlers build the same
                    // form.
                    WeldStepList.Items.Add("------------ " + pl.PartiionText + " ------------");

                    break;
                case "拉力清零":
                    TensionZero tz = new TensionZero();
                    select_weldProgarm.ProgramSteps.Add(tz);
                    WeldStepList.Items.Add(tz.commandName);
                    break;
                default:
                    break;
            }
            // Scrolls so the newest step is visible: TopIndex is the item count minus the number
            // of rows that fit. A 157-pixel list with 14-pixel items fits 157/14 = 11 rows, so
            // with 20 steps TopIndex becomes 9 and items 9 to 19 show.
            WeldStepList.TopIndex = WeldStepList.Items.Count - WeldStepList.Height / WeldStepList.ItemHeight;
        }

        /// <summary>
        /// 点击删除将步骤列表中选中的项及对应的熔接步骤删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteStep_Click(object sender, EventArgs e)
        {
            int index = WeldStepList.SelectedIndex;
            if (index != -1)
            {
                // The step and its list entry are removed at the same index to keep them aligned.
                select_weldProgarm.ProgramSteps.RemoveAt(index);
                WeldStepList.Items.RemoveAt(index);
                // Selection moves to the step now at the removed position, or to the new last step
                // when the last one was removed. With 5 steps, deleting index 4 selects 3, and
                // deleting index 1 selects the former index 2. Deleting the only step sets the
                // index to -1. Each change raises WeldStepList_SelectedIndexChanged, which refills
                // the grid.
                if (index == WeldStepList.Items.Count)
                {
                    WeldStepList.SelectedIndex = index - 1;
                }
                else
                {
                    WeldStepList.SelectedIndex = index;
                }
                // With no steps left, nothing refills the grid, so the removed step's parameters
                // are cleared here.
                if (WeldStepList.Items.Count == 0)
                {
                    WeldSet.Rows.Clear();
                }
            }
        }

        /// <summary>
        /// 弹出窗口输入名称，将名称改为输入的名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveProgram_Click(object sender, EventArgs e)
        {
            int index = cbWeldProgram.SelectedIndex;
            if (index != -1)
            {
                // The dialog is given the current name and the list of all existing names.
                string[] items = new string[this.cbWeldProgram.Items.Count];
                this.cbWeldProgram.Items.CopyTo(items, 0);
                List<string> listNames = items.ToList();
                //新建窗口
                SaveFileForm save = new SaveFileForm(cbWeldProgram.Items[index].ToString(), listNames);
                if (save.ShowDialog() == DialogResult.OK)
                {
                    //更改下拉框中的名称
                    select_weldProgarm.WeldProgramName = save.WeldProgramName;
                    cbWeldProgram.Items[index] = select_weldProgarm.WeldProgramName;
                    //更改对应List中对应的对象
                    weldProgarms_list.RemoveAt(index);
                    // The current program is the object taken from weldProgarms_list at this index
                    // by the selection handler. After the removal and insertion, that same object
                    // therefore occupies the same position.
                    weldProgarms_list.Insert(index,select_weldProgarm);
                }
            }
            else
            {
                // Reached only when the combo box has no selection, that is when no program exists
                // or none is chosen.
                MessageBox.Show("还未创建熔接程序，请先新建熔接程序！");
            }
        }

        /// <summary>
        /// 将选中的熔接程序复制，并添加到熔接程序列表中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            //拷贝对象
            copy_weldProgarm = new WeldProgarm();
            // The copy is named after the current program with a suffix, and the rename dialog
            // below lets the user change that name.
            copy_weldProgarm.WeldProgramName = select_weldProgarm.WeldProgramName + "-副本";
            // At this point the copy shares the source's step list. The XML round trip below gives
            // it its own step objects, so later edits to the copy leave the source unchanged.
            copy_weldProgarm.ProgramSteps = select_weldProgarm.ProgramSteps;
            // temp.xml is created in the working directory, overwritten if it exists, and deleted
            // once it has been read back.
            FileStream fs = new FileStream("temp.xml", FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            XmlSerializer serializer = new XmlSerializer(copy_weldProgarm.GetType());
            serializer.Serialize(fs, copy_weldProgarm);
            fs.Close();

            fs = new FileStream("temp.xml", FileMode.OpenOrCreate);
            serializer = new XmlSerializer(copy_weldProgarm.GetType());
            // Deserializing builds a new WeldProgarm and new step objects from the written XML.
            copy_weldProgarm = serializer.Deserialize(fs) as WeldProgarm;
            fs.Close();
            File.Delete("temp.xml");

            //添加到熔接程序列表
            cbWeldProgram.Items.Add(copy_weldProgarm.WeldProgramName);
            // The copy is added at the end of both the combo box and the list, so the two keep
            // matching indices.
            weldProgarms_list.Add(copy_weldProgarm);
            int index = this.cbWeldProgram.Items.Count - 1;
            // Selecting the copy raises cbWeldProgram_SelectedIndexChanged, which makes the copy
            // the current program. The rename below therefore renames the copy, not the source.
            cbWeldProgram.SelectedIndex = index;

            if (index != -1)
            {
                string[] items = new string[this.cbWeldProgram.Items.Count];
                this.cbWeldProgram.Items.CopyTo(items, 0);
                List<string> listNames = items.ToList();
                //新建窗口
                SaveFileForm save = new SaveFileForm(cbWeldProgram.Items[index].ToString(), listNames);
                // If the dialog is cancelled, the copy keeps the suffixed name.
                if (save.ShowDialog() == DialogResult.OK)
                {
                    //更改下拉框中的名称
                    select_weldProgarm.WeldProgramName = save.WeldProgramName;
                    cbWeldProgram.Items[index] = select_weldProgarm.WeldProgramName;
                    //更改对应List中对应的对象
                    weldProgarms_list.RemoveAt(index);
                    weldProgarms_list.Insert(index, select_weldProgarm);
                }
            }
        }

        /// <summary>
        /// 将选中的指令插入到当前选中的位置的上面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            int index = WeldStepList.SelectedIndex;
            // Insertion needs a selected step as its anchor; with none, nothing happens.
            if (index == -1)
            {
                return;
            }
            // The command is chosen in a separate dialog rather than from the command list. The
            // new step is created without setting any parameter, and its values are edited
            // afterwards in the grid.
            WeldCommandForm weldCommandForm = new WeldCommandForm();
            if (weldCommandForm.ShowDialog() == DialogResult.OK)
            {
                string name = weldCommandForm.commandName;
                switch (name)
                {
                    case "左推进":
                        AdvanceLeft al = new AdvanceLeft();
                        // Inserting at the selected index puts the new step above the selected
                        // one, which moves down by one. The step and its list entry are inserted
                        // at the same index.
                        select_weldProgarm.ProgramSteps.Insert(index, al);
                        WeldStepList.Items.Insert(index, al.commandName);
                        break;
                    case "右推进":
                        AdvanceRight ar = new AdvanceRight();
                        select_weldProgarm.ProgramSteps.Insert(index, ar);
                        WeldStepList.Items.Insert(index, ar.commandName);
                        break;
                    case "双推进":
                        AdvanceDouble ad = new AdvanceDouble();
                        select_weldProgarm.ProgramSteps.Insert(index, ad);
                        WeldStepList.Items.Insert(index, ad.commandName);
                        break;
                    case "等待":
                        WaitCommand wc = new WaitCommand();
                        select_weldProgarm.ProgramSteps.Insert(index, wc);
                        WeldStepList.Items.Insert(index, wc.commandName);
                        break;
                    case "开启激光":
                        OpenLaser ol = new OpenLaser();
                        select_weldProgarm.ProgramSteps.Insert(index, ol);
                        WeldStepList.Items.Insert(index, ol.commandName);
                        break;
                    case "关闭激光":
                        CloseLaser cl = new CloseLaser();
                        select_weldProgarm.ProgramSteps.Insert(index, cl);
                        WeldStepList.Items.Insert(index, cl.commandName);
                        break;
                    case "激光设置":
                        ChangeLaser changeLaser = new ChangeLaser();
                        select_weldProgarm.ProgramSteps.Insert(index, changeLaser);
                        WeldStepList.Items.Insert(index, changeLaser.commandName);
                        break;
                    case "设置间距":
                        SetSpace setSpace = new SetSpace();
                        select_weldProgarm.ProgramSteps.Insert(index, setSpace);
                        WeldStepList.Items.Insert(index, setSpace.commandName);
                        break;
                    case "XY 对齐":
                        AlignXY axy = new AlignXY();
                        select_weldProgarm.ProgramSteps.Insert(index, axy);
                        WeldStepList.Items.Insert(index, axy.commandName);
                        break;
                    case "XYθ 对齐":
                        AlignXY1 axy1 = new AlignXY1();
                        select_weldProgarm.ProgramSteps.Insert(index, axy1);
                        WeldStepList.Items.Insert(index, axy1.commandName);
                        break;
                    case "开灯":
                        OpenLed openLed = new OpenLed();
                        select_weldProgarm.ProgramSteps.Insert(index, openLed);
                        WeldStepList.Items.Insert(index, openLed.commandName);
                        break;
                    case "关灯":
                        CloseLed closeLed = new CloseLed();
                        select_weldProgarm.ProgramSteps.Insert(index, closeLed);
                        WeldStepList.Items.Insert(index, closeLed.commandName);
                        break;
                    case "左光纤到位":
                        LeftFiberPosition lfp = new LeftFiberPosition();
                        select_weldProgarm.ProgramSteps.Insert(index, lfp);
                        WeldStepList.Items.Insert(index, lfp.commandName);
                        break;
                    case "右光纤到位":
                        RightFiberPosition rfp = new RightFiberPosition();
                        select_weldProgarm.ProgramSteps.Insert(index, rfp);
                        WeldStepList.Items.Insert(index, rfp.commandName);
                        break;
                    case "双到位":
                        DoublePosition dfp = new DoublePosition();
                        select_weldProgarm.ProgramSteps.Insert(index, dfp);
                        WeldStepList.Items.Insert(index, dfp.commandName);
                        break;
                    case "分割线":
                        // A separator gets fixed default text, which can be changed later through
                        // the grid.
                        PartitionLine ptl = new PartitionLine() { PartiionText = "分割线" };
                        select_weldProgarm.ProgramSteps.Insert(index, ptl);
                        WeldStepList.Items.Insert(index, "------------ " + ptl.PartiionText + " ------------");
                        break;
                    case "拉力清零":
                        TensionZero tz = new TensionZero();
                        select_weldProgarm.ProgramSteps.Insert(index, tz);
                        WeldStepList.Items.Insert(index, tz.commandName);
                        break;
                    default:
                        break;
                }
            }
            // Selects the step now at the anchor position, which is the inserted step when the
            // dialog returned OK, so the grid can show its parameters.
            WeldStepList.SelectedIndex = index;
        }

        /// <summary>
        /// 在程序中添加完自己的熔接程序后，点击确定将程序添加到XML文件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // FileMode.Create truncates any existing file, so the whole in-memory list, including
            // deletions, renames and copies, replaces the file content.
            FileStream fsw = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            XmlSerializer serializer = new XmlSerializer(weldProgarms_list.GetType());
            serializer.Serialize(fsw, weldProgarms_list);
            fsw.Close();
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 点击取消后直接退出窗口，不保存熔接程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without writing anything, so the file keeps the content from the
            // last OK.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 根据选择的指令列表选择项的不同修改熔接指令参数设置框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeldCommandList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A True/False combo cell later replaces the plain text cell of the tension switch
            // row; its value starts as False.
            DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
            string[] switchValues = { "True", "False" };
            cell.DataSource = switchValues;
            cell.Value = "False";

            int opIndex = WeldCommandList.SelectedIndex;
            // ClearSelected on the command list, called from the step handler, sets the index to
            // -1. That case is ignored here, so the grid keeps the selected step's rows.
            if (opIndex != -1)
            {
                //选择项后释放步骤项的选择
                WeldStepList.ClearSelected();
                //清空参数设置显示
                filling = true;
                // Because the step selection is cleared first, WeldSet_CellValueChanged treats
                // later grid edits as parameters of a new command, not of a step.
                WeldSet.Rows.Clear();
                //根据不同的操作执行不同的操作
                string s = WeldCommandList.Items[opIndex] as string;
                switch (s)
                {
                    case "左推进":
                    case "右推进":
                        // Rows hold default values, and btnAddStep_Click reads them in this order
                        // by index. Row 2 is then swapped for the combo cell, so the "False" text
                        // given here does not remain.
                        WeldSet.Rows.Add("推进距离(um)", "0");
                        WeldSet.Rows.Add("推进速度(um/s)", "1000");
                        WeldSet.Rows.Add("拉力监测开光", "False");
                        WeldSet.Rows.Add("拉力监测阈值", "10");
                        WeldSet.Rows[2].Cells[1] = cell;
                        break;
                    case "双推进":
                        WeldSet.Rows.Add("左推进距离(um)", "0");
                        WeldSet.Rows.Add("左推进速度(um/s)", "1000");
                        WeldSet.Rows.Add("右推进距离(um)", "0");
                        WeldSet.Rows.Add("右推进速度(um/s)", "1000");
                        WeldSet.Rows.Add("拉力监测开光", "False");
                        WeldSet.Rows.Add("拉力监测阈值", "10");
                        // Here the switch is row 4, because two left rows and two right rows come
                        // first.
                        WeldSet.Rows[4].Cells[1] = cell;
                        break;
                    case "等待":
                        WeldSet.Rows.Add("等待时间(s)", "0");
                        break;
                    case "开启激光":
                        WeldSet.Rows.Add("光源占空比(%)", "0");
                        break;
                    case "激光设置":
                        WeldSet.Rows.Add("光源占空比(%)", "0");
                        break;
                    case "设置间距":
                        WeldSet.Rows.Add("设置间距(um)", "0");
                        break;
                    case "左光纤到位":
                        WeldSet.Rows.Add("Z轴 到位坐标", "0");
                        WeldSet.Rows.Add("X轴 到位坐标", "0");
                        WeldSet.Rows.Add("Y轴 到位坐标", "0");
                        break;
                    case "右光纤到位":
                        WeldSet.Rows.Add("Z轴 到位坐标", "0");
                        WeldSet.Rows.Add("X轴 到位坐标", "0");
                        WeldSet.Rows.Add("Y轴 到位坐标", "0");
                        break;
                    case "双到位":
                        WeldSet.Rows.Add("左 Z轴 到位坐标", "0");
                        WeldSet.Rows.Add("左 X轴 到位坐标", "0");
                        WeldSet.Rows.Add("左 Y轴 到位坐标", "0");
                        WeldSet.Rows.Add("右 Z轴 到位坐标", "0");
                        WeldSet.Rows.Add("右 X轴 到位坐标", "0");
                        WeldSet.Rows.Add("右 Y轴 到位坐标", "0");
                        break;
                    case "分割线":
                        WeldSet.Rows.Add("分割线名称", "分割线");
                        break;
                    // Commands without parameters and the dashed headers get no rows, so the grid
                    // stays empty.
                    default:
                        break;
                }
                WeldSet.ClearSelection();
                // filling is cleared only after the grid is fully built, so edits made afterwards
                // are handled.
                filling = false;
            }
        }

        /// <summary>
        /// 根据不同的参数设置的值域对不同的参数设置进行限位，并更新选中的熔接步骤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeldSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellValueChanged for the values given to Rows.Add; those fills are not
            // edits.
            if (filling)
            {
                return;
            }
            //更改熔接指令设置
            int commandIndex = WeldCommandList.SelectedIndex;
            int opIndex = WeldStepList.SelectedIndex;
            // Position of the edited cell. The checks below depend on column 1 being the value
            // column and on the row number of each tension limit.
            int changeRow = WeldSet.CurrentRow.Index;
            int changeColumn = WeldSet.CurrentCell.ColumnIndex;
            String commandName = "";
            // The command comes from the command list while adding and is overridden by the
            // selected step's command while editing. The two selection handlers clear each other,
            // so normally only one of them is set.
            if(commandIndex != -1)
            {
                commandName = WeldCommandList.Items[commandIndex].ToString();
            }
            if (opIndex != -1) 
            {
                commandName = select_weldProgarm.ProgramSteps[opIndex].commandName;
            }
            //设置列的数据只能为数字
            if(changeColumn == 1 && commandName != "分割线")
            {
                // Every value cell except a separator's must be numeric, apart from the True/False
                // switch. A failed parse lands in the catch, which shows a message and writes 0;
                // that write raises this handler again with a value that passes.
                try
                {
                    double pow = 0;
                    //首先先判断是否为选择True跟false的参数，输入时不检测
                    string tensionSwitch_s = WeldSet.CurrentCell.Value.ToString();
                    if (!tensionSwitch_s.Equals("True") && !tensionSwitch_s.Equals("False"))
                    {
                        pow = Convert.ToDouble(WeldSet.CurrentCell.Value);
                    }
                    // Laser duty cycle must lie between 0 and 90. A value of 95, for example,
                    // shows the message and writes 0 back into the cell.
                    if (commandName == "开启激光" || commandName == "激光设置")
                    {
                        if (pow > 90 || pow < 0)
                        {
                            MessageBox.Show("光源占空比取值范围为0-90，请重新输入！");
                            pow = 0;
                            WeldSet.CurrentCell.Value = pow;
                        }
                        else
                        {
                            pow = Math.Round(pow, 1);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("请输入数字！");
                    WeldSet.CurrentCell.Value = 0;
                }
            }
            //拉力监测阈值取值为0-90
            if (commandName == "左推进" || commandName == "右推进")
            {
                // Row 3 holds the tension limit for single advances. It is kept between 0 and 90
                // and rounded to a whole number: 12.6 is written back as 13, and 120 as 0 after a
                // message. Math.Round rounds halves to even, so 12.5 becomes 12. The write raises
                // this handler again, and there the value already matches, so nothing more is
                // written.
                if (changeColumn == 1 && changeRow == 3)
                {
                    try
                    {
                        double tensionLimit = Convert.ToDouble(WeldSet.CurrentCell.Value);
                        if (tensionLimit > 90 || tensionLimit < 0)
                        {
                            MessageBox.Show("拉力监测取值范围为0-90，请重新输入！");
                            tensionLimit = 0;
                        }
                        else
                        {
                            tensionLimit = Math.Round(tensionLimit);
                        }
                        // Mono raises CellValueChanged for an unchanged value too, so only a
                        // changed value is written back.
                        if (Convert.ToDouble(WeldSet.CurrentCell.Value) != tensionLimit)
                        {
                            WeldSet.CurrentCell.Value = tensionLimit;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入数字！");
                        WeldSet.CurrentCell.Value = 0;
                    }
                }
            }

            if(commandName == "双推进")
            {
                // For the double advance the tension limit sits in row 5, after the four left and
                // right rows; the same range and rounding apply.
                if (changeColumn == 1 && changeRow == 5)
                {
                    try
                    {
                        double tensionLimit = Convert.ToDouble(WeldSet.CurrentCell.Value);
                        if (tensionLimit > 90 || tensionLimit < 0)
                        {
                            MessageBox.Show("拉力监测取值范围为0-90，请重新输入！");
                            tensionLimit = 0;
                        }
                        else
                        {
                            tensionLimit = Math.Round(tensionLimit);
                        }
                        // Mono raises CellValueChanged for an unchanged value too, so only a
                        // changed value is written back.
                        if (Convert.ToDouble(WeldSet.CurrentCell.Value) != tensionLimit)
                        {
                            WeldSet.CurrentCell.Value = tensionLimit;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入数字！");
                        WeldSet.CurrentCell.Value = 0;
                    }
                }
            }

            // Grid values are written into a step only when one is selected; while adding, the
            // grid is just a template that btnAddStep_Click reads.
            if (opIndex != -1)
            {
                switch (commandName)
                {
                    case "左推进":
                        // All rows are copied back, not only the edited one, so the row order must
                        // match what WeldStepList_SelectedIndexChanged builds.
                        AdvanceLeft left_advance = (select_weldProgarm.ProgramSteps[opIndex] as AdvanceLeft);
                        left_advance.MoveDist = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        left_advance.MoveSpeed = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                        left_advance.TensionSwitch = Convert.ToBoolean(WeldSet.Rows[2].Cells[1].Value.ToString());
                        left_advance.TensionLimit = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                        // The same object is removed and inserted again at its own index, so the
                        // step's position is unchanged.
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex,left_advance);
                        break;
                    case "右推进":
                        AdvanceRight right_advance = (select_weldProgarm.ProgramSteps[opIndex] as AdvanceRight);
                        right_advance.MoveDist = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        right_advance.MoveSpeed = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                        right_advance.TensionSwitch = Convert.ToBoolean(WeldSet.Rows[2].Cells[1].Value.ToString());
                        right_advance.TensionLimit = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, right_advance);
                        break;
                    case "双推进":
                        AdvanceDouble double_advance = (select_weldProgarm.ProgramSteps[opIndex] as AdvanceDouble);
                        double_advance.LeftMoveDist = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        double_advance.LeftMoveSpeed = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                        double_advance.RightMoveDist = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                        double_advance.RightMoveSpeed = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                        double_advance.TensionSwitch = Convert.ToBoolean(WeldSet.Rows[4].Cells[1].Value.ToString());
                        double_advance.TensionLimit = Convert.ToDouble(WeldSet.Rows[5].Cells[1].Value);
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, double_advance);
                        break;
                    case "等待":
                        WaitCommand wc = (select_weldProgarm.ProgramSteps[opIndex] as WaitCommand);
                        wc.WaitTime = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, wc);
                        break;
                    case "开启激光":
                        OpenLaser ol = (select_weldProgarm.ProgramSteps[opIndex] as OpenLaser);
                        // The stored power is checked again here. An out-of-range value becomes 0
                        // in both the step and the cell; any other value is rounded to one
                        // decimal, so 45.67 is stored as 45.7.
                        double power = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        if(power > 90 || power < 0)
                        {
                            MessageBox.Show("光源占空比取值范围为0-90，请重新输入！");
                            power = 0;
                            WeldSet.Rows[0].Cells[1].Value = power;
                        }
                        else
                        {
                            power = Math.Round(power,1);
                        }
                        ol.LaserPower = power;
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, ol);
                        break;
                    case "激光设置":
                        ChangeLaser changeLaser = (select_weldProgarm.ProgramSteps[opIndex] as ChangeLaser);
                        double power1 = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        if (power1 > 90 || power1 < 0)
                        {
                            MessageBox.Show("光源占空比取值范围为0-90，请重新输入！");
                            power1 = 0;
                            WeldSet.Rows[0].Cells[1].Value = power1;
                        }
                        else
                        {
                            power1 = Math.Round(power1, 1);
                        }
                        changeLaser.LaserPower = power1;
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, changeLaser);
                        break;
                    case "设置间距":
                        SetSpace ss = (select_weldProgarm.ProgramSteps[opIndex] as SetSpace);
                        ss.Space = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, ss);
                        break;
                    case "左光纤到位":
                        LeftFiberPosition lfp = (select_weldProgarm.ProgramSteps[opIndex] as LeftFiberPosition);
                        lfp.PositionZ = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        lfp.PositionX = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                        lfp.PositionY = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, lfp);
                        break;
                    case "右光纤到位":
                        RightFiberPosition rfp = (select_weldProgarm.ProgramSteps[opIndex] as RightFiberPosition);
                        rfp.PositionZ = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        rfp.PositionX = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                        rfp.PositionY = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, rfp);
                        break;
                    case "双到位":
                        DoublePosition dfp = (select_weldProgarm.ProgramSteps[opIndex] as DoublePosition);
                        dfp.LeftPositionZ = Convert.ToDouble(WeldSet.Rows[0].Cells[1].Value);
                        dfp.LeftPositionX = Convert.ToDouble(WeldSet.Rows[1].Cells[1].Value);
                        dfp.LeftPositionY = Convert.ToDouble(WeldSet.Rows[2].Cells[1].Value);
                        dfp.RightPositionZ = Convert.ToDouble(WeldSet.Rows[3].Cells[1].Value);
                        dfp.RightPositionX = Convert.ToDouble(WeldSet.Rows[4].Cells[1].Value);
                        dfp.RightPositionY = Convert.ToDouble(WeldSet.Rows[5].Cells[1].Value);
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, dfp);
                        break;
                    case "分割线":
                        PartitionLine ptl = (select_weldProgarm.ProgramSteps[opIndex] as PartitionLine);
                        ptl.PartiionText = WeldSet.Rows[0].Cells[1].Value.ToString();
                        select_weldProgarm.ProgramSteps.RemoveAt(opIndex);
                        select_weldProgarm.ProgramSteps.Insert(opIndex, ptl);
                        // The separator's list entry is rebuilt so the list shows the new text.
                        // Replacing the entry can drop the selection, which is restored below.
                        WeldStepList.Items.RemoveAt(opIndex);
                        WeldStepList.Items.Insert(opIndex, "------------ " + ptl.PartiionText + " ------------");
                        break;
                    default:
                        break;
                }
                // Puts the selection back on the edited step, whose list entry may just have been
                // replaced. The grid already shows this step, so it is not rebuilt inside its own
                // value-changed event.
                WeldStepList.SelectedIndexChanged -= WeldStepList_SelectedIndexChanged;
                WeldStepList.SelectedIndex = opIndex;
                WeldStepList.SelectedIndexChanged += WeldStepList_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 切换选项时，更改熔接步骤列表中的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbWeldProgram_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cbWeldProgram.SelectedIndex;
            // Mono clears the selection (index -1) when the selected entry is removed.
            if (index == -1)
            {
                return;
            }
            // The current program is the list's own object, so step edits change weldProgarms_list
            // directly and are saved on OK.
            select_weldProgarm = weldProgarms_list[index];
            // The step list is rebuilt from the program's steps in order, which keeps each list
            // index equal to its step index.
            WeldStepList.Items.Clear();
            foreach (WeldCommand item in select_weldProgarm.ProgramSteps)
            {
                // Separators are recognised by command name and shown as their text between
                // dashes, the same form used when they are added.
                if (item.commandName == "分割线")
                {
                    PartitionLine pl = item as PartitionLine;
                    WeldStepList.Items.Add("------------ " + pl.PartiionText + " ------------");
                }
                else
                {
                    WeldStepList.Items.Add(item.commandName);
                }
            }
            if (WeldStepList.Items.Count > 0)
            {
                // Selecting the first step raises WeldStepList_SelectedIndexChanged, which fills
                // the grid with that step's parameters.
                WeldStepList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 根据熔接步骤列表切换选项时，修改熔接参数表中的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeldStepList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int opIndex = WeldStepList.SelectedIndex;
            // The index is -1 when the selection is cleared, for example by the command list
            // handler; the grid is then left as that handler built it.
            if (opIndex != -1)
            {
                // Clearing the command selection makes WeldSet_CellValueChanged take the command
                // name from the step.
                WeldCommandList.ClearSelected();
                //根据选中的操作对应显示参数修改情况
                string commandName = select_weldProgarm.ProgramSteps[opIndex].commandName;
                // filling stops the value-changed handler from acting while the rows are filled
                // from the step.
                filling = true;
                WeldSet.Rows.Clear();
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                string[] switchValues = { "True", "False" };
                cell.DataSource = switchValues;
                switch (commandName)
                {
                    case "左推进":
                        AdvanceLeft left_advance = (select_weldProgarm.ProgramSteps[opIndex] as AdvanceLeft);
                        // Rows are filled with the step's stored values in the order
                        // WeldSet_CellValueChanged copies back. The switch row is added with only
                        // its label. Its value cell is then replaced by the combo cell holding the
                        // step's TensionSwitch as "True" or "False", the two strings in its data
                        // source.
                        WeldSet.Rows.Add("推进距离(um)", left_advance.MoveDist);
                        WeldSet.Rows.Add("推进速度(um/s)", left_advance.MoveSpeed);
                        WeldSet.Rows.Add("拉力监测开关");
                        WeldSet.Rows.Add("拉力监测阈值", left_advance.TensionLimit);
                        cell.Value = left_advance.TensionSwitch.ToString();
                        WeldSet.Rows[2].Cells[1] = cell;
                        break;
                    case "右推进":
                        AdvanceRight right_advance = (select_weldProgarm.ProgramSteps[opIndex] as AdvanceRight);
                        WeldSet.Rows.Add("推进距离(um)", right_advance.MoveDist);
                        WeldSet.Rows.Add("推进速度(um/s)", right_advance.MoveSpeed);
                        WeldSet.Rows.Add("拉力监测开关");
                        WeldSet.Rows.Add("拉力监测阈值", right_advance.TensionLimit);
                        cell.Value = right_advance.TensionSwitch.ToString();
                        WeldSet.Rows[2].Cells[1] = cell;
                        break;
                    case "双推进":
                        AdvanceDouble double_advance = (select_weldProgarm.ProgramSteps[opIndex] as AdvanceDouble);
                        WeldSet.Rows.Add("左推进距离(um)", double_advance.LeftMoveDist);
                        WeldSet.Rows.Add("左推进速度(um/s)", double_advance.LeftMoveSpeed);
                        WeldSet.Rows.Add("右推进距离(um)", double_advance.RightMoveDist);
                        WeldSet.Rows.Add("右推进速度(um/s)", double_advance.RightMoveSpeed);
                        WeldSet.Rows.Add("拉力监测开关");
                        WeldSet.Rows.Add("拉力监测阈值", double_advance.TensionLimit);
                        cell.Value = double_advance.TensionSwitch.ToString();
                        // The switch sits in row 4 for the double advance, the index the edit
                        // handler reads.
                        WeldSet.Rows[4].Cells[1] = cell;
                        break;
                    case "等待":
                        WaitCommand wc = (select_weldProgarm.ProgramSteps[opIndex] as WaitCommand);
                        WeldSet.Rows.Add("等待时间(s)", wc.WaitTime);
                        break;
                    case "开启激光":
                        OpenLaser ol = (select_weldProgarm.ProgramSteps[opIndex] as OpenLaser);
                        WeldSet.Rows.Add("光源占空比(%)", ol.LaserPower);
                        break;
                    case "激光设置":
                        ChangeLaser cl = (select_weldProgarm.ProgramSteps[opIndex] as ChangeLaser);
                        WeldSet.Rows.Add("光源占空比(%)", cl.LaserPower);
                        break;
                    case "设置间距":
                        SetSpace ss = (select_weldProgarm.ProgramSteps[opIndex] as SetSpace);
                        WeldSet.Rows.Add("设置间距(um)", ss.Space);
                        break;
                    case "左光纤到位":
                        LeftFiberPosition lfp = (select_weldProgarm.ProgramSteps[opIndex] as LeftFiberPosition);
                        WeldSet.Rows.Add("Z轴 到位坐标", lfp.PositionZ);
                        WeldSet.Rows.Add("X轴 到位坐标", lfp.PositionX);
                        WeldSet.Rows.Add("Y轴 到位坐标", lfp.PositionY);
                        break;
                    case "右光纤到位":
                        RightFiberPosition rfp = (select_weldProgarm.ProgramSteps[opIndex] as RightFiberPosition);
                        WeldSet.Rows.Add("Z轴 到位坐标", rfp.PositionZ);
                        WeldSet.Rows.Add("X轴 到位坐标", rfp.PositionX);
                        WeldSet.Rows.Add("Y轴 到位坐标", rfp.PositionY);
                        break;
                    case "双到位":
                        DoublePosition dfp = (select_weldProgarm.ProgramSteps[opIndex] as DoublePosition);
                        WeldSet.Rows.Add("左 Z轴 到位坐标", dfp.LeftPositionZ);
                        WeldSet.Rows.Add("左 X轴 到位坐标", dfp.LeftPositionX);
                        WeldSet.Rows.Add("左 Y轴 到位坐标", dfp.LeftPositionY);
                        WeldSet.Rows.Add("右 Z轴 到位坐标", dfp.RightPositionZ);
                        WeldSet.Rows.Add("右 X轴 到位坐标", dfp.RightPositionX);
                        WeldSet.Rows.Add("右 Y轴 到位坐标", dfp.RightPositionY);
                        break;
                    case "分割线":
                        PartitionLine pl = (select_weldProgarm.ProgramSteps[opIndex] as PartitionLine);
                        WeldSet.Rows.Add("分割线名称", pl.PartiionText);
                        break;
                    // Steps without parameters get no rows, which leaves the grid empty.
                    default:
                        break;
                }
                // The selection is cleared and filling reset only after all rows are in place.
                WeldSet.ClearSelection();
                filling = false;
            }
        }
    }
}
