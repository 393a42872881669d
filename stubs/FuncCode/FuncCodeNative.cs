/*
 * Stand-in for the native function-code core that the FuncCodeWrapper (WrapFuncCodeCollection,
 * WrapFuncCode, WrapInvTypeDisplay) calls: the PRD parameter memory (SPrdPara_Data with its
 * per-code records SPrdFuncData), the data-format facade (CDataFormatFacade) and the entry points
 * of WrapCSharpAPI. The memory is allocated on the native heap as the wrapper expects; the texts of
 * a code (name, unit, list, ...) come from the definition table (FuncCodeDefineTable). Every read,
 * write, compare and initialisation goes through the simulated drive's store (SimDrive).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

/// <summary>One function code in the PRD parameter memory.</summary>
public struct SPrdFuncData
{
    public int defIndex;            // row of the definition table
    public double value;            // present value (engineering units)
    public double comparisonValue;  // value of the comparison target
    public double dataCopy;         // 1 when the factory value follows capacity/voltage
    public int changeFlg;           // 1 = changed since read/open
    public int errorCode;           // drive error of the last read/write/compare
    public byte errorFlg;           // 1 = invalid data, 2 = out of range
    public byte userDefineBitArray; // user groups 1-5 (bits 0x01..0x10)
    public int comparisonFlg;       // 1 = differs from the comparison target
    public byte decimalDigits;      // decimals of the display
    public int editTypeFlg;         // 1 list, 2 text, 3 trace back (read only)
    public ushort zokusei;          // attribute word: decimals << 8 | 1 (0 = hidden)
    public int zokuseiReadFlg;      // 1 = attribute read from the drive
}

/// <summary>The PRD parameter memory of one editor.</summary>
public unsafe struct SPrdPara_Data
{
    public int int_errorCode;       // cleared before an initialisation (first 4 bytes)
    public int int_model;
    public int int_region;
    public double dbl_baseFreq;
    public double dbl_capacity;
    public ushort usi_kisyu;
    public ushort usi_voltage;
    public ushort usi_capacity;
    public byte uch_copy;
    public int size_AllFuncCode;
    public int size_UsualFuncCode;
    public int size_SecretFuncCode;
    public int size_SpecialFuncCode;
    public int int_userCancelFlg;
    public int size_AllCommData;
    public int size_EndCommData;
    public int uint_country;
    public int int_treeSelectedIndex;
    public int numFuncCodeInitial;
    public int int_functionKind;
    public int int_defineTable;     // handle of the loaded definition table
    public int int_kisyuIndex;
    public int int_voltIndex;
    public int int_capaIndex;
    public SPrdFuncData* allFuncData;
    public int numAllFuncCodeNoOutline_target;
    public SPrdFuncData* TargetFile_NoOutlineScope;
    public int numAllFuncCodeNoOutline_origin;
    public SPrdFuncData* OriginFile_NoOutlineScope;
    public fixed char sz_defineFile[260];
    public fixed char sz_filePath[260];
    public fixed char sz_saveFilePath[260];
    public fixed char sz_openDspFile[260];
    public fixed char sz_date[32];
    public fixed char sz_comment[1024];
    public fixed char sz_userDefineNames[640];
    public fixed char sz_cmpInverterName[64];
    public fixed char sz_cmpFileName[260];
}

/// <summary>Data-format facade: formats values as X.Y.Z for the definition table it was made for.</summary>
public struct CDataFormatFacade
{
    public int int_defineTable;
}

/// <summary>Native entry points of the function-code core.</summary>
public static unsafe partial class WrapCSharpAPI
{
    /// <summary>Comment longer than this is refused.</summary>
    public const int COMMENT_MAX = 1023;
    /// <summary>Per-code pause of a drive transfer (ms), so that the progress and Cancel can be seen.</summary>
    public static int CommDelayMs = 20;

    // error codes of a transfer (GetErrorMessage / Disp_Error_Dialog know them)
    public const int ERR_PASSWORD_LOCKED = 4;
    public const int ERR_VOLT_CAPA = 17;
    public const int ERR_NOT_WRITABLE = 30;
    public const int ERR_RANGE_OVER = 31;
    public const int ERR_PASSWORD_PROTECT = 33;
    public const int ERR_USER_CANCEL = 35;
    public const int ERR_COMMUNICATION = 36;
    public const int SRV_PRD_RET_ERR_USER_CANCEL = -31;

    // codes of the model, capacity, destination and model (EEPROM) in the simulated definition table
    private static readonly IntPtr modelCode = Marshal.StringToHGlobalUni("u95");
    private static readonly IntPtr capacityCode = Marshal.StringToHGlobalUni("u98");
    private static readonly IntPtr initSetValCode = Marshal.StringToHGlobalUni("u97");
    private static readonly IntPtr modelCodeEeprom = Marshal.StringToHGlobalUni("u94");
    private const string VOLTAGE_CODE = "u96";

    static WrapCSharpAPI()
    {
        SimAutoTuning.Attach();
    }

    public static char* getInvTypeModelFuncCode() { return (char*)modelCode; }
    public static char* getInvTypeCapacityFuncCode() { return (char*)capacityCode; }
    public static char* getInvTypeInitSetValFuncCode() { return (char*)initSetValCode; }
    public static char* getInvTypeModelFuncCode_EEPROM() { return (char*)modelCodeEeprom; }

    #region memory
    public static SPrdPara_Data* newPrdData()
    {
        SPrdPara_Data* data = (SPrdPara_Data*)Marshal.AllocHGlobal(sizeof(SPrdPara_Data));
        memset(data, 0, (uint)sizeof(SPrdPara_Data));
        data->int_defineTable = -1;
        data->size_AllCommData = 1;
        return data;
    }

    public static CDataFormatFacade* NewFormatFacade(int table)
    {
        CDataFormatFacade* facade = (CDataFormatFacade*)Marshal.AllocHGlobal(sizeof(CDataFormatFacade));
        facade->int_defineTable = table;
        return facade;
    }

    public static void delete(void* p)
    {
        SPrdPara_Data* data = (SPrdPara_Data*)p;
        freeCodes(data);
        Marshal.FreeHGlobal((IntPtr)p);
    }

    public static void DeleteFormatFacade(CDataFormatFacade* facade, uint flags)
    {
        Marshal.FreeHGlobal((IntPtr)facade);
    }

    public static void memset(void* p, int value, uint size)
    {
        byte* b = (byte*)p;
        for (uint i = 0; i < size; i++)
        {
            b[i] = (byte)value;
        }
    }

    private static void freeCodes(SPrdPara_Data* data)
    {
        if (data->allFuncData != null) Marshal.FreeHGlobal((IntPtr)data->allFuncData);
        if (data->TargetFile_NoOutlineScope != null) Marshal.FreeHGlobal((IntPtr)data->TargetFile_NoOutlineScope);
        if (data->OriginFile_NoOutlineScope != null) Marshal.FreeHGlobal((IntPtr)data->OriginFile_NoOutlineScope);
        data->allFuncData = null;
        data->TargetFile_NoOutlineScope = null;
        data->OriginFile_NoOutlineScope = null;
        data->numAllFuncCodeNoOutline_target = 0;
        data->numAllFuncCodeNoOutline_origin = 0;
    }

    private static SPrdFuncData* allocCodes(int count)
    {
        SPrdFuncData* p = (SPrdFuncData*)Marshal.AllocHGlobal(Math.Max(1, count) * sizeof(SPrdFuncData));
        memset(p, 0, (uint)(Math.Max(1, count) * sizeof(SPrdFuncData)));
        return p;
    }

    /// <summary>Copies the whole memory (the code records too) into a new block.</summary>
    public static SPrdPara_Data* copyPrdData(SPrdPara_Data* src)
    {
        SPrdPara_Data* data = newPrdData();
        *data = *src;
        data->allFuncData = allocCodes(src->size_AllFuncCode);
        for (int i = 0; i < src->size_AllFuncCode; i++) data->allFuncData[i] = src->allFuncData[i];
        data->TargetFile_NoOutlineScope = null;
        data->OriginFile_NoOutlineScope = null;
        data->numAllFuncCodeNoOutline_target = 0;
        data->numAllFuncCodeNoOutline_origin = 0;
        return data;
    }
    #endregion

    #region strings
    /// <summary>A string as the native side sees it: up to its first NUL.</summary>
    public static string cstr(string text)
    {
        return text == null ? null : text.Split('\0')[0];
    }

    public static string getString(char* buffer)
    {
        return new string(buffer);
    }

    /// <summary>Writes a string into a fixed buffer; false when it does not fit.</summary>
    public static bool setString(char* buffer, int size, string text)
    {
        text = text ?? "";
        if (text.Length >= size) return false;
        for (int i = 0; i < text.Length; i++) buffer[i] = text[i];
        buffer[text.Length] = '\0';
        return true;
    }
    #endregion

    #region definition table
    public static FuncCodeDefine getDefine(SPrdPara_Data* data, SPrdFuncData* code)
    {
        return FuncCodeDefineTable.Get(data->int_defineTable).Rows[code->defIndex];
    }

    /// <summary>
    /// Loads the definition file and fills the memory with the factory values.
    /// 0: ok, 3: the definition file can't be read, 6: the model/voltage/capacity does not fit it.
    /// </summary>
    public static int initPrdData(string pathDefineFile, int kisyu, int region, int volt, int capa, SPrdPara_Data* data)
    {
        int table;
        try
        {
            table = FuncCodeDefineTable.Load(pathDefineFile);
        }
        catch (Exception)
        {
            return 3;
        }
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(table);
        freeCodes(data);
        data->int_defineTable = table;
        data->int_kisyuIndex = kisyu;
        data->int_voltIndex = volt;
        data->int_capaIndex = capa;
        data->allFuncData = allocCodes(def.Rows.Count);
        data->size_AllFuncCode = def.Rows.Count;
        int usual = 0, secret = 0, special = 0;
        for (int i = 0; i < def.Rows.Count; i++)
        {
            FuncCodeDefine row = def.Rows[i];
            SPrdFuncData* fc = &data->allFuncData[i];
            fc->defIndex = i;
            fc->value = row.Default;
            fc->decimalDigits = (byte)row.Decimals;
            fc->editTypeFlg = row.EditType;
            fc->zokusei = (ushort)((row.Decimals << 8) | (row.Disp != 0 || row.Secret != 0 ? 1 : 0));
            if (row.Secret != 0) secret++;
            else if (row.Comm != 0) special++;
            else usual++;
        }
        data->size_UsualFuncCode = usual;
        data->size_SecretFuncCode = secret;
        data->size_SpecialFuncCode = special;
        data->numFuncCodeInitial = def.Rows.Count;
        setString(data->sz_defineFile, 260, def.Path);
        setString(data->sz_openDspFile, 260, def.Path);
        data->int_region = region;
        applyModelIndices(data, kisyu, region, volt, capa);
        return 0;
    }

    [DllImport("FLoader.dll")]
    private static extern int Loader_Func_Volt_Format17_Get(int nVolt, int nInitSetVal, int nKisyu, ushort* pwVoltage);

    /// <summary>
    /// Sets the system codes from the catalogue indices (destination u97 = region, voltage u96 = the
    /// catalogue's voltage code, capacity u98 = capacity index) and the header from them.
    /// </summary>
    public static void applyModelIndices(SPrdPara_Data* data, int kisyu, int region, int volt, int capa)
    {
        SPrdFuncData* fc;
        ushort voltage;
        if ((fc = find(data, new string(getInvTypeInitSetValFuncCode()))) != null) fc->value = region;
        if ((fc = find(data, VOLTAGE_CODE)) != null && Loader_Func_Volt_Format17_Get(volt, region, kisyu, &voltage) == 0) fc->value = voltage;
        if ((fc = find(data, new string(getInvTypeCapacityFuncCode()))) != null) fc->value = capa;
        setModelValues(data);
    }

    /// <summary>Takes model, region, voltage and capacity from the system codes of the memory.</summary>
    public static void setModelValues(SPrdPara_Data* data)
    {
        SPrdFuncData* fc;
        if ((fc = find(data, new string(getInvTypeModelFuncCode()))) != null) data->int_model = (int)fc->value;
        if ((fc = find(data, new string(getInvTypeInitSetValFuncCode()))) != null) data->int_region = (int)fc->value;
        if ((fc = find(data, VOLTAGE_CODE)) != null) data->usi_voltage = (ushort)fc->value;
        if ((fc = find(data, new string(getInvTypeCapacityFuncCode()))) != null) data->usi_capacity = (ushort)fc->value;
        data->usi_kisyu = (ushort)data->int_model;
        SPrdFuncData* f03 = find(data, "F03");
        data->dbl_baseFreq = f03 != null ? f03->value * 100 : 6000;
        SPrdFuncData* p02 = find(data, "P02");
        data->dbl_capacity = p02 != null ? p02->value : 0;
    }

    public static SPrdFuncData* find(SPrdPara_Data* data, string code)
    {
        if (data->int_defineTable < 0) return null;
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            if (string.Equals(def.Rows[data->allFuncData[i].defIndex].Code, code, StringComparison.OrdinalIgnoreCase))
            {
                return &data->allFuncData[i];
            }
        }
        return null;
    }

    /// <summary>Whether the value may be set: inside the range, or the special value of a code with a cancel kind.</summary>
    public static bool isInRange(FuncCodeDefine row, double value)
    {
        if (row.Cancel != 0 && value == FuncCodeDefine.SPECIAL_VALUE) return true;
        return value >= row.Min - 1e-9 && value <= row.Max + 1e-9;
    }
    #endregion

    #region drive
    [DllImport("FLoader.dll")]
    private static extern int Loader_Com_ConectSetGet(byte[] table);

    /// <summary>
    /// Station of the drive behind an amp index of the editor's drive list: the station number of
    /// the index-th checked row of the loader's connection table (4-byte count, 32 rows of 81 bytes,
    /// check at +4, station at +77); 0 when there is none.
    /// </summary>
    public static short stationOf(int nAmpIndex)
    {
        byte[] table = new byte[4 + 32 * 81];
        if (Loader_Com_ConectSetGet(table) != 0) return 0;
        int count = BitConverter.ToInt32(table, 0);
        for (int i = 0; i < count && i < 32; i++)
        {
            int row = 4 + i * 81;
            int station = BitConverter.ToInt32(table, row + 77);
            if (station != 0 && BitConverter.ToInt32(table, row + 4) != 0 && nAmpIndex-- == 0) return (short)station;
        }
        return 0;
    }

    public static ushort toRaw(FuncCodeDefine row, double value)
    {
        if (value == FuncCodeDefine.SPECIAL_VALUE) return 0x7FFF;
        double raw = Math.Round(value * Math.Pow(10, row.Decimals));
        return raw < 0 ? (ushort)(short)Math.Max(raw, short.MinValue) : (ushort)Math.Min(raw, ushort.MaxValue);
    }

    public static double fromRaw(FuncCodeDefine row, ushort raw)
    {
        if (raw == 0x7FFF && row.Cancel != 0) return FuncCodeDefine.SPECIAL_VALUE;
        double v = row.Min < 0 ? (short)raw : raw;
        return Math.Round(v / Math.Pow(10, row.Decimals), row.Decimals);
    }

    private static bool cancelled(SPrdPara_Data* data)
    {
        return data->int_userCancelFlg == SRV_PRD_RET_ERR_USER_CANCEL;
    }

    private static void step(SPrdPara_Data* data)
    {
        if (CommDelayMs > 0) Thread.Sleep(CommDelayMs);
        data->size_EndCommData++;
    }

    private static void beginComm(SPrdPara_Data* data, int count)
    {
        data->int_userCancelFlg = 0;
        data->size_EndCommData = 0;
        data->size_AllCommData = Math.Max(1, count);
    }

    /// <summary>Whether the safety codes of the station are unlocked (SF00 = 1 on the drive).</summary>
    private static bool safetyUnlocked(short station)
    {
        ushort v;
        return SimDrive.TryRead(station, "SF00", out v) && v == 1;
    }

    /// <summary>
    /// Reads every code from the drive. 0: ok, 35: user cancel, 36: the drive answers no code;
    /// a code the drive does not hold gets error 29.
    /// </summary>
    public static int readFuncCodesFromInverter(int nAmpIndex, SPrdPara_Data* data, bool onlyExist)
    {
        short station = stationOf(nAmpIndex);
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        beginComm(data, data->size_AllFuncCode);
        int answered = 0;
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            if (cancelled(data)) return ERR_USER_CANCEL;
            SPrdFuncData* fc = &data->allFuncData[i];
            FuncCodeDefine row = def.Rows[fc->defIndex];
            ushort raw;
            if (SimDrive.TryRead(station, row.Code, out raw))
            {
                fc->value = fromRaw(row, raw);
                fc->changeFlg = 0;
                fc->errorCode = 0;
                fc->errorFlg = 0;
                fc->zokuseiReadFlg = 1;
                answered++;
            }
            else if (!onlyExist)
            {
                fc->errorCode = 29;
                fc->errorFlg = 1;
            }
            step(data);
        }
        if (answered == 0) return ERR_COMMUNICATION;
        setModelValues(data);
        return 0;
    }

    /// <summary>
    /// Writes codes to the drive. nWriteMode 0: changed codes, 1: all, 2: codes that differ from
    /// the factory value, 3: codes of the user groups in nUserDefine.
    /// 0: ok, 35: user cancel, 36: no answer, 32: some code was refused (its error code is set).
    /// </summary>
    public static int writeFuncCodesToInverter(int nAmpIndex, int nKisyuIndex, int nWriteMode, SPrdPara_Data* data, int nUserDefine)
    {
        short station = stationOf(nAmpIndex);
        if (!SimDrive.Holds(station, "F00")) return ERR_COMMUNICATION;
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        List<int> targets = new List<int>();
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            if (isWriteTarget(def.Rows[data->allFuncData[i].defIndex], &data->allFuncData[i], nWriteMode, nUserDefine)) targets.Add(i);
        }
        beginComm(data, targets.Count);
        bool refused = false;
        bool unlocked = safetyUnlocked(station);
        foreach (int i in targets)
        {
            if (cancelled(data)) return ERR_USER_CANCEL;
            SPrdFuncData* fc = &data->allFuncData[i];
            FuncCodeDefine row = def.Rows[fc->defIndex];
            fc->errorCode = 0;
            if (row.ReadOnly != 0 || row.Comm == 1)
            {
                fc->errorCode = ERR_NOT_WRITABLE;
            }
            else if (row.Comm == 3 && !unlocked)
            {
                fc->errorCode = ERR_PASSWORD_PROTECT;
            }
            else if (!isInRange(row, fc->value))
            {
                fc->errorCode = ERR_RANGE_OVER;
            }
            else if (!SimDrive.Write(station, row.Code, toRaw(row, fc->value)))
            {
                fc->errorCode = ERR_COMMUNICATION;
            }
            if (fc->errorCode != 0)
            {
                fc->errorFlg = 1;
                refused = true;
            }
            else
            {
                fc->changeFlg = 0;
                fc->errorFlg = 0;
            }
            step(data);
        }
        return refused ? 32 : 0;
    }

    /// <summary>Whether a code is sent by the write mode.</summary>
    public static bool isWriteTarget(FuncCodeDefine row, SPrdFuncData* fc, int nWriteMode, int nUserDefine)
    {
        if (row.Comm == 1 || row.ReadOnly != 0) return false;
        switch (nWriteMode)
        {
            case 0: return fc->changeFlg == 1;
            case 1: return true;
            case 2: return fc->value != row.Default;
            case 3: return (fc->userDefineBitArray & nUserDefine) != 0;
        }
        return false;
    }

    /// <summary>Compares every code with the drive: sets comparisonValue/comparisonFlg. 0 ok, 35, 36.</summary>
    public static int compareFuncCodeToInverter(int nKisyuIndex, int nAmpIndex, int nstateSecretDecode, SPrdPara_Data* data)
    {
        short station = stationOf(nAmpIndex);
        if (!SimDrive.Holds(station, "F00")) return ERR_COMMUNICATION;
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        beginComm(data, data->size_AllFuncCode);
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            if (cancelled(data)) return ERR_USER_CANCEL;
            SPrdFuncData* fc = &data->allFuncData[i];
            FuncCodeDefine row = def.Rows[fc->defIndex];
            ushort raw;
            if (row.Secret > nstateSecretDecode || !SimDrive.TryRead(station, row.Code, out raw))
            {
                fc->comparisonFlg = 0;
                fc->comparisonValue = fc->value;
            }
            else
            {
                fc->comparisonValue = fromRaw(row, raw);
                fc->comparisonFlg = fc->comparisonValue != fc->value ? 1 : 0;
            }
            step(data);
        }
        setString(data->sz_cmpInverterName, 64, "INV" + station);
        setString(data->sz_cmpFileName, 260, "");
        return 0;
    }

    /// <summary>
    /// Initialises the drive: every code of the init list index (0: all codes, 1: motor codes P..)
    /// goes back to its factory value on the drive, then the memory is read back.
    /// </summary>
    public static int initializeInverter(int nInitIndex, int nKisyuIndex, int nAmpIndex, byte process, SPrdPara_Data* data)
    {
        short station = stationOf(nAmpIndex);
        if (!SimDrive.Holds(station, "F00")) return ERR_COMMUNICATION;
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        foreach (FuncCodeDefine row in def.Rows)
        {
            if (row.Comm != 0 || row.ReadOnly != 0) continue;
            if (nInitIndex == 1 && row.Group != "P") continue;
            SimDrive.Write(station, row.Code, toRaw(row, row.Default));
        }
        return readFuncCodesFromInverter(nAmpIndex, data, false);
    }

    /// <summary>Initialises the safety codes: refused while the drive's safety codes are locked.</summary>
    public static int initSafetyFuncCode(SPrdPara_Data* data)
    {
        return ERR_PASSWORD_LOCKED;
    }

    /// <summary>Resets the safety password: the simulated drive accepts no password, so it refuses.</summary>
    public static int initSafetyPassword()
    {
        return ERR_PASSWORD_LOCKED;
    }

    /// <summary>Saves the drive's RAM to its EEPROM (nothing to do for the simulated drive).</summary>
    public static int saveEEPROM()
    {
        return 0;
    }

    /// <summary>Checks a safety password: the simulated drive accepts none.</summary>
    public static int authenticateSafetyPassword(string password)
    {
        return ERR_PASSWORD_LOCKED;
    }

    /// <summary>Changes the safety password: refused, as no password is accepted.</summary>
    public static int changeSafetyPassword(string oldPassword, string newPassword)
    {
        return ERR_PASSWORD_LOCKED;
    }

    /// <summary>Sets the current rating switch (F80) in the memory.</summary>
    public static int setCurrentRatingSwitch(SPrdPara_Data* data, int value)
    {
        SPrdFuncData* fc = find(data, "F80");
        if (fc == null) return 1;
        fc->value = value;
        return 0;
    }

    /// <summary>Reads model, region, voltage and capacity of the drive into the memory header. 0 ok, 36 no answer.</summary>
    public static int setModelFromInverter(int indexAmp, SPrdPara_Data* data)
    {
        short station = stationOf(indexAmp);
        ushort model, region, volt, capa;
        if (!SimDrive.TryRead(station, new string(getInvTypeModelFuncCode()), out model)
            || !SimDrive.TryRead(station, new string(getInvTypeInitSetValFuncCode()), out region)
            || !SimDrive.TryRead(station, VOLTAGE_CODE, out volt)
            || !SimDrive.TryRead(station, new string(getInvTypeCapacityFuncCode()), out capa))
        {
            return ERR_COMMUNICATION;
        }
        data->int_model = model;
        data->int_region = region;
        data->usi_voltage = volt;
        data->usi_capacity = capa;
        data->usi_kisyu = model;
        return 0;
    }

    /// <summary>0 when the drive's voltage and capacity codes match the memory, else 17.</summary>
    public static int checkVoltCapa(int nAmpIndex, SPrdPara_Data* data)
    {
        short station = stationOf(nAmpIndex);
        ushort volt, capa;
        if (!SimDrive.TryRead(station, VOLTAGE_CODE, out volt)
            || !SimDrive.TryRead(station, new string(getInvTypeCapacityFuncCode()), out capa))
        {
            return ERR_COMMUNICATION;
        }
        SPrdFuncData* v = find(data, VOLTAGE_CODE);
        SPrdFuncData* c = find(data, new string(getInvTypeCapacityFuncCode()));
        if ((v != null && (ushort)v->value != volt) || (c != null && (ushort)c->value != capa)) return ERR_VOLT_CAPA;
        return 0;
    }

    public static void clearErrorCode(SPrdPara_Data* data)
    {
        data->int_errorCode = 0;
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            data->allFuncData[i].errorCode = 0;
        }
    }

    /// <summary>Whether the memory's model switches its definition file by country (not for the simulated model).</summary>
    public static bool isFileSwitchTarget(SPrdPara_Data* data)
    {
        return false;
    }
    #endregion
}
