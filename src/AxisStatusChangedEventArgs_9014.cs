using System;


namespace 四光束熔接系统
{
    /// <summary>
    /// Axis event arguments that carry an int axis number and a _9014 event type.
    /// </summary>
    public class AxisStatusChangedEventArgs_9014 : EventArgs
    {
        public int AxisNo { get; }

        public AxisStatusEventType_9014 EventType { get; }

        public AxisStatusChangedEventArgs_9014(int axisNo, AxisStatusEventType_9014 eventType) : base()
        {
            AxisNo = axisNo;
            EventType = eventType;
        }
    }
}
