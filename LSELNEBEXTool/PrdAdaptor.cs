/*
 * Converts between raw 16-bit function-code words and scaled values, and reads and writes the
 * function codes of one drive station. Reads and writes go through SimDrive, using the station
 * number from ReadKyoku, which scans the FLoader connection table. Single reads and writes throw
 * SEHException on failure, while the batch calls report failures in their results. Model words
 * read from the drive (code @1708) are split into format and generation nibbles and matched
 * against the FLoader model catalogue. The match gives application model numbers, names and file
 * paths. Scaling uses a decimal-point count derived from the data format.
 */
using System;
using System.Runtime.InteropServices;

public partial class PrdAdaptor
{
    public class SZokusei
    {
        public double dTransferData;
        public ushort wTransferData;
        public ushort wZokuse;
        public double dStep;
        public int nDecimalPoint;
    }

    /// <summary>
    /// Reads one code and drops the status word. Like the three-argument overload, it throws when
    /// the station is not positive or the read fails.
    /// </summary>
    public static ushort ReadFuncCode(short kyoku, string code)
    {
        ushort value = 0;
        return ReadFuncCode(kyoku, code, ref value);
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static Boolean IsVG_Model(int model)
    {
        // Only model numbers 6 and 7 count as VG models; GetDecimalPoint uses this to pick its
        // decimal-point routine.
        switch (model)
        {
            case 6:
            case 7:
                return true;
            default:
                break;
        }

        return false;
    }

    /// <summary>
    /// Treats value as the format code, with the generation fixed at 2. An unmatched pair yields
    /// 65535, which is INVALID_APPLY_KISYU widened to int.
    /// </summary>
    public static int ToModelOfApplication(UInt16 value)
    {
        return convertInverterKisyuCodeToApply(value, 2);
    }

    public static ushort ConvertInverterKisyuCodeToApply(ushort format, ushort generation)
    {
        return convertInverterKisyuCodeToApply(format, generation);
    }

    /// <summary>
    /// Splits a model word into its top nibble (format) and its next nibble (generation), ignoring
    /// the low byte. For 0x2300 the format is 2 and the generation is 3; both go back through the
    /// refs and are then looked up in the catalogue.
    /// </summary>
    public static ushort ConvertInverterKisyuCodeToApply(ushort kisyu, ref byte format, ref byte generation)
    {
        format = (byte)((kisyu & 0xF000) >> 12);
        generation = (byte)((kisyu & 0x0F00) >> 8);

        return ConvertInverterKisyuCodeToApply(format, generation);
    }

    public static ushort ConvertInverterKisyuCodeToApply(ushort kisyu)
    {
        byte format;
        byte generation;
        format = 0;
        generation = 0;

        return ConvertInverterKisyuCodeToApply(kisyu, ref format, ref generation);
    }

    /// <summary>
    /// Passes zero for every further argument of the full overload.
    /// </summary>
    public static ushort ToUInt16(int kisyu, double value, ushort dataFormat)
    {
        return ToUInt16(kisyu, value, dataFormat, 0, 0, 0, (ushort)(0), (ushort)0);
    }

    /// <summary>
    /// Reads the model from the connected drive first, so this conversion communicates. It throws
    /// when no station is connected or when the model read fails.
    /// </summary>
    public static ushort ToUInt16(double value, ushort dataFormat)
    {
        return ToUInt16(GetKisyuFromInverter(), value, dataFormat);
    }

    public static ushort ToUInt16(double value, ushort dataFormat, double maxFrequency, int initSetVal, double capaCopyInf, ushort cancelSts, ushort nmax)
    {
        return ToUInt16(GetKisyuFromInverter(), value, dataFormat, maxFrequency, initSetVal, capaCopyInf, cancelSts, nmax);
    }



    public static int GetDecimalPoint(int kisyu, ushort dataFormat, double maxFrequency)
    {
        // Both branches end in the same data-format table, so VG and other models alike give 1 for
        // format 3, 2 for format 5 and 0 otherwise.
        int lDecimalPoint = 0;
        if (IsVG_Model(kisyu))
        {
            lDecimalPoint = srvPrd_wDecimalPoint_VG7Rd(dataFormat, maxFrequency);
        }
        else
        {
            lDecimalPoint = srvPrd_wDecimalPoint_XRd(dataFormat, maxFrequency);
        }

        return lDecimalPoint;
    }



    /// <summary>
    /// These wrappers forward to CustomizableLogicAdaptor unchanged; the U1 attribute makes the
    /// bool cross interop as a single byte.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool StartCommunicationWithPortLock(object key, int nKyoku)
    {
        return CustomizableLogicAdaptor.StartCommunicationWithPortLock(key, nKyoku);
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool StartCommunicationWithoutPortLock(object key)
    {
        return CustomizableLogicAdaptor.StartCommunicationWithoutPortLock(key);
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsCommunicating()
    {
        return CustomizableLogicAdaptor.IsCommunicating();
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsPortLocked()
    {
        return CustomizableLogicAdaptor.IsPortLocked();
    }

    public static object GetPortLockObject()
    {
        return CustomizableLogicAdaptor.GetPortLockObject();
    }

    public static void EndCommunication(object key)
    {
        CustomizableLogicAdaptor.EndCommunication(key);
    }
}

public partial class PrdAdaptor
{
    /// <summary>
    /// Text returned by the multi-code monitor read for a code that cannot be read.
    /// </summary>
    private const string READ_ERROR_TEXT = "[READ_ERR]";
    /// <summary>
    /// Status word set when a single read is refused or any write of a batch fails.
    /// </summary>
    private const ushort STATUS_REFUSED = 0xFFFF;
    /// <summary>
    /// Returned by the model conversions when no catalogue entry matches.
    /// </summary>
    private const ushort INVALID_APPLY_KISYU = 0xFFFF;

    // The loader library (FLoader) keeps the connection table and the model catalogue.
    private static class NativeMethods
    {
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_ConnectionNo_Get(int* nAmp);
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_ConectSetGet(byte[] param);
        [DllImport("FLoader.dll")]
        public static extern int Loader_Func_KisyuString_Get(byte[] pszKisyu);
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Kisyu_INDEX_Get(int nINV_Kisyu, int* nKisyu);
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Kisyu_Apply_Get(int nKisyu, ushort* pwApply);
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Kisyu_Format17_Get(int nKisyu, ushort* pwKisyuCode, ushort* pwGenerationCode);
        [DllImport("FLoader.dll")]
        public static extern int Loader_Func_Lang_Str_Get(int nKisyu, int nLang, byte[] pszInitSetVal);
        [DllImport("FLoader.dll")]
        public static extern int Loader_Func_Capa_Str_Get(int nCapa, int nInitSetVal, int nKisyu, int nVolt, byte[] pszCapa);
        [DllImport("FLoader.dll")]
        public static extern int Loader_Func_FilterString_Get(int nKisyu, byte[] pszFilter);
    }

    // Connection table of the loader: 4-byte count, then 32 rows of 81 bytes (nID at +77).
    private const int CONNECT_TABLE_SIZE = 4 + 32 * 81;
    /// <summary>
    /// Stride between rows. The last row starts at 4 + 31 * 81 = 2515, so its 4-byte nID at +77
    /// ends exactly at 2596, the table size.
    /// </summary>
    private const int CONNECT_ROW_SIZE = 81;

    private static string ToText(byte[] buffer)
    {
        // Decodes the buffer as code page 932 (Shift-JIS) and keeps only the text before the first
        // NUL, since the loader fills fixed-size buffers.
        return System.Text.Encoding.GetEncoding(932).GetString(buffer).Split('\0')[0];
    }

    private static void ThrowError(string code)
    {
        // Always throws, so a caller never continues past it after a failed read or write.
        throw new SEHException(string.Format("Function code {0}: no answer from the inverter", code));
    }

    /// <summary>局番（通信対象インバータの局番）を取得する。局がなければ-1</summary>
    public static unsafe short ReadKyoku()
    {
        // If either loader call fails, the result is -1. The whole table is fetched in one block
        // of CONNECT_TABLE_SIZE bytes.
        int nAmp = 0;
        byte[] table = new byte[CONNECT_TABLE_SIZE];
        if (NativeMethods.Loader_Func_ConnectionNo_Get(&nAmp) != 0 || NativeMethods.Loader_Com_ConectSetGet(table) != 0)
        {
            return -1;
        }

        // nAmp counts the checked rows that have a station number
        int nCount = BitConverter.ToInt32(table, 0);
        // Rows beyond 32 are never read, even if the stored count is larger.
        for (int i = 0; i < nCount && i < 32; i++)
        {
            int offset = 4 + i * CONNECT_ROW_SIZE;
            int nCheck = BitConverter.ToInt32(table, offset + 4);
            int nID = BitConverter.ToInt32(table, offset + 77);
            // Because && stops early, nAmp is decremented only for rows whose nID and check are
            // both nonzero, so nAmp picks the zero-based n-th such row. With nAmp 1 and qualifying
            // rows 0 and 2, row 0 takes nAmp to 0 and row 2's nID is returned.
            if (nID != 0 && nCheck != 0 && nAmp-- == 0)
            {
                return (short)nID;
            }
        }
        return -1;
    }

    public static ushort ReadFuncCode(short kyoku, string code, ref ushort sts)
    {
        ushort value = 0;
        // A station of 0 or -1 (the no-station value from ReadKyoku) fails before SimDrive is
        // asked.
        if (kyoku <= 0 || !SimDrive.TryRead(kyoku, code, out value))
        {
            sts = STATUS_REFUSED;
            ThrowError(code);
        }
        // The status reflects only the H30 link bits of the same station, read with a second
        // SimDrive call.
        sts = LinkStatus(kyoku);
        return value;
    }

    // Drive status of the simulated drive: run command (bit 3) and frequency (bit 4) by link,
    // as the link function H30 (bit 1 run command, bit 0 frequency) sets them
    private static ushort LinkStatus(short kyoku)
    {
        ushort link;
        // For H30 = 3 this gives (2 << 2) | (1 << 4) = 8 | 16 = 24. Other H30 bits are dropped,
        // and an unreadable H30 gives 0.
        return SimDrive.TryRead(kyoku, "H30", out link) ? (ushort)(((link & 2) << 2) | ((link & 1) << 4)) : (ushort)0;
    }

    public static ushort ReadFuncCode(string code)
    {
        // ReadKyoku's -1 makes this throw when no station is connected.
        return ReadFuncCode(ReadKyoku(), code);
    }

    /// <summary>アドレス指定（上位アドレス、番号）で読み込む</summary>
    public static ushort ReadFuncCode(short kyoku, byte addressH, byte funcNo)
    {
        // Formats both bytes as two upper-case hex digits each, so 0x17 and 0x08 give the code
        // "@1708".
        return ReadFuncCode(kyoku, string.Format("@{0:X2}{1:X2}", addressH, funcNo));
    }

    public static ushort ReadMonitorFuncCode(short kyoku, string code)
    {
        return ReadFuncCode(kyoku, code);
    }

    /// <summary>複数のモニタを読み込む（読めないコードは"[READ_ERR]"、空のコードは""）</summary>
    public static string[] ReadMonitorFuncCode(short kyoku, short count, string[] codes)
    {
        // Unlike the single reads, this never throws for a failed read. The codes array must hold
        // at least count entries.
        string[] result = new string[count];
        for (int i = 0; i < count; i++)
        {
            ushort value;
            if (string.IsNullOrEmpty(codes[i]))
            {
                result[i] = string.Empty;
            }
            else if (kyoku > 0 && SimDrive.TryRead(kyoku, codes[i], out value))
            {
                // Values come back as unsigned decimal text with no scaling.
                result[i] = value.ToString();
            }
            else
            {
                result[i] = READ_ERROR_TEXT;
            }
        }
        return result;
    }

    public static void WriteFuncCode(short kyoku, string code, ushort value)
    {
        // Throws through ThrowError when the station is not positive or SimDrive reports a failed
        // write.
        if (kyoku <= 0 || !SimDrive.Write(kyoku, code, value))
        {
            ThrowError(code);
        }
    }

    /// <summary>codeから連続するcount個のファンクションコードへ書き込む（例：T01～T04）; sts is one status for the whole write (the callers pass one word)</summary>
    public static unsafe bool WriteFuncCodes(short kyoku, string code, short count, ushort* values, ushort* sts)
    {
        // Splits the code into a prefix and its trailing digits. A code without trailing digits
        // makes int.Parse throw FormatException.
        string strInitial = code.TrimEnd("0123456789".ToCharArray());
        string strNumber = code.Substring(strInitial.Length);
        int nNo = int.Parse(strNumber);
        // The result starts true and stays true only if every single write succeeds. The one
        // status word is then 0 or STATUS_REFUSED, whatever count is.
        bool bResult = true;
        for (int i = 0; i < count; i++)
        {
            // Numbers keep the width of the original digits: "T01" with count 4 gives T01 to T04,
            // while "T9" with count 2 gives T9 and T10.
            string target = strInitial + (nNo + i).ToString(new string('0', strNumber.Length));
            // The non-short-circuit &= keeps writing the remaining codes after a failure. With a
            // non-positive station, no write is attempted.
            bResult &= kyoku > 0 && SimDrive.Write(kyoku, target, values[i]);
        }
        *sts = bResult ? (ushort)0 : STATUS_REFUSED;
        return bResult;
    }

    /// <summary>インバータのシリアル番号（u90～u92）</summary>
    public static string GetSerialCode(short kyoku)
    {
        // Each word becomes four upper-case hex digits, giving 12 characters; any failed read
        // throws.
        return string.Format("{0:X4}{1:X4}{2:X4}",
            ReadFuncCode(kyoku, "u90"), ReadFuncCode(kyoku, "u91"), ReadFuncCode(kyoku, "u92"));
    }

    /// <summary>機種（アプリ機種コード）、容量、仕向地から形式名を作る</summary>
    public static unsafe string CreateInverterTypeName(ushort model, ushort capacity, ushort initSetVal)
    {
        int nKisyu = 0;
        // The application model number must map to a catalogue index, otherwise the name is empty.
        if (NativeMethods.Loader_Func_Kisyu_INDEX_Get(model, &nKisyu) != 0)
        {
            return string.Empty;
        }
        byte[] capa = new byte[500];
        byte[] region = new byte[500];
        string name = getModelName(nKisyu);
        // The capacity and destination parts are appended with a hyphen only when the loader
        // returns them, so a name may lack either part.
        if (NativeMethods.Loader_Func_Capa_Str_Get(capacity, initSetVal, nKisyu, 0, capa) == 0)
        {
            name += "-" + ToText(capa);
        }
        if (NativeMethods.Loader_Func_Lang_Str_Get(nKisyu, initSetVal, region) == 0)
        {
            name += "-" + ToText(region);
        }
        return name;
    }

    private static string getModelName(int nKisyu)
    {
        byte[] list = new byte[500];
        NativeMethods.Loader_Func_KisyuString_Get(list);
        // The loader returns all model names as one comma-separated list; an index past its end
        // gives an empty name.
        string[] names = ToText(list).Split(',');
        return (nKisyu < names.Length) ? names[nKisyu] : string.Empty;
    }

    // 機種名リストの中でFormat17の機種、世代コードが一致する機種Index（なければ-1）
    private static unsafe int findModelIndex(ushort kisyu, ushort generation)
    {
        ushort wKisyu, wGeneration;
        // Walks catalogue indexes from 0 until the loader call returns nonzero, and returns the
        // first index whose format and generation both match.
        for (int i = 0; NativeMethods.Loader_Func_Kisyu_Format17_Get(i, &wKisyu, &wGeneration) == 0; i++)
        {
            if (wKisyu == kisyu && wGeneration == generation)
            {
                return i;
            }
        }
        return -1;
    }

    public static string GetKisyuName(ushort kisyu, ushort generation)
    {
        int nIndex = findModelIndex(kisyu, generation);
        return (nIndex < 0) ? string.Empty : getModelName(nIndex);
    }

    /// <summary>機種（アプリ機種コード）の機種ファイル（試運転）のパス</summary>
    public static unsafe string GetFileNameByKisyuCode(int kisyu)
    {
        int nKisyu = 0;
        byte[] prefix = new byte[500];
        if (NativeMethods.Loader_Func_Kisyu_INDEX_Get(kisyu, &nKisyu) != 0
            || NativeMethods.Loader_Func_FilterString_Get(nKisyu, prefix) != 0)
        {
            return string.Empty;
        }
        return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrialRun_" + ToText(prefix).TrimEnd('_') + ".ini");
    }

    private static unsafe ushort convertInverterKisyuCodeToApply(ushort format, ushort generation)
    {
        // The result stays 0xFFFF when no catalogue entry matches; otherwise the loader writes the
        // application code for that index.
        ushort apply = INVALID_APPLY_KISYU;
        int nIndex = findModelIndex(format, generation);
        if (nIndex >= 0)
        {
            NativeMethods.Loader_Func_Kisyu_Apply_Get(nIndex, &apply);
        }
        return apply;
    }

    // 接続中インバータの機種（RRF2の機種・世代）
    private static int GetKisyuFromInverter()
    {
        // Reads code @1708 from the connected station and decodes its upper nibbles; throws when
        // no station answers.
        return ConvertInverterKisyuCodeToApply(ReadFuncCode(ReadKyoku(), 0x17, 0x08));
    }

    // データフォーマットの小数点以下桁数（3:0.1単位、5:0.01単位、他は整数）
    private static int srvPrd_wDecimalPoint_XRd(ushort dataFormat, double maxFrequency)
    {
        switch (dataFormat)
        {
            case 3:
                return 1;
            case 5:
                return 2;
            default:
                return 0;
        }
    }

    private static int srvPrd_wDecimalPoint_VG7Rd(ushort dataFormat, double maxFrequency)
    {
        return srvPrd_wDecimalPoint_XRd(dataFormat, maxFrequency);
    }

    public static double ToDouble(ushort value, ushort dataFormat)
    {
        // Passes model 0, which is not a VG model. For example, 123 in format 3 gives 12.3.
        return value / Math.Pow(10, GetDecimalPoint(0, dataFormat, 0));
    }

    public static ushort ToUInt16(int kisyu, double value, ushort dataFormat, double maxFrequency, int initSetVal, double capaCopyInf, ushort cancelSts, ushort nmax)
    {
        // Scales by 10 to the power of the decimal places, rounds midpoints to even (the
        // Math.Round default) and clamps to 0–65535. For example, 12.34 in format 5 gives 1234,
        // 0.25 in format 3 gives 2.5 which rounds to 2, and -1 gives 0.
        double raw = Math.Round(value * Math.Pow(10, GetDecimalPoint(kisyu, dataFormat, maxFrequency)));
        return (ushort)Math.Max(0, Math.Min(ushort.MaxValue, raw));
    }

    public static string ToMegaDataFormatString(ushort value, ushort dataFormat, double maxFrequency, int initSetVal, double capaCopyInf)
    {
        int nDecimalPoint = GetDecimalPoint(0, dataFormat, maxFrequency);
        // The "F" format prints exactly that many decimals using the current culture. For example,
        // 1234 in format 5 prints "12.34", and in format 0 it prints "1234".
        return (value / Math.Pow(10, nDecimalPoint)).ToString("F" + nDecimalPoint);
    }

    /// <summary>生データと値を変換し、属性（小数点位置、刻み）を返す</summary>
    public static SZokusei ReadZokusei(int kisyu, ushort dataFormat, ushort transferData, double value, double maxFrequency, int initSetVal, double capaCopyInf, int cancelSts, int nmax)
    {
        SZokusei zokusei = new SZokusei();
        zokusei.nDecimalPoint = GetDecimalPoint(kisyu, dataFormat, maxFrequency);
        zokusei.dStep = Math.Pow(10, -zokusei.nDecimalPoint);
        // The high byte carries the decimal places and the low byte is 1, so two places give
        // 0x0201.
        zokusei.wZokuse = (ushort)((zokusei.nDecimalPoint << 8) | 1);
        // Both directions are filled. transferData goes from raw to value (125 in format 3 gives
        // 12.5), while value is converted back to raw through ToUInt16.
        zokusei.dTransferData = transferData * zokusei.dStep;
        zokusei.wTransferData = ToUInt16(kisyu, value, dataFormat, maxFrequency, initSetVal, capaCopyInf, (ushort)cancelSts, (ushort)nmax);
        return zokusei;
    }
}
