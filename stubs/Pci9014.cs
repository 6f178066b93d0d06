// Stand-in for the PCI-9014 motion card library (Pci9014.CPci9014), written from its callers in
// src/CardAxis9014.cs and src/ControlCards9014.cs. It simulates two cards (ids 0 and 1) with four
// axes each (axis = card * 4 + n), timed against a Stopwatch at the profile's maximum speed in
// pulses per s (no ramps), with limits at +/-120000 pulses, the origin at 0 and one output word
// per card.
using System;
using System.Diagnostics;

namespace Pci9014
{
    public static class CPci9014
    {
        private const int CardCount = 2;
        private const int AxisCount = CardCount * 4;
        private const double Limit = 120000;

        private class AxisState
        {
            public double Pos;
            public double Time;
            public bool Running;
            public double Vel;
            public double EndTime;
            public double EndPos;
            public double StartSpeed;
            public double MaxSpeed;
            public double Acc;
            public double Dec;
            public int PlsOutMode;
            public int ElLevel;
            public int HomeMode;
            public int HomeLevel;
            public int HomeParam;
        }

        private static readonly object sync = new object();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static readonly AxisState[] axes = new AxisState[AxisCount];
        private static readonly uint[] doWords = new uint[CardCount];

        static CPci9014()
        {
            for (int i = 0; i < AxisCount; i++)
            {
                axes[i] = new AxisState();
            }
        }

        /// <summary>
        /// Reports the two cards: cardCount 2 and cardIds[0] = 0, cardIds[1] = 1.
        /// </summary>
        public static int p9014_initial(ref int cardCount, int[] cardIds)
        {
            lock (sync)
            {
                Now();
                cardCount = CardCount;
                for (int i = 0; i < CardCount && i < cardIds.Length; i++)
                {
                    cardIds[i] = i;
                }
                Log("open, {0} cards", CardCount);
                return 0;
            }
        }

        public static int p9014_close()
        {
            lock (sync)
            {
                Now();
                foreach (AxisState a in axes)
                {
                    a.Running = false;
                }
                Log("closed");
                return 0;
            }
        }

        public static int p9014_set_t_profile(int axis, double startSpeed, double maxSpeed, double acc, double dec)
        {
            return OnAxis(axis, a => { a.StartSpeed = startSpeed; a.MaxSpeed = maxSpeed; a.Acc = acc; a.Dec = dec; }, "axis {0} profile start {1} max {2} pulse/s acc {3}", axis, startSpeed, maxSpeed, acc);
        }

        public static int p9014_set_pls_outmode(int axis, int mode)
        {
            return OnAxis(axis, a => a.PlsOutMode = mode, "axis {0} pulse mode {1}", axis, mode);
        }

        public static int p9014_set_el_level(int axis, int level)
        {
            return OnAxis(axis, a => a.ElLevel = level, "axis {0} limit level {1}", axis, level);
        }

        public static int p9014_home_config(int axis, int mode, int level, int param)
        {
            return OnAxis(axis, a => { a.HomeMode = mode; a.HomeLevel = level; a.HomeParam = param; }, "axis {0} home mode {1} level {2}", axis, mode, level);
        }

        /// <summary>
        /// mode 0 moves by pulse, mode 1 to pulse, at the profile's maximum speed.
        /// </summary>
        public static int p9014_pmove(int axis, int pulse, int mode, int option)
        {
            lock (sync)
            {
                double now = Now();
                AxisState a = Get(axis);
                if (a == null || (mode != 0 && mode != 1) || a.MaxSpeed <= 0)
                {
                    return 1;
                }
                double target = mode == 0 ? Math.Round(a.Pos) + pulse : pulse;
                Start(a, now, target);
                Log("axis {0} pmove {1} {2} at {3} pulse/s", axis, mode == 0 ? "rel" : "abs", pulse, a.MaxSpeed);
                return 0;
            }
        }

        /// <summary>
        /// dir 1 runs positive, 0 negative, until p9014_stop or a limit.
        /// </summary>
        public static int p9014_vmove(int axis, int dir, int option)
        {
            lock (sync)
            {
                double now = Now();
                AxisState a = Get(axis);
                if (a == null || a.MaxSpeed <= 0)
                {
                    return 1;
                }
                a.Running = true;
                a.Vel = dir == 1 ? a.MaxSpeed : -a.MaxSpeed;
                a.EndTime = double.PositiveInfinity;
                a.EndPos = double.NaN;
                Advance(a, now);
                Log("axis {0} vmove {1} at {2} pulse/s", axis, dir == 1 ? "positive" : "negative", a.MaxSpeed);
                return 0;
            }
        }

        /// <summary>
        /// Runs to the origin (position 0) at the profile's maximum speed.
        /// </summary>
        public static int p9014_home_move(int axis, int dir)
        {
            lock (sync)
            {
                double now = Now();
                AxisState a = Get(axis);
                if (a == null || a.MaxSpeed <= 0)
                {
                    return 1;
                }
                Start(a, now, 0);
                Log("axis {0} home move dir {1} at {2} pulse/s", axis, dir, a.MaxSpeed);
                return 0;
            }
        }

        public static int p9014_stop(int axis, int mode)
        {
            lock (sync)
            {
                Now();
                AxisState a = Get(axis);
                if (a == null)
                {
                    return 1;
                }
                a.Running = false;
                Log("axis {0} stop mode {1} at {2}", axis, mode, Math.Round(a.Pos));
                return 0;
            }
        }

        /// <summary>
        /// status is 0 while the axis stands, 1 while it runs.
        /// </summary>
        public static int p9014_get_motion_status(int axis, ref uint status)
        {
            return Read(axis, ref status, a => a.Running ? 1u : 0u);
        }

        /// <summary>
        /// Bit 0 positive limit, bit 1 negative limit, bit 2 origin.
        /// </summary>
        public static int p9014_get_io_status(int axis, ref uint status)
        {
            lock (sync)
            {
                Now();
                AxisState a = Get(axis);
                if (a == null)
                {
                    return 1;
                }
                status = 0;
                if (a.Pos >= Limit)
                {
                    status |= 1;
                }
                if (a.Pos <= -Limit)
                {
                    status |= 2;
                }
                if (Math.Round(a.Pos) == 0)
                {
                    status |= 4;
                }
                return 0;
            }
        }

        public static int p9014_get_pos(int axis, int type, ref int pos)
        {
            return Read(axis, ref pos, a => (int)Math.Round(a.Pos));
        }

        /// <summary>
        /// Sets the position counter. The stand-in keeps one position, so the limits and the
        /// origin are counted from the new value too.
        /// </summary>
        public static int p9014_set_pos(int axis, int type, int pos)
        {
            return OnAxis(axis, a => a.Pos = pos, "axis {0} position set to {1}", axis, pos);
        }

        public static int p9014_get_current_speed(int axis, ref double speed)
        {
            return Read(axis, ref speed, a => a.Running ? Math.Abs(a.Vel) : 0);
        }

        public static int p9014_set_do(int cardId, uint value)
        {
            lock (sync)
            {
                if (cardId < 0 || cardId >= CardCount)
                {
                    return 1;
                }
                doWords[cardId] = value;
                Log("card {0} do word 0x{1:X}", cardId, value);
                return 0;
            }
        }

        public static int p9014_set_do_bit(int cardId, uint bitNo, uint value)
        {
            lock (sync)
            {
                if (cardId < 0 || cardId >= CardCount || bitNo > 31)
                {
                    return 1;
                }
                if (value != 0)
                {
                    doWords[cardId] |= 1u << (int)bitNo;
                }
                else
                {
                    doWords[cardId] &= ~(1u << (int)bitNo);
                }
                Log("card {0} do bit {1} = {2}", cardId, bitNo, value);
                return 0;
            }
        }

        public static int p9014_get_do(int cardId, ref uint value)
        {
            lock (sync)
            {
                if (cardId < 0 || cardId >= CardCount)
                {
                    return 1;
                }
                value = doWords[cardId];
                return 0;
            }
        }

        private static void Log(string format, params object[] args)
        {
            Console.Error.WriteLine("p9014: " + string.Format(format, args));
        }

        /// <summary>
        /// Changes one axis under the lock, after bringing the axes up to now, and logs it; 1 for
        /// an axis outside 0 to 7.
        /// </summary>
        private static int OnAxis(int axis, Action<AxisState> change, string format, params object[] args)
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
        /// Reads one value of an axis; an unknown axis leaves it and returns 1.
        /// </summary>
        private static int Read<T>(int axis, ref T value, Func<AxisState, T> read)
        {
            lock (sync)
            {
                Now();
                AxisState a = Get(axis);
                if (a == null)
                {
                    return 1;
                }
                value = read(a);
                return 0;
            }
        }

        private static AxisState Get(int axis)
        {
            return axis >= 0 && axis < AxisCount ? axes[axis] : null;
        }

        /// <summary>
        /// Starts a timed move from the present position to target at the maximum speed.
        /// </summary>
        private static void Start(AxisState a, double now, double target)
        {
            double dist = target - a.Pos;
            a.Running = dist != 0;
            a.Vel = Math.Sign(dist) * a.MaxSpeed;
            a.EndTime = now + Math.Abs(dist) / a.MaxSpeed;
            a.EndPos = target;
            Advance(a, now);
        }

        /// <summary>
        /// Brings every axis up to the present time and returns it in s.
        /// </summary>
        private static double Now()
        {
            double now = clock.Elapsed.TotalSeconds;
            foreach (AxisState a in axes)
            {
                Advance(a, now);
            }
            return now;
        }

        /// <summary>
        /// Runs the axis up to now; a limit in the direction of travel stops it there.
        /// </summary>
        private static void Advance(AxisState a, double now)
        {
            if (a.Running)
            {
                double t = Math.Min(a.EndTime, now);
                double next = t >= a.EndTime ? a.EndPos : a.Pos + a.Vel * (t - a.Time);
                if (a.Vel > 0 && next >= Limit)
                {
                    a.Pos = Math.Max(a.Pos, Limit);
                    a.Running = false;
                }
                else if (a.Vel < 0 && next <= -Limit)
                {
                    a.Pos = Math.Min(a.Pos, -Limit);
                    a.Running = false;
                }
                else
                {
                    a.Pos = next;
                    a.Running = t < a.EndTime;
                }
            }
            a.Time = now;
        }
    }
}
