// Stand-in for the GTS motion card library (gts.mc), written from its callers in src/Axis.cs,
// src/ControlCard.cs and src/Laser.cs. It simulates eight axes timed against a Stopwatch
// (velocity in pulses per ms, no ramps), travel limits at +/-40000 pulses, a home capture at
// position 0, the digital output words and the laser channels.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace gts
{
    public static class mc
    {
        public struct TTrapPrm
        {
            public double acc;
            public double dec;
            public double velStart;
            public short smoothTime;
        }

        public struct TJogPrm
        {
            public double acc;
            public double dec;
            public double smooth;
        }

        private const int AxisCount = 8;
        private const double Limit = 40000;
        private const int StsPosLimit = 32;
        private const int StsNegLimit = 64;
        private const int StsRunning = 1024;

        private enum Profile
        {
            Trap,
            Jog,
            Pt,
        }

        /// <summary>
        /// Constant velocity until EndTime (ms), where the axis stands at EndPos.
        /// </summary>
        private class Segment
        {
            public double Vel;
            public double EndTime;
            public double EndPos;
        }

        private class AxisState
        {
            public double Pos;
            public double Time;
            public List<Segment> Segments = new List<Segment>();
            public int Target;
            public bool TargetFollows;
            public Profile Mode;
            public short PtMode;
            public double Vel;
            public int PendingPos;
            public TTrapPrm TrapPrm;
            public TJogPrm JogPrm;
            public List<double[]> PtPoints = new List<double[]>();
            // Travel limits act from the start (after GT_Reset too) until GT_LmtsOff.
            public bool LimitsOn = true;
            public int LatchedSts;
            public bool AlarmOff;
            public bool StepPulse;
            public bool EncOff;
            public bool AxisOn;
            public short CaptureMode;
            public short CaptureSense;
            public short CaptureLevel;
            public short CaptureStatus;
            public int CaptureValue;
        }

        private class LaserChannel
        {
            public short PowerMode;
            public double MaxValue;
            public double MinValue;
            public short DelayMode;
            public double Frequency;
            public double Power;
            public bool OutputOn;
        }

        private static readonly object sync = new object();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static AxisState[] axes;
        private static Dictionary<short, int> doWords;
        private static Dictionary<short, LaserChannel> lasers;
        private static short laserMode;
        private static bool open;

        static mc()
        {
            ResetState();
        }

        #region Card

        public static short GT_Open(short channel, short param)
        {
            lock (sync)
            {
                Now();
                open = true;
                // channel and param are only logged; on the card they choose which controller is
                // opened and how.
                Log("card open, channel {0} param {1}", channel, param);
                return 0;
            }
        }

        public static short GT_Reset()
        {
            lock (sync)
            {
                Now();
                ResetState();
                Log("card reset");
                return 0;
            }
        }

        public static short GT_Close()
        {
            lock (sync)
            {
                Now();
                foreach (AxisState a in axes)
                {
                    StopAxis(a);
                }
                foreach (LaserChannel l in lasers.Values)
                {
                    l.OutputOn = false;
                }
                open = false;
                Log("card closed");
                return 0;
            }
        }

        #endregion

        #region Axis settings

        public static short GT_AlarmOff(short axis)
        {
            return OnAxis(axis, a => a.AlarmOff = true, "axis {0} alarm off", axis);
        }

        /// <summary>
        /// limitType -1 (the only one the program passes) switches both limits.
        /// </summary>
        public static short GT_LmtsOn(short axis, short limitType)
        {
            // Any limitType switches both limits in this stub; the card takes 0 for the positive
            // limit only, 1 for the negative only and -1 for both.
            return OnAxis(axis, a => a.LimitsOn = true, "axis {0} limits on type {1}", axis, limitType);
        }

        public static short GT_LmtsOff(short axis, short limitType)
        {
            return OnAxis(axis, a => a.LimitsOn = false, "axis {0} limits off type {1}", axis, limitType);
        }

        public static short GT_StepPulse(short axis)
        {
            return OnAxis(axis, a => a.StepPulse = true, "axis {0} step/pulse output", axis);
        }

        public static short GT_EncOff(short axis)
        {
            return OnAxis(axis, a => a.EncOff = true, "axis {0} encoder off", axis);
        }

        public static short GT_AxisOn(short axis)
        {
            return OnAxis(axis, a => a.AxisOn = true, "axis {0} on", axis);
        }

        public static short GT_ClrSts(short axis, short count)
        {
            lock (sync)
            {
                Now();
                for (int i = 0; i < count; i++)
                {
                    AxisState a = Get((short)(axis + i));
                    if (a == null)
                    {
                        return 1;
                    }
                    a.LatchedSts = 0;
                }
                Log("axis {0} clear status, {1} axes", axis, count);
                return 0;
            }
        }

        /// <summary>
        /// Shifts the coordinates so that the present position becomes 0.
        /// </summary>
        public static short GT_ZeroPos(short axis, short count)
        {
            lock (sync)
            {
                Now();
                for (int i = 0; i < count; i++)
                {
                    AxisState a = Get((short)(axis + i));
                    if (a == null)
                    {
                        return 1;
                    }
                    foreach (Segment s in a.Segments)
                    {
                        s.EndPos -= a.Pos;
                    }
                    a.Target = (int)Math.Round(a.Target - a.Pos);
                    a.Pos = 0;
                }
                Log("axis {0} zero position, {1} axes", axis, count);
                return 0;
            }
        }

        #endregion

        #region Profiles

        public static short GT_PrfTrap(short axis)
        {
            return OnAxis(axis, a => a.Mode = Profile.Trap, "axis {0} trap mode", axis);
        }

        public static short GT_PrfJog(short axis)
        {
            return OnAxis(axis, a => a.Mode = Profile.Jog, "axis {0} jog mode", axis);
        }

        public static short GT_PrfPt(short axis, short mode)
        {
            return OnAxis(axis, a => { a.Mode = Profile.Pt; a.PtMode = mode; }, "axis {0} pt mode {1}", axis, mode);
        }

        public static short GT_SetTrapPrm(short axis, ref TTrapPrm prm)
        {
            TTrapPrm p = prm;
            // The acceleration, deceleration, start velocity and smoothing time are only stored:
            // GT_Update moves the axis at the set velocity from the first millisecond, whereas the
            // card ramps a trap move up and down with these values.
            return OnAxis(axis, a => a.TrapPrm = p, "axis {0} trap acc {1} dec {2}", axis, prm.acc, prm.dec);
        }

        public static short GT_SetJogPrm(short axis, ref TJogPrm prm)
        {
            TJogPrm p = prm;
            // The jog acceleration, deceleration and smoothing are stored but never used, so a jog
            // here jumps straight to its velocity and stops dead, unlike the card, which ramps by
            // them.
            return OnAxis(axis, a => a.JogPrm = p, "axis {0} jog acc {1} dec {2}", axis, prm.acc, prm.dec);
        }

        public static short GT_SetVel(short axis, double vel)
        {
            return OnAxis(axis, a => a.Vel = vel, "axis {0} velocity {1} pulse/ms", axis, vel);
        }

        public static short GT_SetPos(short axis, int pos)
        {
            return OnAxis(axis, a => a.PendingPos = pos, "axis {0} target {1}", axis, pos);
        }

        /// <summary>
        /// Starts the trap or jog profile of every axis in the mask (bit i is axis i+1).
        /// </summary>
        public static short GT_Update(int mask)
        {
            lock (sync)
            {
                double now = Now();
                for (int i = 0; i < AxisCount; i++)
                {
                    if ((mask & (1 << i)) == 0)
                    {
                        continue;
                    }
                    AxisState a = axes[i];
                    if (a.Mode == Profile.Trap)
                    {
                        double dist = a.PendingPos - a.Pos;
                        if (dist != 0 && a.Vel == 0)
                        {
                            return 1;
                        }
                        a.Segments.Clear();
                        if (dist != 0)
                        {
                            double speed = Math.Abs(a.Vel);
                            a.Segments.Add(new Segment { Vel = Math.Sign(dist) * speed, EndTime = now + Math.Abs(dist) / speed, EndPos = a.PendingPos });
                        }
                        a.Target = a.PendingPos;
                        a.TargetFollows = false;
                        Log("axis {0} trap to {1} at {2} pulse/ms", i + 1, a.PendingPos, Math.Abs(a.Vel));
                    }
                    else if (a.Mode == Profile.Jog)
                    {
                        a.Segments.Clear();
                        if (a.Vel != 0)
                        {
                            a.Segments.Add(new Segment { Vel = a.Vel, EndTime = double.PositiveInfinity, EndPos = double.NaN });
                        }
                        a.Target = (int)Math.Round(a.Pos);
                        a.TargetFollows = true;
                        Log("axis {0} jog at {1} pulse/ms", i + 1, a.Vel);
                    }
                }
                return 0;
            }
        }

        public static short GT_Stop(int mask, int option)
        {
            lock (sync)
            {
                Now();
                for (int i = 0; i < AxisCount; i++)
                {
                    if ((mask & (1 << i)) != 0)
                    {
                        // Every axis in the mask halts at once, whatever option holds; on the
                        // card, option chooses between a smooth stop at the profile's deceleration
                        // and an emergency stop.
                        StopAxis(axes[i]);
                    }
                }
                Log("stop mask {0} option {1}", mask, option);
                return 0;
            }
        }

        #endregion

        #region PT

        public static short GT_PtClear(short axis, short fifo)
        {
            // fifo is ignored here, and each axis keeps a single point list; the card has two PT
            // FIFOs per axis, chosen by this argument.
            return OnAxis(axis, a => a.PtPoints.Clear(), "axis {0} pt clear", axis);
        }

        /// <summary>
        /// time is in ms from GT_PtStart and must grow from point to point.
        /// </summary>
        public static short GT_PtData(short axis, double pos, int time, short type, short fifo)
        {
            lock (sync)
            {
                Now();
                AxisState a = Get(axis);
                if (a == null)
                {
                    return 1;
                }
                double last = a.PtPoints.Count > 0 ? a.PtPoints[a.PtPoints.Count - 1][1] : 0;
                if (time <= last)
                {
                    return 1;
                }
                // type and fifo are ignored: every point is stored in the same list and treated
                // alike, whereas the card uses type to mark how a segment is to be run.
                a.PtPoints.Add(new double[] { pos, time });
                Log("axis {0} pt point {1} at {2} ms", axis, pos, time);
                return 0;
            }
        }

        public static short GT_PtStart(int mask, int option)
        {
            lock (sync)
            {
                double now = Now();
                for (int i = 0; i < AxisCount; i++)
                {
                    if ((mask & (1 << i)) == 0)
                    {
                        continue;
                    }
                    AxisState a = axes[i];
                    if (a.Mode != Profile.Pt)
                    {
                        return 1;
                    }
                    a.Segments.Clear();
                    double prevPos = a.Pos;
                    double prevTime = 0;
                    foreach (double[] p in a.PtPoints)
                    {
                        a.Segments.Add(new Segment { Vel = (p[0] - prevPos) / (p[1] - prevTime), EndTime = now + p[1], EndPos = p[0] });
                        prevPos = p[0];
                        prevTime = p[1];
                    }
                    a.Target = (int)Math.Round(a.Pos);
                    a.TargetFollows = true;
                    Log("axis {0} pt start, {1} points", i + 1, a.PtPoints.Count);
                    a.PtPoints.Clear();
                }
                return 0;
            }
        }

        #endregion

        #region Capture

        public static short GT_SetCaptureSense(short axis, short mode, short sense)
        {
            // The edge and level are stored but never read: the capture below fires on crossing
            // position 0, whatever sense was set. On the card, these choose which edge of the
            // input latches.
            return OnAxis(axis, a => { a.CaptureSense = mode; a.CaptureLevel = sense; }, "axis {0} capture sense {1} level {2}", axis, mode, sense);
        }

        /// <summary>
        /// Mode 1 arms the home capture, which triggers when the axis crosses position 0.
        /// </summary>
        public static short GT_SetCaptureMode(short axis, short mode)
        {
            return OnAxis(axis, a => { a.CaptureMode = mode; a.CaptureStatus = 0; a.CaptureValue = 0; }, "axis {0} capture mode {1}", axis, mode);
        }

        public static short GT_GetCaptureStatus(short axis, out short status, out int value, short count, out uint clk)
        {
            lock (sync)
            {
                clk = Clock(Now());
                status = 0;
                value = 0;
                AxisState a = Get(axis);
                if (a == null)
                {
                    return 1;
                }
                status = a.CaptureStatus;
                value = a.CaptureValue;
                return 0;
            }
        }

        #endregion

        #region Status

        public static short GT_GetSts(short axis, out int sts, short count, out uint clk)
        {
            return Read(axis, out sts, out clk, Status);
        }

        /// <summary>
        /// Fills sts[0..count-1] with the status of axes axis .. axis+count-1.
        /// </summary>
        public static short GT_GetSts_Array(short axis, int[] sts, short count, out uint clk)
        {
            lock (sync)
            {
                clk = Clock(Now());
                for (int i = 0; i < count; i++)
                {
                    AxisState a = Get((short)(axis + i));
                    if (a == null)
                    {
                        return 1;
                    }
                    sts[i] = Status(a);
                }
                return 0;
            }
        }

        public static short GT_GetPos(short axis, out int pos)
        {
            return Read(axis, out pos, out _, a => a.Segments.Count > 0 && a.TargetFollows ? (int)Math.Round(a.Pos) : a.Target);
        }

        public static short GT_GetPrfPos(short axis, out double pos, short count, out uint clk)
        {
            return Read(axis, out pos, out clk, a => a.Pos);
        }

        public static short GT_GetPrfVel(short axis, out double vel, short count, out uint clk)
        {
            return Read(axis, out vel, out clk, a => a.Segments.Count > 0 ? a.Segments[0].Vel : 0);
        }

        /// <summary>
        /// Type 0 gives the positive and type 1 the negative limit inputs (bit i is axis i+1).
        /// </summary>
        public static short GT_GetDi(short diType, out int value)
        {
            lock (sync)
            {
                Now();
                value = DiWord(diType);
                return 0;
            }
        }

        /// <summary>
        /// Type 4 gives the laser status inputs, active low: bit 0 ready (card open), bit 1
        /// emitting (a laser output on).
        /// </summary>
        public static short GT_GetDiRaw(short diType, out int value)
        {
            lock (sync)
            {
                Now();
                value = DiWord(diType);
                return 0;
            }
        }

        /// <summary>
        /// Nothing is connected to the analog inputs, so they read 0.
        /// </summary>
        public static short GT_GetAdcValue(short channel, out short value, short count, out uint clk)
        {
            lock (sync)
            {
                clk = Clock(Now());
                value = 0;
                return 0;
            }
        }

        #endregion

        #region Outputs

        public static short GT_SetDo(short doType, int value)
        {
            lock (sync)
            {
                Now();
                doWords[doType] = value;
                Log("do type {0} word 0x{1:X}", doType, value);
                return 0;
            }
        }

        public static short GT_SetDoBit(short doType, short doIndex, short value)
        {
            lock (sync)
            {
                Now();
                doWords.TryGetValue(doType, out int word);
                if (value != 0)
                {
                    word |= 1 << doIndex;
                }
                else
                {
                    word &= ~(1 << doIndex);
                }
                doWords[doType] = word;
                Log("do type {0} bit {1} = {2}", doType, doIndex, value);
                return 0;
            }
        }

        #endregion

        #region Laser

        public static short GT_SetLaserMode(short mode)
        {
            lock (sync)
            {
                Now();
                laserMode = mode;
                Log("laser mode {0}", mode);
                return 0;
            }
        }

        public static short GT_LaserPowerMode(short powerMode, double maxValue, double minValue, short channel, short delayMode)
        {
            lock (sync)
            {
                Now();
                LaserChannel l = Laser(channel);
                l.PowerMode = powerMode;
                l.MaxValue = maxValue;
                l.MinValue = minValue;
                l.DelayMode = delayMode;
                Log("laser {0} power mode {1} range {2} to {3}", channel, powerMode, minValue, maxValue);
                return 0;
            }
        }

        public static short GT_LaserOutFrq(double frequency, short channel)
        {
            lock (sync)
            {
                Now();
                Laser(channel).Frequency = frequency;
                Log("laser {0} frequency {1}", channel, frequency);
                return 0;
            }
        }

        public static short GT_LaserPrfCmd(double power, short channel)
        {
            lock (sync)
            {
                Now();
                // Power, frequency and the power-mode range are only stored and never affect the
                // status inputs. On the card they set the laser command that is output.
                Laser(channel).Power = power;
                Log("laser {0} power {1}", channel, power);
                return 0;
            }
        }

        /// <summary>
        /// value 1 switches the laser output of the channel on, 0 off.
        /// </summary>
        public static short GT_SetHSIOOpt(short value, short channel)
        {
            lock (sync)
            {
                Now();
                Laser(channel).OutputOn = value != 0;
                Log("laser {0} output {1}", channel, value != 0 ? "on" : "off");
                return 0;
            }
        }

        #endregion

        #region Simulation

        private static void ResetState()
        {
            axes = new AxisState[AxisCount];
            for (int i = 0; i < AxisCount; i++)
            {
                axes[i] = new AxisState();
            }
            doWords = new Dictionary<short, int>();
            lasers = new Dictionary<short, LaserChannel>();
            laserMode = 0;
        }

        private static void Log(string format, params object[] args)
        {
            Console.Error.WriteLine("gts: " + string.Format(format, args));
        }

        /// <summary>
        /// Changes one axis under the lock, after bringing the axes up to now, and logs it; 1 for
        /// an axis outside 1 to 8.
        /// </summary>
        private static short OnAxis(short axis, Action<AxisState> change, string format, params object[] args)
        {
            lock (sync)
            {
                Now();
                AxisState a = Get(axis);
                if (a == null)
                {
                    return 1;
                }
                change(a);
                Log(format, args);
                return 0;
            }
        }

        /// <summary>
        /// Reads one value of an axis; an unknown axis reads the default and returns 1.
        /// </summary>
        private static short Read<T>(short axis, out T value, out uint clk, Func<AxisState, T> read)
        {
            lock (sync)
            {
                clk = Clock(Now());
                AxisState a = Get(axis);
                value = a == null ? default(T) : read(a);
                return (short)(a == null ? 1 : 0);
            }
        }

        private static AxisState Get(short axis)
        {
            return axis >= 1 && axis <= AxisCount ? axes[axis - 1] : null;
        }

        private static LaserChannel Laser(short channel)
        {
            if (!lasers.TryGetValue(channel, out LaserChannel l))
            {
                l = new LaserChannel();
                lasers[channel] = l;
            }
            return l;
        }

        private static uint Clock(double now)
        {
            return (uint)now;
        }

        private static void StopAxis(AxisState a)
        {
            a.Segments.Clear();
            a.Target = (int)Math.Round(a.Pos);
        }

        private static int Status(AxisState a)
        {
            int sts = a.LatchedSts;
            if (a.Segments.Count > 0)
            {
                sts |= StsRunning;
            }
            if (a.LimitsOn && a.Pos >= Limit)
            {
                sts |= StsPosLimit;
            }
            if (a.LimitsOn && a.Pos <= -Limit)
            {
                sts |= StsNegLimit;
            }
            return sts;
        }

        private static int DiWord(short diType)
        {
            int value = 0;
            switch (diType)
            {
                case 0:
                case 1:
                    for (int i = 0; i < AxisCount; i++)
                    {
                        if (diType == 0 ? axes[i].Pos >= Limit : axes[i].Pos <= -Limit)
                        {
                            value |= 1 << i;
                        }
                    }
                    break;
                case 4:
                    value = 0xFFFF;
                    if (open)
                    {
                        value &= ~1;
                    }
                    foreach (LaserChannel l in lasers.Values)
                    {
                        if (l.OutputOn)
                        {
                            value &= ~2;
                        }
                    }
                    break;
            }
            return value;
        }

        /// <summary>
        /// Brings every axis up to the present time and returns it in ms.
        /// </summary>
        private static double Now()
        {
            double now = clock.Elapsed.TotalMilliseconds;
            foreach (AxisState a in axes)
            {
                Advance(a, now);
            }
            return now;
        }

        /// <summary>
        /// Runs the axis along its segments up to now, stopping it at an enabled travel limit and
        /// triggering an armed capture where it crosses position 0.
        /// </summary>
        private static void Advance(AxisState a, double now)
        {
            bool wasRunning = a.Segments.Count > 0;
            while (a.Segments.Count > 0 && a.Time < now)
            {
                Segment s = a.Segments[0];
                double t = Math.Min(s.EndTime, now);
                double next = t >= s.EndTime ? s.EndPos : a.Pos + s.Vel * (t - a.Time);
                if (a.LimitsOn && ((s.Vel > 0 && next >= Limit) || (s.Vel < 0 && next <= -Limit)))
                {
                    double edge = s.Vel > 0 ? Math.Max(a.Pos, Limit) : Math.Min(a.Pos, -Limit);
                    Capture(a, a.Pos, edge);
                    a.Pos = edge;
                    a.LatchedSts |= s.Vel > 0 ? StsPosLimit : StsNegLimit;
                    a.Segments.Clear();
                    break;
                }
                Capture(a, a.Pos, next);
                a.Pos = next;
                a.Time = t;
                if (t >= s.EndTime)
                {
                    a.Segments.RemoveAt(0);
                }
            }
            a.Time = now;
            if (wasRunning && a.Segments.Count == 0)
            {
                a.Target = (int)Math.Round(a.Pos);
            }
        }

        private static void Capture(AxisState a, double from, double to)
        {
            // Here the home capture fires when the simulated position crosses 0, and the value it
            // reports is always 0. The card instead latches the axis position at the moment its
            // home input changes, so a real capture value need not be 0.
            if (a.CaptureMode == 1 && a.CaptureStatus == 0 && ((from < 0 && to >= 0) || (from > 0 && to <= 0)))
            {
                a.CaptureStatus = 1;
                a.CaptureValue = 0;
            }
        }

        #endregion
    }
}
