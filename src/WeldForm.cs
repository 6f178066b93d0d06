/*
 * Main window that ties two cameras, two Z axes, eight fixture axes, a laser and a serial device
 * into one welding workflow. The constructor swaps the camera previews into the layout, creates
 * the axes and wires their limit events to flags and the lbLimit label. WeldForm_Load then reads
 * the program list, camera offsets, reset positions and the default 81-step program, and opens the
 * serial port. ControlCardInitial, reached from the device menu, opens the card and initializes
 * each axis. Homing and weld programs run on background threads kept in runThread and alignThread,
 * which btnStopWeld_Click aborts before closing the laser and stopping every axis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace 四光束熔接系统
{
    public partial class WeldForm : Form
    {
        /// <summary>
        /// Set to the form instance in WeldForm_Load so other code can reach the form statically;
        /// it stays null until the form has loaded.
        /// </summary>
        public static WeldForm weldForm;
        /// <summary>
        /// Created from the first two enumerated camera names in WeldForm_Load; cameraX feeds
        /// cameraPreviewX and cameraY feeds cameraPreviewY.
        /// </summary>
        public static CameraCreate cameraX, cameraY;
        /// <summary>
        /// Programs deserialized from filePath at load; their names fill the four program combo
        /// boxes in list order, so combo index i matches list index i.
        /// </summary>
        List<WeldProgarm> weldProgarms_list = new List<WeldProgarm>();
        /// <summary>
        /// Relative path, so it resolves against the process working directory; it is opened with
        /// OpenOrCreate, so a missing file becomes an empty file and an empty list.
        /// </summary>
        string filePath = "weldProgram.xml";
        /// <summary>
        /// Folder from which WeldForm_Load reads the default program 400-400.xml.
        /// </summary>
        string programPath = System.Environment.CurrentDirectory + "\\program";
        WeldProgarm select_weldProgarm = new WeldProgarm { WeldProgramName = "" };

        /// <summary>
        /// Replaced by the deserialized default program in WeldForm_Load; btnRegularWeld_Click runs
        /// its steps in order and rewrites step 70 for the duration of a run.
        /// </summary>
        WeldProgarm regular_weldProgarm = new WeldProgarm();
        /// <summary>
        /// Created once and shown modally from the menu each time, so the same instance is reused
        /// across openings.
        /// </summary>
        FixtureAdjustmentForm fixtureAdjustmentForm = new FixtureAdjustmentForm();
        double jogMoveVel = 100;
        double vMoveVel = 1000;

        /// <summary>
        /// Worker for homing and regular welds; each start replaces the reference, and the stop
        /// button aborts whichever thread it holds if that thread is still alive.
        /// </summary>
        Thread runThread;
        Thread alignThread;
        /// <summary>
        /// Weld parameters taken from fixed steps of an 81-step default program at load and shown
        /// in the text boxes; isAngleOffset and angleLimit are also refreshed from the last step at
        /// each regular weld.
        /// </summary>
        double weldTime;
        double cleanTime;
        double prefuseTime;
        double laserTime1;
        double laserTime2;
        double pullTime;
        double pushDistance;
        double pullDistance;
        double cleanPower;
        double prefusePower;
        double laserPower1;
        double laserPower2;
        double pullPower;
        double weldOffset;
        double positionOffset;
        bool isAngleOffset;
        double angleOffsetLeft;
        double angleOffsetRight;
        double angleLimit;
        /// <summary>
        /// Multiplied by a measured diameter in pixels and divided by lens to get the fiber height
        /// used for cut-angle compensation.
        /// </summary>
        public const double pixelSize = 2;
        public const int fixtureLeftPos = 100000;
        public const int fixtureRightPos = 100000;
        public static Axis axisFixtrueLeft;
        public static Axis axisFixtrueRight;
        public const double distToPos = 2;//控制卡脉冲一次走为0.5um
        public const double distToPos2 = 4;

        /// <summary>
        /// Four fixture axes per side, numbered cardId * 4 + 0 to 3, so each side uses a
        /// consecutive block of four axis numbers; if cardIdLeft were 1, the left fixtures would be
        /// axes 4 to 7.
        /// </summary>
        public static CardAxis9014 fixtrueLeft1;
        public static CardAxis9014 fixtrueLeft2;
        public static CardAxis9014 fixtrueLeft3;
        public static CardAxis9014 fixtrueLeft4;
        public static CardAxis9014 fixtrueRight1;
        public static CardAxis9014 fixtrueRight2;
        public static CardAxis9014 fixtrueRight3;
        public static CardAxis9014 fixtrueRight4;

        private IContainer components;
        private Button btnReset;
        private ToolStripMenuItem FixtureAdjustmentToolStripMenuItem;
        private ToolStripMenuItem UserToolStripMenuItem;
        private ToolStripMenuItem PasswordToolStripMenuItem;
        private ToolStripMenuItem AboutToolStripMenuItem;
        private Button btnStopWeld;
        private Button btnSteps;
        private TextBox textBox2;
        public ToolStripMenuItem ZXXToolStripMenuItem;
        private ToolStripMenuItem 视图ToolStripMenuItem;
        public ToolStripMenuItem WGXToolStripMenuItem;
        private ToolStripMenuItem DeviceInitialToolStripMenuItem;
        private MenuStrip menuStrip;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelX;
        private TextBox textBox1;
        private Panel panelY;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lbCutAngleRight;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lbLeftPosZ;
        private TextBox tbLeftZ;
        private Button btnExcuteLeftZ;
        private Button btnLeftUpZ;
        private Button btnLeftDownZ;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lbLeftPosX;
        private TextBox tbLeftX;
        private Button btnExcuteLeftX;
        private Button btnLeftUpX;
        private Button btnLeftDownX;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lbLeftPosY;
        private TextBox tbLeftY;
        private Button btnExcuteLeftY;
        private Button btnLeftUpY;
        private Button btnLeftDownY;
        private TableLayoutPanel tableLayoutPanel7;
        private Label lbAngleLeftX;
        private TextBox tbLeftX1;
        private Button btnExcuteLeftX1;
        private Button btnLeftUpX1;
        private Button btnLeftDownX1;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lbAngleLeftY;
        private TextBox tbLeftY1;
        private Button btnExcuteLeftY1;
        private Button btnLeftUpY1;
        private Button btnLeftDownY1;
        private TableLayoutPanel tableLayoutPanel9;
        private Label lbRightPosZ;
        private TextBox tbRightZ;
        private Button btnExcuteRightZ;
        private Button btnRightUpZ;
        private Button btnRightDownZ;
        private TableLayoutPanel tableLayoutPanel10;
        private Label lbRightPosX;
        private TextBox tbRightX;
        private Button btnExcuteRightX;
        private Button btnRightUpX;
        private Button btnRightDownX;
        private TableLayoutPanel tableLayoutPanel11;
        private Label lbRightPosY;
        private TextBox tbRightY;
        private Button btnExcuteRightY;
        private Button btnRightUpY;
        private Button btnRightDownY;
        private TableLayoutPanel tableLayoutPanel12;
        private Label lbAngleRightX;
        private TextBox tbRightX1;
        private Button btnExcuteRightX1;
        private Button btnRightUpX1;
        private Button btnRightDownX1;
        private TableLayoutPanel tableLayoutPanel13;
        private Label lbAngleRightY;
        private TextBox tbRightY1;
        private Button btnExcuteRightY1;
        private Button btnRightUpY1;
        private Button btnRightDownY1;
        private Label lbCutAngleLeft;
        private TableLayoutPanel tableLayoutPanel14;
        private TableLayoutPanel tableLayoutPanel15;
        private TextBox tbSpace;
        private Button btnExcuteSpace;
        private Button btnSpaceUp;
        private Button btnSpaceDown;
        private TableLayoutPanel tableLayoutPanel16;
        private Button btnSeparate;
        private Button btnAllRight;
        private Button btnMerge;
        private Panel panel5;
        private Label label24;
        private TextBox tbDist;
        private TableLayoutPanel tableLayoutPanel17;
        private TableLayoutPanel tableLayoutPanel20;
        private ComboBox cbWeldProgram3;
        private Button btnWeld3;
        public UiTextBox tbWeldMessage;
        private TableLayoutPanel tableLayoutPanel19;
        private Button btnWeld2;
        private ComboBox cbWeldProgram2;
        private TableLayoutPanel tableLayoutPanel21;
        private ComboBox cbWeldProgram4;
        private Button btnWeld4;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel23;
        private Button btnAlignXY;
        private Button btnAlignXY1;
        private Button btnAlign;
        private Label label25;
        private TableLayoutPanel tableLayoutPanel22;
        private Button btnAlignrRightXY;
        private Button btnAlignLeftXY;
        private Button btnAlignLeftXY1;
        private Button btnAlignrRightXY1;
        private TableLayoutPanel tableLayoutPanel18;
        private Button btnWeld1;
        private ComboBox cbWeldProgram1;
        private TableLayoutPanel tableLayoutPanel25;
        private Panel panel2;
        private Label label28;
        private Button btnConfirm;
        private TextBox tbPowerChange;
        private Label label27;
        private TableLayoutPanel tableLayoutPanel26;
        private Button btnCloseLed;
        private Button btnPowerDown;
        private Button btnOpenLaser;
        private Button btnOpenLed;
        private Button btnPowerUp;
        private Button btnCloseLaser;
        private Button btnAllLeft;
        private ToolStripMenuItem 高级功能ToolStripMenuItem;
        private ToolStripMenuItem CenterOffsetToolStripMenuItem;
        private ToolStripMenuItem CameraSetToolStripMenuItem;
        private System.Windows.Forms.Timer timerTension;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel24;
        private TableLayoutPanel tableLayoutPanel27;
        private Button btnLeftPosZ;
        private TextBox tbLeftPosZ;
        private Button btnRightPosZ;
        private TextBox tbRightPosZ;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private Button btnProgramPath;
        private TextBox tbProgramName;
        private Button btnSave;
        private Chart chart1;
        private GroupBox groupBox2;
        private Chart chart2;
        private TextBox tbPrefuseTime;
        private Label label9;
        private TextBox tbPullPower;
        private Label label16;
        private TextBox tbLaserPower2;
        private Label label17;
        private TextBox tbLaserPower1;
        private Label label18;
        private TextBox tbPrefusePower;
        private Label label19;
        private TextBox tbPullDistance;
        private Label label15;
        private TextBox tbPushDistance;
        private Label label14;
        private TextBox tbPullTime;
        private Label label13;
        private TextBox tbLaserTime2;
        private Label label12;
        private TextBox tbLaserTime1;
        private Label label11;
        public System.Windows.Forms.Timer timer1;
        private TextBox tbWeldOffset;
        private Label label20;
        private Button btnRegularWeld;
        private UiLabel lbLimit;
        private System.Windows.Forms.Timer timerLimit;
        private TextBox tbCleanPower;
        private Label label21;
        private TextBox tbCleanTime;
        private Label label22;
        private TextBox tbPositonOffset;
        private Label label26;
        private TextBox tbAngleLimit;
        private Label label30;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label23;
        private Label label36;
        private Label label37;
        private Panel panel4;
        private Panel panel6;
        private Label label38;
        private Button btnTensionZero;
        private Label lbTension;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.OvalShape ledLaserIndicator;
        private Microsoft.VisualBasic.PowerPacks.OvalShape ledLaserReady;
        private Panel panel7;
        private Label label10;
        private Button btnCA;
        private TextBox tbCutAngle;
        /// <summary>
        /// Opened in WeldForm_Load only when more than one serial port exists; timerTension is
        /// started only in that case as well.
        /// </summary>
        public SerialPort spTension;
        private Label label32;
        private Label label31;
        private CheckBox cbCA;

        public WeldForm()
        {
            InitializeComponent();
            // With cross-thread checks off, code on the worker threads can set control properties
            // such as tbWeldMessage.Text and lbLimit.Text directly, without Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            //将相机预览控件加入panelX
            panelX.Controls.Add(cameraPreviewX);
            // The preview takes over the placeholder text box's dock, position, size and tab
            // order; the placeholder is then removed, so only the preview fills that slot.
            cameraPreviewX.Dock = textBox1.Dock;
            cameraPreviewX.Location = textBox1.Location;
            cameraPreviewX.Size = textBox1.Size;
            cameraPreviewX.TabIndex = textBox1.TabIndex;
            panelX.Controls.Remove(textBox1);

            panelY.Controls.Add(cameraPreviewY);
            cameraPreviewY.Dock = textBox2.Dock;
            cameraPreviewY.Location = textBox2.Location;
            cameraPreviewY.Size = textBox2.Size;
            cameraPreviewY.TabIndex = textBox2.TabIndex;
            panelY.Controls.Remove(textBox2);
            this.DoubleBuffered = true;

            //创建两个Z轴和八个夹具轴（一个脉冲0.5um，即每mm 2000个脉冲）
            axisFixtrueLeft = ControlCard.CreateAxis(1, 1, 100, (int)(distToPos * 1000));
            axisFixtrueRight = ControlCard.CreateAxis(2, 2, 100, (int)(distToPos * 1000));
            // All eight fixture axes get the same motion parameters; only the axis number differs,
            // derived from each side's card id.
            fixtrueLeft1 = ControlCards9014.CreateAxis9014(cardIdLeft * 4 + 0, 500, 20000, 100000, 0, 0, 0);
            fixtrueLeft2 = ControlCards9014.CreateAxis9014(cardIdLeft * 4 + 1, 500, 20000, 100000, 0, 0, 0);
            fixtrueLeft3 = ControlCards9014.CreateAxis9014(cardIdLeft * 4 + 2, 500, 20000, 100000, 0, 0, 0);
            fixtrueLeft4 = ControlCards9014.CreateAxis9014(cardIdLeft * 4 + 3, 500, 20000, 100000, 0, 0, 0);
            fixtrueRight1 = ControlCards9014.CreateAxis9014(cardIdRight * 4 + 0, 500, 20000, 100000, 0, 0, 0);
            fixtrueRight2 = ControlCards9014.CreateAxis9014(cardIdRight * 4 + 1, 500, 20000, 100000, 0, 0, 0);
            fixtrueRight3 = ControlCards9014.CreateAxis9014(cardIdRight * 4 + 2, 500, 20000, 100000, 0, 0, 0);
            fixtrueRight4 = ControlCards9014.CreateAxis9014(cardIdRight * 4 + 3, 500, 20000, 100000, 0, 0, 0);

            //限位报警：到达限位时置标志为false并提示，离开限位时置true
            //每次轮询先发正限位事件再发负限位事件：上一次轮询两个限位都不在时才置true
            axisFixtrueLeft.AxisPositiveLimit += (s, e) => { leftZOffLimit = false; lbLimit.Text = "左Z轴到达正限位！"; };
            axisFixtrueLeft.AxisNegativeLimit += (s, e) => { leftZAtNegativeLimit = true; leftZOffLimit = false; lbLimit.Text = "左Z轴到达负限位！"; };
            axisFixtrueLeft.AxisLeftPositiveLimit += (s, e) => leftZOffLimit = !leftZAtNegativeLimit;
            axisFixtrueLeft.AxisLeftNegativeLimit += (s, e) => leftZAtNegativeLimit = false;
            axisFixtrueRight.AxisPositiveLimit += (s, e) => { rightZOffLimit = false; lbLimit.Text = "右Z轴到达正限位！"; };
            axisFixtrueRight.AxisNegativeLimit += (s, e) => { rightZAtNegativeLimit = true; rightZOffLimit = false; lbLimit.Text = "右Z轴到达负限位！"; };
            axisFixtrueRight.AxisLeftPositiveLimit += (s, e) => rightZOffLimit = !rightZAtNegativeLimit;
            axisFixtrueRight.AxisLeftNegativeLimit += (s, e) => rightZAtNegativeLimit = false;
            // Names follow the fixture array order, so axis 1 of each side is reported as Y, axis
            // 2 as X, axis 3 as Y1 and axis 4 as X1.
            string[] fixtrueNames = { "Y", "X", "Y1", "X1" };
            CardAxis9014[] fixtruesLeft = { fixtrueLeft1, fixtrueLeft2, fixtrueLeft3, fixtrueLeft4 };
            CardAxis9014[] fixtruesRight = { fixtrueRight1, fixtrueRight2, fixtrueRight3, fixtrueRight4 };
            for (int i = 0; i < 4; i++)
            {
                // Copying into a local declared inside the loop gives each lambda its own name; a
                // lambda capturing i would read its final value 4 and index past the array.
                string name = fixtrueNames[i];
                // A limit on any of the four fixtures on a side clears that side's flag, and the
                // label shows whichever limit was reported last.
                fixtruesLeft[i].AxisLimit += (s, e) => { leftFixturesOffLimit = false; lbLimit.Text = "左" + name + "夹具到达限位！"; };
                fixtruesRight[i].AxisLimit += (s, e) => { rightFixturesOffLimit = false; lbLimit.Text = "右" + name + "夹具到达限位！"; };
            }
            // Only the first fixture axis on each side sets the flag back to true when it leaves
            // its limit.
            fixtrueLeft1.AxisLeftLimit += (s, e) => leftFixturesOffLimit = true;
            fixtrueRight1.AxisLeftLimit += (s, e) => rightFixturesOffLimit = true;
        }

        /// <summary>
        /// All four start false, so they read as at-limit until the first leave event arrives; only
        /// the limit handlers wired in the constructor write them.
        /// </summary>
        private bool leftZOffLimit = false, leftFixturesOffLimit = false, rightZOffLimit = false, rightFixturesOffLimit = false;
        private bool leftZAtNegativeLimit = false, rightZAtNegativeLimit = false;//Z轴是否停在负限位
        /// <summary>
        /// Opens a new modal offset dialog each time; offsets read from offset.ini are applied to
        /// the previews only once, in WeldForm_Load.
        /// </summary>
        private void CenterOffsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CenterOffsetForm offsetForm = new CenterOffsetForm();
            offsetForm.ShowDialog();
        }

        private void DeviceInitialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ControlCardInitial();
        }

        private void CameraSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CameraSetForm cameraSet = new CameraSetForm();
            cameraSet.ShowDialog();
        }

        private void FixtureAdjustmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fixtureAdjustmentForm.ShowDialog();
        }

        private void WGXToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Toggles the check mark, then restarts both previews with the same cameras on every
            // click, whether the item was just checked or unchecked.
            if (WGXToolStripMenuItem.Checked)
            {
                WGXToolStripMenuItem.Checked = false;
            }
            else
            {
                WGXToolStripMenuItem.Checked = true;
            }
            cameraPreviewX.StartPreview(cameraX, this);
            cameraPreviewY.StartPreview(cameraY, this);

        }

        private void ZXXToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same toggle-and-restart pattern as the other view item, applied to the same two
            // previews.
            if (ZXXToolStripMenuItem.Checked)
            {
                ZXXToolStripMenuItem.Checked = false;
            }
            else
            {
                ZXXToolStripMenuItem.Checked = true;
            }
            cameraPreviewX.StartPreview(cameraX, this);
            cameraPreviewY.StartPreview(cameraY, this);
        }
        #region 
        /// <summary>
        /// A right click opens the reset dialog modally. A left click clears the message box and
        /// homes the left Z axis, then the right one, on a worker thread stored in runThread so the
        /// stop button can abort it.
        /// </summary>
        private void btnReset_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ResetForm resetForm = new ResetForm();
                resetForm.ShowDialog();
            }
            if (e.Button == MouseButtons.Left)
            {
                tbWeldMessage.Text = "";
                runThread = new Thread(() =>
                {
                    axisFixtrueLeft.HomeMove();
                    axisFixtrueRight.HomeMove();
                });
                runThread.Start();
            }
        }
        #endregion
        /// <summary>
        /// Aborts the weld or homing thread and the alignment thread if alive, then closes the
        /// laser and stops every axis, which also halts motion running on threads it does not hold,
        /// such as the jog started by AxisResetPos.
        /// </summary>
        private void btnStopWeld_Click(object sender, EventArgs e)
        {
            if (runThread != null && runThread.IsAlive)
            {
                runThread.Abort();
            }
            if (alignThread != null && alignThread.IsAlive)
            {
                alignThread.Abort();
            }
            // The laser is closed before any axis stop call.
            laser.Close();//关闭激光
            axisFixtrueLeft.StopMove();//关闭回零之类的运动
            axisFixtrueRight.StopMove();//关闭回零之类的运动

            fixtrueLeft1.Stop();
            fixtrueLeft2.Stop();
            fixtrueLeft3.Stop();
            fixtrueLeft4.Stop();
            fixtrueRight1.Stop();
            fixtrueRight2.Stop();
            fixtrueRight3.Stop();
            fixtrueRight4.Stop();
            // Both Z axes go back to a MaxVel of 100; AxisResetPos jogs at MaxVel, so whatever
            // value was set before the stop would otherwise carry into the next reset jog.
            axisFixtrueLeft.MaxVel = 100;
            axisFixtrueRight.MaxVel = 100;
        }

        /// <summary>
        /// 微调夹具到最初始位置
        /// </summary>
        public void AxisResetPos(Axis axis, double resetDist, int dir = 0)
        {
            // Snapshot of the stop counter; comparing it after the jog tells whether a stop
            // happened while the jog ran.
            int stops = axis.stopCount;
            Action act = () =>
            {
                // Jogs at the axis's current MaxVel in direction dir and polls GetMoveStatus every
                // 100 ms; the loop has no timeout and keeps waiting while the status stays false.
                axis.JogMove(axis.MaxVel, dir);
                while (true)
                {
                    if (axis.GetMoveStatus() == true)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                // 点动被停止按钮停下时不再走到点位
                if (axis.stopCount != stops)
                {
                    return;
                }
                //到点位
                axis.PointMove(resetDist);
            };
            // Runs on a thread-pool thread through the delegate's BeginInvoke, so the caller
            // returns at once; EndInvoke in the callback completes the call and rethrows there any
            // exception thrown by the action.
            act.BeginInvoke(ar => { act.EndInvoke(ar); }, null);
        }
        /// <summary>
        /// Runs the default regular-weld program on runThread after checking the measured cut
        /// angles against the program's limit; when angle offset is enabled, step 70 is first
        /// rebuilt from the measured fiber geometry.
        /// </summary>
        private void btnRegularWeld_Click(object sender, EventArgs e)
        {
            // 上一次熔接还在跑时不能改第70步，也不能再开一个线程
            if (WeldRunning())
            {
                return;
            }
            tbWeldMessage.Text = "";
            // The cast requires the program's last step to be a CutAngleSet; its offset flag and
            // angle limit are copied into the fields before every run.
            CutAngleSet cutAngleSet = (CutAngleSet)regular_weldProgarm.ProgramSteps.Last();
            isAngleOffset = cutAngleSet.AngleOffset;
            angleLimit = cutAngleSet.AngleLimit;
            // 57.29577951308232 is 180/π, converting radians to degrees. For example, a
            // cutAngleLeft of 0.02 gives about 1.15°, which is refused under an angleLimit of 1; a
            // value equal to the limit is refused too.
            double left_cutAngle = 57.29577951308232 * cameraPreviewX.cutAngleLeft;
            double right_cutAngle = 57.29577951308232 * cameraPreviewX.cutAngleRight;
            if (right_cutAngle >= angleLimit || left_cutAngle >= angleLimit)
            {
                MessageBox.Show("切割角度过大，无法进行熔接！！！");
                return;
            }
            if (isAngleOffset)
            {
                AdvanceDouble ad = new AdvanceDouble();
                ad.commandName = "双推进";
                // The baseline push is 50 + positionOffset toward the centre from each side, the
                // inverse of how WeldForm_Load derives positionOffset from step 70.
                ad.LeftMoveDist = 50 + positionOffset;
                ad.LeftMoveSpeed = 100;
                ad.RightMoveDist = -50 - positionOffset;
                ad.RightMoveSpeed = 100;
                // Diameter in pixels times pixelSize divided by lens gives a height; half that
                // height times the tangent of the cut angle gives the axial offset added for that
                // side.
                double heightLeft = cameraPreviewX.diameterLeft * pixelSize / lens;
                double heightRight = cameraPreviewX.diameterRight * pixelSize / lens;
                angleOffsetLeft = Math.Tan(cameraPreviewX.cutAngleLeft) * heightLeft / 2;
                angleOffsetRight = Math.Tan(cameraPreviewX.cutAngleRight) * heightRight / 2;

                // delta and delta1 compare the endFace points at indices 0 and 2 on each side,
                // with the right side subtracted in the opposite order. A product of 0 or more
                // (same sign, or either one zero) takes the average of the two offsets; otherwise
                // the code takes half their absolute difference.
                double delta = cameraPreviewX.endFaceLeft[0] - cameraPreviewX.endFaceLeft[2];
                double delta1 = cameraPreviewX.endFaceRight[2] - cameraPreviewX.endFaceRight[0];
                if (delta * delta1 >= 0)
                {
                    // For example, with positionOffset 2 and offsets 3 and 1, the same-sign branch
                    // gives 52 + 2 = 54 left and -54 right, while the opposite-sign branch gives
                    // 52 + 1 = 53 and -53.
                    ad.LeftMoveDist += (angleOffsetLeft + angleOffsetRight) / 2;
                    ad.RightMoveDist -= (angleOffsetRight + angleOffsetLeft) / 2;
                    // Replacing the step at index 70 keeps the list length unchanged, so every
                    // later index still points at the same step.
                    regular_weldProgarm.ProgramSteps.RemoveAt(70);
                    regular_weldProgarm.ProgramSteps.Insert(70, ad);
                }
                else
                {
                    ad.LeftMoveDist += Math.Abs(angleOffsetLeft - angleOffsetRight) / 2;
                    ad.RightMoveDist -= Math.Abs(angleOffsetRight - angleOffsetLeft) / 2;
                    regular_weldProgarm.ProgramSteps.RemoveAt(70);
                    regular_weldProgarm.ProgramSteps.Insert(70, ad);
                }
            }
            // Executes every step in order on one thread and logs each step's name with its
            // zero-based index.
            runThread = new Thread(() =>
            {
                int i = 0;
                foreach (WeldCommand wc in regular_weldProgarm.ProgramSteps)
                {
                    wc.Excute();
                    tbWeldMessage.Text += string.Format("{0}...{1}完成\r\n", wc.commandName, i);
                    i++;
                }
                tbWeldMessage.Text += "熔接完成！\r\n";
                // After the last step, step 70's distances are set back to 50 + positionOffset so
                // the next run starts from the baseline; the speeds and the name written above
                // stay as they are.
                AdvanceDouble ad1 = (AdvanceDouble)regular_weldProgarm.ProgramSteps[70];
                ad1.LeftMoveDist = 50 + positionOffset;
                ad1.RightMoveDist = -50 - positionOffset;
            });
            runThread.Start();
        }
        /// <summary>
        /// 加载事件
        /// </summary>
        public void WeldForm_Load(object sender, EventArgs e)
        {
            weldForm = this;
            cameraNameList = CameraCreateControl.EnumCamera();
            if (cameraNameList.Count > 1)
            {
                //反序列化获取熔接方案
                FileStream fileStream = new FileStream(filePath, System.IO.FileMode.OpenOrCreate);
                XmlSerializer xmls = new XmlSerializer(weldProgarms_list.GetType());
                // The serial program file is opened with OpenOrCreate. A newly created empty file
                // has no XML root, so it is left as an empty program list.
                try
                {
                    if (fileStream.Length > 0)
                    {
                        weldProgarms_list = (List<WeldProgarm>)xmls.Deserialize(fileStream);
                    }
                }
                finally
                {
                    fileStream.Close();
                }
                foreach (WeldProgarm wp in weldProgarms_list)
                {
                    cbWeldProgram1.Items.Add(wp.WeldProgramName);
                    cbWeldProgram2.Items.Add(wp.WeldProgramName);
                    cbWeldProgram3.Items.Add(wp.WeldProgramName);
                    cbWeldProgram4.Items.Add(wp.WeldProgramName);
                }
                // SelectedIndex 0 needs at least one program in the list.
                if (weldProgarms_list.Count > 0)
                {
                    cbWeldProgram1.SelectedIndex = 0;
                    cbWeldProgram2.SelectedIndex = 0;
                    cbWeldProgram3.SelectedIndex = 0;
                    cbWeldProgram4.SelectedIndex = 0;
                }
                //相机初始化
                cameraX = CameraCreateControl.Create(cameraNameList[0]);
                cameraY = CameraCreateControl.Create(cameraNameList[1]);
                cameraPreviewX.StartPreview(cameraX, this);
                cameraPreviewY.StartPreview(cameraY, this);
                cameraX.Start();
                cameraY.Start();

                //读取中心点相机偏移量
                FileStream fileStream2 = new FileStream(".\\offset.ini", System.IO.FileMode.OpenOrCreate);
                StreamReader reader = new StreamReader(fileStream2);
                string str = reader.ReadToEnd();
                fileStream2.Close();
                if (str == "")
                {
                    offsetDist[0] = 0; offsetDist[1] = 0; offsetDist[2] = 0; offsetDist[3] = 0;
                    lens = 1.5;
                }
                else
                {
                    string[] ss = str.Split(',');
                    offsetDist[0] = Convert.ToInt32(ss[0]);
                    offsetDist[1] = Convert.ToInt32(ss[1]);
                    offsetDist[2] = Convert.ToInt32(ss[2]);
                    offsetDist[3] = Convert.ToInt32(ss[3]);
                    lens = Convert.ToDouble(ss[4]);
                }
                // Each offset is scaled by lens / 2; for example, offsetDist[0] = 10 with lens 1.5
                // gives offsetX = 7.5.
                float offsetX = (float)(offsetDist[0] * lens / 2);
                float offsetY = (float)(offsetDist[1] * lens / 2);
                float offsetX1 = (float)(offsetDist[2] * lens / 2);
                float offsetY1 = (float)(offsetDist[3] * lens / 2);
                // Preview X takes offsets 0 and 2, preview Y takes offsets 1 and 3, and both
                // vertical offsets are negated.
                cameraPreviewX.offsetX = offsetX; cameraPreviewX.offsetY = -offsetX1;
                cameraPreviewY.offsetX = offsetY; cameraPreviewY.offsetY = -offsetY1;
                //读取复位位置参数
                fileStream2 = new FileStream(".\\resetPos.ini", System.IO.FileMode.OpenOrCreate);
                reader = new StreamReader(fileStream2);
                str = reader.ReadToEnd();
                reader.Close();
                fileStream2.Close();
                if (str == "")
                {
                    resetPos[0] = 0;
                    resetPos[1] = 0;
                }
                else
                {
                    string[] ss = str.Split(',');
                    resetPos[0] = Convert.ToInt32(ss[0]);
                    resetPos[1] = Convert.ToInt32(ss[1]);
                }

                //加载默认熔接程序
                string programName = @"400-400.xml";
                // Unlike the other files, this one uses FileMode.Open, so a missing 400-400.xml
                // throws instead of being created.
                FileStream fileStream1 = new FileStream(programPath + @"\" + programName, System.IO.FileMode.Open);
                XmlSerializer xmls1 = new XmlSerializer(regular_weldProgarm.GetType());
                regular_weldProgarm = (WeldProgarm)xmls1.Deserialize(fileStream1);
                fileStream1.Close();
                tbProgramName.Text = programName;
                // The parameter fields are filled only for an 81-step program; the fixed indices
                // and casts below depend on that layout.
                if (regular_weldProgarm.ProgramSteps.Count == 81)
                {
                    ChangeLaser laser1 = (ChangeLaser)regular_weldProgarm.ProgramSteps[15];
                    WaitCommand wc = (WaitCommand)regular_weldProgarm.ProgramSteps[16];
                    DoublePosition dp = (DoublePosition)regular_weldProgarm.ProgramSteps[60];
                    AdvanceDouble adp1 = (AdvanceDouble)regular_weldProgarm.ProgramSteps[70];
                    ChangeLaser laser2 = (ChangeLaser)regular_weldProgarm.ProgramSteps[71];
                    WaitCommand wc1 = (WaitCommand)regular_weldProgarm.ProgramSteps[72];
                    ChangeLaser laser3 = (ChangeLaser)regular_weldProgarm.ProgramSteps[73];
                    AdvanceDouble adp2 = (AdvanceDouble)regular_weldProgarm.ProgramSteps[74];
                    ChangeLaser laser4 = (ChangeLaser)regular_weldProgarm.ProgramSteps[75];
                    WaitCommand wc2 = (WaitCommand)regular_weldProgarm.ProgramSteps[76];
                    ChangeLaser laser5 = (ChangeLaser)regular_weldProgarm.ProgramSteps[77];
                    AdvanceDouble adp3 = (AdvanceDouble)regular_weldProgarm.ProgramSteps[78];
                    CutAngleSet cutAngleSet = (CutAngleSet)regular_weldProgarm.ProgramSteps.Last();
                    cleanPower = laser1.LaserPower;
                    cleanTime = wc.WaitTime;
                    // weldOffset and positionOffset strip the 50 baseline carried by steps 60 and
                    // 70.
                    weldOffset = dp.LeftPositionZ + 50;
                    positionOffset = adp1.LeftMoveDist - 50.0;
                    prefusePower = laser2.LaserPower;
                    prefuseTime = wc1.WaitTime;
                    laserPower1 = laser3.LaserPower;
                    // Times are distance divided by speed, and push and pull distances are
                    // doubled; for example, step 74 with LeftMoveDist 10 and LeftMoveSpeed 5 gives
                    // laserTime1 = 2 and pushDistance = 20.
                    laserTime1 = adp2.LeftMoveDist / adp2.LeftMoveSpeed;
                    laserPower2 = laser4.LaserPower;
                    laserTime2 = wc2.WaitTime;
                    pullPower = laser5.LaserPower;
                    pullTime = adp3.RightMoveDist / adp3.RightMoveSpeed;
                    pushDistance = adp2.LeftMoveDist * 2;
                    pullDistance = adp3.RightMoveDist * 2;
                    isAngleOffset = cutAngleSet.AngleOffset;
                    angleLimit = cutAngleSet.AngleLimit;
                    // A zero distance or speed forces both derived values to 0; with a speed of 0,
                    // the division above would otherwise yield infinity or NaN.
                    if (adp2.LeftMoveDist == 0 || adp2.LeftMoveSpeed == 0)
                    {
                        laserTime1 = 0;
                        pushDistance = 0;
                    }
                    if (adp3.RightMoveDist == 0 || adp3.RightMoveSpeed == 0)
                    {
                        pullTime = 0;
                        pullDistance = 0;
                    }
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
                    cbCA.Checked = isAngleOffset;
                    tbAngleLimit.Text = angleLimit.ToString();
                }
                //功率计
                if (SerialPort.GetPortNames().Length > 1)
                {
                    foreach (string com in SerialPort.GetPortNames())
                    {
                        if (com != "COM1") spTension.PortName = com;
                    }
                    spTension.Encoding = Encoding.ASCII;
                    spTension.Open();
                    timerTension.Start();
                }
                else
                {
                    MessageBox.Show("未检测到功率计端口！");
                }
                // timer1 starts whenever the cameras were found, whether or not the serial port
                // was opened.
                timer1.Start();
            }
            else
            {
                MessageBox.Show("未找到相机，请检查相机是否连接！");
            }
        }
        /// <summary>
        /// 控制卡初始化
        /// </summary>
        public void ControlCardInitial()
        {
            //读卡
            ControlCards9014.OpenAxis();
            fixtrueLeft1.Initial();
            fixtrueLeft2.Initial();
            fixtrueLeft3.Initial();
            fixtrueLeft4.Initial();
            fixtrueRight1.Initial();
            fixtrueRight2.Initial();
            fixtrueRight3.Initial();
            fixtrueRight4.Initial();
            try
            {
                axisFixtrueLeft.Initial();
                axisFixtrueRight.Initial();
                laser.Initial();
                ControlCard.Card.SetDo(2, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
