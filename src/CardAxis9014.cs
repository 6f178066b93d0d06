/*
 * Wraps one motion axis of a PCI9014 card. Each method calls a Pci9014.CPci9014 function with
 * AxisNo and passes the return code to Commandhandler, which shows a message box for known error
 * codes instead of throwing. GetStatus, GetPos, GetIOStatus and GetCurVel only refresh the cached
 * Status, Position, IOStatus and CurVel properties, so callers read those properties after the
 * call. Initial loads the speed profile and signal levels that later moves rely on. Limit and
 * origin events come from the shared ControlCards9014 poller through OnAxisStatusChanged, and
 * HomeMove runs its whole sequence on a thread-pool thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    public class CardAxis9014
    {
        public int AxisNo { get; set; }
        public double CurVel { get; set; }
        public double StartVel { get; set; }
        public double MaxVel { get; set; }
        public double AddVel { get; set; }
        /// <summary>
        /// Per SetElLevel, -1 means low active and 1 means high active. Both ElLevel and HomeLevel
        /// are sent to the card only by Initial.
        /// </summary>
        public int ElLevel { get; set; }
        public int HomeLevel { get; set; }
        /// <summary>
        /// Filled only by GetStatus. HomeMove and IsHomeMoveEnd treat 0 as the axis being at rest.
        /// </summary>
        public uint Status { get; set; }
        public int Position { get; set; }
        /// <summary>
        /// Filled only by GetIOStatus. The card poller reports bits 0x1, 0x2 and 0x4 as positive
        /// limit, negative limit and origin.
        /// </summary>
        public uint IOStatus { get; set; }
        /// <summary>
        /// Direction passed to p9014_home_move. HomeMove also uses it to decide whether to drive
        /// the axis the other way first.
        /// </summary>
        public int HomveDir { get; set; }

        /// <summary>
        /// Only stores the settings; nothing reaches the card until Initial or another method is
        /// called.
        /// </summary>
        public CardAxis9014(int axisNo, double startVel, double maxVel, double addVel,
            int homeDir, int elLevel, int homeLevel)
        {
            this.AxisNo = axisNo;
            this.StartVel = startVel;
            this.MaxVel = maxVel;
            this.AddVel = addVel;
            this.HomveDir = homeDir;
            this.ElLevel = elLevel;
            this.HomeLevel = homeLevel;
        }

        #region 关联物理卡
        /// <summary>
        /// Set by ControlCards9014.CreateAxis9014, which also subscribes OnAxisStatusChanged to the
        /// card's status event.
        /// </summary>
        internal ControlCards9014 AllCards9014 { get; set; }
        #endregion

        #region 对外事件
        public event EventHandler AxisPel;
        public event EventHandler AxisMel;
        public event EventHandler AxisLeftPel;
        public event EventHandler AxisLeftMel;
        public event EventHandler AxisOrg;
        public event EventHandler AxisLefgOrg;
        public event EventHandler AxisLimit;
        public event EventHandler AxisLeftLimit;
        #endregion

        #region 事件实现
        /// <summary>
        /// Every axis receives every status event, so events for other axis numbers are dropped
        /// here. The handlers run on the poller's timer thread every 100 ms while a condition
        /// holds, not only when it changes, so touching WinForms controls from them needs Invoke.
        /// </summary>
        internal void OnAxisStatusChanged(object allCards, AxisStatusChangedEventArgs_9014 args)
        {
            if (args.AxisNo == AxisNo)
            {
                switch (args.EventType)
                {
                    case AxisStatusEventType_9014.PelEvent: AxisPel?.Invoke(this, EventArgs.Empty); break;
                    case AxisStatusEventType_9014.MelEvent: AxisMel?.Invoke(this, EventArgs.Empty); break;
                    case AxisStatusEventType_9014.OrgEvent: AxisOrg?.Invoke(this, EventArgs.Empty); break;
                    case AxisStatusEventType_9014.LeftPelEvent: AxisLeftPel?.Invoke(this, EventArgs.Empty); break;
                    case AxisStatusEventType_9014.LeftMelEvent: AxisLeftMel?.Invoke(this, EventArgs.Empty); break;
                    case AxisStatusEventType_9014.LeftOrgEvent: AxisLefgOrg?.Invoke(this, EventArgs.Empty); break;
                    case AxisStatusEventType_9014.LimitEvent: AxisLimit?.Invoke(this, EventArgs.Empty); break;
                    case AxisStatusEventType_9014.LeftLimit: AxisLeftLimit?.Invoke(this, EventArgs.Empty); break;
                    default: break;
                }
            }
        }
        #endregion

        /// <summary>
        /// 初始化轴的运动模式
        /// </summary>
        public void Initial()
        {
            // StartVel, MaxVel and AddVel (used for both rate arguments) form the default profile
            // that Move mode 0 later restores.
            int error = Pci9014.CPci9014.p9014_set_t_profile(AxisNo, StartVel, MaxVel, AddVel, AddVel);
            Commandhandler("p9014_initial", error);
            //脉冲方式 0 = 单脉冲
            error = Pci9014.CPci9014.p9014_set_pls_outmode(AxisNo, 0);
            Commandhandler("p9014_set_pls_outmode", error);
            //设置限位和原点为有效电平
            SetElLevel(ElLevel, HomeLevel);

        }

        /// <summary>
        /// 设置轴速度
        /// </summary>
        /// <param name="vel"></param>
        public void SetVel(double vel)
        {
            // Start and maximum speed are both vel, giving a constant-speed profile. A later Move
            // with mode 0 replaces it with StartVel/MaxVel.
            int error = Pci9014.CPci9014.p9014_set_t_profile(AxisNo, vel, vel, AddVel, AddVel);
            Commandhandler("p9014_initial", error);
        }

        /// <summary>
        /// Mode 0 passes 0 as the third p9014_pmove argument at pointMoveSpeed. Mode 1 passes 1 and
        /// uses the current profile. Any other mode starts a continuous move whose direction comes
        /// from the sign of targetPos.
        /// </summary>
        public void Move(int moveMode, int targetPos, double pointMoveSpeed = 1000)
        {
            int error;
            //0 点动 1 绝对位置 其他 连续运动
            if (moveMode == 0)
            {
                // The top speed becomes pointMoveSpeed only for this move and is reset to MaxVel
                // right after the p9014_pmove call, so later mode 1 moves run at MaxVel.
                error = Pci9014.CPci9014.p9014_set_t_profile(AxisNo, StartVel, pointMoveSpeed, AddVel, AddVel);
                Commandhandler("p9014_set_t_profile", error);
                error = Pci9014.CPci9014.p9014_pmove(AxisNo, targetPos, 0, 2);
                Commandhandler("p9014_pmove", error);
                error = Pci9014.CPci9014.p9014_set_t_profile(AxisNo, StartVel, MaxVel, AddVel, AddVel);
                Commandhandler("p9014_set_t_profile", error);
            }
            else if (moveMode == 1)
            {
                error = Pci9014.CPci9014.p9014_pmove(AxisNo, targetPos, 1, 2);
                Commandhandler("p9014_pmove", error);
            }
            else
            {
                int dir;
                // targetPos only supplies a direction here: a positive value gives 1, and zero or
                // a negative value gives 0. For example, -500 and 0 both move in direction 0.
                if (targetPos > 0)
                {
                    dir = 1;
                }
                else
                {
                    dir = 0;
                }
                Pci9014.CPci9014.p9014_vmove(AxisNo, dir, 2);
            }
        }

        public void PointMove(int targetPos)
        {
            // Unlike Move mode 0, this passes 0 as the last argument and keeps whatever profile is
            // currently loaded.
            int error = Pci9014.CPci9014.p9014_pmove(AxisNo, targetPos, 0, 0);
            Commandhandler("p9014_pmove", error);
        }

        public void Stop()
        {
            int error = Pci9014.CPci9014.p9014_stop(AxisNo, 0);
            Commandhandler("p9014_stop", error);
        }

        public void GetCurVel()
        {
            double speed = 0;
            int error = Pci9014.CPci9014.p9014_get_current_speed(AxisNo, ref speed);
            Commandhandler("p9014_get_current_speed", error);
            CurVel = speed;
        }

        public void GetStatus()
        {
            uint status = 0;
            int error = Pci9014.CPci9014.p9014_get_motion_status(AxisNo, ref status);
            Commandhandler("p9014_get_motion_status", error);
            Status = status;
        }

        public void GetPos()
        {
            int position = 0;
            // The second argument 0 matches the one SetHome passes to p9014_set_pos, so SetHome
            // zeroes the counter read here.
            int error = Pci9014.CPci9014.p9014_get_pos(AxisNo, 0, ref position);
            Commandhandler("p9014_get_pos", error);
            Position = position;
        }

        /// <summary>
        /// 设置当前位置为原点
        /// </summary>
        public void SetHome()
        {
            // The position counter is zeroed; the home level stays the one SetElLevel set.
            int error = Pci9014.CPci9014.p9014_set_pos(AxisNo, 0, 0);
            Commandhandler("p9014_set_pos", error);
            error = Pci9014.CPci9014.p9014_home_config(AxisNo, 0, HomeLevel, 0);
            Commandhandler("p9014_home_config", error);
        }

        /// <summary>
        /// 回原点
        /// </summary>
        public void HomeMove()
        {
            //回原点
            Action act = () =>
            {
                // The caller has already returned. IOStatus is read fresh here to decide whether a
                // pre-move is needed.
                GetIOStatus();
                //判断方向
                if ((IOStatus & 0x1) == 0 && HomveDir == 0)
                {
                    int error = Pci9014.CPci9014.p9014_vmove(AxisNo, 1, 2);
                    Commandhandler("p9014_vmove", error);
                }
                else if ((IOStatus & 0x2) == 0 && HomveDir == 1)
                {
                    int error = Pci9014.CPci9014.p9014_vmove(AxisNo, 0, 2);
                    Commandhandler("p9014_vmove", error);
                }
                // Busy-polls the card with no delay and ends only once Status reads 0, for example
                // after the pre-move stops at a limit. This keeps p9014_home_move from being
                // issued while the axis is still moving.
                do
                {
                    //查询运动状态  需要查询确保轴静态置
                    GetStatus();
                }
                while (Status != 0);
                Thread.Sleep(100);
                {
                    int error = Pci9014.CPci9014.p9014_home_move(AxisNo, HomveDir);
                    Commandhandler("p9014_home_move", error);
                }
            };

            // BeginInvoke runs act on a thread-pool thread. EndInvoke in the callback completes
            // the call, and an exception thrown inside act is rethrown there.
            act.BeginInvoke(ar =>
            {
                act.EndInvoke(ar);
            }, null);
        }

        /// <summary>
        /// 获取IO口的状态
        /// </summary>
        public void GetIOStatus()
        {
            uint iostatus = 0;
            int error = Pci9014.CPci9014.p9014_get_io_status(AxisNo, ref iostatus);
            Commandhandler("p9014_get_io_status", error);
            IOStatus = iostatus;
        }

        /// <summary>
        /// 获取轴是否回零成功
        /// </summary>
        /// <returns></returns>
        public int IsHomeMoveEnd()
        {
            // Refreshes both caches, then returns 1 only when the axis is idle and the origin bit
            // is set. For example, Status 0 with IOStatus 0x4 gives 1, while Status 0 with
            // IOStatus 0x1 gives 0.
            GetStatus();
            GetIOStatus();
            {
                if (Status == 0 && (IOStatus & 4) != 0)
                {
                    return 1;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// 设置限位、原点、的有效电平
        /// </summary>
        /// <param name="elLevel">-1:低有效；1：高有效</param>
        /// <param name="homeLevel">-1:低有效；1：高有效</param>
        public void SetElLevel(int elLevel, int homeLevel)
        {
            //设置限位电平
            int error = Pci9014.CPci9014.p9014_set_el_level(AxisNo, elLevel);
            Commandhandler("p9014_set_el_level", error);
            //设置原点电平
            error = Pci9014.CPci9014.p9014_home_config(AxisNo, 0, homeLevel, 0);
            Commandhandler("p9014_home_config", error);
        }

        /// <summary>
        /// 控制卡返回值处理
        /// </summary>
        /// <param name="command">调用函数</param>
        /// <param name="error">返回值</param>
        public void Commandhandler(string command, int error)
        {
            // AxisNo counts across cards at four axes per card. For AxisNo 6, cardNum is 1 and
            // axisNum is 2, so messages name card 1, 3 轴.
            int cardNum = AxisNo / 4;
            int axisNum = AxisNo % 4;
            string axisStartMessage = "";
            switch (axisNum)
            {
                case 0: axisStartMessage = "1 轴"; break;
                case 1: axisStartMessage = "2 轴"; break;
                case 2: axisStartMessage = "3 轴"; break;
                case 3: axisStartMessage = "4 轴"; break;
            }

            // Only the listed codes show a message box; 0 and any other code return silently.
            // Nothing is thrown, so the calling method goes on to its next card call after the box
            // is closed.
            switch (error)
            {
                case 100:
                    MessageBox.Show("无法打开PCI设备！"); break;
                case 201:
                    MessageBox.Show(string.Format("{0} 号控制卡，{1} 未知运行错误！", cardNum, axisStartMessage)); break;
                case 202:
                    MessageBox.Show(string.Format("{0} 号控制卡，{1} 处于运行状态！", cardNum, axisStartMessage)); break;
                case 1:
                    MessageBox.Show(string.Format("{0} 号控制卡，{1} 参数错误！", cardNum, axisStartMessage)); break;
                case 2:
                    MessageBox.Show(string.Format("{0} 号控制卡，{1} 分配地址错误！", cardNum, axisStartMessage)); break;
                case 205:
                    MessageBox.Show(string.Format("{0} 号控制卡，{1} 已到达限位或告警！", cardNum, axisStartMessage)); break;
                case 12:
                    MessageBox.Show("PCI设备已经打开！"); break;
                case 7:
                    MessageBox.Show(string.Format("{0} 号控制卡，{1} 通讯失败！", cardNum, axisStartMessage)); break;
                case 6:
                    MessageBox.Show(string.Format("{0} 号控制卡，{1} 未知错误！", cardNum, axisStartMessage)); break;
                default:
                    break;
            }
        }
    }
}
