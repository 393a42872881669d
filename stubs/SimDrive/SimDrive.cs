/*
 * Stand-in for the drive (inverter): the real drive and its native driver can't run here.
 * It keeps one function-code store per station (code name -> 16-bit raw value), seeded from
 * the seed tables SimDrive/*.csv beside the exe (lines "code,value", '#' starts a comment).
 * Every managed path that reads or writes the drive goes through this store, so a value written
 * by one screen is read back by another. A code that no seed table holds is refused.
 * After each write the station's status bits (alarm X00, running, processing y99) are
 * reported to the loader stand-in (libFLoader.so), which answers the connection check with them.
 * The drive's monitor codes follow the written commands over time (SimDriveDynamics).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

public static class SimDrive
{
    private static readonly object sync = new object();
    private static Dictionary<string, ushort> seed;
    private static readonly Dictionary<short, Dictionary<string, ushort>> stores = new Dictionary<short, Dictionary<string, ushort>>();

    /// <summary>Raised after a value is written: station, code, value.</summary>
    public static event Action<short, string, ushort> Written;

    /// <summary>Folder of the seed tables.</summary>
    public static string SeedDirectory
    {
        get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(SimDrive).Assembly.CodeBase).LocalPath), "SimDrive"); }
    }

    public static string Normalize(string code)
    {
        return (code ?? "").Trim().ToUpperInvariant();
    }

    private static Dictionary<string, ushort> Store(short station)
    {
        if (seed == null)
        {
            seed = new Dictionary<string, ushort>();
            if (Directory.Exists(SeedDirectory))
            {
                foreach (string file in Directory.GetFiles(SeedDirectory, "*.csv"))
                {
                    foreach (string raw in File.ReadAllLines(file))
                    {
                        string line = raw.Split('#')[0].Trim();
                        string[] cols = line.Split(',');
                        if (cols.Length < 2 || cols[0].Trim() == "")
                        {
                            continue;
                        }
                        string v = cols[1].Trim();
                        ushort value = v.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                            ? ushort.Parse(v.Substring(2), NumberStyles.HexNumber)
                            : (ushort)int.Parse(v, CultureInfo.InvariantCulture);
                        seed[Normalize(cols[0])] = value;
                    }
                }
            }
        }
        Dictionary<string, ushort> store;
        if (!stores.TryGetValue(station, out store))
        {
            store = new Dictionary<string, ushort>(seed);
            stores[station] = store;
        }
        return store;
    }

    /// <summary>True and the value when the station's store holds the code.</summary>
    public static bool TryRead(short station, string code, out ushort value)
    {
        string key = Normalize(code);
        bool changed = false;
        bool held;
        lock (sync)
        {
            Dictionary<string, ushort> store = Store(station);
            if (SimDriveDynamics.IsDerived(key))
            {
                changed = SimDriveDynamics.Update(station, store);
            }
            held = store.TryGetValue(key, out value);
        }
        if (changed)
        {
            ReportStatus(station);
        }
        return held;
    }

    /// <summary>The value of the code, 0 when the store does not hold it.</summary>
    public static ushort Read(short station, string code)
    {
        ushort value;
        TryRead(station, code, out value);
        return value;
    }

    /// <summary>Writes a code the store holds; false (nothing written) for an unknown code.</summary>
    public static bool Write(short station, string code, ushort value)
    {
        string key = Normalize(code);
        lock (sync)
        {
            Dictionary<string, ushort> store = Store(station);
            if (!store.ContainsKey(key))
            {
                return false;
            }
            ushort before = store[key];
            SimDriveDynamics.Update(station, store);
            store[key] = value;
            SimDriveDynamics.Written(station, store, key, before, value);
        }
        ReportStatus(station);
        Action<short, string, ushort> handler = Written;
        if (handler != null)
        {
            handler(station, key, value);
        }
        return true;
    }

    [DllImport("FLoader.dll")]
    private static extern int Sim_AmpStatus_Set(int nAmpNo, int status);

    /// <summary>Status bits of a station: 1 alarm, 2 driving, 4 processing.</summary>
    public static int Status(short station)
    {
        bool running;
        lock (sync)
        {
            running = SimDriveDynamics.Running(station, Store(station));
        }
        return (Read(station, "X00") != 0 ? 1 : 0) | (running ? 2 : 0) | (Read(station, "y99") != 0 ? 4 : 0);
    }

    private static void ReportStatus(short station)
    {
        try
        {
            Sim_AmpStatus_Set(station, Status(station));
        }
        catch (DllNotFoundException)
        {
        }
    }

    private static void ReportStatusCleared(short station)
    {
        try
        {
            Sim_AmpStatus_Set(station, 0);
        }
        catch (DllNotFoundException)
        {
        }
    }

    /// <summary>Whether the station's store holds the code.</summary>
    public static bool Holds(short station, string code)
    {
        ushort value;
        return TryRead(station, code, out value);
    }

    /// <summary>Forgets every written value: each store starts again from the seed tables.</summary>
    public static void Reset()
    {
        lock (sync)
        {
            seed = null;
            foreach (short station in new List<short>(stores.Keys))
            {
                ReportStatusCleared(station);
            }
            stores.Clear();
            SimDriveDynamics.Reset();
        }
    }
}
