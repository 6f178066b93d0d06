/*
 * Drives one axis of the motion card: it prepares the axis, starts point, jog, scan and PT moves,
 * stops them, and reads speed, position and motion state. Each move method sets up a profile,
 * calls GT_Update with AxisMask, then calls Card.ResetAxisEvent so the card's status poll reports
 * the next stop; Card must therefore be set, which ControlCard.CreateAxis does. The poll, running
 * on a timer thread, calls OnAxisStatusChanged for every axis, and this class re-raises only the
 * events for its own AxisNo. Card calls routed through Commandhandler throw GtsException on a
 * nonzero return, leaving later steps undone. HomeMove works on its own thread and coordinates
 * with StopMove through stopCount.
 */
using System;
using System.Windows.Forms;
using gts;
using System.Collections.Generic;
using System.Threading;

namespace 四光束熔接系统
{
    /// <summary>
    /// 轴类
    /// 用于轴的初始化，轴的运动控制
    /// 激发：运动碰限位事件，运动碰停止事件
    /// </summary>
    public class Axis
    {

        /// <summary>
        /// Trapezoid profile settings shared by Initial, PointMove and ScanMove; the same instance
        /// is passed by ref to GT_SetTrapPrm each time, so a change here affects all three.
        /// </summary>
        private mc.TTrapPrm trapPrm = new mc.TTrapPrm()
        {
            acc = 5,
            dec = 5,
            velStart = 0,
            smoothTime = 0,
        };
        /// <summary>
        /// Written by PointMove and ScanMove. After PointMove it holds the commanded target, not
        /// the read position: a read of 10000 plus a 2.5 mm step at DisToPos 1000 leaves 12500.
        /// After ScanMove it holds the position read before the move.
        /// </summary>
        public int actualPos;
        /// <summary>
        /// Counted up by StopMove, so a worker that waits on a move can tell it was stopped.
        /// </summary>
        internal volatile int stopCount;

        /// <summary>
        /// Jog settings passed by ref to GT_SetJogPrm on every JogMove; ChangeJogMoveSpeed does not
        /// resend them.
        /// </summary>
        private mc.TJogPrm tJogPrm = new mc.TJogPrm()
        {
            acc = 5,
            dec = 5,
            smooth = 0.5,
        };



        #region 属性

        /// <summary>
        /// Axis number as the card counts it, starting at 1: ControlCard reports slot i as axis i+1
        /// and ResetAxisEvent subtracts 1, so only 1 to 4 work there.
        /// </summary>
        public short AxisNo { get; set; }
        /// <summary>
        /// 轴掩码
        /// </summary>
        public int AxisMask { get; set; }

        /// <summary>
        /// 最大速度
        /// </summary>
        public double MaxVel { set; get; }

        /// <summary>
        /// 每mm走多少脉冲个数
        /// </summary>
        public int DisToPos { set; get; }

        /// <summary>
        /// Set by ControlCard.CreateAxis after construction, not by the constructor; every move
        /// method calls ResetAxisEvent on it after the motion is started, so a null Card throws
        /// only once the axis is already moving.
        /// </summary>
        internal ControlCard Card { get; set; }
        #endregion



        /// <summary>
        /// Stores the values only; no card call is made until Initial. AxisMask is both the mask
        /// given to GT_Update, GT_Stop and GT_PtStart and the bit tested against the limit input
        /// words in ScanMove, where ControlCard's poll uses bit 1 &lt;&lt; (AxisNo - 1) for the
        /// same axis.
        /// </summary>
        internal Axis( short axisNo, int axisMask, double maxVel, int disToPos)
        {
            AxisNo = axisNo;
            AxisMask = axisMask;
            MaxVel = maxVel;
            DisToPos = disToPos;    
        }

        #region 事件

        /// <summary>
        /// Raised from the card's status poll on its timer thread, so handlers run off the UI
        /// thread. Running and the limit events repeat every poll while their condition holds, and
        /// for each side either the limit event or its Left counterpart fires on every poll.
        /// AxisStop fires once per ResetAxisEvent.
        /// </summary>
        public event EventHandler AxisRunning;
        public event EventHandler AxisPositiveLimit;
        public event EventHandler AxisNegativeLimit;
        public event EventHandler AxisStop;
        public event EventHandler AxisLeftPositiveLimit;
        public event EventHandler AxisLeftNegativeLimit;

        /// <summary>
        /// 事件处理
        /// </summary>
        /// <param name="card">控制卡</param>
        /// <param name="args">事件参数</param>
        internal void OnAxisStatusChanged(object card, AxisStatusChangedEventArgs args)
        {
            // The card raises one event stream for all axes and every Axis subscribes to it, so
            // events for other axis numbers are dropped here.
            if (args.AxisNo == AxisNo)
            {
                switch (args.EventType)
                {
                    case AxisStatusEventType.RunningEvent:
                        AxisRunning?.Invoke(this, EventArgs.Empty);
                        break;
                    case AxisStatusEventType.LeftPositiveLimitEvent:
                        AxisLeftPositiveLimit?.Invoke(this, EventArgs.Empty);
                        break;
                    case AxisStatusEventType.LeftNegativeLimitEvent:
                        AxisLeftNegativeLimit?.Invoke(this, EventArgs.Empty);
                        break;
                    case AxisStatusEventType.PositiveLimitEvent:
                        AxisPositiveLimit?.Invoke(this, EventArgs.Empty);
                        break;
                    case AxisStatusEventType.NegativeLimitEvent:
                        AxisNegativeLimit?.Invoke(this, EventArgs.Empty);
                        break;
                    case AxisStatusEventType.StopEvent:
                        AxisStop?.Invoke(this, EventArgs.Empty);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 轴初始化 使能
        /// </summary>
        public void Initial()
        {
            int returnval;
            // The calls run in this order and the first nonzero return throws, leaving the rest
            // undone; GT_AxisOn comes last, after the trapezoid mode, its parameters, MaxVel and a
            // status clear are in place.
            returnval = mc.GT_AlarmOff(AxisNo);
            Commandhandler("GT_AlarmOff", returnval);
            returnval = mc.GT_LmtsOn(AxisNo, -1);
            Commandhandler("GT_LmtsOn", returnval);
            returnval = mc.GT_StepPulse(AxisNo);
            Commandhandler("GT_StepPulse", returnval);
            returnval = mc.GT_EncOff(AxisNo);
            Commandhandler("GT_EncOff", returnval);
            returnval = mc.GT_PrfTrap(AxisNo);
            Commandhandler("GT_PrfTrap", returnval);
            returnval = mc.GT_SetTrapPrm(AxisNo, ref trapPrm);
            Commandhandler("GT_SetTrapPrm", returnval);
            returnval = mc.GT_SetVel(AxisNo, MaxVel);
            Commandhandler("GT_SetVel", returnval);
            returnval = mc.GT_SetCaptureSense(AxisNo, 1,1);//设置捕获传感器平面和捕获传感器有效电平宏参数
            returnval = mc.GT_ClrSts(AxisNo, 1);
            Commandhandler("GT_ClrSts", returnval);
            returnval = mc.GT_AxisOn(AxisNo);
            Commandhandler("GT_AxisOn", returnval);
        }

        /// <summary>
        /// 关闭轴的限位
        /// </summary>
        public void CloseLmt()
        {
            int returnval;
            // Uses the same -1 argument as the GT_LmtsOn call in Initial, then clears the status.
            returnval = mc.GT_LmtsOff(AxisNo, -1);
            Commandhandler("GT_LmtsOff", returnval);
            returnval = mc.GT_ClrSts(AxisNo, 1);
            Commandhandler("GT_Close", returnval);
        }



        /// <summary>
        /// 位置运动
        /// </summary>
        /// <param name="targetDist">位置增量，单位mm</param>
        public void PointMove(double targetDist)
        {
            int returnval;
            // The trapezoid mode, its parameters and MaxVel are resent on every call because
            // JogMove and PTMove select other profile modes and ScanMove sets another speed.
            returnval = mc.GT_ClrSts(AxisNo, 1);
            Commandhandler("GT_Close", returnval);
            returnval = mc.GT_PrfTrap(AxisNo);
            Commandhandler("GT_PrfTrap", returnval);
            returnval = mc.GT_SetTrapPrm(AxisNo, ref trapPrm);
            Commandhandler("GT_SetTrapPrm", returnval);
            returnval = mc.GT_SetVel(AxisNo, MaxVel);
            Commandhandler("GT_SetVel", returnval);
            int targetPos;
            // Convert.ToInt32 rounds to the nearest pulse with ties to even: 0.0025 mm at DisToPos
            // 1000 is 2.5 and becomes 2; a product beyond the int range throws OverflowException.
            targetPos = Convert.ToInt32(targetDist * DisToPos);
            // The increment is added to the position read here, so each call moves relative to
            // where this read places the axis.
            returnval = mc.GT_GetPos(AxisNo, out actualPos);
            Commandhandler("GT_GetPos", returnval);
            actualPos += targetPos;
            returnval = mc.GT_SetPos(AxisNo, actualPos);
            Commandhandler("GT_SetPos", returnval);
            returnval = mc.GT_Update(AxisMask);
            Commandhandler("GT_Update", returnval);
            // Arms stop detection: the first poll after this in which the moving bit is clear
            // raises AxisStop once. The two limit resets change no state in
            // ControlCard.ResetAxisEvent.
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.StopEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.PositiveLimitEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.NegativeLimitEvent);
        }



        /// <summary>
        /// 找限位运动
        /// </summary>
        public void HomeMove()
        {
            // Returns at once; homing continues on a worker thread. A card error is shown in a
            // message box instead of ending the process. A StopMove from elsewhere, such as the
            // stop button, ends the homing.
            int stops = stopCount;
            Thread th = new Thread(() =>
            {
                double originVel = MaxVel;
                try
                {
                    // A -50 mm search at 200; the negative sign sends it opposite to the jog,
                    // which uses dir 0 and so a positive velocity.
                    double dist = -50;
                    double vel = 200;
                    //确保轴不在限位上面
                    JogMove(vel, 0);
                    // GetMoveStatus returns true once the moving bit is clear, so this waits,
                    // polling every 200 ms with no time limit, for the jog to end.
                    while (true)
                    {
                        if (GetMoveStatus())
                        {
                            break;
                        }
                        Thread.Sleep(200);
                    }
                    // A stop during the jog ends homing here, before capture is set up or the
                    // search begins.
                    if (stopCount != stops)
                    {
                        return;
                    }
                    int returnval = mc.GT_ClrSts(AxisNo, 1);
                    Commandhandler("GT_Close", returnval);
                    // Capture mode is set after the status clear and before PointMove starts the
                    // search.
                    returnval = mc.GT_SetCaptureMode(AxisNo, 1);
                    Commandhandler("GT_SetCaptureMode", returnval);
                    // PointMove reads MaxVel, so it is swapped to 200 for the -50 mm search and
                    // restored afterwards, also after an error.
                    MaxVel = vel;           
                    PointMove(dist);
                    // This loop ends when the capture triggers or the axis is stopped.
                    while (true)
                    {
                        // Polled every 100 ms; a capturePos of 1 is taken as the trigger.
                        returnval = mc.GT_GetCaptureStatus(AxisNo, out short capturePos, out int captureValue, 1, out uint clock);
                        if (capturePos == 1)
                        {
                        
                            // StopMove also adds to stopCount; the loop breaks right after, so the
                            // stop check below is not reached for this case.
                            StopMove();
                            WeldForm.weldForm.tbWeldMessage.Text = "复位完成";
                            break;
                        }
                        // A StopMove from another thread during the search ends the loop without
                        // the completion message.
                        if (stopCount != stops)
                        {
                            break;
                        }
                        Thread.Sleep(100);
                    }
                }
                catch (GtsException exp)
                {
                    MessageBox.Show(exp.Message);
                }
                finally
                {
                    MaxVel = originVel;
                }
            });
            th.Start();
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.StopEvent);
        }

        /// <summary>
        /// Jog移动
        /// </summary>
        public void JogMove(double runVel, int dir = 0)
        {
            int returnval;
            returnval = mc.GT_ClrSts(AxisNo, 1);
            Commandhandler("GT_Close", returnval);
            double vel;
            // dir 0 gives +runVel and any other value gives -runVel: JogMove(200, 1) sets -200.
            if (dir == 0)
            {
                vel = runVel;
            }
            else
            {
                vel = 0 - runVel;
            }
            // Jog mode and its parameters are selected on every call before the speed, then
            // GT_Update applies them.
            returnval = mc.GT_PrfJog(AxisNo);
            Commandhandler("GT_PrfJog", returnval);
            returnval = mc.GT_SetJogPrm(AxisNo, ref tJogPrm);
            Commandhandler("GT_SetJogPrm", returnval);
            returnval = mc.GT_SetVel(AxisNo, vel);
            Commandhandler("GT_SetVel", returnval);
            returnval = mc.GT_Update(AxisMask);
            Commandhandler("GT_Update", returnval);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.StopEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.PositiveLimitEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.NegativeLimitEvent);
        }

        public void ChangeJogMoveSpeed(double maxVel)//Jog变速运动
        {
            int returnval;
            // Sends only a new speed and GT_Update, with no mode change or status clear, so it
            // acts on whatever profile mode was last selected; the sign of maxVel is passed
            // unchanged.
            returnval = mc.GT_SetVel(AxisNo, maxVel);
            Commandhandler("GT_SetVel", returnval);
            returnval = mc.GT_Update(AxisMask);
            Commandhandler("GT_Update", returnval);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.StopEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.PositiveLimitEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.NegativeLimitEvent);
        }

        /// <summary>
        /// 轴停止运动
        /// </summary>
        public void StopMove()
        {
            int returnval = 0;
            // Counted before the card call, so HomeMove's worker sees the stop even if GT_Stop
            // then throws.
            stopCount++;
            // An AxisMask of exactly 4 passes 0 as the second GT_Stop argument; every other mask
            // passes itself.
            if (AxisMask == 4)
            {
                returnval = mc.GT_Stop(AxisMask, 0);
                Commandhandler("GT_Stop", returnval);
            }
            else
            {
                returnval = mc.GT_Stop(AxisMask, AxisMask);
                Commandhandler("GT_Stop", returnval);
            }

        }
        /// <summary>
        /// 获得轴运动状态
        /// </summary>
        /// <returns>运动状态</returns>
        public bool GetMoveStatus()
        {
            bool value = false;
            int axisStatus;
            uint clock;
            // true means the axis is not moving: bit 1024 of the status word, the flag
            // ControlCard's poll treats as moving, is clear.
            mc.GT_GetSts(AxisNo, out axisStatus, 1, out clock);
            if ((axisStatus & 1024) == 0)
            {
                value = true;
            }
            return value;
        }

        /// <summary>
        /// PT移动
        /// </summary>
        /// <param name="pos">坐标点</param>
        /// <param name="time">运行时间</param>
        /// <param name="ptType">是否连续，0连续，1默认将停止点作为段尾</param>
        public void PTMove(List<double> pos, List<int> time, List<short> ptType)
        {
            int returnval;
            // The position is zeroed before the segments are loaded, so pos values count from the
            // current place; they go to the card as given, without DisToPos.
            returnval = mc.GT_ClrSts(AxisNo, 1);
            Commandhandler("GT_ClrSts", returnval);
            returnval = mc.GT_PrfPt(AxisNo, 0);
            Commandhandler("GT_PrfPt", returnval);
            returnval = mc.GT_PtClear(AxisNo, 1);
            returnval = mc.GT_ZeroPos(AxisNo, 1);
            Commandhandler("GT_ZeroPos", returnval);
            // time.Count sets the segment count; pos and ptType need at least as many entries or
            // indexing throws ArgumentOutOfRangeException, and an empty time list loads nothing
            // yet still reaches GT_PtStart.
            for (int i = 0; i < time.Count; i++)
            {
                returnval = mc.GT_PtData(AxisNo, pos[i], time[i], ptType[i], 1);
                Commandhandler("GT_PtData", returnval);
            }
            returnval = mc.GT_PtStart(AxisMask, AxisMask);
            Commandhandler("GT_PtStart", returnval);
            returnval = mc.GT_ClrSts(AxisNo, 1);
            Commandhandler("GT_ClrSts", returnval);

            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.StopEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.PositiveLimitEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.NegativeLimitEvent);
        }

        /// <summary>
        /// 扫描运动
        /// </summary>
        /// <param name="scanDist">扫描距离</param>
        /// <param name="maxVel">最大速度</param>
        public void ScanMove(double scanDist, double maxVel)
        {
            // dist is half the scan in pulses: scanDist 10000 at DisToPos 1000 gives
            // 10000*1000/2000 = 5000, so the axis swings between -5000 and +5000, 10000 pulses
            // apart.
            int dist = Convert.ToInt32(scanDist * DisToPos / 2000);
            // maxVel is rescaled by DisToPos / 1,000,000 before GT_SetVel: 50000 at DisToPos 1000
            // becomes 50.
            maxVel = (maxVel * DisToPos) / (1000 * 1000);
            int returnval;
            returnval = mc.GT_ClrSts(AxisNo, 1);
            Commandhandler("GT_ClrSts", returnval);
            returnval = mc.GT_PrfTrap(AxisNo);
            Commandhandler("GT_PrfTrap", returnval);
            returnval = mc.GT_SetTrapPrm(AxisNo, ref trapPrm);
            Commandhandler("GT_SetTrapPrm", returnval);
            returnval = mc.GT_SetVel(AxisNo, maxVel);
            Commandhandler("GT_SetVel", returnval);
            returnval = mc.GT_GetPos(AxisNo, out actualPos);
            Commandhandler("GT_GetPos", returnval);
            // Input words 0 and 1 are tested as positive and negative limits with AxisMask, as
            // ControlCard's poll does with its per-axis bit.
            returnval = mc.GT_GetDi(0, out int di_p);
            Commandhandler("GT_GetDi", returnval);
            returnval = mc.GT_GetDi(1, out int di_n);
            Commandhandler("GT_GetDi", returnval);
            // On a limit the target points away from it; if both inputs are set, the
            // negative-limit branch runs second and +dist wins.
            if ((di_p & AxisMask) != 0 || (di_n & AxisMask) != 0)
            {
                if ((di_p & AxisMask) != 0)
                {
                    returnval = mc.GT_SetPos(AxisNo, 0 - dist);
                    Commandhandler("GT_SetPos", returnval);
                }

                if ((di_n & AxisMask) != 0)
                {
                    returnval = mc.GT_SetPos(AxisNo, dist);
                    Commandhandler("GT_SetPos", returnval);
                }
            }
            else
            {
                // Off the limits, the sign of the position read above picks the far end: positive
                // goes to -dist, zero or negative to +dist, so repeated calls alternate. The
                // targets are fixed around position 0, not added to the current position as in
                // PointMove.
                if (actualPos > 0)
                {
                    returnval = mc.GT_SetPos(AxisNo, 0 - dist);
                    Commandhandler("GT_SetPos", returnval);
                }
                else
                {
                    returnval = mc.GT_SetPos(AxisNo, dist);
                    Commandhandler("GT_SetPos", returnval);
                }
            }

            returnval = mc.GT_Update(AxisMask);
            Commandhandler("GT_Update", returnval);
         
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.StopEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.PositiveLimitEvent);
            Card.ResetAxisEvent(AxisNo, AxisStatusEventType.NegativeLimitEvent);
        }

        /// <summary>
        /// 获得运动速度
        /// </summary>
        /// <returns>实时计算数值和clock</returns>
        public double[] GetVel()
        {
            double value;
            uint clock;
            double[] doubles = new double[2];
            // The profile speed is scaled by 1,000,000 / DisToPos and its sign dropped: -50 at
            // DisToPos 1000 gives 50000. Element 1 is the card clock as a double.
            mc.GT_GetPrfVel(AxisNo, out value, 1, out clock);
            value = Math.Abs((value * 1000000) / DisToPos);//mm/s
            doubles[0] = value;
            doubles[1] = Convert.ToDouble(clock);
            return doubles;
        }


        /// <summary>
        /// 获取轴运动实际距离，单位mm
        /// </summary>
        /// <returns>运动实际距离</returns>
        public double GetDist()
        {
            double value;
            uint clock;
            mc.GT_GetPrfPos(AxisNo, out value, 1, out clock);
            // Division comes before the factor 1000 and the sign is dropped: a profile position of
            // -2500 at DisToPos 1000 gives 2500, so direction is lost.
            value = Math.Abs(value / DisToPos * 1000);//mm
            return value;
        }
        /// <summary>
        /// 获取轴的位置
        /// </summary>
        /// <returns>轴的位置</returns>
        public int GetPos()
        {
            double value;
            uint clock;
            mc.GT_GetPrfPos(AxisNo, out value, 1, out clock);
            // Unlike GetDist, the profile position is returned in pulses with its sign, rounded to
            // the nearest integer with ties to even.
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// 轴位置清零
        /// </summary>
        public void ClearPos()
        {
            // The return code does not go through Commandhandler, so a card error raises no
            // exception here.
            mc.GT_ZeroPos(AxisNo, 1);
        }
        /// <summary>
        /// 检查控制卡返回值
        /// </summary>
        public void Commandhandler(string command, int error)
        {
            // Any nonzero code throws; the cast to short keeps only the low 16 bits of the code
            // for the message.
            if (error != 0)
                throw new GtsException((short)error, command);
        }
        #endregion
    }
}
