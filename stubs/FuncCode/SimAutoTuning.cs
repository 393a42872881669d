/*
 * Stand-in for the drive's auto-tuning run. Writing P04 while the PC link y99 is 2 starts a run on
 * that station: k80 shows the step (1..4) and goes back to 0 when the run ends; the measured motor
 * constants (P06 no-load current, P07 %R1, P08 %X) are then written to the store. Writing y99 = 0
 * stops a run.
 */
using System.Collections.Generic;
using System.Threading;

public static class SimAutoTuning
{
    /// <summary>Time of one tuning step (ms).</summary>
    public static int StepMs = 700;
    private const int LAST_STEP = 4;

    private static readonly object sync = new object();
    private static readonly Dictionary<short, Timer> runs = new Dictionary<short, Timer>();
    private static bool attached;

    /// <summary>Starts listening to the store's writes (once).</summary>
    public static void Attach()
    {
        lock (sync)
        {
            if (attached) return;
            attached = true;
        }
        SimDrive.Written += OnWritten;
    }

    private static void OnWritten(short station, string code, ushort value)
    {
        if (code == "P04" && SimDrive.Read(station, "Y99") == 2)
        {
            Start(station);
        }
        else if (code == "Y99" && value == 0)
        {
            Stop(station);
        }
    }

    private static void Start(short station)
    {
        lock (sync)
        {
            if (runs.ContainsKey(station)) return;
            SimDrive.Write(station, "K80", 1);
            runs[station] = new Timer(Step, station, StepMs, StepMs);
        }
    }

    private static void Step(object state)
    {
        short station = (short)state;
        ushort step = SimDrive.Read(station, "K80");
        if (step >= LAST_STEP)
        {
            ushort current = SimDrive.Read(station, "P03");
            SimDrive.Write(station, "P06", (ushort)(current * 45 / 100));
            SimDrive.Write(station, "P07", 412);
            SimDrive.Write(station, "P08", 987);
            Stop(station);
            return;
        }
        SimDrive.Write(station, "K80", (ushort)(step + 1));
    }

    private static void Stop(short station)
    {
        lock (sync)
        {
            Timer timer;
            if (runs.TryGetValue(station, out timer))
            {
                timer.Dispose();
                runs.Remove(station);
            }
        }
        SimDrive.Write(station, "K80", 0);
    }
}
