/*
 * Owns the PCI9014 cards as one lazily created instance. The first read of AllCards9014 runs
 * initial, which opens the cards, fills CardCount and CardId, writes every output bit high and
 * starts a timer that polls each axis's limit and origin bits. Each poll turns those bits into
 * AxisStatusChangedEvent calls, which CreateAxis9014 wires to each CardAxis9014. Errors from this
 * class's own card calls throw CardException through Commandhandler, and Dispose stops the polling
 * timer before closing the cards.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Pci9014;

namespace 四光束熔接系统
{
    /// <summary>
    /// 9014控制卡指令出错异常，消息含指令名和错误码
    /// </summary>
    public class CardException : Exception
    {
        /// <summary>
        /// Commandhandler casts the error code to short before it reaches this message.
        /// </summary>
        public CardException(short errorCode, string command)
            : base(string.Format("{0} 执行失败，错误码：{1}", command, errorCode))
        {
        }
    }

    internal class ControlCards9014 : IDisposable
    {
        /// <summary>
        /// Raised on a thread-pool thread from TimerCallback once per bit state per poll, whether
        /// or not the state changed.
        /// </summary>
        public event EventHandler<AxisStatusChangedEventArgs_9014> AxisStatusChangedEvent;

        /// <summary>
        /// Created in initial only when at least one card is found, so otherwise it stays null.
        /// Both Dispose and the callback's catch dispose it.
        /// </summary>
        private System.Threading.Timer timer;

        /// <summary>
        /// Written by p9014_initial through ref; zero means no polling timer is created.
        /// </summary>
        private int cardCount;

        //轴的原点信号、极限信号
        private uint[] axisIoStatus = new uint[4];

        //成员
        public int[] CardId { get; set; } = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        public int CardCount { get => cardCount; set => cardCount = value; }

        // 标志位，防止重复调用（Idispose设计模式）
        private bool disposedValue;

        //定时读取轴的极限、原点信号
        private void TimerCallback(object state)
        {
            // The four axisIoStatus slots are reused for each card in turn, so after the loop they
            // hold only the last card's readings.
            try
            {
                // The first cardCount entries of CardId are the cards found; each card's axes
                // CardId*4 .. CardId*4+3 get status events.
                for (int i = 0; i < cardCount; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Pci9014.CPci9014.p9014_get_io_status(CardId[i] * 4 + j, ref axisIoStatus[j]);
                    }
                    // When both limit bits are clear on the card's first three axes, one LeftLimit
                    // event goes to the card's first axis number, CardId*4. The fourth axis is not
                    // part of this test.
                    if ((axisIoStatus[0] & 0x01) == 0 && (axisIoStatus[0] & 0x2) == 0 && (axisIoStatus[1] & 0x01) == 0
                        && (axisIoStatus[1] & 0x2) == 0 && (axisIoStatus[2] & 0x01) == 0 && (axisIoStatus[2] & 0x2) == 0)
                    {
                        AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4, AxisStatusEventType_9014.LeftLimit));
                    }
                    // Each bit yields one event per axis per poll. A set 0x1 gives PelEvent plus
                    // LimitEvent and a clear one gives LeftPelEvent; 0x2 works the same way with
                    // MelEvent/LeftMelEvent, and 0x4 gives OrgEvent or LeftOrgEvent. For example,
                    // IOStatus 0x5 yields Pel, Limit, LeftMel and Org.
                    for (int j = 0; j < 4; j++)
                    {
                        if ((axisIoStatus[j] & 0x01) != 0)
                        {
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.PelEvent));
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.LimitEvent));
                        }
                        else
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.LeftPelEvent));
                        if ((axisIoStatus[j] & 0x2) != 0)
                        {
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.MelEvent));
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.LimitEvent));
                        }
                        else
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.LeftMelEvent));
                        if ((axisIoStatus[j] & 0x4) != 0)
                        {
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.OrgEvent));
                        }
                        else
                            AxisStatusChangedEvent?.Invoke(this, new AxisStatusChangedEventArgs_9014(CardId[i] * 4 + j, AxisStatusEventType_9014.LeftOrgEvent));
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown by a subscriber, disposes the timer, so
                // polling stops for good and no more status events arrive.
                timer.Dispose();
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Private, so the only instance comes from the AllCards9014 getter. A CardException from
        /// initial propagates out of that getter.
        /// </summary>
        private ControlCards9014()
        {
            initial();
        }

        /// <summary>
        /// 控制卡对象的唯一物理实例
        /// </summary>
        private static ControlCards9014 allCards9014;

        public static ControlCards9014 AllCards9014
        {
            get
            {
                // If the constructor throws, the field stays null, so the next read tries to
                // create the instance again.
                if (allCards9014 == null)
                {
                    allCards9014 = new ControlCards9014();
                }
                return allCards9014;
            }
        }

        public static CardAxis9014 CreateAxis9014(int axisNo, double startVel, double maxVel, double addVel,
            int homeDir, int elLevel, int homeLevel)
        {
            // Reading AllCards9014 in the initializer creates the singleton if needed, which is
            // why the next line can use the allCards9014 field directly.
            var card = new CardAxis9014(axisNo, startVel, maxVel, addVel, homeDir, elLevel, homeLevel)
            {
                AllCards9014 = AllCards9014
            };
            allCards9014.AxisStatusChangedEvent += card.OnAxisStatusChanged;
            return card;
        }

        /// <summary>
        /// 初始化控制卡
        /// </summary>
        public void initial()
        {
            // Slots that p9014_initial leaves at their initial -1 are skipped by SetAllDo,
            // OpenAxis and CloseAxis.
            int error = CPci9014.p9014_initial(ref cardCount, CardId);
            Commandhandler("p9014_initial", error);
            if (cardCount > 0)
            {
                SetAllDo();
                timer = new System.Threading.Timer(TimerCallback);
                // The first poll runs 1000 ms after start, then one runs every 100 ms.
                timer.Change(1000, 100);
            }
        }

        /// <summary>
        /// 设置所有的DO口
        /// </summary>
        public void SetAllDo()
        {
            foreach (int cardId in CardId)
            {
                if (cardId != -1)
                {
                    // 0xffff sets bits 0 to 15 high, which under SetDo's convention (1 means off)
                    // switches every output off.
                    Pci9014.CPci9014.p9014_set_do(cardId, 0xffff);
                }
            }
        }

        /// <summary>
        /// 设置一个DO口
        /// </summary>
        /// <param name="cardId">控制卡的编号</param>
        /// <param name="bit_no">DO口的编号</param>
        /// <param name="sw">DO口的状态  开（true）  关（false）</param>
        public void SetDo(int cardId, uint bit_no, bool sw)
        {
            // Outputs are active-low here: on writes 0 and off writes 1.
            if (sw)
                Pci9014.CPci9014.p9014_set_do_bit(cardId, bit_no, 0);
            else
                Pci9014.CPci9014.p9014_set_do_bit(cardId, bit_no, 1);
        }

        /// <summary>
        /// 获取DO口的状态
        /// </summary>
        /// <param name="cardId">控制卡的编号</param>
        /// <param name="bit_no">Do口的编号</param>
        /// <returns></returns>
        public bool GetDo(int cardId, uint bit_no)
        {
            uint doStatus = 0;
            CPci9014.p9014_get_do(cardId, ref doStatus);
            // Math.Pow(2, bit_no) builds the mask, so bit_no 3 gives 8. A set bit reads as off and
            // a clear bit as on, matching SetDo.
            if ((doStatus & Convert.ToUInt32(Math.Pow(2, bit_no))) != 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 打开所有轴限位和报警
        /// </summary>
        public static void OpenAxis()
        {
            // Uses the allCards9014 field rather than the getter, so the singleton must already
            // exist. Outputs 2, 3, 6 and 7 are switched on for each card found.
            foreach (int cardId in allCards9014.CardId)
            {
                if (cardId != -1)
                {
                    allCards9014.SetDo(cardId, 2, true);
                    allCards9014.SetDo(cardId, 3, true);
                    allCards9014.SetDo(cardId, 6, true);
                    allCards9014.SetDo(cardId, 7, true);
                }
            }
        }

        /// <summary>
        /// 关闭所有轴限位和报警
        /// </summary>
        public static void CloseAxis()
        {
            // Mirrors OpenAxis: the same bits are switched off, with the same requirement that the
            // singleton already exists.
            foreach (int cardId in allCards9014.CardId)
            {
                if (cardId != -1)
                {
                    allCards9014.SetDo(cardId, 2, false);
                    allCards9014.SetDo(cardId, 3, false);
                    allCards9014.SetDo(cardId, 6, false);
                    allCards9014.SetDo(cardId, 7, false);
                }
            }
        }

        /// <summary>
        /// 关闭控制卡
        /// </summary>
        public void Close()
        {
            // Closes all cards with one call; a nonzero result throws CardException.
            int error = CPci9014.p9014_close();
            Commandhandler("p9014_initial", error);
        }

        /// <summary>
        /// 控制卡返回值处理
        /// </summary>
        /// <param name="command">调用函数</param>
        /// <param name="error">返回值</param>
        public void Commandhandler(string command, int error)
        {
            // Zero is success and any other code throws, unlike CardAxis9014.Commandhandler, which
            // only shows a message box.
            if (error != 0)
            {
                throw new CardException((short)error, command);
            }
        }

        /// <summary>
        /// 实现IDisposable接口，防止重复调用
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The polling timer is stopped before the card is closed.
            if (!disposedValue)
            {
                // disposedValue is set only after Close returns, so if Close throws, a later
                // Dispose disposes the timer again and retries Close. The disposing argument is
                // not consulted.
                timer?.Dispose();
                Close();
                disposedValue = true;
            }
        }

        /// <summary>
        /// 实现IDisposable接口
        /// </summary>
        public void Dispose()
        {
            // 不要更改此代码。请将清理代码放入“Dispose(bool disposing)”方法中
            Dispose(true);
        }
    }
}
