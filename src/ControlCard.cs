/*
 * Wraps the single motion card: the first read of Card builds the instance, which opens and resets
 * the card, writes all outputs and starts a status poll that first runs after 1 s and then every
 * 100 ms. Each poll reads the status of axes 1 to 4 and two limit input words and raises
 * AxisStatusChangedEvent per axis, which the Axis objects made by CreateAxis filter by number.
 * Stop reports are one-shot: Axis move methods arm them through ResetAxisEvent and the poll clears
 * the arm when it raises the report. Failed card commands throw GtsException through
 * Commandhandler; Dispose stops the poll and closes the card.
 */
using System;
using System.Windows.Forms;
using gts;
using System.Threading;


namespace 四光束熔接系统
{
    /// <summary>
    /// 轴状态事件类型
    /// </summary>
    internal enum AxisStatusEventType
    {
        RunningEvent,
        PositiveLimitEvent,
        NegativeLimitEvent,
        LeftPositiveLimitEvent,
        LeftNegativeLimitEvent,
        StopEvent,
    }

    /// <summary>
    /// 控制卡指令出错异常，消息含指令名和错误码
    /// </summary>
    public class GtsException : Exception
    {
        /// <summary>
        /// The message joins the command name and the error code; nothing else is kept.
        /// </summary>
        public GtsException(short errorCode, string command)
            : base(string.Format("{0} 执行失败，错误码：{1}", command, errorCode))
        {
        }
    }

    /// <summary>
    /// The axis number here is 1-based, built as i + 1 by the poll.
    /// </summary>
    internal class AxisStatusChangedEventArgs : EventArgs
    {
        public short AxisNo { get; }

        public AxisStatusEventType EventType { get; }

        public AxisStatusChangedEventArgs(short axisNo, AxisStatusEventType eventType) : base()
        {
            AxisNo = axisNo;
            EventType = eventType;
        }
    }

    internal class ControlCard : IDisposable
    {
        /// <summary>
        /// 轴状态刷新定时器
        /// </summary>
        private System.Threading.Timer timer;
        /// <summary>
        /// Filled each poll by GT_GetSts_Array, slot i for axis i+1. The constructor seeds bits 32,
        /// 64 and 1024, which hold only until the first poll fills the array.
        /// </summary>
        private int[] axisStatus = new int[4];//轴状态结构体
        /// <summary>
        /// Only bit 1024 is used: ResetAxisEvent sets it to arm a stop report and the poll clears
        /// it when the report is raised.
        /// </summary>
        private int[] axisLastStatus = new int[4];
        /// <summary>
        /// Created on first access to Card; Dispose does not clear it, so Card keeps returning the
        /// same instance.
        /// </summary>
        private static ControlCard card;

        private bool disposedValue;

        /// <summary>
        /// Define an event based on the delegate
        /// </summary>
        public event EventHandler<AxisStatusChangedEventArgs> AxisStatusChangedEvent;

        private ControlCard()
        {
            for (int i = 0; i < 4; i++)
            {
                axisStatus[i] |= 32;
                axisStatus[i] |= 64;
                axisStatus[i] |= 1024;//运动状态标志

            }
            Initial();
        }



        #region Event
        /// <summary>
        /// 循环读取成员状态
        /// </summary>
        private void TimerCallback(object state)
        {
            // A failure in any read falls to the catch below, which disposes the timer, so one
            // card error ends all polling and no further events are raised.
            try
            {
                int returnval;
                uint clock;
                returnval = mc.GT_GetSts_Array(1, axisStatus, 4, out clock);
                Commandhandler("GT_GetSts_Array", returnval);
                int di_p,di_n;
                returnval = mc.GT_GetDi(0, out di_p);
                Commandhandler("GT_GetDi", returnval);
                returnval = mc.GT_GetDi(1, out di_n);
                Commandhandler("GT_GetDi", returnval);

                //获取四个轴当前的状态，并激发轴状态改变事件
                for (int i = 0; i < 4; i++)
                {
                    // Running is raised on every poll while the moving bit is set, not only on a
                    // change.
                    if ((axisStatus[i] & 1024) != 0)
                    {
                        AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs((short)(i + 1), AxisStatusEventType.RunningEvent));
                    }
                    // Bit i of each input word belongs to axis i+1; for each side exactly one of
                    // the limit or Left limit events is raised per poll.
                    if ((di_p & (1 << i)) != 0)
                    {
                        AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs((short)(i + 1), AxisStatusEventType.PositiveLimitEvent));
                    }
                    else
                    {
                        AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs((short)(i + 1), AxisStatusEventType.LeftPositiveLimitEvent));
                    }
                    if ((di_n & (1 << i)) != 0)
                    {
                        AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs((short)(i + 1), AxisStatusEventType.NegativeLimitEvent));
                    }
                    else
                    {
                        AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs((short)(i + 1), AxisStatusEventType.LeftNegativeLimitEvent));
                    }
                    // For axis 2: ResetAxisEvent sets bit 1024 in slot 1; polls while moving see
                    // no difference; the first poll with the bit clear sees the XOR set and
                    // current clear, clears the arm and raises StopEvent; later polls see no
                    // difference, so it fires once. An axis already stopped when armed is reported
                    // on the next poll.
                    if (((axisLastStatus[i] ^ axisStatus[i]) & 1024) != 0 && (axisStatus[i] & 1024) == 0)
                    {
                        axisLastStatus[i] &= ~1024;
                        AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs((short)(i + 1), AxisStatusEventType.StopEvent));
                    }
                }
            }
            catch (Exception exp)
            {
                // The timer is disposed before the message box is shown, so no new ticks start
                // while it waits on this thread-pool thread.
                timer.Dispose();
                MessageBox.Show(exp.Message);
            }

        }
        #endregion

        #region Property
        /// <summary>
        /// 控制卡初始化
        /// </summary>
        public static ControlCard Card
        {
            get
            {
                // The constructor opens the card, so the first read of Card performs the whole
                // card setup.
                if (card == null)
                {
                    card = new ControlCard();
                }

                return card;
            }
        }

        /// <summary>
        /// 创建轴
        /// </summary>
        public static Axis CreateAxis(short axisNo, int axisMask, double maxVel, int disToPos)
        {
            // Each call adds a new subscription; two Axis objects with the same number both
            // receive that axis's events.
            Axis axis = new Axis(axisNo, axisMask, maxVel, disToPos) { Card = Card };
            Card.AxisStatusChangedEvent += new EventHandler<AxisStatusChangedEventArgs>(axis.OnAxisStatusChanged);
            return axis;

        }

        #endregion






        #region Method

        /// <summary>
        /// 获得模拟量
        /// </summary>
        public int GetAdcValue(short adcChannel)
        {
            short adcValue;
            uint clock;
            // The short reading is widened to int; a card error throws GtsException.
            int returnval = mc.GT_GetAdcValue(adcChannel, out adcValue, 1, out clock);
            Commandhandler("GT_GetAdcValue", returnval);
            return adcValue;
        }

        /// <summary>
        /// 获得激光器状态数组
        /// 1-2
        /// </summary>
        /// <param name="laserStatus">激光器状态</param>
        public void GetLaserStatus(out bool[] laserStatus)
        {
            laserStatus = new bool[2];
            int ecatStatus;
            // A failed read reports both lasers as not ready.
            if (mc.GT_GetDiRaw(4, out ecatStatus) != 0)
            {
                return;
            }
            // Inputs are active-low: a clear bit means ready, so an ecatStatus of 2 gives [true,
            // false].
            if ((ecatStatus & (1<<0)) == 0)
            {
                laserStatus[0] = true;
            }
            else
            {
                laserStatus[0] = false;
            }
            if ((ecatStatus & (1 << 1)) == 0)
            {
                laserStatus[1] = true;
            }
            else
            {
                laserStatus[1] = false;
            }
        }

      

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initial()
        {
            try
            {
                int returnval;
                // Open and reset come before the outputs and the poll; the timer is created
                // stopped, and Change then sets a 1000 ms first delay and a 100 ms period.
                returnval = mc.GT_Open(0, 0);
                Commandhandler("GT_Open", returnval);
                returnval = mc.GT_Reset();//软件复位
                Commandhandler("GT_Reset", returnval);
                SetAllDo();
                timer = new System.Threading.Timer(TimerCallback);
                timer.Change(1000, 100);

            }
            catch (GtsException exp)
            {
                // A failed open or reset leaves no timer running; after the message box returns OK
                // or Cancel the process exits with code 0.
                DialogResult result;
                result = MessageBox.Show(exp.Message);
                if (result == DialogResult.OK || result == DialogResult.Cancel)
                {
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// 重置轴事件
        /// </summary>
        public void ResetAxisEvent(short axisNo, AxisStatusEventType eventType)
        {
            // axisNo is 1-based; a value outside 1 to 4 throws IndexOutOfRangeException. Only
            // StopEvent changes state; other event types are accepted and ignored.
            int index = axisNo - 1;
            if (eventType == AxisStatusEventType.StopEvent)//停止事件
            {
                axisLastStatus[index] |= 1024;//事件激发时状态标志置1
            }
        }

        /// <summary>
        /// DO全部输出1
        /// 激光器出现管控也会跳提示
        /// </summary>
        public void SetAllDo()
        {
            // Every bit is written 1, which with the inverted outputs of SetDo switches all off.
            mc.GT_SetDo(12, 0xffff);
        }
        /// <summary>
        /// 按位输出
        /// </summary>
        public void SetDo(short bit_no, bool sw)
        {
            // true writes 0 and false writes 1 to the bit.
            if (sw == true)
            {
                mc.GT_SetDoBit(12, bit_no, 0);
            }
            else
            {
                mc.GT_SetDoBit(12, bit_no, 1);
            }
        }
        /// <summary>
        /// 关闭控制卡以及运动
        /// </summary>
        public void Close()
        {
            // Errors are shown rather than thrown, so Dispose can finish after a failed close.
            try
            {
                int returnval;
                returnval = mc.GT_Close();
                Commandhandler("GT_Close", returnval);
            }
            catch (GtsException exp)
            {
                MessageBox.Show(exp.Message);
            }


        }

        /// <summary>
        /// 检查控制卡返回值
        /// </summary>
        public void Commandhandler(string command, int error)
        {
            if (error != 0)
                throw new GtsException((short)error, command);
        }



        #region Dispose

        protected virtual void Dispose(bool disposing)
        {
            // The status poll is stopped before the card is closed. Close runs at most once.
            // There is no finalizer, so cleanup needs an explicit Dispose.
            if (!disposedValue)
            {
                timer?.Dispose();
                Close();
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // 不要更改此代码。请将清理代码放入“Dispose(bool disposing)”方法中
            Dispose(disposing: true);
        }


        #endregion

        #endregion



    }
}
