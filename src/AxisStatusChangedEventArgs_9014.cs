/*
 * Event arguments pairing an int axis number with an AxisStatusEventType_9014 value, both fixed at
 * construction and read-only.
 */
using System;


namespace 四光束熔接系统
{
    /// <summary>
    /// 9014轴状态事件类型
    /// </summary>
    public enum AxisStatusEventType_9014
    {
        PelEvent,
        MelEvent,
        OrgEvent,
        LeftPelEvent,
        LeftMelEvent,
        LeftOrgEvent,
        LimitEvent,
        LeftLimit,
    }

    public class AxisStatusChangedEventArgs_9014 : EventArgs
    {
        public int AxisNo { get; }

        public AxisStatusEventType_9014 EventType { get; }

        /// <summary>
        /// Stores both values as given, with no range check.
        /// </summary>
        public AxisStatusChangedEventArgs_9014(int axisNo, AxisStatusEventType_9014 eventType) : base()
        {
            AxisNo = axisNo;
            EventType = eventType;
        }
    }
}
