/*
 * Plain data holders describe one product model: analog items, digital items grouped into blocks,
 * realtime-trace settings and trace-back bank data, all gathered in KISYUINF. InvInfo fills a
 * KISYUINF from the "KISYUINF" section of XLoader.ini in the application directory, reading keys
 * that begin with "KisyuInf", the model index and an underscore. It reads only the codes, flags
 * and file name. It leaves the analog, digital, realtime and trace-back parts null.
 */
using System;
using System.Runtime.InteropServices;

public class ANALOGITEM
{
    public byte byIndex;
    public String szName;
    public byte byFuncCodeKind;
    public byte byFuncCodeNo;
    public UInt16 wDataFormat;
    public byte bySourcePointer;
    public String szUnitName;
    public Int16 nSign;
    public float fMinTrgData;
    public float fMaxTrgData;
    public int isHighSampling;
    public ConversionFormula conversionFormula;
    public UInt16 wBitMask;
    public SByte szBitShift;

    /// <summary>
    /// The formula object is created here, so a new item never has a null conversionFormula.
    /// </summary>
    public ANALOGITEM()
    {
        conversionFormula = new ConversionFormula();
    }
};

public class ANALOGUEINF
{
    /// <summary>
    /// The array below always holds 50 entries whatever this count says; nothing here keeps the
    /// count within 0 to 50.
    /// </summary>
    public int nNumofItem;

    //対象機種で使用できるアナログの数
    public ANALOGITEM[] astAnalogItem;

    public ANALOGUEINF()
    {
        // Every slot gets its own item up front, so callers can set fields on any of the 50
        // entries without null checks.
        astAnalogItem = new ANALOGITEM[50];
        for (int i = 0; i < 50; i++)
        {
            astAnalogItem[i] = new ANALOGITEM();
        }
    }
};

public class DIGITALITEM
{
    public byte byIndex;
    public String szName;
    public byte byFuncCodeKind;
    public byte byFuncCodeNo;
    public byte byFileNo;
    public byte byBitPosi;
};

public class DIGITALBLOCK
{
    public String szBlockName;
    public int nNumofItem;
    //対象機種で使用できるデジタルの数
    public DIGITALITEM[] astDigitaItem;


    public DIGITALBLOCK()
    {
        // Each block creates its 30 items eagerly, like the analog array.
        astDigitaItem = new DIGITALITEM[30];
        for (int i = 0; i < 30; i++)
        {
            astDigitaItem[i] = new DIGITALITEM();
        }
    }
};

public class DIGITALINF
{
    public int nNumofBlock;
    public DIGITALBLOCK[] astDigitalBlock;

    public DIGITALINF()
    {
        // With 16 blocks of 30 items each, one DIGITALINF allocates 480 DIGITALITEM objects on
        // construction.
        astDigitalBlock = new DIGITALBLOCK[16];
        for (int i = 0; i < 16; i++)
        {
            astDigitalBlock[i] = new DIGITALBLOCK();
        }
    }
};

//【リアルタイムトレース機能用に使用される変数】
public class REALTIMEINF
{
    /// <summary>
    /// None of the arrays in this class is allocated here; they stay null until a caller assigns
    /// them.
    /// </summary>
    public Int32 nNumOfRealMaxData;
    public Int32 nNumOfRealMaxPreTrigData;
    //取得するアナログ数
    public Int32 nNumOfGet_AnalogCh;
    //取得するデジタルチャンネル数
    public Int32 nNumOfGet_DigitalCh;
    //表示するアナログ数
    public Int32 nNumOfDisp_AnalogCh;
    //表示するデジタルチャンネル数
    public Int32 nNumOfDisp_DigitalCh;
    //サンプリング数
    public Int32 nNumOfSamplingData;
    //各ROM#に書かれているFunc.No.の最小値、最大値（各ROM#4バイトずつなので16バイトが連続して入っている）
    public Int32[] nRomNo;
    //USB通信で”0 CH目”から”何ch目”までの通信データがサンプリング対応しているか
    public Int32[] nUSB_SamplingIndex;
    //RS485通信で”0 CH目”から”何ch目”までの通信データがサンプリング対応しているか
    public Int32[] nRS485_SamplingIndex;
};

//【遡及トレース機能用に使用される変数】
//遡及トレースの１データ
public class TRACE_BACK_BANK_ITEM
{
    //波形に表示するアナログＣＨ名
    public String name;
    //取得領域のファンクションの種別
    public Byte funcKind;
    //取得領域のファンクションNo
    public Byte funcNo;
    //データフォーマットNo
    public UInt16 dataFormatNo;
    //取得領域のバンクNo
    public Byte bank;
};

//遡及トレースのバンク情報を管理
public class TRACE_BACK_BANK_INFO
{
    //取得領域のファンクションの種別
    public Byte funcKind_BankNo;
    //取得領域のファンクションNo
    public Byte funcNo_BankNo;
    //遡及トレースの１データ
    public TRACE_BACK_BANK_ITEM[] items;
};

//----機種ごとの情報
public class KISYUINF
{
    public Byte byIndex;
    public Byte byKisyuCode;				/* 機種コード */
    public Byte byGenerationCode;			/* 年式コード */
    public Int32 bFuncCodeEnable;			/* -行単位でのアナログの取得方式を使用有無フラグ  */
    public Int32 bRealTraceEnable;			/* リアルタイムトレース使用有無フラグ  */
    public Int32 bHistTraceEnable;			/* ヒストリートレース使用有無フラグ  */
    public Int32 bTraceBackEnable;			/* Trace back使用有無フラグ  */
    public Int32 bTrialRunEnable;			/* - Loader 環境下での 試運転機能使用有無フラグ */
    public String szFileName;				/* 対象機種のファクションコードファイル名 */
    public ANALOGUEINF pstAnalogInf;			/* アナログ情報 */
    public DIGITALINF pstDigitalInf;			/* デジタル情報 */
    public REALTIMEINF pstRealtimeInf;		/* リアルタイムトレース機能用に使用される変数 */
    public TRACE_BACK_BANK_INFO pstTraceBackBankInfo;		/* 遡及トレース機能用に使用される変数 */
};

//for trial-run
//----  INVERTER情報を読み取る
public class InvInfo : IDisposable
{
    public const string LoaderIni = "XLoader.ini";
    public const string Section = "KISYUINF";
    public const string KeyHead = "KisyuInf";

    //----
    public KISYUINF m_kisyuInfo;

    /// <summary>
    /// Being private, this leaves the pointer constructor as the only way for other code to create
    /// an InvInfo.
    /// </summary>
    private InvInfo()
    {
    }

    /// <summary>
    /// The pointer must reference a valid int. Its value builds the key prefix and is cast to byte
    /// for byIndex, so 300 would become 44.
    /// </summary>
    public unsafe InvInfo( int* index )
    {
        //ＸＬｏａｄｅｒ.ｉｎｉが置いてあるパス
        String filePath = null;

        //IDを書き込み・取得するための文字列
        String key = null;

        m_kisyuInfo = new KISYUINF();

        // For an index of 3 the prefix is "KisyuInf3_", giving keys such as "KisyuInf3_KisyuCode".
        key = KeyHead + (*index) + "_";

        m_kisyuInfo.byIndex = (byte)*index;

        filePath = Utility.GetApplicationDirectoryPath();
        filePath += "\\" + LoaderIni;

        // Byte.Parse throws on any value that is not a whole number from 0 to 255, so a bad entry
        // for these six keys makes the constructor fail. The flags are bytes widened into the
        // Int32 fields.
        m_kisyuInfo.byKisyuCode = Byte.Parse(Utility.ReadStringFromIniFile(filePath, Section, key + "KisyuCode"));
        m_kisyuInfo.byGenerationCode = Byte.Parse(Utility.ReadStringFromIniFile(filePath, Section, key + "GenerationCode"));
        m_kisyuInfo.bFuncCodeEnable = Byte.Parse(Utility.ReadStringFromIniFile(filePath, Section, key + "FuncCodeEnable"));
        m_kisyuInfo.bRealTraceEnable = Byte.Parse(Utility.ReadStringFromIniFile(filePath, Section, key + "RealEnable"));
        m_kisyuInfo.bHistTraceEnable = Byte.Parse(Utility.ReadStringFromIniFile(filePath, Section, key + "HistEnable"));
        m_kisyuInfo.bTraceBackEnable = Byte.Parse(Utility.ReadStringFromIniFile(filePath, Section, key + "TraceBackEnable"));
        m_kisyuInfo.szFileName = Utility.ReadStringFromIniFile(filePath, Section, key + "FileName");

        /*---------- TrialRunEnable ----------*/
        Byte bEnable = 0;
        // TrialRunEnable is optional: an unparsable value falls back to 0 instead of throwing.
        if (Byte.TryParse(Utility.ReadStringFromIniFile(filePath, Section, key + "TrialRunEnable"), out bEnable))
        {
            m_kisyuInfo.bTrialRunEnable = bEnable;
        }
        else
        {
            m_kisyuInfo.bTrialRunEnable = 0;
        }

        // Only these three parts are cleared. pstTraceBackBankInfo is never assigned, so it keeps
        // its default null.
        m_kisyuInfo.pstAnalogInf = null;
        m_kisyuInfo.pstDigitalInf = null;
        m_kisyuInfo.pstRealtimeInf = null;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// This calls the virtual overload so a subclass can release its resources there, then tells
    /// the GC not to run a finalizer.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);
    }
};
