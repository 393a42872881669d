/*
 * Stand-in for the drive's own behaviour (part of the simulated drive, stubs/SimDrive): from the
 * codes the program writes it derives the monitor codes the screens read, as a drive would.
 * Inputs: run command word S06 (FWD bit 0, REV bit 1, RESET bit 15), frequency command S05
 * (0.01 Hz) or S01 (20000 = F03), link function H30 / y99 (bit 0 frequency, bit 1 run command by
 * link), else F01 (1 terminal 12 M49, 2 terminal C1 M50, 3 link) and F02 (1 terminals, the S06 bits),
 * maximum frequency F03, acceleration/deceleration times F07/F08, alarm X00 and alarm reset S14.
 * Outputs (raw): M09 output frequency (0.01 Hz, negative in reverse), M11 output current (0.01 A),
 * M12 output voltage (0.1 V), M14 operating status, M15 bit 0 Y1 (E20) and bit 4 30A/B/C,
 * M52/M53 FM output (0.01 V / 0.01 mA, F31 = 0), the trace's M01-M04 (M09, M11, M12, torque %) and
 * status word M05 (codes_trace.csv). The output frequency ramps toward the command at
 * the set rates; it is brought up to date from the time elapsed since the last update whenever
 * the station is read or written (no thread). An alarm written to X00 enters the history
 * (X10-X19, X60-X89, M16) and coasts the output to 0 until a reset; H97 = 1 clears the history.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

internal static class SimDriveDynamics
{
    /// <summary>Operating status bits (M14).</summary>
    [Flags]
    internal enum RunStatus : ushort
    {
        None = 0,
        Forward = 0x0001,
        Reverse = 0x0002,
        Accelerating = 0x0004,
        Decelerating = 0x0008,
        Arrival = 0x0010,
        LinkFrequency = 0x0020,
        LinkRun = 0x0040,
        Alarm = 0x0100,
    }

    private class State
    {
        /// <summary>Output frequency in Hz, negative in reverse.</summary>
        public double Hz;
        /// <summary>Frequency command of the link in Hz (the last written of S05 and S01).</summary>
        public double LinkHz;
        public long Ticks;
        public bool Running;
    }

    private static readonly Stopwatch clock = Stopwatch.StartNew();
    private static readonly Dictionary<short, State> states = new Dictionary<short, State>();

    /// <summary>Codes the dynamics keep up to date.</summary>
    private static readonly string[] derived = { "M01", "M02", "M03", "M04", "M05", "M09", "M11", "M12", "M14", "M15", "M52", "M53" };

    /// <summary>Forgets the state of every station.</summary>
    internal static void Reset()
    {
        states.Clear();
    }

    private static State Of(short station, Dictionary<string, ushort> store)
    {
        State state;
        if (!states.TryGetValue(station, out state))
        {
            state = new State();
            state.Ticks = clock.ElapsedTicks;
            state.LinkHz = Get(store, "S05") / 100.0;
            states[station] = state;
        }
        return state;
    }

    private static ushort Get(Dictionary<string, ushort> store, string code)
    {
        ushort value;
        store.TryGetValue(code, out value);
        return value;
    }

    private static void Set(Dictionary<string, ushort> store, string code, int value)
    {
        if (store.ContainsKey(code))
        {
            store[code] = (ushort)Math.Min(ushort.MaxValue, value);
        }
    }

    /// <summary>Whether the store holds a code the dynamics derive.</summary>
    internal static bool IsDerived(string code)
    {
        return Array.IndexOf(derived, code) >= 0;
    }

    /// <summary>Link function bits: 1 frequency command, 2 run command by link.</summary>
    private static int Link(Dictionary<string, ushort> store)
    {
        return (Get(store, "H30") | Get(store, "y99")) & 3;
    }

    /// <summary>Whether the output is running (frequency not 0 or a run command in force).</summary>
    internal static bool Running(short station, Dictionary<string, ushort> store)
    {
        Update(station, store);
        return Of(station, store).Running;
    }

    private static double MaxHz(Dictionary<string, ushort> store)
    {
        return Get(store, "F03") / 10.0;
    }

    // Direction of the run command in force: 1 forward, -1 reverse, 0 stop.
    private static int Direction(Dictionary<string, ushort> store)
    {
        bool byLink = (Link(store) & 2) != 0 || Get(store, "F02") == 1;
        int bits = byLink ? Get(store, "S06") & 3 : 0;
        return bits == 1 ? 1 : bits == 2 ? -1 : 0;
    }

    // Frequency command in Hz from the command source, limited to the maximum frequency.
    private static double Command(State state, Dictionary<string, ushort> store)
    {
        double max = MaxHz(store);
        double hz = 0;
        int source = (Link(store) & 1) != 0 ? 3 : Get(store, "F01");
        if (source == 3)
        {
            hz = state.LinkHz;
        }
        else if (source == 1)
        {
            hz = Get(store, "M49") / 1000.0 * max;
        }
        else if (source == 2)
        {
            hz = (Get(store, "M50") - 400) / 1600.0 * max;
        }
        return Math.Max(-max, Math.Min(max, hz));
    }

    /// <summary>Brings the station's monitor codes up to the present time; true when running started or ended.</summary>
    internal static bool Update(short station, Dictionary<string, ushort> store)
    {
        State state = Of(station, store);
        long now = clock.ElapsedTicks;
        double seconds = (now - state.Ticks) / (double)Stopwatch.Frequency;
        state.Ticks = now;

        bool alarm = Get(store, "X00") != 0;
        int direction = alarm ? 0 : Direction(store);
        double target = direction * Command(state, store);
        double max = MaxHz(store);
        double accel = Get(store, "F07") / 100.0;
        double decel = Get(store, "F08") / 100.0;
        if (alarm)
        {
            state.Hz = 0;
        }
        while (state.Hz != target)
        {
            // Away from 0 toward the command is acceleration; anything else decelerates, through 0
            // first when the direction changes.
            bool up = (target > state.Hz && state.Hz >= 0) || (target < state.Hz && state.Hz <= 0);
            double goal = up || Math.Sign(target) == Math.Sign(state.Hz) || target == 0 ? target : 0;
            double time = up ? accel : decel;
            double rate = time > 0 && max > 0 ? max / time : double.PositiveInfinity;
            double need = Math.Abs(goal - state.Hz) / rate;
            if (need > seconds)
            {
                state.Hz += Math.Sign(goal - state.Hz) * rate * seconds;
                break;
            }
            state.Hz = goal;
            seconds -= need;
        }
        RunStatus status = RunStatus.None;
        if (state.Hz != target)
        {
            bool up = (target > state.Hz && state.Hz >= 0) || (target < state.Hz && state.Hz <= 0);
            status |= up ? RunStatus.Accelerating : RunStatus.Decelerating;
        }
        if (state.Hz > 0 || (state.Hz == 0 && direction > 0))
        {
            status |= RunStatus.Forward;
        }
        else if (state.Hz < 0 || direction < 0)
        {
            status |= RunStatus.Reverse;
        }
        if (direction != 0 && state.Hz == target)
        {
            status |= RunStatus.Arrival;
        }
        int link = Link(store);
        status |= ((link & 1) != 0 ? RunStatus.LinkFrequency : 0) | ((link & 2) != 0 ? RunStatus.LinkRun : 0);
        status |= alarm ? RunStatus.Alarm : 0;

        double hz = Math.Abs(state.Hz);
        double ratio = max > 0 ? Math.Min(1.0, hz / max) : 0;
        bool running = (status & (RunStatus.Forward | RunStatus.Reverse)) != 0;
        double baseHz = Get(store, "F04") / 10.0;
        double rated = Get(store, "P03"), noLoad = Get(store, "P06");
        double volts = baseHz > 0 ? Math.Min(1.0, hz / baseHz) * Get(store, "F05") : 0;
        double amps = running ? noLoad + (rated - noLoad) * (baseHz > 0 ? Math.Min(1.0, hz / baseHz) : 0) / 2 : 0;

        Set(store, "M09", (int)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(state.Hz * 100))));
        Set(store, "M11", (int)Math.Round(amps));
        Set(store, "M12", (int)Math.Round(volts * 10));
        Set(store, "M14", (ushort)status);

        // The trace's codes: torque as the load part of the current, signed by the direction
        Set(store, "M01", Get(store, "M09"));
        Set(store, "M02", Get(store, "M11"));
        Set(store, "M03", Get(store, "M12"));
        Set(store, "M04", (int)Math.Round(Math.Sign(state.Hz) * (baseHz > 0 ? Math.Min(1.0, hz / baseHz) : 0) * 50));
        Set(store, "M05", (running ? 0x01 : 0) | (int)(status & (RunStatus.Forward | RunStatus.Reverse)) << 1
            | (alarm ? 0x08 : 0x80) | ((status & RunStatus.Arrival) != 0 ? 0x10 : 0));

        // Y1 by its function E20 (0 running, 1 frequency arrival, 2 frequency detected, 99 alarm), 30A/B/C alarm relay
        ushort y1Function = Get(store, "E20");
        bool y1 = y1Function == 0 ? running
            : y1Function == 1 ? (status & RunStatus.Arrival) != 0
            : y1Function == 2 ? hz > 0
            : y1Function == 99 && alarm;
        int terminals = Get(store, "M15") & ~0x0011;
        Set(store, "M15", terminals | (y1 ? 0x0001 : 0) | (alarm ? 0x0010 : 0));

        if (Get(store, "F31") == 0)
        {
            Set(store, "M52", (int)Math.Round(ratio * 1000));
            Set(store, "M53", (int)Math.Round(400 + ratio * 1600));
        }

        bool changed = running != state.Running;
        state.Running = running;
        return changed;
    }

    /// <summary>Acts on a code the program wrote (after the store holds the new value).</summary>
    internal static void Written(short station, Dictionary<string, ushort> store, string code, ushort before, ushort value)
    {
        State state = Of(station, store);
        if (code == "S05")
        {
            state.LinkHz = value / 100.0;
        }
        else if (code == "S01")
        {
            state.LinkHz = (short)value / 20000.0 * MaxHz(store);
        }
        // Alarm reset: S14 bit 0, or the RESET bit of the run command word turning on
        bool reset = (code == "S14" && (value & 1) != 0)
            || (code == "S06" && (value & 0x8000) != 0 && (before & 0x8000) == 0);
        if (reset)
        {
            Set(store, "X00", 0);
        }
        if (code == "X00" && value != 0 && before == 0)
        {
            Trip(store, value);
        }
        // H97 = 1 clears the alarm history
        if (code == "H97" && value == 1)
        {
            foreach (int first in new[] { 10, 60, 70, 80 })
            {
                for (int i = 0; i < 10; i++)
                {
                    Set(store, "X" + (first + i), 0);
                }
            }
        }
        Update(station, store);
    }

    // An alarm enters the history X10-X19 with the output frequency X60- (0.01 Hz), output current
    // X70- (0.1 A) and DC link voltage X80- (V) of the moment; older entries move down one place.
    private static void Trip(Dictionary<string, ushort> store, ushort alarm)
    {
        foreach (int first in new[] { 10, 60, 70, 80 })
        {
            for (int i = 9; i > 0; i--)
            {
                Set(store, "X" + (first + i), Get(store, "X" + (first + i - 1)));
            }
        }
        Set(store, "X10", alarm);
        Set(store, "M16", alarm);
        Set(store, "X60", Math.Abs((short)Get(store, "M09")));
        Set(store, "X70", (Get(store, "M11") + 5) / 10);
        Set(store, "X80", (int)Math.Round(Get(store, "F05") * Math.Sqrt(2)));
    }
}
