/*
 * Stand-in for the native trace DLL (the NativeMethods that TrgAdaptor and the Wrap* trace classes
 * call). A simulated trace engine: it samples the simulated drive's function-code store
 * (SimDrive) into the trace buffers of the opened TrgAdaptor at the sampling time of the command,
 * raises the trigger and status bits the trace window polls, keeps a historical buffer per station
 * (the samples of every run) and three trace-back banks.
 * Command block offsets are those WrapTraceCommand reads; sampling settings are in LTRSMEMTBL.
 */
using System;
using System.Collections.Generic;
using System.Threading;

public static unsafe class NativeMethods
{
    // Trigger status bits (the trace window's RealTimeTraceForm.TRIGSTATUS)
    public const int TRS_START = 0x0001;
    public const int TRS_TRGLATCH = 0x0002;
    public const int TRS_STOP = 0x0004;
    public const int TRS_RINGWRAP = 1 << 13;

    // Data.Status (RtmDoc.TraceBackStatus): 1 tracing, 2 terminated, 3 cancelled
    private const int TrcCount = 14, TrcStart = 18, TrcEnd = 22, TrcStatus = 40, TrcSavecount = 188;
    private const int SaveSlot = 18;        // first save buffer: int word 152 of the 32-bit layout
    private const int HistoryMax = 65536;

    private class Session
    {
        public int Station;
        public tagTRC_DATA* Data;
        public tagDGT_DATA* Digital;
        public tagGGT_DATA* Gritch;
    }

    private class Frame
    {
        public int[] Analog = new int[8];
        public int Digital;
    }

    private class Source
    {
        public short Station;
        public int Analogs;
        public string[] AnalogCode = new string[8];
        public ushort[] Mask = new ushort[8];
        public int[] Shift = new int[8];
        public bool[] Signed = new bool[8];
        public string[] DigitalCode = new string[16];
        public int[] DigitalBit = new int[16];
    }

    private static readonly object sync = new object();
    private static readonly Dictionary<int, Session> sessions = new Dictionary<int, Session>();
    private static readonly Dictionary<short, List<Frame>> history = new Dictionary<short, List<Frame>>();
    private static readonly Dictionary<short, Frame[][]> banks = new Dictionary<short, Frame[][]>();
    private static int lastId;
    private static Thread thread;
    private static volatile bool stopRequested;
    private static int triggerStatus;
    private static ushort traceStatus;
    // trigger settings (WriteSourceInf)
    private static short aTrgCh = -1, aTrgType, preTrg;
    private static float trgValue;
    private static readonly short[] dTrgCh = new short[16];
    private static readonly short[] dTrgType = new short[16];

    public static void* @new(uint size) { return Module1.@new(size); }
    public static void delete(void* p) { Module1.delete(p); }
    public static void memset(void* p, int value, uint size) { Module1.memset(p, value, size); }
    public static void Sleep(int ms) { Thread.Sleep(ms); }

    /// <summary>Stops the sampling and clears the trigger status.</summary>
    public static void TrgInit()
    {
        stopRequested = true;
        lock (sync)
        {
            triggerStatus = 0;
            traceStatus = 0;
        }
    }

    public static void EndThread()
    {
        stopRequested = true;
        Thread t = thread;
        if (t != null && t != Thread.CurrentThread)
        {
            t.Join(2000);
        }
        thread = null;
    }

    /// <summary>Opens a link to the station's trace buffers; the link id (0 or more).</summary>
    public static int TrgNetOpen(int station, tagTRC_DATA* data, tagDGT_DATA* digital, tagGGT_DATA* gritch)
    {
        lock (sync)
        {
            Session s = new Session();
            s.Station = station == 256 ? 0 : station;
            s.Data = data;
            s.Digital = digital;
            s.Gritch = gritch;
            int id = ++lastId;
            sessions[id] = s;
            return id;
        }
    }

    public static int TrgNetClose(int id)
    {
        lock (sync)
        {
            sessions.Remove(id);
        }
        return 0;
    }

    public static int IsRunningThread()
    {
        Thread t = thread;
        return t != null && t.IsAlive ? 1 : 0;
    }

    public static int ExistThread()
    {
        return IsRunningThread();
    }

    /// <summary>Range of the maximum frequency x100 the drive accepts.</summary>
    public static int TrgGetNmaxValtoINV(int nAmpNo, ushort* wNmax)
    {
        *wNmax = 0x05DC;
        return 1;
    }

    public static int TrgGetINVModel(int nAmpNo, sbyte* pszInverterType)
    {
        *pszInverterType = 0;
        return SimDrive.Holds((short)nAmpNo, "K82") ? 1 : 0;
    }

    public static int TrgGetROMNo(int nAmpNo)
    {
        return SimDrive.Read((short)(nAmpNo == 256 ? 0 : nAmpNo), "K81");
    }

    public static void ResetTriggerStatusBit(int bit)
    {
        lock (sync)
        {
            triggerStatus &= ~(1 << bit);
        }
    }

    public static void setTraceStopFlg(short flag)
    {
        stopRequested = flag != 0;
    }

    public static int GetTriggerStatus()
    {
        lock (sync)
        {
            return triggerStatus;
        }
    }

    public static ushort getStatus()
    {
        lock (sync)
        {
            return traceStatus;
        }
    }

    public static bool IsTraceStart(stTRACECOMMANDPRM* cmd)
    {
        return (GetTriggerStatus() & TRS_START) != 0;
    }

    /// <summary>Historical samples are kept per station: true when the station has any.</summary>
    public static bool GetHistricalSample(stTRACECOMMANDPRM* cmd)
    {
        lock (sync)
        {
            List<Frame> list;
            return history.TryGetValue(Station(cmd), out list) && list.Count > 0;
        }
    }

    public static bool ReHistricalCommand(stTRACECOMMANDPRM* cmd)
    {
        return SessionOf(cmd) != null;
    }

    /// <summary>Copies the historical buffer into the trace buffers.</summary>
    public static bool ReadTraceInfo(stTRACECOMMANDPRM* cmd)
    {
        Session s = SessionOf(cmd);
        if (s == null)
        {
            return false;
        }
        Fill(s, cmd, HistoryFrames(cmd, SourceOf(cmd)));
        return true;
    }

    /// <summary>Trigger settings: analog channel (-1 none), edge type (2 falling, else rising: the detail settings' 1 rising, 2 falling), level, pre-trigger; digital channels/edges (1 rising, 2 falling, 3 L level, 4 H level).</summary>
    public static void WriteSourceInf(short nATrgCh, short nReserve1, short nDataType, short nReserve2, float fTrgValue, short nATrgType, short nPreTrg, short nDigitalCount, short* pnDTrgCh, short* pnDTrgType)
    {
        lock (sync)
        {
            aTrgCh = nATrgCh;
            trgValue = fTrgValue;
            aTrgType = nATrgType;
            preTrg = nPreTrg;
            for (int i = 0; i < 16; i++)
            {
                dTrgCh[i] = pnDTrgCh == null ? (short)0 : pnDTrgCh[i];
                dTrgType[i] = pnDTrgType == null ? (short)0 : pnDTrgType[i];
            }
        }
    }

    /// <summary>Carries out a trace command (WrapTraceCommand.Type); 0 = refused.</summary>
    public static int MultiInvTraceCommand(stTRACECOMMANDPRM* cmd)
    {
        Session s = SessionOf(cmd);
        if (s == null || !SimDrive.Holds((short)s.Station, "K82"))
        {
            return 0;
        }
        int type = *(int*)cmd;
        int traceType = *(int*)((byte*)cmd + 236);
        switch (type)
        {
            case 0:     // stop
            case 4:     // forced termination
                EndThread();
                lock (sync)
                {
                    triggerStatus = (triggerStatus & ~(TRS_START | TRS_TRGLATCH)) | TRS_STOP;
                }
                return 1;
            case 3:     // start
                Start(s, cmd, traceType);
                return 1;
            case 6:     // read trace-back bank information
                ReadBankInfo(s, cmd);
                return 1;
            default:    // write settings, on, read
                return 1;
        }
    }

    private static void Start(Session s, stTRACECOMMANDPRM* cmd, int traceType)
    {
        EndThread();
        Source src = SourceOf(cmd);
        LTRSMEMTBL ltrs = *LtrsOf(cmd);
        stopRequested = false;
        lock (sync)
        {
            triggerStatus = TRS_TRGLATCH;
            traceStatus = 0;
            *(int*)((byte*)s.Data + TrcCount) = 0;
            *(int*)((byte*)s.Data + TrcStatus) = 1;
        }
        if (traceType == 1)
        {
            IntPtr command = (IntPtr)cmd;
            thread = new Thread(() => RealTime(s, command, src, ltrs));
            thread.IsBackground = true;
            thread.Start();
            return;
        }
        Frame[] frames;
        if (traceType == 2)
        {
            int bank = *(short*)((byte*)cmd + 676);
            frames = BankFrames(cmd, src, Math.Max(0, Math.Min(2, bank)));
        }
        else
        {
            frames = HistoryFrames(cmd, src);
        }
        Fill(s, cmd, frames);
    }

    // Real-time trace. With a trigger set: samples until the trigger, then until the buffer is full
    // (one shot). Without: samples until stopped (ring): a full buffer raises the ring-wrap bit and
    // starts over from its last sample, whose number is the start position; each half buffer of new
    // samples is handed to the save buffers for the automatic save.
    private static void RealTime(Session s, IntPtr cmd, Source src, LTRSMEMTBL ltrs)
    {
        int capacity = Math.Max(0, ltrs.NumOfData);
        int half = capacity / 2;
        int pre = Math.Max(0, Math.Min(ltrs.NumOfPreTrig > 0 ? ltrs.NumOfPreTrig : preTrg, capacity - 1));
        int period = Math.Max(1, ltrs.SamplingTime_us / 1000);
        bool oneShot = HasTrigger();
        bool triggered = !oneShot;
        int unsaved = 0, page = 0, start = 0;
        List<Frame> frames = new List<Frame>();
        Frame last = null;
        if (triggered)
        {
            SetTriggered();
        }
        while (!stopRequested)
        {
            Frame f = Sample(src);
            Remember(src.Station, f);
            frames.Add(f);
            if (!triggered)
            {
                if (frames.Count > pre)
                {
                    frames.RemoveAt(0);
                }
                if (last != null && Fires(last, f))
                {
                    triggered = true;
                    SetTriggered();
                }
            }
            else if (!oneShot && frames.Count > capacity)
            {
                frames.RemoveAt(0);
            }
            if (!oneShot && ++page > capacity)
            {
                page = 2;
                start += capacity - 1;
            }
            if (!oneShot && page == capacity)
            {
                lock (sync)
                {
                    triggerStatus |= TRS_RINGWRAP;
                }
            }
            last = f;
            Write(s, oneShot ? frames : frames.GetRange(frames.Count - page, page), capacity, start);
            if (!oneShot && half > 0 && ++unsaved >= half)
            {
                unsaved = 0;
                Save(s, (stTRACECOMMANDPRM*)cmd, frames.GetRange(frames.Count - half, half));
            }
            if (oneShot && triggered && frames.Count >= capacity)
            {
                lock (sync)
                {
                    triggerStatus = (triggerStatus & ~TRS_START) | TRS_STOP | TRS_RINGWRAP;
                    *(int*)((byte*)s.Data + TrcStatus) = 2;
                }
                return;
            }
            Thread.Sleep(period);
        }
        lock (sync)
        {
            triggerStatus = (triggerStatus & ~(TRS_START | TRS_TRGLATCH)) | TRS_STOP;
            *(int*)((byte*)s.Data + TrcStatus) = 3;
        }
    }

    // Copies samples into the save buffers: Savecount (offset 188), the command's IsBufferFull (252).
    private static void Save(Session s, stTRACECOMMANDPRM* cmd, List<Frame> frames)
    {
        IntPtr* slot = (IntPtr*)s.Data->Slot + SaveSlot;
        for (int i = 0; i < frames.Count; i++)
        {
            for (int ch = 0; ch < 8; ch++)
            {
                if (slot[ch] != IntPtr.Zero)
                {
                    ((int*)slot[ch])[i] = frames[i].Analog[ch];
                }
            }
            if (slot[8] != IntPtr.Zero)
            {
                ((int*)slot[8])[i] = frames[i].Digital;
            }
        }
        lock (sync)
        {
            *(int*)((byte*)s.Data + TrcSavecount) = frames.Count;
            *(int*)((byte*)cmd + 252) = 1;
        }
    }

    private static void SetTriggered()
    {
        lock (sync)
        {
            triggerStatus = (triggerStatus & ~TRS_TRGLATCH) | TRS_START;
        }
    }

    private static bool HasTrigger()
    {
        lock (sync)
        {
            if (aTrgCh >= 0 && aTrgCh < 8)
            {
                return true;
            }
            foreach (short ch in dTrgCh)
            {
                if (ch != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }

    // Edge of the analog level or of a digital channel between two samples.
    private static bool Fires(Frame before, Frame now)
    {
        lock (sync)
        {
            if (aTrgCh >= 0 && aTrgCh < 8)
            {
                float a = before.Analog[aTrgCh], b = now.Analog[aTrgCh];
                if (aTrgType != 2 ? (a < trgValue && b >= trgValue) : (a > trgValue && b <= trgValue))
                {
                    return true;
                }
            }
            for (int ch = 0; ch < 16; ch++)
            {
                if (dTrgCh[ch] == 0)
                {
                    continue;
                }
                int x = (before.Digital >> ch) & 1, y = (now.Digital >> ch) & 1;
                // edge types as the detail settings set them: 1 rising, 2 falling, 3 L level, 4 H level
                if (dTrgType[ch] == 1 ? (x == 0 && y == 1) : dTrgType[ch] == 2 ? (x == 1 && y == 0) : y == (dTrgType[ch] == 4 ? 1 : 0))
                {
                    return true;
                }
            }
            return false;
        }
    }

    private static Frame Sample(Source src)
    {
        Frame f = new Frame();
        for (int ch = 0; ch < src.Analogs && ch < 8; ch++)
        {
            ushort raw = SimDrive.Read(src.Station, src.AnalogCode[ch]);
            int v = raw & src.Mask[ch];
            v = src.Shift[ch] >= 0 ? v >> src.Shift[ch] : v << -src.Shift[ch];
            f.Analog[ch] = src.Signed[ch] ? (short)v : v;
        }
        // the digital word has a buffer of its own: every channel named is sampled, also where the
        // channel setting counts none (4 analog channels)
        for (int ch = 0; ch < 16; ch++)
        {
            ushort raw = SimDrive.Read(src.Station, src.DigitalCode[ch]);
            if (((raw >> src.DigitalBit[ch]) & 1) != 0)
            {
                f.Digital |= 1 << ch;
            }
        }
        return f;
    }

    private static void Remember(short station, Frame f)
    {
        lock (sync)
        {
            List<Frame> list;
            if (!history.TryGetValue(station, out list))
            {
                list = new List<Frame>();
                history[station] = list;
            }
            list.Add(f);
            if (list.Count > HistoryMax)
            {
                list.RemoveRange(0, list.Count - HistoryMax);
            }
        }
    }

    // The last samples of the station's historical buffer, topped up from the store.
    private static Frame[] HistoryFrames(stTRACECOMMANDPRM* cmd, Source src)
    {
        int n = Math.Max(1, LtrsOf(cmd)->NumOfData);
        lock (sync)
        {
            List<Frame> list;
            history.TryGetValue(src.Station, out list);
            int have = list == null ? 0 : list.Count;
            for (int i = have; i < n; i++)
            {
                Remember(src.Station, Sample(src));
            }
            list = history[src.Station];
            return list.GetRange(list.Count - n, n).ToArray();
        }
    }

    // A trace-back bank keeps the samples it was first read with.
    private static Frame[] BankFrames(stTRACECOMMANDPRM* cmd, Source src, int bank)
    {
        lock (sync)
        {
            Frame[][] set;
            if (!banks.TryGetValue(src.Station, out set))
            {
                set = new Frame[3][];
                banks[src.Station] = set;
            }
            if (set[bank] == null)
            {
                set[bank] = HistoryFrames(cmd, src);
            }
            return set[bank];
        }
    }

    private static void Fill(Session s, stTRACECOMMANDPRM* cmd, Frame[] frames)
    {
        int capacity = Capacity(s, cmd);
        Write(s, new List<Frame>(frames), capacity, 0);
        lock (sync)
        {
            triggerStatus = TRS_START | TRS_STOP;
            *(int*)((byte*)s.Data + TrcStatus) = 2;
        }
    }

    private static void Write(Session s, List<Frame> frames, int capacity, int start)
    {
        IntPtr* slot = (IntPtr*)s.Data->Slot;
        int count = Math.Min(frames.Count, capacity);
        for (int i = 0; i < count; i++)
        {
            Frame f = frames[frames.Count - count + i];
            for (int ch = 0; ch < 8; ch++)
            {
                if (slot[ch] != IntPtr.Zero)
                {
                    ((int*)slot[ch])[i] = f.Analog[ch];
                }
            }
            if (slot[8] != IntPtr.Zero)
            {
                ((int*)slot[8])[i] = f.Digital;
            }
        }
        lock (sync)
        {
            *(int*)((byte*)s.Data + TrcStart) = start;
            *(int*)((byte*)s.Data + TrcEnd) = Math.Max(0, count - 1);
            *(int*)((byte*)s.Data + TrcCount) = count;
        }
    }

    // Samples the capture buffers hold (int words).
    private static int Capacity(Session s, stTRACECOMMANDPRM* cmd)
    {
        int n = LtrsOf(cmd)->NumOfData;
        return n > 0 ? n : 0;
    }

    private static void ReadBankInfo(Session s, stTRACECOMMANDPRM* cmd)
    {
        WrapTraceBackBankReadInfoAccess info = new WrapTraceBackBankReadInfoAccess(BankInfoOf(cmd));
        short station = (short)s.Station;
        for (int i = 0; i < info.MaxItem && i < 255; i++)
        {
            info.SetRecData(i, SimDrive.Read(station, CodeName(info.FuncKind(i), info.FuncNo(i))));
        }
        info.K82Setting = SimDrive.Read(station, "K82");
    }

    private class WrapTraceBackBankReadInfoAccess
    {
        private readonly byte* p;
        public WrapTraceBackBankReadInfoAccess(stTRACE_BACK_BANK_READ_INFO* info) { p = (byte*)info; }
        public int MaxItem { get { return *(int*)(p + 4); } }
        public byte FuncKind(int i) { return p[8 + i]; }
        public byte FuncNo(int i) { return p[263 + i]; }
        public void SetRecData(int i, double v) { *(double*)(p + 1028 + i * 8) = v; }
        public int K82Setting { set { *(int*)(p + 3068) = value; } }
    }

    // The bank read block and sampling table belong to the command's wrapper.
    private static readonly Dictionary<long, IntPtr> bankInfos = new Dictionary<long, IntPtr>();
    private static readonly Dictionary<long, IntPtr> ltrsTables = new Dictionary<long, IntPtr>();

    /// <summary>Registers the blocks that go with a command block (WrapTraceCommand).</summary>
    public static void TrgSetCommandTables(stTRACECOMMANDPRM* cmd, LTRSMEMTBL* ltrs, stTRACE_BACK_BANK_READ_INFO* bank)
    {
        lock (sync)
        {
            ltrsTables[(long)cmd] = (IntPtr)ltrs;
            bankInfos[(long)cmd] = (IntPtr)bank;
        }
    }

    private static LTRSMEMTBL* LtrsOf(stTRACECOMMANDPRM* cmd)
    {
        lock (sync)
        {
            IntPtr p;
            return ltrsTables.TryGetValue((long)cmd, out p) ? (LTRSMEMTBL*)p : (LTRSMEMTBL*)emptyLtrs;
        }
    }

    private static stTRACE_BACK_BANK_READ_INFO* BankInfoOf(stTRACECOMMANDPRM* cmd)
    {
        lock (sync)
        {
            IntPtr p;
            return bankInfos.TryGetValue((long)cmd, out p) ? (stTRACE_BACK_BANK_READ_INFO*)p : (stTRACE_BACK_BANK_READ_INFO*)emptyBank;
        }
    }

    private static readonly IntPtr emptyLtrs = (IntPtr)Module1.@new((uint)sizeof(LTRSMEMTBL));
    private static readonly IntPtr emptyBank = (IntPtr)Module1.@new((uint)sizeof(stTRACE_BACK_BANK_READ_INFO));

    private static Session SessionOf(stTRACECOMMANDPRM* cmd)
    {
        int id = *(int*)((byte*)cmd + 4);
        lock (sync)
        {
            Session s;
            return sessions.TryGetValue(id, out s) ? s : null;
        }
    }

    private static short Station(stTRACECOMMANDPRM* cmd)
    {
        int no = *(int*)((byte*)cmd + 100);
        return (short)(no == 256 ? 0 : no);
    }

    // Channel sources of the command: function codes, masks and bit positions.
    private static Source SourceOf(stTRACECOMMANDPRM* cmd)
    {
        byte* p = (byte*)cmd;
        Source src = new Source();
        src.Station = Station(cmd);
        src.Analogs = *(int*)(p + 212);
        for (int ch = 0; ch < 8; ch++)
        {
            src.AnalogCode[ch] = CodeName(p[598 + ch], p[622 + ch]);
            ushort mask = *(ushort*)(p + 678 + ch * 2);
            src.Mask[ch] = mask == 0 ? (ushort)0xFFFF : mask;
            src.Shift[ch] = *(sbyte*)(p + 694 + ch);
            src.Signed[ch] = *(short*)(p + 550 + ch * 2) == 1;
        }
        for (int ch = 0; ch < 16; ch++)
        {
            src.DigitalCode[ch] = CodeName(p[598 + 8 + ch], p[622 + 8 + ch]);
            src.DigitalBit[ch] = p[646 + 8 + ch] & 0x0F;
        }
        return src;
    }

    // Code name ("K74") of an upper address and number.
    private static string CodeName(byte kind, byte no)
    {
        foreach (string letter in Letters())
        {
            byte h = 0;
            if (PrdParaFuncCode.GetAddressH(letter, ref h) && h == kind)
            {
                return letter + no.ToString("00");
            }
        }
        return string.Empty;
    }

    private static IEnumerable<string> Letters()
    {
        for (char c = 'A'; c <= 'Z'; c++)
        {
            yield return c.ToString();
            yield return char.ToLowerInvariant(c).ToString();
        }
        foreach (string s in new[] { "SF", "SJ", "SO", "CL", "WA", "WB", "WC" })
        {
            yield return s;
        }
    }
}
