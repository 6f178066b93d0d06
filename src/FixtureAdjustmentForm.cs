/*
 * Homes the four fixture axes of one side and then moves them to that side's configured position,
 * away from the UI thread. Each button collects its side's axes and position from WeldForm fields
 * and passes them to StartAdjust. StartAdjust's background thread runs AdjustFixture and then
 * reports completion through lbStatus.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    /// <summary>
    /// 夹具调整：一侧四个夹具轴回原点，再走到固定的绝对位置
    /// 主窗体在字段初始化时创建本窗口，构造函数中不访问硬件
    /// </summary>
    public partial class FixtureAdjustmentForm : Form
    {
        public FixtureAdjustmentForm()
        {
            InitializeComponent();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            StartAdjust("左侧", new[] { WeldForm.fixtrueLeft1, WeldForm.fixtrueLeft2, WeldForm.fixtrueLeft3, WeldForm.fixtrueLeft4 }, WeldForm.fixtureLeftPos);
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            StartAdjust("右侧", new[] { WeldForm.fixtrueRight1, WeldForm.fixtrueRight2, WeldForm.fixtrueRight3, WeldForm.fixtrueRight4 }, WeldForm.fixtureRightPos);
        }

        /// <summary>
        /// 在工作线程中调整一侧的四个夹具，完成后在窗口中提示
        /// </summary>
        private void StartAdjust(string side, CardAxis9014[] axes, int pos)
        {
            lbStatus.Text = side + "夹具调整中…";
            // lbStatus is a UiLabel, so setting Text from this worker thread is passed to the UI
            // thread through Invoke.
            Thread th = new Thread(() =>
            {
                AdjustFixture(axes, pos);
                lbStatus.Text = side + "夹具调整完成";
            });
            // As a background thread it does not keep the process alive once the foreground
            // threads end.
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 在工作线程中执行：四个轴同时回原点，全部回零成功后走到绝对位置pos
        /// </summary>
        private void AdjustFixture(CardAxis9014[] axes, int pos)
        {
            foreach (CardAxis9014 axis in axes)
            {
                axis.HomeMove();
            }
            //等待四个轴都回零完成（先等回零线程开始运动，免得还停在原点的轴被当作已回零）
            Thread.Sleep(500);
            // Polls every 100 ms until a single pass finds every axis reporting 1. The loop has no
            // other exit.
            while (true)
            {
                bool homed = true;
                foreach (CardAxis9014 axis in axes)
                {
                    if (axis.IsHomeMoveEnd() != 1)
                    {
                        homed = false;
                    }
                }
                if (homed)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            //走到绝对位置
            foreach (CardAxis9014 axis in axes)
            {
                // The completion text is set as soon as these calls return.
                axis.Move(1, pos);
            }
        }
    }
}
