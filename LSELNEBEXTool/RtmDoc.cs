/*
 * Runs real-time, historical and trace-back traces, and turns a read trace-back bank into display
 * strings. It combines the loaded settings, the per-channel wave description and a trigger-access
 * object that owns the sample buffers. The constructor loads SettingInfo, builds RtmWaveInfo and
 * hands its wave struct to TrgAccess. It then creates a file parser over TrgAccess's analog,
 * digital and glitch buffers, so file reads and writes work on the same buffer objects that Access
 * exposes. Most commands first push the current m_stRtmWaveInf to TrgAccess with SetWaveData and
 * return -4 if that fails. For trace-back, ReadTraceBackBankInfo has to run before
 * GetTraceBackBankData, which decodes the bank words and writes sampling indices, times and
 * pre-trigger counts back into the wave struct; RelocateWaveData then uses those values to remap
 * samples into the view buffers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LS_ELNEBEX_Tool;
using System.Collections.Generic;
using WaveMonitoring;

/// <summary>
/// Holds one SettingInfo, one RtmWaveInfo, one TrgAccess and one parser for its whole life. The
/// wave struct m_rtmWaveInf.m_stRtmWaveInf is shared: trace commands send it, and bank decoding
/// both reads and changes it.
/// </summary>
public class RtmDoc : IDisposable
{
    /// <summary>
    /// Inverter, analog and digital source, real-time-trace and trace-back-bank settings, all read
    /// once in the constructor. The item list from getTraceBackBankSetting(1, 3) gives the order
    /// that labels are produced in and that bank words are indexed by.
    /// </summary>
    private SettingInfo m_settingInfo;

    /// <summary>
    /// Wave description whose m_stRtmWaveInf is passed to TrgAccess before nearly every command;
    /// _Dispose sets it to null.
    /// </summary>
    private RtmWaveInfo m_rtmWaveInf;

    /// <summary>
    /// Performs the trace commands and owns the Data, DigitalData and DigitalGritch buffers used by
    /// the parser and by RelocateWaveData; the Access property returns this same instance.
    /// </summary>
    private TrgAccess trgAccess;

    /// <summary>
    /// Reads and writes trace files through the TrgAccess buffers it received in the constructor,
    /// not through copies made here.
    /// </summary>
    private RealTimeTraceFileParser fileParser;

    public enum TraceBackStatus
    {
        /// <summary>
        /// GetTraceStatus produces these values by casting Access.Data.Status. The lower-case names
        /// below reuse the same numbers, so Tracing and access are both 1 and Cancel and fine are
        /// both 3. timeout (7) is the only value with no second name.
        /// </summary>
        Tracing = 1,
        Terminate = 2,
        TracingRecData = 4,
        Error = 5,
        NoData = 6,
        Cancel = 3,
        Nothing = 0,
        // names the trace window uses
        idle = Nothing,
        access = Tracing,
        update = Terminate,
        fine = Cancel,
        err = Error,
        not_sel_bank = NoData,
        timeout = 7
    };

    // Alarm code of a trace-back bank (low byte of the bank's alarm word; ALnnn = nnn)
    public enum AlarmCode : byte
    {
        /// <summary>
        /// GetTraceBackBankData compares only the low byte of the alarm word with these values. A
        /// code missing from the list, such as 2 or 30, falls to the default case, and the item
        /// then shows the full raw word as a number.
        /// </summary>
        NoData = 0,
        AL001 = 1,
        AL003 = 3,
        AL004 = 4,
        AL005 = 5,
        AL006 = 6,
        AL007 = 7,
        AL008 = 8,
        AL009 = 9,
        AL010 = 10,
        AL011 = 11,
        AL012 = 12,
        AL013 = 13,
        AL014 = 14,
        AL015 = 15,
        AL016 = 16,
        AL017 = 17,
        AL018 = 18,
        AL019 = 19,
        AL020 = 20,
        AL021 = 21,
        AL022 = 22,
        AL023 = 23,
        AL024 = 24,
        AL025 = 25,
        AL026 = 26,
        AL027 = 27,
        AL028 = 28,
        AL029 = 29,
        AL031 = 31,
        AL032 = 32,
        AL033 = 33,
        AL034 = 34,
        AL035 = 35,
        AL036 = 36,
        AL037 = 37,
        AL038 = 38,
        AL039 = 39,
        AL040 = 40,
        AL041 = 41,
        AL042 = 42,
        AL043 = 43,
        AL044 = 44,
        AL045 = 45,
        AL046 = 46,
        AL047 = 47,
        AL048 = 48,
        AL049 = 49,
        AL050 = 50,
        AL051 = 51,
        AL052 = 52,
        AL053 = 53,
        AL054 = 54,
        AL055 = 55,
        AL056 = 56,
        AL057 = 57,
        AL074 = 74,
        AL080 = 80,
        AL095 = 95,
        AL096 = 96,
        AL097 = 97,
        AL098 = 98,
        AL099 = 99,
        AL100 = 100,
    };

    // Bank status
    public enum AlarmSts
    {
        /// <summary>
        /// Bank-status word values. 0 is shown with the no-data label and 1 with the data-exists
        /// label; any other value is shown as the raw number.
        /// </summary>
        NoData = 0,
        Accumed = 1
    };

    // Sampling kind of a trace-back bank (high: index of the high-speed time, low: nSamplingIndex)
    public enum SamplingKind
    {
        /// <summary>
        /// High1 and High2 are indices passed to GetHighSamplingTime_us. Low takes its period from
        /// GetLowSamplingTime_us. Low1MS to Low1000MS stand for fixed periods of 1 ms to 1000 ms,
        /// which GetTraceBackBankData writes without asking the wave info.
        /// </summary>
        High1 = 0,
        High2 = 1,
        Low = 2,
        Low1MS = 3,
        Low2MS = 4,
        Low5MS = 5,
        Low10MS = 6,
        Low20MS = 7,
        Low30MS = 8,
        Low50MS = 9,
        Low100MS = 10,
        Low200MS = 11,
        Low500MS = 12,
        Low1000MS = 13
    };

    // Own station / other station
    public enum TsuuhouCode
    {
        /// <summary>
        /// Own/other station word. 0 and 1 map to the matching language label; any other value
        /// stays numeric.
        /// </summary>
        Own = 0,
        Other = 1
    };

    // Result of RtmWaveInfo.CheckSampleData
    public enum errCheckKind
    {
        /// <summary>
        /// When CheckSampleData returns 0 (errDiff), Start resets the sampling index before it
        /// sends the wave struct for a real-time trace.
        /// </summary>
        errDiff = 0
    };

    /// <summary>
    /// Returns the same object as trgAccess, and the methods below use either name for it.
    /// </summary>
    public TrgAccess Access
    {
        get
        {
            return trgAccess;
        }
    }

    public void AddObserver(EventHandler h)
    {
        // Handlers are chained with Delegate.Combine, so adding the same handler twice makes it
        // run twice on each raise. m_Handler is raised right after a real-time trace start.
        m_Handler = (EventHandler)Delegate.Combine(m_Handler, h);
    }

    public void AddObserver_GraphLineInfo(EventHandler h)
    {
        // Chained onto m_GraphLineHandler, which raise_m_GraphLineHandler invokes.
        m_GraphLineHandler = (EventHandler)Delegate.Combine(m_GraphLineHandler, h);
    }

    public void AddObserver_GraphPosInfo(EventHandler h)
    {
        // Chained onto m_GraphPosHandler, which raise_m_GraphPosHandler invokes.
        m_GraphPosHandler = (EventHandler)Delegate.Combine(m_GraphPosHandler, h);
    }

    /// <summary>
    /// Private, so outside code has to use the TraceMode constructor, which loads the settings and
    /// creates the buffers.
    /// </summary>
    private RtmDoc()
    {
    }

    public RtmDoc(TraceMode mode)
    {
        // Settings are read in this sequence before RtmWaveInfo exists. The startup custom-wave
        // import passes no kisyu or generation code, and at that point m_rtmWaveInf is still null,
        // so TraceKisyuCode would give 0 anyway. Its result is kept for
        // StartupCstmzRtmWaveInfoImportResult.
        m_settingInfo = new SettingInfo();
        m_settingInfo.readInvInfo();
        m_settingInfo.readAnalogSourceInfo(mode);
        m_settingInfo.readDigitalSourceInfo(mode);
        m_eStartupCstmzRtmWaveInfoImportResult = m_settingInfo.importCstmzRtmWaveInfo(mode, false, true, true);
        m_settingInfo.readRealTimeTraceInfo(mode);
        m_settingInfo.readTraceBackBankSetting();
        m_rtmWaveInf = new RtmWaveInfo(mode);

        // TrgAccess is created and given the wave struct. UpdateSamplingData then copies
        // TrgAccess's ROM number into that struct and refreshes the wave info.
        trgAccess = new TrgAccess();
        trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        UpdateSamplingData();

        // The parser gets the buffer objects that Access.Data, Access.DigitalData and
        // Access.DigitalGritch expose, and RelocateWaveData reads and writes those same objects.
        fileParser = new RealTimeTraceFileParser(m_rtmWaveInf, trgAccess.Data, trgAccess.DigitalData, trgAccess.DigitalGritch);

        // The error flag starts at 1, and only a successful ReadTraceBackBankInfo sets it to 0.
        // The last alarm date and time stay empty until GetTraceBackBankData decodes a date or
        // time label.
        m_LastTraceBackError = 1;
        m_LastReadTraceBackAlarmDate = string.Empty;
        m_LastReadTraceBackAlarmTime = string.Empty;
    }

    private void _Dispose()
    {
        // Only the wave info is released here. Nulling it makes a second dispose do nothing, and
        // it makes TraceKisyuCode and TraceGenerationCode return 0.
        if (m_rtmWaveInf != null)
        {
            ((IDisposable)m_rtmWaveInf).Dispose();
            m_rtmWaveInf = null;
        }
    }

    //--------------------------------
    //波形情報を返す
    //--------------------------------
    public RtmWaveInfo getRtmWaveInfo()
    {
        // Returns the live object, so callers see the sampling and pre-trigger values that
        // GetTraceBackBankData writes into its wave struct.
        return m_rtmWaveInf;
    }

    //--------------------------------
    //設定情報を返す
    //--------------------------------
    public SettingInfo getSettingInfo()
    {
        // Returns the live settings object loaded in the constructor.
        return m_settingInfo;
    }

    //---------------------------------
    //トレースバック状態を返す
    //---------------------------------
    public TraceBackStatus GetTraceStatus()
    {
        // A plain enum cast, so a status number with no matching name comes back as an unnamed
        // TraceBackStatus value and does not throw.
        return (TraceBackStatus)(Access.Data.Status);
    }

    //---------------------------------
    //リアルタイムトレースバック開始
    //---------------------------------
    public int Start(TraceMode mode, int bankNo)
    {
        // Returns -4 for the binary-trace device (kisyu code 1 and generation code 2 on analog
        // channel 0) or when SetWaveData rejects the struct. Returns -100 for an unknown mode.
        // Otherwise it returns whatever TrgAccess.Start returns for that mode.
        int nRet;
        int nTraceBackStart = 0;
        bool bRet = true;

        // バイナリトレース
        if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byKisyuCode == (byte)1 && m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byGenerationCode == 2)
        {
            return -4;
        }

        switch (mode)
        {
            case TraceMode.RealTime:
                // Real-time only. The ROM number and wave info are refreshed first, and an errDiff
                // result from CheckSampleData resets the sampling index, so the struct sent next
                // already carries both changes.
                UpdateSamplingData();
                if (m_rtmWaveInf.CheckSampleData() == (int)errCheckKind.errDiff)
                {
                    m_rtmWaveInf.setSamplingIndex();
                }
                bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
                if (!bRet)
                {
                    nRet = -4;
                    break;
                }
                // Real-time passes bank 0. Observers on m_Handler are notified after the start
                // call whatever its result was, including a negative one.
                nTraceBackStart = trgAccess.Start(TrgAccess.StartKind.RealTimeTrace, 0);
                raise_m_Handler(this, new EventArgs());
                nRet = nTraceBackStart;
                break;
            case TraceMode.HIM:
                bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
                if (!bRet)
                {
                    nRet = -4;
                    break;
                }
                // Historical trace also passes bank 0; only the trace-back case forwards the
                // caller's bankNo.
                nRet = Access.Start(TrgAccess.StartKind.HistoricalTrace, 0);
                break;
            case TraceMode.TBM:
                bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
                if (!bRet)
                {
                    nRet = -4;
                    break;
                }
                nRet = Access.Start(TrgAccess.StartKind.TraceBack, bankNo);
                break;
            default:
                nRet = -100;
                break;
        }
        return nRet;
    }

    //---------------------------------
    //履歴トレースバック２回目以上のコマンド発行
    //---------------------------------
    public int ReHistricalCommand(TraceMode mode)
    {
        int nRet;

        // Unlike Start and ReStart, no binary-trace or channel-count check is made. The result is
        // -4 only when SetWaveData fails, and otherwise whatever Access.ReHistricalCommand
        // returns.
        bool bRes = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (!bRes)
        {
            nRet = -4;
        }
        else
        {
            nRet = Access.ReHistricalCommand(m_rtmWaveInf.m_stRtmWaveInf);
        }

        return nRet;
    }

    //---------------------------------
    //リトリガートレースバック開始
    //---------------------------------
    public int ReStart(TraceMode mode)
    {
        // A retrigger start returns -4 in three cases: the binary-trace device, a wave struct with
        // zero analog channels, or a SetWaveData failure. Otherwise it returns the result of
        // Access.ReStart with the current wave struct.
        int nRet;

        // バイナリトレース
        if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byKisyuCode == (byte)1 && m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byGenerationCode == (byte)2)
        {
            return -4;
        }

        // アナログトレースなしの場合は　バイナリトレースと同じ表記
        if (m_rtmWaveInf.m_stRtmWaveInf.nNumOfAnalogCh == 0)
        {
            return -4;
        }

        bool bRes = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (!bRes)
        {
            nRet = -4;
        }
        else
        {
            nRet = Access.ReStart(m_rtmWaveInf.m_stRtmWaveInf);
        }

        return nRet;
    }

    //---------------------------------
    //リアルタイムトレース回収モードの停止
    //---------------------------------
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Stop(int mode)
    {
        // Maps the caller's mode to the TrgAccess stop mode: 0 becomes 1, 1 becomes 0 and 2 stays
        // 2. Any other value keeps actMode at 0, which is the same as the stop-button case. The
        // bool result is marshalled as one byte.
        int actMode = 0;

        switch (mode)
        {
            case 0:     //Win終了 強制停止有り
                actMode = 1;
                break;
            case 1:     //停止ボタン 強制停止無し
                actMode = 0;
                break;
            case 2:     //RTM画面遷移 強制中断
                actMode = 2;
                break;
            default:
                break;
        }
        bool bRet = trgAccess.Stop(actMode);
        return bRet;
    }

    //---------------------------------
    //スレッド停止時
    //---------------------------------
    public void ThreadStop()
    {
        // Passes straight to TrgAccess; no state in this object changes.
        trgAccess.ThreadStop();
    }

    public int SaveFile(string path, TraceMode mode, int startPos, int endPos, int cursolA, int cursolB, string[] data, int count, int size, string language, int autosave, string starttime, string triggertime, string fileinfo)
    {
        // All arguments go to the parser unchanged, and its result is returned. The initial 0 is
        // always overwritten.
        int nRet = 0;
        nRet = fileParser.Write(path, mode, startPos, endPos, cursolA, cursolB, data, count, size, language, autosave, starttime, triggertime, fileinfo);
        return nRet;
    }

    //--------------------------------
    //リアルタイムトレースファイルを開く
    //--------------------------------
    public string[] OpenFile(string path,TraceMode mode)
    {
        string[] RetLst = null;

        // UpdateDigitalData runs after every read, whatever the parser returned. The string array
        // comes from the parser as is.
        RetLst = fileParser.Read(path,mode);
        Access.UpdateDigitalData();
        return RetLst;
    }

    //---------------------------------
    //バッファオーバーフロー・電圧値解析フラグリセット
    //---------------------------------
    public void ResetOffRingBuffSts()
    {
        // Forwards the reset of the ring-buffer overflow and voltage-analysis flags to TrgAccess.
        trgAccess.ResetOffRingBuffSts();
    }

    //--------------------------------
    //トレースバックバンク設定情報取得
    //--------------------------------
    public unsafe string[] GetTraceBackBankSetting(string langage)
    {
        // Builds the bank item labels in setting order, with one change: items whose name contains
        // the date-time label collapse into a single date label and a single time label, placed
        // where the first such item was. Language "us" uses the English labels, "zh" the Chinese
        // ones, and any other value, null included, the Japanese ones.
        List<string> m_items = null;
        m_items = new List<string>();
        // The same (1, 3) arguments are used in ReadTraceBackBankInfo and GetTraceBackBankData,
        // and this item order is what indexes the bank words there.
        TRACE_BACK_BANK_INFO bankInfo = m_settingInfo.getTraceBackBankSetting(1, 3);//追加したパラメータを除くパラメータうr取るため
        TRACE_BACK_BANK_ITEM[] tmp = null;
        TRACE_BACK_BANK_ITEM data = null;

        // The date-time value spans several items, and flg makes sure the date and time labels are
        // added only once.
        bool flg = false;
        tmp = bankInfo.items;
        // English example: items "Alarm generation date 1", "Alarm generation date 2", "Alarm
        // generation date 3" and "Bank status" give "Alarm generation day", "Alarm generation
        // time" and "Bank status", three labels from four items.
        foreach (var item in tmp)
        {
            data = item;
            if (langage == "us")
            {
                if (data.name.Contains(E_TRG_DATE_TIME))
                {
                    if (flg == false)
                    {
                        m_items.Add(E_TRG_DATE);
                        m_items.Add(E_TRG_TIME);
                        flg = true;
                    }
                }
                else
                {
                    m_items.Add(data.name);
                }
            }
            else if (langage == "zh")
            {
                if (data.name.Contains(C_TRG_DATE_TIME))
                {
                    if (flg == false)
                    {
                        m_items.Add(C_TRG_DATE);
                        m_items.Add(C_TRG_TIME);
                        flg = true;
                    }
                }
                else
                {
                    m_items.Add(data.name);
                }
            }
            else
            {
                if (data.name.Contains(TRG_DATE_TIME))
                {
                    if (flg == false)
                    {
                        m_items.Add(TRG_DATE);
                        m_items.Add(TRG_TIME);
                        flg = true;
                    }
                }
                else
                {
                    m_items.Add(data.name);
                }
            }

        }
        var RetLst = m_items.ToArray();

        return RetLst;
    }

    //--------------------------------
    //アラームコード取得するための情報
    //--------------------------------
    public string[] GetnameCmpLists(string langage)
    {
        // Returns 14 fixed labels that GetTraceBackBankData compares against by position: 0 date,
        // 1 date-time prefix, 2 time, 3 bank status, 4 no data, 5 data exists, 6 sampling time, 7
        // low, 8 own/other station, 9 own, 10 other, 11 alarm code, 12 pre-trigger points, 13
        // high. All three language lists have to keep this order and length, because the caller
        // indexes them directly.
        List<string> m_items = null;
        m_items = new List<string>();

        if (langage == "us")
        {
            m_items.Add(E_TRG_DATE);
            m_items.Add(E_TRG_DATE_TIME);
            m_items.Add(E_TRG_TIME);
            m_items.Add("Bank status");
            m_items.Add("Data nothing");
            m_items.Add("Data existence");
            m_items.Add("Sampling time");
            m_items.Add("Low");
            m_items.Add("Own station/Other station");
            m_items.Add("Own station");
            m_items.Add("Other station");
            m_items.Add("Alarm code");
            m_items.Add("Pre-trigger points");
            m_items.Add("High");
        }
        else if (langage == "zh")
        {
            m_items.Add(C_TRG_DATE);
            m_items.Add(C_TRG_DATE_TIME);
            m_items.Add(C_TRG_TIME);
            m_items.Add("内存區狀態");
            m_items.Add("无数据");
            m_items.Add("有数据");
            m_items.Add("采樣周期");
            m_items.Add("低速");
            m_items.Add("本地站/其他站");
            m_items.Add("本地站");
            m_items.Add("其他站");
            m_items.Add("警報代碼");
            m_items.Add("觸發前点數");
            m_items.Add("高速");
        }
        else
        {
            m_items.Add(TRG_DATE);
            m_items.Add(TRG_DATE_TIME);
            m_items.Add(TRG_TIME);
            m_items.Add("バンクステータス");
            m_items.Add("データ無");
            m_items.Add("データ有");
            m_items.Add("サンプリング時間");
            m_items.Add("低速");
            m_items.Add("自局／他局");
            m_items.Add("自局");
            m_items.Add("他局");
            m_items.Add("アラームコード");
            m_items.Add("トリガ前ポイント数");
            m_items.Add("高速");
        }
        var RetLst = m_items.ToArray();

        return RetLst;
    }

    //--------------------------------
    //トレースバックバンク情報読込
    //--------------------------------
    public int ReadTraceBackBankInfo(int bankNo, TraceMode mode)
    {
        int nRet;
        int nTmpRet;
        WrapTraceBackBankReadInfo sendTmp = null;

        // The flag is set to 1 before anything else, so every early return leaves it showing
        // failure.
        TRACE_BACK_BANK_INFO bankInfo = m_settingInfo.getTraceBackBankSetting(1, 3);//追加したパラメータを除くパラメータうr取るため
        m_LastTraceBackError = 1;

        bool bRes = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (!bRes)
        {
            nRet = -4;
        }
        else
        {
            // A nonzero result from TrgAccess is passed back unchanged, and the flag stays 1.
            nTmpRet = Access.ReadTraceBackBankInfo(bankNo, bankInfo);

            if (nTmpRet != 0)
            {
                nRet = nTmpRet;
                return nRet;
            }

            else
            {
                // After a successful read, the bank words are in
                // Access.TraceCommand.TraceBackBankReadInfo, which GetTraceBackBankData and
                // RelocateWaveData read later. If GetAcr_us returns 0 for its K82Setting, the read
                // counts as unusable and gives -4.
                sendTmp = Access.TraceCommand.TraceBackBankReadInfo;

                if (m_rtmWaveInf.m_stRtmWaveInf.GetAcr_us(sendTmp.K82Setting) == (double)0)
                {
                    nRet = -4;
                    return nRet;
                }

                m_LastTraceBackError = 0;
                nRet = 0;
            }
        }
        return nRet;
    }

    //------------------------
    //BANK INFOテキストデータ取得
    //------------------------
    public unsafe string[] GetTraceBackBankData( string code)
    {
        // Produces one display string per label from GetTraceBackBankSetting(code), in the same
        // order, using the words stored by the last ReadTraceBackBankInfo. A label with no
        // matching bank item stays "error". The sampling and pre-trigger items also write into
        // m_rtmWaveInf.m_stRtmWaveInf, so this call changes the state that RelocateWaveData
        // depends on.
        List<string> retData=null;
        retData = new List<string>();

        TRACE_BACK_BANK_INFO bankinf = null;
        bankinf = m_settingInfo.getTraceBackBankSetting(1, 3);

        var strArray = GetTraceBackBankSetting(code);       //アラーム情報のパラメータ名
        var nameCmp = GetnameCmpLists(code);                //本処理で使用するパラメータ名

        WrapTraceBackBankReadInfo tmpData = null;
        tmpData = Access.TraceCommand.TraceBackBankReadInfo;

        string[] temp = null;
        temp = strArray;
        string trg;

        foreach (string name in temp)
        {
            trg = name;
            string ret = "error";
            double m_SamplingTime = 0;
            // Date label. The word named with the date-time prefix plus "1" gives the year (high
            // byte plus 2000) and the month (low byte). The high byte of the "2" word is the day.
            // A word that isn't found leaves 0, and the parts are not zero-padded.
            if (trg == nameCmp[0])
            {
                int yy=0, mm=0, dd=0;
                for (int i = 0; i < bankinf.items.Length; i++)
                {
                    if (nameCmp[1] + "1" == bankinf.items[i].name)
                    {
                        yy = ((int)tmpData[i] >> 8 & 0xff) + 2000;
                        mm = ((int)tmpData[i] & 0xff);
                        break;
                    }
                }
                for (int i = 0; i < bankinf.items.Length; i++)
                {
                    if (nameCmp[1] + "2" == bankinf.items[i].name)
                    {
                        dd = ((int)tmpData[i] >> 8 & 0xff);
                        break;
                    }
                }
                ret = string.Format("{0}/{1}/{2}", yy, mm, dd);
                m_LastReadTraceBackAlarmDate = ret;
            }

            else if (trg == nameCmp[2])
            {
                // Time label. The hour is the low byte of the "2" word, which also holds the day
                // in its high byte. Minute and second are the high and low bytes of the "3" word.
                // Example: a "3" word of 0x1E2D gives 30 and 45, and with hour 9 the text is
                // "09:30:45".
                int hh=0, MM=0, ss=0;
                for (int i = 0; i < bankinf.items.Length; i++)
                {
                    if (nameCmp[1] + "2" == bankinf.items[i].name)
                    {
                        hh = ((int)tmpData[i] & 0xff);
                        break;
                    }
                }
                for (int i = 0; i < bankinf.items.Length; i++)
                {
                    if (nameCmp[1] + "3" == bankinf.items[i].name)
                    {
                        MM = ((int)tmpData[i] >> 8 & 0xff);
                        ss = ((int)tmpData[i] & 0xff);
                        break;
                    }
                }
                ret = string.Format("{0:D2}:{1:D2}:{2:D2}", hh, MM, ss);
                m_LastReadTraceBackAlarmTime = ret;
            }

            else
            {
                // Any other label is looked up by exact name. Its position i picks the word in
                // tmpData, and the raw number is the text unless a case below replaces it.
                for (int i = 0; i < bankinf.items.Length; i++)
                {

                    if (trg == bankinf.items[i].name)
                    {
                        ret = tmpData[i].ToString();

                        if (trg == nameCmp[3])
                        {
                            switch ((int)tmpData[i])
                            {
                                case (int)AlarmSts.NoData:
                                    {
                                        ret = nameCmp[4];
                                        break;
                                    }
                                case (int)AlarmSts.Accumed:
                                    {
                                        ret = nameCmp[5];
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        else if (trg.Contains(nameCmp[6]))
                        {
                            // Matched with Contains, so both the high and the low sampling items
                            // arrive here. High1 and High2 set nHighSamplingIndex and show
                            // GetHighSamplingTime_us in the "#,##0.000" pattern. Low sets
                            // nSamplingIndex and shows GetLowSamplingTime_us in the same pattern.
                            // The fixed cases set nSamplingIndex and show text such as "20ms".
                            // m_SamplingTime is the first value divided by 1000, which matches the
                            // fixed cases, where "20ms" stores 20.
                            switch ((int)tmpData[i])
                            {
                                case (int)SamplingKind.High1:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nHighSamplingIndex = (int)SamplingKind.High1;
                                        ret = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us((int)SamplingKind.High1, tmpData.K82Setting).ToString("#,##0.000");
                                        m_SamplingTime =
                                            m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us((int)SamplingKind.High1, tmpData.K82Setting) / 1000d;
                                        break;
                                    }
                                case (int)SamplingKind.High2:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nHighSamplingIndex = (int)SamplingKind.High2;
                                        ret = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us((int)SamplingKind.High2, tmpData.K82Setting).ToString("#,##0.000");
                                        m_SamplingTime =
                                            m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us((int)SamplingKind.High2, tmpData.K82Setting) / 1000d;
                                        break;
                                    }
                                case (int)SamplingKind.Low:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low;
                                        ret = m_rtmWaveInf.m_stRtmWaveInf.GetLowSamplingTime_us(tmpData.K82Setting).ToString("#,##0.000");
                                        m_SamplingTime
                                            = m_rtmWaveInf.m_stRtmWaveInf.GetLowSamplingTime_us(tmpData.K82Setting) / 1000d;
                                        break;
                                    }
                                case (int)SamplingKind.Low1MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low1MS;
                                        ret = "1ms";
                                        m_SamplingTime = 1d;
                                        break;
                                    }
                                case (int)SamplingKind.Low2MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low2MS;
                                        ret = "2ms";
                                        m_SamplingTime = 2d;
                                        break;
                                    }
                                case (int)SamplingKind.Low5MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low5MS;
                                        ret = "5ms";
                                        m_SamplingTime = 5d;
                                        break;
                                    }
                                case (int)SamplingKind.Low10MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low10MS;
                                        ret = "10ms";
                                        m_SamplingTime = 10d;
                                        break;
                                    }
                                case (int)SamplingKind.Low20MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low20MS;
                                        ret = "20ms";
                                        m_SamplingTime = 20d;
                                        break;
                                    }
                                case (int)SamplingKind.Low30MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low30MS;
                                        ret = "30ms";
                                        m_SamplingTime = 30d;
                                        break;
                                    }
                                case (int)SamplingKind.Low50MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low50MS;
                                        ret = "50ms";
                                        m_SamplingTime = 50d;
                                        break;
                                    }
                                case (int)SamplingKind.Low100MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low100MS;
                                        ret = "100ms";
                                        m_SamplingTime = 100d;
                                        break;
                                    }
                                case (int)SamplingKind.Low200MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low200MS;
                                        ret = "200ms";
                                        m_SamplingTime = 200d;
                                        break;
                                    }
                                case (int)SamplingKind.Low500MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low500MS;
                                        ret = "500ms";
                                        m_SamplingTime = 500d;
                                        break;
                                    }
                                case (int)SamplingKind.Low1000MS:
                                    {
                                        m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = (int)SamplingKind.Low1000MS;
                                        ret = "1s";
                                        m_SamplingTime = 1000d;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            // The time goes to nSamplingTime when the label also contains the low
                            // label, and to nHighSamplingTime otherwise. An unlisted value leaves
                            // m_SamplingTime at 0, so 0 is stored.
                            if (trg.Contains(nameCmp[7]))//"low"
                            {
                                m_rtmWaveInf.m_stRtmWaveInf.nSamplingTime = m_SamplingTime;
                            }
                            else
                            {
                                m_rtmWaveInf.m_stRtmWaveInf.nHighSamplingTime = m_SamplingTime;
                            }
                        }
                        else if (trg == nameCmp[8])//自局・他局
                        {
                            switch ((int)tmpData[i])
                            {
                                case (int)TsuuhouCode.Own:
                                    {
                                        ret = nameCmp[9];
                                        break;
                                    }
                                case (int)TsuuhouCode.Other:
                                    {
                                        ret = nameCmp[10];
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        else if (trg == nameCmp[11])//alarm code
                        {
                            // Only the low byte counts, so a word of 0x0115 is read as 21 and
                            // shown as "OC". Unlisted codes keep the full raw number set above.
                            switch ((byte)((int)tmpData[i] & 0xff))
                            {
                                case (byte)AlarmCode.NoData:
                                    {
                                        ret = "---";
                                        break;
                                    }
                                case (byte)AlarmCode.AL001:
                                    {
                                        ret = "IPE";
                                        break;
                                    }
                                case (byte)AlarmCode.AL003:
                                    {
                                        ret = "dbH";
                                        break;
                                    }
                                case (byte)AlarmCode.AL004:
                                    {
                                        ret = "dCF";
                                        break;
                                    }
                                case (byte)AlarmCode.AL005:
                                    {
                                        ret = "dＯ";
                                        break;
                                    }
                                case (byte)AlarmCode.AL006:
                                    {
                                        ret = "EF";
                                        break;
                                    }
                                case (byte)AlarmCode.AL007:
                                    {
                                        ret = "Er1";
                                        break;
                                    }
                                case (byte)AlarmCode.AL008:
                                    {
                                        ret = "Er2";
                                        break;
                                    }
                                case (byte)AlarmCode.AL009:
                                    {
                                        ret = "Er3";
                                        break;
                                    }
                                case (byte)AlarmCode.AL010:
                                    {
                                        ret = "Er4";
                                        break;
                                    }
                                case (byte)AlarmCode.AL011:
                                    {
                                        ret = "Er5";
                                        break;
                                    }
                                case (byte)AlarmCode.AL012:
                                    {
                                        ret = "Er6";
                                        break;
                                    }
                                case (byte)AlarmCode.AL013:
                                    {
                                        ret = "Er7";
                                        break;
                                    }
                                case (byte)AlarmCode.AL014:
                                    {
                                        ret = "Er8";
                                        break;
                                    }
                                case (byte)AlarmCode.AL015:
                                    {
                                        ret = "Er9";
                                        break;
                                    }
                                case (byte)AlarmCode.AL016:
                                    {
                                        ret = "ErA";
                                        break;
                                    }
                                case (byte)AlarmCode.AL017:
                                    {
                                        ret = "Erb";
                                        break;
                                    }
                                case (byte)AlarmCode.AL018:
                                    {
                                        ret = "Lin";
                                        break;
                                    }
                                case (byte)AlarmCode.AL019:
                                    {
                                        ret = "LU";
                                        break;
                                    }
                                case (byte)AlarmCode.AL020:
                                    {
                                        ret = "nrb";
                                        break;
                                    }
                                case (byte)AlarmCode.AL021:
                                    {
                                        ret = "OC";
                                        break;
                                    }
                                case (byte)AlarmCode.AL022:
                                    {
                                        ret = "OH1";
                                        break;
                                    }
                                case (byte)AlarmCode.AL023:
                                    {
                                        ret = "OH2";
                                        break;
                                    }
                                case (byte)AlarmCode.AL024:
                                    {
                                        ret = "OH3";
                                        break;
                                    }
                                case (byte)AlarmCode.AL025:
                                    {
                                        ret = "OH4";
                                        break;
                                    }
                                case (byte)AlarmCode.AL026:
                                    {
                                        ret = "OL1";
                                        break;
                                    }
                                case (byte)AlarmCode.AL027:
                                    {
                                        ret = "OL2";
                                        break;
                                    }
                                case (byte)AlarmCode.AL028:
                                    {
                                        ret = "OL3";
                                        break;
                                    }
                                case (byte)AlarmCode.AL029:
                                    {
                                        ret = "OLU";
                                        break;
                                    }
                                case (byte)AlarmCode.AL031:
                                    {
                                        ret = "OS";
                                        break;
                                    }
                                case (byte)AlarmCode.AL032:
                                    {
                                        ret = "OU";
                                        break;
                                    }
                                case (byte)AlarmCode.AL033:
                                    {
                                        ret = "PbF";
                                        break;
                                    }
                                case (byte)AlarmCode.AL034:
                                    {
                                        ret = "PG";
                                        break;
                                    }
                                case (byte)AlarmCode.AL035:
                                    {
                                        ret = "Ar1";
                                        break;
                                    }
                                case (byte)AlarmCode.AL036:
                                    {
                                        ret = "Ar2";
                                        break;
                                    }
                                case (byte)AlarmCode.AL037:
                                    {
                                        ret = "Ar3";
                                        break;
                                    }
                                case (byte)AlarmCode.AL038:
                                    {
                                        ret = "Ar4";
                                        break;
                                    }
                                case (byte)AlarmCode.AL039:
                                    {
                                        ret = "Ar5";
                                        break;
                                    }
                                case (byte)AlarmCode.AL040:
                                    {
                                        ret = "Ar6";
                                        break;
                                    }
                                case (byte)AlarmCode.AL041:
                                    {
                                        ret = "Ar7";
                                        break;
                                    }
                                case (byte)AlarmCode.AL042:
                                    {
                                        ret = "Ar8";
                                        break;
                                    }
                                case (byte)AlarmCode.AL043:
                                    {
                                        ret = "Ar9";
                                        break;
                                    }
                                case (byte)AlarmCode.AL044:
                                    {
                                        ret = "ArA";
                                        break;
                                    }
                                case (byte)AlarmCode.AL045:
                                    {
                                        ret = "Arb";
                                        break;
                                    }
                                case (byte)AlarmCode.AL046:
                                    {
                                        ret = "ArC";
                                        break;
                                    }
                                case (byte)AlarmCode.AL047:
                                    {
                                        ret = "Ard";
                                        break;
                                    }
                                case (byte)AlarmCode.AL048:
                                    {
                                        ret = "ArE";
                                        break;
                                    }
                                case (byte)AlarmCode.AL049:
                                    {
                                        ret = "ArF";
                                        break;
                                    }
                                case (byte)AlarmCode.AL050:
                                    {
                                        ret = "dbA";
                                        break;
                                    }
                                case (byte)AlarmCode.AL051:
                                    {
                                        ret = "ECF";
                                        break;
                                    }
                                case (byte)AlarmCode.AL052:
                                    {
                                        ret = "ErH";
                                        break;
                                    }
                                case (byte)AlarmCode.AL053:
                                    {
                                        ret = "Err";
                                        break;
                                    }
                                case (byte)AlarmCode.AL054:
                                    {
                                        ret = "LOC";
                                        break;
                                    }
                                case (byte)AlarmCode.AL055:
                                    {
                                        ret = "dFA";
                                        break;
                                    }
                                case (byte)AlarmCode.AL056:
                                    {
                                        ret = "Et1";
                                        break;
                                    }
                                case (byte)AlarmCode.AL057:
                                    {
                                        ret = "ET2";
                                        break;
                                    }
                                case (byte)AlarmCode.AL074:
                                    {
                                        ret = "EC";
                                        break;
                                    }
                                case (byte)AlarmCode.AL080:
                                    {
                                        ret = "AF";
                                        break;
                                    }
                                case (byte)AlarmCode.AL095:
                                    {
                                        ret = "dL1";
                                        break;
                                    }
                                case (byte)AlarmCode.AL096:
                                    {
                                        ret = "dL2";
                                        break;
                                    }
                                case (byte)AlarmCode.AL097:
                                    {
                                        ret = "dL3";
                                        break;
                                    }
                                case (byte)AlarmCode.AL098:
                                    {
                                        ret = "OPL";
                                        break;
                                    }
                                case (byte)AlarmCode.AL099:
                                    {
                                        ret = "SiF";
                                        break;
                                    }
                                case (byte)AlarmCode.AL100:
                                    {
                                        ret = "Srf";
                                        break;
                                    }

                                default:
                                    break;
                            }
                        }
                        else if (trg.Contains(nameCmp[12]))//"pre-trigger points"
                        {
                            // The count is narrowed to short, which keeps the low 16 bits. A label
                            // that also contains the high label fills nNumOfHighPreTrig; any other
                            // fills nNumOfPreTrig. The text stays the raw number.
                            if (trg.Contains(nameCmp[13]))//"high"
                            {
                                m_rtmWaveInf.m_stRtmWaveInf.nNumOfHighPreTrig = (short)(int)tmpData[i];
                            }
                            else
                            {
                                m_rtmWaveInf.m_stRtmWaveInf.nNumOfPreTrig = (short)(int)tmpData[i];
                            }
                        }
                        // Stops at the first bank item whose name equals the label; later items
                        // with the same name are never read.
                        break;
                    }
                }
            }

            // Exactly one entry is added per label, so the result lines up index by index with
            // GetTraceBackBankSetting for the same language.
            retData.Add(ret);
        }
        string[] RetLst = retData.ToArray();
        return RetLst;
    }

    //--------------------------------
    //トレースバック波形書き換え
    //--------------------------------
    public unsafe void RelocateWaveData()
    {
        // For each output sample j below Access.Data.Count, copies the reference-buffer sample at
        // index (int)(baseData + rateData * j) into the channel's view buffer. Analog channels
        // with isHighSampling 0 are left untouched. High-speed analog channels and every
        // configured digital channel, up to 8 and 16, are rewritten. It relies on the bank read
        // info and on the pre-trigger counts that GetTraceBackBankData stored.
        Int32* ptr1 = null;
        Int32* ptr2 = null;
        Int32* ptr3 = null;
        Int32* ptr4 = null;
        Int32* ptr5 = null;
        Int32* ptr6 = null;
        Int32* ptr7 = null;
        Int32* ptr8 = null;

        Int32* ptr1Val = null;
        Int32* ptr2Val = null;
        Int32* ptr3Val = null;
        Int32* ptr4Val = null;
        Int32* ptr5Val = null;
        Int32* ptr6Val = null;
        Int32* ptr7Val = null;
        Int32* ptr8Val = null;

        Byte* ptrDgt1 = null;
        Byte* ptrDgt2 = null;
        Byte* ptrDgt3 = null;
        Byte* ptrDgt4 = null;
        Byte* ptrDgt5 = null;
        Byte* ptrDgt6 = null;
        Byte* ptrDgt7 = null;
        Byte* ptrDgt8 = null;
        Byte* ptrDgt9 = null;
        Byte* ptrDgt10 = null;
        Byte* ptrDgt11 = null;
        Byte* ptrDgt12 = null;
        Byte* ptrDgt13 = null;
        Byte* ptrDgt14 = null;
        Byte* ptrDgt15 = null;
        Byte* ptrDgt16 = null;

        Byte* ptrDgt1Val = null;
        Byte* ptrDgt2Val = null;
        Byte* ptrDgt3Val = null;
        Byte* ptrDgt4Val = null;
        Byte* ptrDgt5Val = null;
        Byte* ptrDgt6Val = null;
        Byte* ptrDgt7Val = null;
        Byte* ptrDgt8Val = null;
        Byte* ptrDgt9Val = null;
        Byte* ptrDgt10Val = null;
        Byte* ptrDgt11Val = null;
        Byte* ptrDgt12Val = null;
        Byte* ptrDgt13Val = null;
        Byte* ptrDgt14Val = null;
        Byte* ptrDgt15Val = null;
        Byte* ptrDgt16Val = null;

        int i, chNum, digitalChNum;
        int index;
        bool ret;

        // Both periods come from the last bank read's K82Setting together with what is stored in
        // the wave struct.
        WrapTraceBackBankReadInfo tmpData = Access.TraceCommand.TraceBackBankReadInfo;

        //高速サンプリング周期
        double highSamplingTime = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us(tmpData.K82Setting);

        //低速サンプリング周期
        double lowSamplingTime = m_rtmWaveInf.m_stRtmWaveInf.GetLowSamplingTime_us(tmpData.K82Setting);

        //高速と低速の存在する比率
        double rateData = (highSamplingTime / lowSamplingTime);

        //高速 - 低速
        double baseData = m_rtmWaveInf.m_stRtmWaveInf.nNumOfPreTrig - 1 - (m_rtmWaveInf.m_stRtmWaveInf.nNumOfHighPreTrig * rateData);
        // Worked example: high 100 and low 1000 give rateData 0.1. With nNumOfPreTrig 100 and
        // nNumOfHighPreTrig 500, baseData is 100 - 1 - 50 = 49. Output sample 0 reads index 49,
        // sample 500 reads index 99 (the last low-speed pre-trigger point), and each source sample
        // is repeated ten times. A zero period returns before any buffer is touched.
        if ((highSamplingTime == 0.0) || (lowSamplingTime == 0.0))
        {
            return;
        }

        // Equal periods return here and leave every buffer unchanged.
        if (highSamplingTime == lowSamplingTime)
        {
            return;
        }

        //アナログ
        ptr1Val = (Int32*)Module1.Address(Access.Data.Ch1Reference);
        // The reference buffers are the read sources: Int32 per analog sample and one byte per
        // digital sample, which matches the 4-byte and 1-byte steps in the copy loop.
        ptr2Val = (Int32*)Module1.Address(Access.Data.Ch2Reference);
        ptr3Val = (Int32*)Module1.Address(Access.Data.Ch3Reference);
        ptr4Val = (Int32*)Module1.Address(Access.Data.Ch4Reference);
        ptr5Val = (Int32*)Module1.Address(Access.Data.Ch5Reference);
        ptr6Val = (Int32*)Module1.Address(Access.Data.Ch6Reference);
        ptr7Val = (Int32*)Module1.Address(Access.Data.Ch7Reference);
        ptr8Val = (Int32*)Module1.Address(Access.Data.Ch8Reference);

        //デジタル
        ptrDgt1Val = (Byte*)Module1.Address(Access.DigitalData.Ch1Reference);
        ptrDgt2Val = (Byte*)Module1.Address(Access.DigitalData.Ch2Reference);
        ptrDgt3Val = (Byte*)Module1.Address(Access.DigitalData.Ch3Reference);
        ptrDgt4Val = (Byte*)Module1.Address(Access.DigitalData.Ch4Reference);
        ptrDgt5Val = (Byte*)Module1.Address(Access.DigitalData.Ch5Reference);
        ptrDgt6Val = (Byte*)Module1.Address(Access.DigitalData.Ch6Reference);
        ptrDgt7Val = (Byte*)Module1.Address(Access.DigitalData.Ch7Reference);
        ptrDgt8Val = (Byte*)Module1.Address(Access.DigitalData.Ch8Reference);
        ptrDgt9Val = (Byte*)Module1.Address(Access.DigitalData.Ch9Reference);
        ptrDgt10Val = (Byte*)Module1.Address(Access.DigitalData.Ch10Reference);
        ptrDgt11Val = (Byte*)Module1.Address(Access.DigitalData.Ch11Reference);
        ptrDgt12Val = (Byte*)Module1.Address(Access.DigitalData.Ch12Reference);
        ptrDgt13Val = (Byte*)Module1.Address(Access.DigitalData.Ch13Reference);
        ptrDgt14Val = (Byte*)Module1.Address(Access.DigitalData.Ch14Reference);
        ptrDgt15Val = (Byte*)Module1.Address(Access.DigitalData.Ch15Reference);
        ptrDgt16Val = (Byte*)Module1.Address(Access.DigitalData.Ch16Reference);


        //アナログのビュー情報
        for (i = 0; i < getRtmWaveInfo().m_stRtmWaveInf.nNumOfAnalogCh; i++)
        {
            // A view pointer is taken only for channels below nNumOfAnalogCh. Channels beyond that
            // count keep a null pointer and are skipped later, and counts above 8 land in the
            // default case.
            switch (i)
            {
                case 0:
                    ptr1 = (Int32*)Module1.Address(Access.Data.Ch1ViewReference);
                    break;
                case 1:
                    ptr2 = (Int32*)Module1.Address(Access.Data.Ch2ViewReference);
                    break;
                case 2:
                    ptr3 = (Int32*)Module1.Address(Access.Data.Ch3ViewReference);
                    break;
                case 3:
                    ptr4 = (Int32*)Module1.Address(Access.Data.Ch4ViewReference);
                    break;
                case 4:
                    ptr5 = (Int32*)Module1.Address(Access.Data.Ch5ViewReference);
                    break;
                case 5:
                    ptr6 = (Int32*)Module1.Address(Access.Data.Ch6ViewReference);
                    break;
                case 6:
                    ptr7 = (Int32*)Module1.Address(Access.Data.Ch7ViewReference);
                    break;
                case 7:
                    ptr8 = (Int32*)Module1.Address(Access.Data.Ch8ViewReference);
                    break;
                default:
                    break;
            }
        }

        //デジタルのビュー情報
        for (i = 0; i < getRtmWaveInfo().m_stRtmWaveInf.nNumOfDigitalCh; i++)
        {
            // Same for digital channels: only those below nNumOfDigitalCh get a view pointer, with
            // at most 16.
            switch (i)
            {
                case 0:
                    ptrDgt1 = (Byte*)Module1.Address(Access.DigitalData.Ch1ViewReference);
                    break;
                case 1:
                    ptrDgt2 = (Byte*)Module1.Address(Access.DigitalData.Ch2ViewReference);
                    break;
                case 2:
                    ptrDgt3 = (Byte*)Module1.Address(Access.DigitalData.Ch3ViewReference);
                    break;
                case 3:
                    ptrDgt4 = (Byte*)Module1.Address(Access.DigitalData.Ch4ViewReference);
                    break;
                case 4:
                    ptrDgt5 = (Byte*)Module1.Address(Access.DigitalData.Ch5ViewReference);
                    break;
                case 5:
                    ptrDgt6 = (Byte*)Module1.Address(Access.DigitalData.Ch6ViewReference);
                    break;
                case 6:
                    ptrDgt7 = (Byte*)Module1.Address(Access.DigitalData.Ch7ViewReference);
                    break;
                case 7:
                    ptrDgt8 = (Byte*)Module1.Address(Access.DigitalData.Ch8ViewReference);
                    break;
                case 8:
                    ptrDgt9 = (Byte*)Module1.Address(Access.DigitalData.Ch9ViewReference);
                    break;
                case 9:
                    ptrDgt10 = (Byte*)Module1.Address(Access.DigitalData.Ch10ViewReference);
                    break;
                case 10:
                    ptrDgt11 = (Byte*)Module1.Address(Access.DigitalData.Ch11ViewReference);
                    break;
                case 11:
                    ptrDgt12 = (Byte*)Module1.Address(Access.DigitalData.Ch12ViewReference);
                    break;
                case 12:
                    ptrDgt13 = (Byte*)Module1.Address(Access.DigitalData.Ch13ViewReference);
                    break;
                case 13:
                    ptrDgt14 = (Byte*)Module1.Address(Access.DigitalData.Ch14ViewReference);
                    break;
                case 14:
                    ptrDgt15 = (Byte*)Module1.Address(Access.DigitalData.Ch15ViewReference);
                    break;
                case 15:
                    ptrDgt16 = (Byte*)Module1.Address(Access.DigitalData.Ch16ViewReference);
                    break;
                default:
                    break;
            }
        }

        chNum = 0;
        digitalChNum = 0;
        ret = false;

        //アナログ
        if (ptr1 != null)
        {
            // A low-speed analog channel (isHighSampling 0) drops its pointer, so it is not
            // rewritten, and is counted in chNum. A high-speed one keeps its pointer and is
            // counted with the channels to rewrite in digitalChNum.
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].isHighSampling == 0)
            {
                ptr1 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }
        if (ptr2 != null)
        {
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[1].isHighSampling == 0)
            {
                ptr2 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }
        if (ptr3 != null)
        {
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[2].isHighSampling == 0)
            {
                ptr3 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }
        if (ptr4 != null)
        {
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[3].isHighSampling == 0)
            {
                ptr4 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }
        if (ptr5 != null)
        {
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[4].isHighSampling == 0)
            {
                ptr5 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }
        if (ptr6 != null)
        {
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[5].isHighSampling == 0)
            {
                ptr6 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }
        if (ptr7 != null)
        {
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[6].isHighSampling == 0)
            {
                ptr7 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }
        if (ptr8 != null)
        {
            if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[7].isHighSampling == 0)
            {
                ptr8 = null;
                chNum++;
                ret = true;
            }
            else
            {
                digitalChNum++;
            }
        }

        // Each digital channel that has a view pointer is rewritten, so it is added to the rewrite
        // count.
        if (ptrDgt1 != null) digitalChNum++;
        if (ptrDgt2 != null) digitalChNum++;
        if (ptrDgt3 != null) digitalChNum++;
        if (ptrDgt4 != null) digitalChNum++;
        if (ptrDgt5 != null) digitalChNum++;
        if (ptrDgt6 != null) digitalChNum++;
        if (ptrDgt7 != null) digitalChNum++;
        if (ptrDgt8 != null) digitalChNum++;
        if (ptrDgt9 != null) digitalChNum++;
        if (ptrDgt10 != null) digitalChNum++;
        if (ptrDgt11 != null) digitalChNum++;
        if (ptrDgt12 != null) digitalChNum++;
        if (ptrDgt13 != null) digitalChNum++;
        if (ptrDgt14 != null) digitalChNum++;
        if (ptrDgt15 != null) digitalChNum++;
        if (ptrDgt16 != null) digitalChNum++;

        //チャネル数が0となったら終了
        if ((chNum == 0) || (digitalChNum == 0))
        {
            // Nothing is written unless there is at least one low-speed analog channel and at
            // least one channel to rewrite.
            return;
        }

        // The loop length comes from the analog data object and is also used for the digital
        // buffers.
        for (uint j = 0; j < Access.Data.Count; j++)
        {
            // The cast truncates toward zero, so 49.9 becomes 49. The index is multiplied by 4 for
            // Int32 analog samples and used as is for byte digital samples, and each view pointer
            // moves forward one sample per j.
            index = (int)(baseData + (rateData * j));

            if (ptr1 != null)
            {
                *ptr1++ = *((Int32*)(((IntPtr)ptr1Val) + (index * 4)));
            }
            if (ptr2 != null)
            {
                *ptr2++ = *((Int32*)(((IntPtr)ptr2Val) + (index * 4)));
            }
            if (ptr3 != null)
            {
                *ptr3++ = *((Int32*)(((IntPtr)ptr3Val) + (index * 4)));
            }
            if (ptr4 != null)
            {
                *ptr4++ = *((Int32*)(((IntPtr)ptr4Val) + (index * 4)));
            }
            if (ptr5 != null)
            {
                *ptr5++ = *((Int32*)(((IntPtr)ptr5Val) + (index * 4)));
            }
            if (ptr6 != null)
            {
                *ptr6++ = *((Int32*)(((IntPtr)ptr6Val) + (index * 4)));
            }
            if (ptr7 != null)
            {
                *ptr7++ = *((Int32*)(((IntPtr)ptr7Val) + (index * 4)));
            }
            if (ptr8 != null)
            {
                *ptr8++ = *((Int32*)(((IntPtr)ptr8Val) + (index * 4)));
            }

            // Digital samples are single bytes read at the same index as the analog samples for
            // this j.
            if (ptrDgt1 != null)
            {
                *ptrDgt1++ = *((Byte*)(((IntPtr)ptrDgt1Val) + index));
            }
            if (ptrDgt2 != null)
            {
                *ptrDgt2++ = *((Byte*)(((IntPtr)ptrDgt2Val) + index));
            }
            if (ptrDgt3 != null)
            {
                *ptrDgt3++ = *((Byte*)(((IntPtr)ptrDgt3Val) + index));
            }
            if (ptrDgt4 != null)
            {
                *ptrDgt4++ = *((Byte*)(((IntPtr)ptrDgt4Val) + index));
            }
            if (ptrDgt5 != null)
            {
                *ptrDgt5++ = *((Byte*)(((IntPtr)ptrDgt5Val) + index));
            }
            if (ptrDgt6 != null)
            {
                *ptrDgt6++ = *((Byte*)(((IntPtr)ptrDgt6Val) + index));
            }
            if (ptrDgt7 != null)
            {
                *ptrDgt7++ = *((Byte*)(((IntPtr)ptrDgt7Val) + index));
            }
            if (ptrDgt8 != null)
            {
                *ptrDgt8++ = *((Byte*)(((IntPtr)ptrDgt8Val) + index));
            }
            if (ptrDgt9 != null)
            {
                *ptrDgt9++ = *((Byte*)(((IntPtr)ptrDgt9Val) + index));
            }
            if (ptrDgt10 != null)
            {
                *ptrDgt10++ = *((Byte*)(((IntPtr)ptrDgt10Val) + index));
            }
            if (ptrDgt11 != null)
            {
                *ptrDgt11++ = *((Byte*)(((IntPtr)ptrDgt11Val) + index));
            }
            if (ptrDgt12 != null)
            {
                *ptrDgt12++ = *((Byte*)(((IntPtr)ptrDgt12Val) + index));
            }
            if (ptrDgt13 != null)
            {
                *ptrDgt13++ = *((Byte*)(((IntPtr)ptrDgt13Val) + index));
            }
            if (ptrDgt14 != null)
            {
                *ptrDgt14++ = *((Byte*)(((IntPtr)ptrDgt14Val) + index));
            }
            if (ptrDgt15 != null)
            {
                *ptrDgt15++ = *((Byte*)(((IntPtr)ptrDgt15Val) + index));
            }
            if (ptrDgt16 != null)
            {
                *ptrDgt16++ = *((Byte*)(((IntPtr)ptrDgt16Val) + index));
            }
        }
    }

    //--------------------------------
    //設定情報送信
    //--------------------------------
    public int SendTriggerInfo(TraceMode mode)
    {
        int retVal;

        // Returns -4 when SetWaveData fails, and otherwise what TrgAccess.SendTriggerInfo returns
        // for the same mode.
        bool bRes = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (!bRes)
        {
            retVal = -4;
        }
        else
        {
            retVal = Access.SendTriggerInfo(mode);
        }
        return retVal;
    }

    public ushort GetRealTimeTraceStatus()
    {
        int retVal;
        // Narrowing to ushort keeps the low 16 bits, so -1 from TrgAccess would come back as
        // 65535.
        retVal = trgAccess.GetRealTimeTraceStatus();

        return (ushort)retVal;
    }

    //--------------------------------
    //型式情報返却
    //--------------------------------
    public string GetInvModel()
    {
        // Model string stored in the wave struct, read directly from the live wave info.
        return m_rtmWaveInf.m_stRtmWaveInf.INVModel;
    }

    //--------------------------------
    //ROMNO,サンプリング情報存在チェック
    //--------------------------------
    public void UpdateSamplingData()
    {
        // The ROM number from TrgAccess is stored in the wave struct before UpDataRtmWaveInfo
        // runs. The constructor and every real-time Start call this.
        m_rtmWaveInf.m_stRtmWaveInf.nRomNo = trgAccess.GetROMNo();
        m_rtmWaveInf.UpDataRtmWaveInfo();
    }

    public byte TraceKisyuCode
    {
        get
        {
            // Returns 0 when the wave info has been disposed or channel 0 info is null. Start and
            // ReStart read the same code straight from astAnalogCh[0] instead of using this
            // property.
            return m_rtmWaveInf != null && m_rtmWaveInf.getAnalogWaveInf(0) != null ? m_rtmWaveInf.getAnalogWaveInf(0).byKisyuCode : (byte)0;
        }
    }

    public byte TraceGenerationCode
    {
        get
        {
            // Same rule as TraceKisyuCode, but for the generation code of analog channel 0.
            return m_rtmWaveInf != null && m_rtmWaveInf.getAnalogWaveInf(0) != null ? m_rtmWaveInf.getAnalogWaveInf(0).byGenerationCode : (byte)0;
        }
    }

    //--------------------------------
    //起動時カスタムRIV波形情報取込結果の返却
    //--------------------------------
    public SettingInfo.CstmzRtmWaveInfoImportResult StartupCstmzRtmWaveInfoImportResult
    {
        // Result of the import done in the constructor; nothing shown assigns it again.
        get { return m_eStartupCstmzRtmWaveInfoImportResult; }
    }

    //--------------------------------
    //カスタムRIV波形情報取込
    //--------------------------------
    public SettingInfo.CstmzRtmWaveInfoImportResult importCstmzRtmWaveInfo(TraceMode eTraceMode)
    {
        // Unlike the startup import, the first flag is true and the current kisyu and generation
        // codes of channel 0 are passed.
        return m_settingInfo.importCstmzRtmWaveInfo(eTraceMode, true, true, true, TraceKisyuCode, TraceGenerationCode);
    }

    //--------------------------------
    //カスタムRIV波形情報とRIVの機種の整合判定
    //--------------------------------
    [return: MarshalAs(UnmanagedType.U1)]
    public bool isMatchCstmzRtmWaveKisyu()
    {
        // Checks the custom wave info against the kisyu and generation of analog channel 0, both
        // of which are 0 when no wave info is available.
        return m_settingInfo.isMatchCstmzRtmWaveKisyu(TraceKisyuCode, TraceGenerationCode);
    }

    private event EventHandler m_GraphLineHandler;
    [SpecialName]
    protected void raise_m_GraphLineHandler(object value0, EventArgs value1)
    {
        // The delegate is copied to a local before the null check, so a handler removed between
        // the check and the call cannot cause a null invocation.
        EventHandler handler = null;
        handler = m_GraphLineHandler;
        if (!(handler == null))
        {
            handler(value0, value1);
        }
    }

    private event EventHandler m_GraphPosHandler;
    [SpecialName]
    protected void raise_m_GraphPosHandler(object value0, EventArgs value1)
    {
        // Same copy-then-check pattern as raise_m_GraphLineHandler.
        EventHandler handler = null;
        handler = m_GraphPosHandler;
        if (!(handler == null))
        {
            handler(value0, value1);
        }
    }

    private event EventHandler m_Handler;
    [SpecialName]
    protected void raise_m_Handler(object value0, EventArgs value1)
    {
        // Same copy-then-check pattern, for the handlers notified after a real-time start.
        EventHandler handler = null;
        handler = m_Handler;
        if (!(handler == null))
        {
            handler(value0, value1);
        }
    }

    /// <summary>
    /// Japanese labels. Bank items whose name contains TRG_DATE_TIME are shown as TRG_DATE and
    /// TRG_TIME, and the date-time words are found by TRG_DATE_TIME plus "1", "2" or "3".
    /// </summary>
    private const string TRG_DATE_TIME = "トリガ発生日時刻";
    private const string TRG_DATE = "トリガ発生日";
    private const string TRG_TIME = "トリガ発生時刻";

    /// <summary>
    /// English labels. The trailing space in E_TRG_DATE_TIME is part of every match, so English
    /// items are found only under names such as "Alarm generation date 1".
    /// </summary>
    private const string E_TRG_DATE_TIME = "Alarm generation date ";
    private const string E_TRG_DATE = "Alarm generation day";
    private const string E_TRG_TIME = "Alarm generation time";

    /// <summary>
    /// Chinese labels with the same roles as the Japanese and English sets.
    /// </summary>
    private const string C_TRG_DATE_TIME = "触発生日期時刻";
    private const string C_TRG_DATE = "触発生日期";
    private const string C_TRG_TIME = "触発生時刻";

    /// <summary>
    /// Set to 1 at the start of each bank read and set to 0 only when that read succeeds.
    /// </summary>
    private int m_LastTraceBackError;
    /// <summary>
    /// Last formatted date and time from GetTraceBackBankData, overwritten each time a date or time
    /// label is decoded.
    /// </summary>
    private string m_LastReadTraceBackAlarmDate;
    private string m_LastReadTraceBackAlarmTime;
    private SettingInfo.CstmzRtmWaveInfoImportResult m_eStartupCstmzRtmWaveInfoImportResult;

    /// <summary>
    /// Releases the wave info only when disposing is true; with false, nothing is released.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            _Dispose();
        }
    }

    public void Dispose()
    {
        // Finalization is suppressed after cleanup, in the standard dispose pattern.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
