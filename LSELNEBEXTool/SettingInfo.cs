/*
 * Loads per-model trace settings from INI files and can append items from a customization wave
 * file to them. readInvInfo builds the model list from the loader INI and sets the count that
 * every later loop uses; the read methods then fill arrays parallel to that list, one entry per
 * model, from each model's own INI. importCstmzRtmWaveInfo loads the customization file, appends
 * its analog items and digital blocks after the INI-read ones for the model named in that file,
 * and reports the outcome as combinable flags. The getters find a model by its kind and generation
 * codes and return the entry at the same index. The remaining classes are serializable holders for
 * per-wave, auto-trace and graph display settings.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;


public partial class SettingInfo : IDisposable
{
	/// <summary>
	/// The low bits are warning flags that can be OR'd onto Succeeded, while bit 0x1000 marks
	/// failure, so FileNotFound is 0x1001 and FileReadFailed is 0x1002;
	/// AnalogCountOver|DifferenceInverter (5) still counts as success. The last three names share
	/// the values of the three above them.
	/// </summary>
	public enum CstmzRtmWaveInfoImportResult
	{
		Succeeded                 = 0,
		AnalogCountOver           = 1,
		DigitalCountOver          = 2,
		DifferenceInverter        = 4,
		Failed                    = 0x1000,
		FileNotFound              = Failed | 1,
		FileReadFailed            = Failed | 2,
		// names the trace window uses
		DiffInv                   = DifferenceInverter,
		NG_NotExists              = FileNotFound,
		NG_Load                   = FileReadFailed,
	}

	/// <summary>
	/// DateTime.MinValue here means no customization file is currently imported;
	/// isImportCstmzRtmWaveInfo tests exactly this, so every failure path must put it back.
	/// </summary>
	private DateTime m_dtCstmzRtmWaveInfoFile;
	private string m_strCstmzProjectName;                   // カスタマイズ情報に含まれるプロジェクト名
	private byte m_byCstmzKisyuCode;                        // カスタマイズ情報に含まれる機種コード
	private byte m_byCstmzGenerationCode;                   // カスタマイズ情報に含まれる世代コード

	/// <summary>
	/// These arrays are parallel: index i in each refers to the same model as m_invInfo[i]. Each
	/// read method reallocates its array with m_nNumofKisyuInf entries, so readInvInfo must run
	/// first.
	/// </summary>
	private	InvInfo[]					m_invInfo		= null;
	private	ANALOGUEINF[]				m_stAnalogueInf = null;
	private	DIGITALINF[]				m_stDigitalInf	= null;
	private	REALTIMEINF[]				m_stRealTimeInf	= null;
	/// <summary>
	/// readTraceBackBankSetting also stores each entry into the matching InvInfo, which is where
	/// getTraceBackBankSetting reads it from.
	/// </summary>
	private TRACE_BACK_BANK_INFO[]		m_stTraceBackBankInfo		= null;

	/// <summary>
	/// Bound for every per-model loop; it stays 0 until readInvInfo runs, so lookups then return
	/// null without touching the arrays.
	/// </summary>
	private int							m_nNumofKisyuInf;		// ＩＮＩファイルに登録されている機種情報数
	private const string AnalogSection = "ANALOGUEINF";
	/// <summary>
	/// Analog section used in TBM mode in place of ANALOGUEINF.
	/// </summary>
	private const string TBMAnalogSection = "TBMANALOGUEINF";
	private const string AnalogKey   = "Analog";	
	private const string RTMTraceSection = "REALTIMEINF";
	/// <summary>
	/// Realtime trace sections and key prefixes are picked by TraceMode in setRealTimeTraceInfo:
	/// HIM, MM, or anything else.
	/// </summary>
	private const string HIMTraceSection = "HISTORICALINF";
	private const string TBMTraceSection = "TRACEBACKINF";
	private const string RTMTraceKey = "RealtimeInf";
	private const string HIMTraceKey = "HistoricalInf";
	private const string TBMTraceKey = "TracebackInf";
	private const string SamplingSection = "SAMPLINGINF";
	private const string SamplingKey = "Sampling";

	// ＩＮＩファイル設定情報クラスのコンストラクタ
	public	SettingInfo()
	{
		// Starts in the not-imported state; the model list is not read here, so readInvInfo has to
		// be called separately, as MainDoc does.
		m_nNumofKisyuInf                  = 0;
		m_dtCstmzRtmWaveInfoFile          = DateTime.MinValue;
		m_strCstmzProjectName             = string.Empty;
		m_byCstmzKisyuCode                = 0;
		m_byCstmzGenerationCode           = 0;
	}
	
	// ＩＮＩファイル設定情報クラスのデストラクタ
	private void releaseResources() {
		// Holds nothing to release; reached only through Dispose(true).
		return;
	}
	
	// ＩＮＩファイル（XLoader.ini [KISYUINF]）に登録されている機種情報を読み込む
	public unsafe void readInvInfo()
	{
		string filePath = Utility.GetApplicationDirectoryPath() + "\\" + InvInfo.LoaderIni;
		int nCount = 0;
		// Counts consecutive entries whose key is the prefix plus 0, 1, 2 and so on plus
		// "_KisyuCode", stopping at the first empty value. With entries 0, 1 and 3 present, nCount
		// ends at 2 and entry 3 is never loaded.
		while( Utility.ReadStringFromIniFile( filePath, InvInfo.Section, InvInfo.KeyHead + nCount + "_KisyuCode" ) != "" ){
			nCount++;
		}

		m_invInfo = new InvInfo[nCount];
		for( int i=0; i<nCount; i++ ){
			// The constructor receives the address of the local loop variable, whose value changes
			// on the next iteration.
			m_invInfo[i] = new InvInfo( &i );
		}
		// Set only after the array is full, so the getters never see a count larger than the
		// array.
		m_nNumofKisyuInf = nCount;
	}

	// 機種情報の取得
	public InvInfo  getInvInfo( byte byKisyuCode, byte byGenerationCode )
	{
		// Linear search; with duplicate code pairs the first registered model wins, and null means
		// no match.
		InvInfo	result = null;
		for( int i=0; i <m_nNumofKisyuInf; i++ ){
			if( m_invInfo[i].m_kisyuInfo.byKisyuCode==byKisyuCode
				&& m_invInfo[i].m_kisyuInfo.byGenerationCode==byGenerationCode ){
				result = m_invInfo[i];
				break;
			}
		}
		return result;
	}

	// アナサー情報の取得
	public ANALOGUEINF getAnalogSourceInfo( byte byKisyuCode, byte byGenerationCode )
	{
		// The loop keeps i after breaking so the same index selects the parallel analog entry;
		// this needs readAnalogSourceInfo to have run, since m_stAnalogueInf is indexed directly.
		int		i;
		int		nKisyuFlg = 0;
		ANALOGUEINF	result;
		for( i=0; i<m_nNumofKisyuInf; i++ ){
			if( m_invInfo[i].m_kisyuInfo.byKisyuCode==byKisyuCode
				&& m_invInfo[i].m_kisyuInfo.byGenerationCode==byGenerationCode ){
				nKisyuFlg = 1;
				break;
			}
		}

		if( nKisyuFlg==0 ) result = null;
		else result = m_stAnalogueInf[i];

		return result;
	}

	// デジタル情報の取得
	public DIGITALINF getDigitalSourceInfo( byte byKisyuCode, byte byGenerationCode )
	{
		int		i;
		int		nKisyuFlg = 0;
		DIGITALINF	result;
		// Same search as getAnalogSourceInfo, but indexes the array filled by
		// readDigitalSourceInfo.
		for( i=0; i<m_nNumofKisyuInf; i++ ){
			if( m_invInfo[i].m_kisyuInfo.byKisyuCode==byKisyuCode
				&& m_invInfo[i].m_kisyuInfo.byGenerationCode==byGenerationCode ){
				nKisyuFlg = 1;
				break;
			}
		}
		if( nKisyuFlg==0 ) result = null;
		else result = m_stDigitalInf[i];

		return result;
	}
	
	// リアタイ情報の取得
	public REALTIMEINF getRealTimeTraceInfo( byte byKisyuCode, byte byGenerationCode )
	{
		int		i;
		int		nKisyuFlg = 0;
		REALTIMEINF	result;
		// Same search, indexing the array filled by readRealTimeTraceInfo.
		for( i=0; i<m_nNumofKisyuInf; i++ ){
			if( m_invInfo[i].m_kisyuInfo.byKisyuCode==byKisyuCode
				&& m_invInfo[i].m_kisyuInfo.byGenerationCode==byGenerationCode ){
				nKisyuFlg = 1;
				break;
			}
		}
		if( nKisyuFlg==0 ) result = null;
		else result = m_stRealTimeInf[i];

		return result;
	}

	// 機種コードの取得
	public	byte 	getbyKisyuCode( int i )
	{
		// Raw index into the model list with no range check; valid values are 0 to
		// m_nNumofKisyuInf - 1.
		return m_invInfo[i].m_kisyuInfo.byKisyuCode;
	}

	// 世代コードの取得
	public	byte 	getbyGenerationCode( int i )
	{
		return m_invInfo[i].m_kisyuInfo.byGenerationCode;
	}

	// トレースバック情報の取得
	public TRACE_BACK_BANK_INFO getTraceBackBankSetting(byte byKisyuCode, byte byGenerationCode)
	{
		InvInfo invInfo = null;
		// Unknown codes give null; otherwise this returns whatever readTraceBackBankSetting stored
		// for that model.
		invInfo = getInvInfo(byKisyuCode, byGenerationCode);
		if( null == invInfo ){
			return null;
		}

		return invInfo.m_kisyuInfo.pstTraceBackBankInfo;


	}		

	// ＩＮＩファイルに登録されているアナログ表示チャンネルの最大数を返します
	public int AnalogItemMaxNum
	{
		get {
			int nMaxNum = 0;
			// Returns the capacity of the first model's item array, not how many items were read,
			// and 0 when readAnalogSourceInfo has not run or no model exists.
			if( null != m_stAnalogueInf && 1 <= m_stAnalogueInf.Length ){
				nMaxNum = m_stAnalogueInf[0].astAnalogItem.Length;
			}
			return nMaxNum;
		}
	}

	// ＩＮＩファイルに登録されているデジタル表示チャンネルの最大数を返します
	public int DigitalBlockMaxNum
	{
		get {
			int nMaxNum = 0;
			// Capacity of the first model's block array, not the number of blocks read; 0 before
			// readDigitalSourceInfo or with no models.
			if( null != m_stDigitalInf && 1 <= m_stDigitalInf.Length ){
				nMaxNum = m_stDigitalInf[0].astDigitalBlock.Length;
			}
			return nMaxNum;
		}
	}

	// カスタマイズ情報の「ＣｕｓｔｏｍｉｚｅＲｔｍＷａｖｅＩｎｆｏ．ｘｍｌ」ファイルの時刻を返します
	public DateTime CstmzRtmWaveInfoFileTime
	{
		get {
			return m_dtCstmzRtmWaveInfoFile;
		}
	}
	
	// カスタマイズ情報に含まれるプロジェクト名を返します
	public string CstmzProjectName
	{
		get {
			return m_strCstmzProjectName;
		}
	}

	// カスタマイズ情報に含まれる機種コードを返します
	public byte CstmzKisyuCode
	{
		get {
			return m_byCstmzKisyuCode;
		}
	}

	// カスタマイズ情報に含まれる世代コードを返します
	public byte CstmzGenerationCode
	{
		get {
			return m_byCstmzGenerationCode;
		}
	}

	// カスタマイズリアタイ情報を機種設定情報に取り込みます
	public	CstmzRtmWaveInfoImportResult importCstmzRtmWaveInfo( TraceMode eTraceMode,
																 [MarshalAs(UnmanagedType.U1)] bool bReloadSourceInfo,
																 [MarshalAs(UnmanagedType.U1)] bool bImportAnalog,
																 [MarshalAs(UnmanagedType.U1)] bool bImportDigital )
	{
		 // Passing 0, 0 makes isMatchCstmzRtmWaveKisyu skip the comparison, so this overload never
		 // adds DifferenceInverter.
		 return importCstmzRtmWaveInfo( eTraceMode, bReloadSourceInfo, bImportAnalog, bImportDigital, 0, 0 );
	}
	
	// カスタマイズリアタイ情報を機種設定情報に取り込みます
	public	CstmzRtmWaveInfoImportResult importCstmzRtmWaveInfo( TraceMode eTraceMode,
																 [MarshalAs(UnmanagedType.U1)] bool bReloadSourceInfo,
																 [MarshalAs(UnmanagedType.U1)] bool bImportAnalog,
																 [MarshalAs(UnmanagedType.U1)] bool bImportDigital,
																 byte byKisyuCode,  
																 byte byGenerationCode	)
	{
		 // FileNotFound is kept only when the file is absent; once it exists the result drops to
		 // FileReadFailed, and only a successful Load raises it to Succeeded.
		 CstmzRtmWaveInfoImportResult result = CstmzRtmWaveInfoImportResult.FileNotFound;

		 CstmzRtmWaveInfo rtmWaveInfo = null;

		 if( File.Exists(CstmzRtmWaveInfo.GetFilePath())  ){
			result = CstmzRtmWaveInfoImportResult.FileReadFailed;
			// Reloading rebuilds the lists from the INI, so the imported items are appended after
			// the INI items instead of after those from a previous import. Without it, a second
			// import would add the same items again. The realtime trace info is not reloaded here.
			if( bReloadSourceInfo ){		// 機種設定情報クラス内のアナログ表示、デジタル波形情報(アナログ変換式にリアタイの波形情報を出力するのに必要)を
				readAnalogSourceInfo(eTraceMode);	// 再読込する (マルチＩＮＩファイル対応 20141015)
				readDigitalSourceInfo(eTraceMode);
			
			}

		 	rtmWaveInfo = new CstmzRtmWaveInfo();
			// If Load fails, result stays FileReadFailed and the state below is cleared.
			if( rtmWaveInfo.Load() ){
				result = CstmzRtmWaveInfoImportResult.Succeeded;
				// A non-MinValue time marks the import as present for isImportCstmzRtmWaveInfo.
				DateTime fileLastWriteTime = File.GetLastWriteTime(CstmzRtmWaveInfo.GetFilePath());
				m_dtCstmzRtmWaveInfoFile  = fileLastWriteTime;
				m_strCstmzProjectName     = rtmWaveInfo.ProjectName;
				m_byCstmzKisyuCode        = rtmWaveInfo.Kisyu;
				m_byCstmzGenerationCode   = rtmWaveInfo.Generation;
				
				ANALOGUEINF anaInfo = null;
				if( bImportAnalog ){
					// The target model comes from the customization file, not from the parameters.
					// If that model is not in the INI list, nothing is appended and the result
					// stays Succeeded.
					anaInfo = getAnalogSourceInfo( rtmWaveInfo.Kisyu, rtmWaveInfo.Generation );
					if( null != anaInfo ){
						// OR keeps earlier bits; the helper returns either Succeeded (0) or
						// AnalogCountOver.
						result |= importCstmzRtmWaveAnalogInfo( anaInfo, rtmWaveInfo );
					}
				}
				
				DIGITALINF digInfo = null;
				if( bImportDigital ){
					digInfo = getDigitalSourceInfo( rtmWaveInfo.Kisyu, rtmWaveInfo.Generation );
					if( null != digInfo ){
						result |= importCstmzRtmWaveDigitalInfo( digInfo, rtmWaveInfo );
					}
				}

				// The requested codes are compared with the codes just stored from the file; 0, 0
				// always matches.
				if( !isMatchCstmzRtmWaveKisyu(byKisyuCode, byGenerationCode) ){
					result |= CstmzRtmWaveInfoImportResult.DifferenceInverter;
				}
				
			} 

			// Warnings alone keep the imported state; only a failure bit resets it, including a
			// FileReadFailed that arises after reloading the source info.
			if( !IsCstmzRtmWaveInfoImportSucceeded(result) ){
				m_dtCstmzRtmWaveInfoFile          = DateTime.MinValue;
				m_strCstmzProjectName             = string.Empty;
				m_byCstmzKisyuCode                = 0;
				m_byCstmzGenerationCode           = 0;
			}
		 }

		 return result;

	}
	
	// カスタマイズリアタイ情報を機種設定情報に取り込んでいるかどうかを返します
	// 戻り値 ：  true  取り込んでいる　false 取り込んでいない
	[return: MarshalAs(UnmanagedType.U1)]
	public bool isImportCstmzRtmWaveInfo()
	{
		return m_dtCstmzRtmWaveInfoFile != DateTime.MinValue;
	}

	// カスタマイズリアタイ情報の取込み結果が成功かどうかを返します
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsCstmzRtmWaveInfoImportSucceeded( CstmzRtmWaveInfoImportResult eResult )
	{
		// For example, 0x1002 & 0x1000 is nonzero, giving false, while 6
		// (DigitalCountOver|DifferenceInverter) & 0x1000 is 0, giving true.
		return ( eResult & CstmzRtmWaveInfoImportResult.Failed ) == 0;
	}

	private const string DigitalSection = "DIGITALINF";
	private const string DigitalKey = "Digital";

	// 機種のトレース設定ＩＮＩファイルのパス (機種ファイル名の拡張子を .ini にしたもの)
	private string getKisyuFilePath( int i )
	{
		// A model with no file name gets an empty path. Otherwise "ABC.dat" becomes the
		// application directory plus "\ABC.ini".
		string szFileName = m_invInfo[i].m_kisyuInfo.szFileName;
		if( string.IsNullOrEmpty(szFileName) ){
			return string.Empty;
		}
		return Utility.GetApplicationDirectoryPath() + "\\" + Path.ChangeExtension( szFileName, ".ini" );
	}

	// アナログ表示情報の読込
	public unsafe void readAnalogSourceInfo( TraceMode mode )
	{
		// Replaces the whole array, which discards any items appended by an earlier import.
		m_stAnalogueInf = new ANALOGUEINF[m_nNumofKisyuInf];
		string szSection = ( TraceMode.TBM == mode ) ? TBMAnalogSection : AnalogSection;
		for( int i=0; i<m_nNumofKisyuInf; i++ ){
			m_stAnalogueInf[i] = new ANALOGUEINF();
			string szFileName = getKisyuFilePath(i);
			string szNum = Utility.ReadStringFromIniFile( szFileName, szSection, AnalogKey + "_List" );
			// The count is clamped to the item array's capacity: Analog_List=40 with room for 32
			// reads 32 items. A missing key reads none, and non-numeric text makes int.Parse
			// throw.
			int nNum = ( szNum == "" ) ? 0 : Math.Min( int.Parse(szNum), m_stAnalogueInf[i].astAnalogItem.Length );
			// The path is passed as an ANSI copy because setAnalogSourceInfo takes sbyte*; the
			// finally frees it even when parsing throws.
			IntPtr pFileName = Marshal.StringToHGlobalAnsi(szFileName);
			try {
				// Any mode other than TBM is passed as MM, so HIM reads the same ANALOGUEINF
				// section.
				setAnalogSourceInfo( m_stAnalogueInf[i], (sbyte*)pFileName, &nNum, TraceMode.TBM == mode ? TraceMode.TBM : TraceMode.MM );
			}
			finally {
				Marshal.FreeHGlobal(pFileName);
			}
		}
	}

	// デジタル表示情報の読込 ([DIGITALINF] Digital_BlockList, DigitalBlock{b}_Name, DigitalBlock{b}_List,
	// DigitalBlock{b}_Item{n}_Name/FncKind/FncNo/FileNo/BitPosi)
	public void readDigitalSourceInfo( TraceMode mode )
	{
		// Every mode reads the same DIGITALINF section, and the array is rebuilt, which drops
		// imported blocks.
		m_stDigitalInf = new DIGITALINF[m_nNumofKisyuInf];
		for( int i=0; i<m_nNumofKisyuInf; i++ ){
			DIGITALINF info = new DIGITALINF();
			m_stDigitalInf[i] = info;
			string szFileName = getKisyuFilePath(i);
			string szNum = Utility.ReadStringFromIniFile( szFileName, DigitalSection, DigitalKey + "_BlockList" );
			// Block and item counts are clamped to the capacity of the preallocated arrays, and
			// the code writes into the objects already held there.
			info.nNumofBlock = ( szNum == "" ) ? 0 : Math.Min( int.Parse(szNum), info.astDigitalBlock.Length );
			for( int b=0; b<info.nNumofBlock; b++ ){
				DIGITALBLOCK block = info.astDigitalBlock[b];
				// Keys take the form "DigitalBlock0_Name", "DigitalBlock0_List" and
				// "DigitalBlock0_Item2_FncNo".
				string szBlockKey = DigitalKey + "Block" + b.ToString() + "_";
				block.szBlockName = Utility.ReadStringFromIniFile( szFileName, DigitalSection, szBlockKey + "Name" );
				szNum = Utility.ReadStringFromIniFile( szFileName, DigitalSection, szBlockKey + "List" );
				block.nNumofItem = ( szNum == "" ) ? 0 : Math.Min( int.Parse(szNum), block.astDigitaItem.Length );
				for( int n=0; n<block.nNumofItem; n++ ){
					DIGITALITEM item = block.astDigitaItem[n];
					string szKey = szBlockKey + "Item" + n.ToString() + "_";
					// byIndex is the position within its block, not across blocks.
					item.byIndex = (byte)n;
					item.szName = Utility.ReadStringFromIniFile( szFileName, DigitalSection, szKey + "Name" );
					// The kind text is turned into its upper address byte; an unknown kind gives
					// 0xFF.
					item.byFuncCodeKind = (byte)GetAnalogAddress( Utility.ReadStringFromIniFile( szFileName, DigitalSection, szKey + "FncKind" ) );
					string szValue = Utility.ReadStringFromIniFile( szFileName, DigitalSection, szKey + "FncNo" );
					// byte.Parse throws for values above 255 or for non-numeric text.
					item.byFuncCodeNo = ( szValue == "" ) ? (byte)0 : byte.Parse(szValue);
					szValue = Utility.ReadStringFromIniFile( szFileName, DigitalSection, szKey + "FileNo" );
					item.byFileNo = ( szValue == "" ) ? (byte)0 : byte.Parse(szValue);
					szValue = Utility.ReadStringFromIniFile( szFileName, DigitalSection, szKey + "BitPosi" );
					item.byBitPosi = ( szValue == "" ) ? (byte)0 : byte.Parse(szValue);
				}
			}
		}
	}

	// トレース情報の読込
	public unsafe void readRealTimeTraceInfo( TraceMode mode )
	{
		// Rebuilt per model; the mode selects the section inside setRealTimeTraceInfo.
		m_stRealTimeInf = new REALTIMEINF[m_nNumofKisyuInf];
		for( int i=0; i<m_nNumofKisyuInf; i++ ){
			m_stRealTimeInf[i] = new REALTIMEINF();
			IntPtr pFileName = Marshal.StringToHGlobalAnsi(getKisyuFilePath(i));
			try {
				setRealTimeTraceInfo( m_stRealTimeInf[i], (sbyte*)pFileName, mode );
			}
			finally {
				Marshal.FreeHGlobal(pFileName);
			}
		}
	}

	// トレースバックバンク設定の読込
	public unsafe void readTraceBackBankSetting()
	{
		// This must follow readInvInfo, since it writes into m_invInfo[i] as well as its own
		// array.
		m_stTraceBackBankInfo = new TRACE_BACK_BANK_INFO[m_nNumofKisyuInf];
		for( int i=0; i<m_nNumofKisyuInf; i++ ){
			m_stTraceBackBankInfo[i] = new TRACE_BACK_BANK_INFO();
			IntPtr pFileName = Marshal.StringToHGlobalAnsi(getKisyuFilePath(i));
			try {
				setTraceBackBankInfo( m_stTraceBackBankInfo[i], (sbyte*)pFileName );
			}
			finally {
				Marshal.FreeHGlobal(pFileName);
			}
			m_invInfo[i].m_kisyuInfo.pstTraceBackBankInfo = m_stTraceBackBankInfo[i];
		}
	}

	// カスタマイズ情報の機種が指定の機種と一致するか (0,0 は取り込んだ情報の機種と比べない)
	[return: MarshalAs(UnmanagedType.U1)]
	public bool isMatchCstmzRtmWaveKisyu( byte byKisyuCode, byte byGenerationCode )
	{
		// 0, 0 is a wildcard that matches any imported model.
		if( 0 == byKisyuCode && 0 == byGenerationCode ){
			return true;
		}
		return m_byCstmzKisyuCode == byKisyuCode && m_byCstmzGenerationCode == byGenerationCode;
	}

	// 機能コード種別の文字 ("F", "K" …) の上位アドレス、不明なら 0xFF
	public int GetAnalogAddress( string szFncKind )
	{
		byte byAddressH = 0;
		// GetAddressH returns false for an unknown kind, which maps to 0xFF; callers cast the int
		// result to byte.
		if( !PrdParaFuncCode.GetAddressH( szFncKind, ref byAddressH ) ){
			return 0xFF;
		}
		return byAddressH;
	}

	private unsafe void setAnalogSourceInfo(ANALOGUEINF analog, sbyte* fileName, int* index, TraceMode mode)
	{
		string		szFileName, szKey;
		string		szSection = null;
		ANALOGITEM	item;
		string		szConversionFormula = null;
		szFileName	= null;
		szSection	= null;
		item		= null;
		szKey		= null;

		// Copies the ANSI path back into a managed string for the INI reads.
		szFileName = new string(fileName);

		// A count of 0 leaves nNumofItem at the fresh object's value and reads nothing.
		if( 0 == *index ) return;

		szSection = null;
		// MM and HIM share one section and TBM uses its own; any other mode would leave the
		// section null.
		if( TraceMode.MM == mode || TraceMode.HIM == mode ){
			szSection = AnalogSection;
		}
		else if( TraceMode.TBM == mode ){
			szSection = TBMAnalogSection;
		}
			
		analog.nNumofItem = *index;
		item = null;
		for( int n=0; n<*index; n++ ){

			item = analog.astAnalogItem[n];
			
			item.byIndex = (byte)n ;
			
			// Item keys look like "Analog0_Name", while the count key read by the caller is
			// "Analog_List".
			szKey = AnalogKey + n.ToString() + "_";
			// アナログ名称
			item.szName = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"Name");
			// 機能コード種別
			string szAnaFncKind = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"FncKind");
			// In MM and HIM the kind is a letter converted to an address byte; in TBM it is
			// already a number and is parsed directly.
			if( TraceMode.MM == mode || TraceMode.HIM == mode ){
				item.byFuncCodeKind = (byte)GetAnalogAddress(szAnaFncKind);
			}
			else if( TraceMode.TBM == mode ){
				item.byFuncCodeKind = szAnaFncKind == "" ? (byte)0 : byte.Parse(szAnaFncKind);
			}
			// 機能コードＮｏ
			string szAnaFncNo = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"FncNo");
			item.byFuncCodeNo   = szAnaFncNo == "" ? (byte)0 : byte.Parse(szAnaFncNo);
			// データフォーマット
			string szDataFormat = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"DataFormat");
			item.wDataFormat      = szDataFormat == "" ? (ushort)0 : ushort.Parse(szDataFormat);
			// ソースポインタ
			string szSourcePointer = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"SourcePointer");
			item.bySourcePointer   = szSourcePointer == "" ? (byte)0 : byte.Parse(szSourcePointer);
			// 単位
			item.szUnitName = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"UnitName");
			// 符号 （０：ｎｏｎ，１：マイナスあり）
			string szSign = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"Sign");
			item.nSign		= szSign == "" ? (byte)0 : byte.Parse(szSign);
			// アナログトリガ最小値
			string szMinTrgVal = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"MinTrgVal");
			// A missing MinTrgVal falls back to MinValue, and 0 is used if both are missing.
			if( szMinTrgVal == "" ){ // MinTrgValが無かったもうあかんので、MinValueで。
				szMinTrgVal = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"MinValue");
			}
			item.fMinTrgData	= szMinTrgVal == "" ? 0.0f : (float)double.Parse(szMinTrgVal);
			// アナログトリガ最大値
			string szMaxTrgVal = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"MaxTrgVal");
			// Same fallback for the maximum, via MaxValue.
			if( szMaxTrgVal == "" ){ // MaxTrgValが無かったもうあかんので、MaxValueで。
				szMaxTrgVal = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"MaxValue");
			}
			item.fMaxTrgData	= szMaxTrgVal == "" ? 0.0f : (float)double.Parse(szMaxTrgVal);
			// 高速サンプリング
			string isHighSampling = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+SamplingKey);
			// Normalized to 0 or 1: "2" gives 1, while empty or "0" gives 0.
			item.isHighSampling = (isHighSampling == "" ? 0 : int.Parse(isHighSampling)) == 0 ? 0 : 1;

			szConversionFormula = Utility.ReadStringFromIniFile(szFileName, szSection, szKey + "ConversionFormula");
			// Every item gets a new formula, so a re-read does not keep an earlier formula.
			item.conversionFormula = new ConversionFormula();
			item.conversionFormula.Set(szConversionFormula);

			// 符号ありならマイナス
			item.conversionFormula.SetMinus(1 == item.nSign);
			// BitMask
			string bitMaskStr = Utility.ReadStringFromIniFile(szFileName, szSection, szKey + "BitMask");
			// TryParse sets bitMask to 0 on failure, so the else branch has to restore 0xFFFF; an
			// empty or invalid value therefore keeps all bits.
			UInt16 bitMask = 0xFFFF;
			if (UInt16.TryParse(bitMaskStr, out bitMask))
			{
				item.wBitMask = bitMask;
			}
			else
			{
				item.wBitMask = 0xFFFF;
			}

			// BitShift
			string bitShiftStr = Utility.ReadStringFromIniFile(szFileName, szSection, szKey + "BitShift");
			// An empty or invalid value, or one outside -128..127, gives a shift of 0.
			SByte bitShift = 0;
			if (SByte.TryParse(bitShiftStr, out bitShift))
			{
				item.szBitShift = bitShift;
			}
			else
			{
				item.szBitShift = 0;
			}
		}
		return;
	}

	private unsafe void setRealTimeTraceInfo(REALTIMEINF trace, sbyte* fileName, TraceMode mode)
	{
		string	szFileName, szKey;
		string	szSection = null;
		szFileName = null;
		szKey = null;
		szSection = null;

		szFileName = new string(fileName);

		// HIM and MM get their own sections; every other mode reads TRACEBACKINF, so keys become,
		// for example, "TracebackInf_NumofMaxData".
		if( TraceMode.HIM == mode ){
			szKey = HIMTraceKey+"_";
			szSection = HIMTraceSection;
		}
		else if( TraceMode.MM == mode ){
			szKey = RTMTraceKey + "_";
			szSection = RTMTraceSection;
		}
		else{
			szKey = TBMTraceKey + "_";
			szSection = TBMTraceSection;
		}
		string szNumofMaxData = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"NumofMaxData");
		trace.nNumOfRealMaxData	= szNumofMaxData == "" ? 0 : int.Parse(szNumofMaxData);

		string szNumofMaxPreTrigData = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"NumofMaxPreTrigData");
		trace.nNumOfRealMaxPreTrigData = szNumofMaxPreTrigData == "" ? 0 : int.Parse(szNumofMaxPreTrigData);

		string szNumofGet_AnalogCh = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"NumofGet_AnalogCh");
		trace.nNumOfGet_AnalogCh	= szNumofGet_AnalogCh == "" ? 0 : int.Parse(szNumofGet_AnalogCh);

		string szNumofGet_DigitalCh = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"NumofGet_DigitalCh");
		trace.nNumOfGet_DigitalCh	= szNumofGet_DigitalCh == "" ? 0 : int.Parse(szNumofGet_DigitalCh);

		string szNumofDisp_AnalogCh = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"NumofDisp_AnalogCh");
		trace.nNumOfDisp_AnalogCh	= szNumofDisp_AnalogCh == "" ? 0 : int.Parse(szNumofDisp_AnalogCh);

		string szNumofDisp_DigitalCh = Utility.ReadStringFromIniFile( szFileName, szSection, szKey+"NumofDisp_DigitalCh");
		trace.nNumOfDisp_DigitalCh	= szNumofDisp_DigitalCh == "" ? 0 : int.Parse(szNumofDisp_DigitalCh);

		// Sampling付加情報
		string szNumofSamplingData = Utility.ReadStringFromIniFile( szFileName, SamplingSection, "Sampling_Time_Data");
		trace.nNumOfSamplingData	= szNumofSamplingData == "" ? 0 : int.Parse(szNumofSamplingData);

		// With 0 entries the three arrays are not assigned here.
		if( 0 != trace.nNumOfSamplingData ) {
			trace.nRomNo			= new int[trace.nNumOfSamplingData];
			trace.nUSB_SamplingIndex = new int[trace.nNumOfSamplingData];
			trace.nRS485_SamplingIndex= new int[trace.nNumOfSamplingData];
			for( int i=0; i<trace.nNumOfSamplingData; i++ ) {
				string szRomNo = Utility.ReadStringFromIniFile( szFileName, SamplingSection, "Sampling_Time_" + i.ToString() + "_ROM_No" );
				int nRomNo = ( ( szRomNo == "" ) ? 0 : int.Parse( szRomNo ) );
				trace.nRomNo[i] = nRomNo;

				// USB 
				string szUSB = Utility.ReadStringFromIniFile( szFileName, SamplingSection, "Sampling_Time_" + i.ToString() + "_USB" );
				// Valid indexes are 0..7; an empty or out-of-range value gives 5, so "9" gives 5
				// and "3" stays 3. Non-numeric text throws.
				int nUSB = ( ( szUSB == "" ) ? 5 /*5がデフォルト8 * 1024=8192*/ : int.Parse( szUSB ) );
				if( nUSB >= 0 && nUSB <= 7 ){
					trace.nUSB_SamplingIndex[i] = nUSB;
				}
				else{
					trace.nUSB_SamplingIndex[i] = 5;
				}

				// RS485
				string szRS485 = Utility.ReadStringFromIniFile( szFileName, SamplingSection, "Sampling_Time_" + i.ToString() + "_RS485" );
				int nRS485 = ( ( szRS485 == "" ) ? 5 /*5がデフォルト8 * 1024=8192*/ : int.Parse( szRS485 ) );
				if( nRS485 >= 0 && nRS485 <= 7 ){
					trace.nRS485_SamplingIndex[i] = nRS485;
				}
				else{
					trace.nRS485_SamplingIndex[i] = 5;
				}

			}

		}

		return;
	}

	private unsafe void setTraceBackBankInfo(TRACE_BACK_BANK_INFO traceBackBankInfo, sbyte* fileName)
	{
		string							szFileName, szKey;
		string							szSection = null;
		int								i;
		TRACE_BACK_BANK_ITEM			pItem;
		string							szItemPrefix = null;

		szFileName		= null;
		szKey			= null;
		szSection		= null;
		pItem			= null;
		szItemPrefix	= null;

		// the names are those the trace window compares in the language it runs in (English: "us")
		szSection = ( ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "us" ) ? "TRACEBACKBANKINF_US" : "TRACEBACKBANKINF";
		szItemPrefix = "TBMItem";

		szFileName = new string(fileName);

		// バンク情報
		traceBackBankInfo.funcKind_BankNo = (byte)GetAnalogAddress("K");
		traceBackBankInfo.funcNo_BankNo = 74;
		
		// バンク数取得
		string stBankNum = Utility.ReadStringFromIniFile( szFileName, szSection, "TBMItem_List" );
		// Items are numbered from 1 in the INI (TBMItem1_ to TBMItemN_) and stored at index i-1. A
		// missing count gives an empty array.
		int nBankNum = ( ( stBankNum == "" ) ? 0 : int.Parse( stBankNum ) );
		traceBackBankInfo.items = new TRACE_BACK_BANK_ITEM[nBankNum];

		for( i=1; i<=nBankNum; i++ ) {
			traceBackBankInfo.items[i-1] = new TRACE_BACK_BANK_ITEM();
			pItem = traceBackBankInfo.items[i-1];
			szKey = szItemPrefix + i.ToString() + "_";
			// 名前
			pItem.name = Utility.ReadStringFromIniFile( szFileName, szSection, szKey + "Name" );
			// 機能コード種別
			string strAnalogFNC = Utility.ReadStringFromIniFile( szFileName, szSection, szKey + "FncKind" );
			pItem.funcKind = (byte)GetAnalogAddress(strAnalogFNC);
			// 機能コードNO 
			stBankNum = Utility.ReadStringFromIniFile( szFileName, szSection, szKey + "FncNo" );
			// byte.Parse and ushort.Parse throw on values that do not fit, before the cast back to
			// the field type.
			int nAnalogFNC = ( ( stBankNum == "" ) ? 0 : byte.Parse( stBankNum ) );
			pItem.funcNo = (byte)nAnalogFNC;
			// データ形式番号
			stBankNum = Utility.ReadStringFromIniFile( szFileName, szSection, szKey + "DataFormat" );
			int nDataFormatNO = ( ( stBankNum == "" ) ? 0 : ushort.Parse( stBankNum ) );
			pItem.dataFormatNo = (UInt16)nDataFormatNO;
			// バンク番号
			stBankNum = Utility.ReadStringFromIniFile( szFileName, szSection, szKey + "Bank" );
			int nBankNo = ( ( stBankNum == "" ) ? 0 : byte.Parse( stBankNum ) );
			pItem.bank = (byte)nBankNo;
		}

		return;
	}

	private SettingInfo.CstmzRtmWaveInfoImportResult importCstmzRtmWaveAnalogInfo(ANALOGUEINF info, CstmzRtmWaveInfo rtmWaveInfo)
	{

		ANALOGITEM					item = null;
		CstmzRtmWaveAnalog			ana = null;
		item = null;
		byte						flg;
		CstmzRtmWaveInfoImportResult result = CstmzRtmWaveInfoImportResult.Succeeded;

		foreach( CstmzRtmWaveAnalog pAnalog in rtmWaveInfo.AnalogList ){
			ana = pAnalog;
			// Items go after those already read. When the array is full, the loop stops with
			// AnalogCountOver, and the items appended so far stay.
			if( info.nNumofItem >= info.astAnalogItem.Length ){
				result = CstmzRtmWaveInfoImportResult.AnalogCountOver;	// 未接続記録紙込みのカスタマイズ情報を読込んで、未接続記録紙のデータが取り出されたら、この場所へ
				break;
			}
			
			// Overwrites the preallocated item at the next free slot and reuses its existing
			// conversion formula object.
			item = info.astAnalogItem[info.nNumofItem];

			item.byIndex				= (byte)info.nNumofItem;
			item.szName					= ana.Name;
			item.byFuncCodeKind			= (byte)GetAnalogAddress(ana.FncKind);
			item.byFuncCodeNo			= ana.GetByteFncNo();
			item.wDataFormat			= ana.DataFormat;
			item.bySourcePointer		= 0;
			item.nSign					= ana.Sign;
			item.fMinTrgData			= ana.MinTrgVal;
			item.fMaxTrgData			= ana.MaxTrgVal;
			item.isHighSampling			= ana.Sampling;
			item.conversionFormula.Set( ana.ConversionFormula );
			// The item is signed only when Sign is exactly 1, as in setAnalogSourceInfo.
			flg = (1 == item.nSign ? (byte)1 : (byte)0);
			item.conversionFormula.SetMinus((byte)1 == flg);
			item.wBitMask = ana.BitMask;
			item.szBitShift = ana.BitShift;

			info.nNumofItem++;
		}

		return result;
	}

	private SettingInfo.CstmzRtmWaveInfoImportResult importCstmzRtmWaveDigitalInfo(DIGITALBLOCK block, CstmzRtmWaveDigitalBlock digitalBlock)
	{
		DIGITALITEM					item = null;
		CstmzRtmWaveDigital			digital = null;
		item = null;
		CstmzRtmWaveInfoImportResult result = CstmzRtmWaveInfoImportResult.Succeeded;

		foreach( CstmzRtmWaveDigital pDigital in digitalBlock.DigitalList ){
			digital = pDigital;
			// Capacity is checked per block; hitting it stops this block's import with
			// DigitalCountOver.
			if( block.nNumofItem >= block.astDigitaItem.Length ){
				result = CstmzRtmWaveInfoImportResult.DigitalCountOver;	// 未接続記録紙込みのカスタマイズ情報を読込んで、未接続記録紙のデータが取り出されたら、この場所へ
				break;
			}
			
			item = block.astDigitaItem[block.nNumofItem];

			// byIndex is the item's position within its block, as in readDigitalSourceInfo.
			item.byIndex			= (byte)block.nNumofItem;
			item.szName				= digital.Name;
			item.byFuncCodeKind		= (byte)GetAnalogAddress(digital.FncKind);
			item.byFuncCodeNo		= digital.GetByteFncNo();
			item.byFileNo			= digital.FileNo;
			item.byBitPosi			= digital.BitPosi;

			block.nNumofItem = block.nNumofItem+1;
		}

		return result;
	}

	private SettingInfo.CstmzRtmWaveInfoImportResult importCstmzRtmWaveDigitalInfo(DIGITALINF info, CstmzRtmWaveInfo rtmWaveInfo)
	{
		DIGITALBLOCK						block = null;
		CstmzRtmWaveDigitalBlock			digitalBlock = null;
		block = null;
		CstmzRtmWaveInfoImportResult result = CstmzRtmWaveInfoImportResult.Succeeded;

		foreach( CstmzRtmWaveDigitalBlock pDigitalBlock in rtmWaveInfo.DigitalBlockList ){
			digitalBlock = pDigitalBlock;
			// New blocks are appended after the INI-read blocks, and a full block array stops the
			// loop with DigitalCountOver.
			if( info.nNumofBlock >= info.astDigitalBlock.Length ){
				result = CstmzRtmWaveInfoImportResult.DigitalCountOver;	// 未接続記録紙込みのカスタマイズ情報を読込んで、未接続記録紙のデータが取り出されたら、この場所へ
				break;
			}
			
			block = info.astDigitalBlock[info.nNumofBlock];

			block.szBlockName = digitalBlock.Name;
			// Count reset to 0 so the block gets only the customization items, overwriting
			// whatever that slot held.
			block.nNumofItem = 0;
			
			// OR passes item-level DigitalCountOver up to the caller.
			result |= importCstmzRtmWaveDigitalInfo( block, digitalBlock );

			info.nNumofBlock = info.nNumofBlock+1;
		}

		return result;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Managed cleanup runs only on explicit Dispose.
		if( disposing )
		{
			releaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

/// <summary>
/// Owns one SettingInfo and reads the model list when constructed; the other read methods are left
/// to the caller through getSettingInfo.
/// </summary>
public class MainDoc : IDisposable
{
	private SettingInfo m_info;
	public MainDoc()
	{
		m_info = new SettingInfo();
		m_info.readInvInfo();
	}
	private void releaseResources() {
		return;
	}
	public SettingInfo getSettingInfo()
	{
		// Returns the same shared instance each time, not a copy.
		SettingInfo info = m_info;
		
		return info;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if( disposing )
		{
			releaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

/// <summary>
/// Describes one analog wave channel; the model codes and conversion formula are carried so a wave
/// can be shown in another window.
/// </summary>
[Serializable]
public class ANALOG_WAVEINF
{
	public  short		nInvNo;								// 設定時のインバータ位置番号	
	public  short		nConnectNo;							// 設定時の接続番号				// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為
	public	byte		byKisyuCode;						// インバータコード１			// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為
	public	byte		byGenerationCode;					// インバータコード２			// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為
	public	string		szInvName;							// インバータ名					// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為

	public	byte		byItem;								// 波形項目
	public	string		szWaveName;							// 波形名
	public	string		szUnitName;							// 波形単位

	public	short		nDataFomat;							// データフォーマット(アナシン専用データフォーマットは、「MaxValue * 100」していないので、アナシン測定をした時は、Visual2Cの
															//                    X-Y散布図や、csv出力の情報取得に、これを使い正しい値をもとめるようにして下さい。 （暫定対応20150313)
															// ※データフォーマット 10だったら 10.00、9.99 になる、11050だったら 110.50、9.95 になる
	public	short		nSign;								// 符号

	public	byte		byFuncCodeKind;						// アナログ機能コード種別
	public	byte		byFuncCodeNo;						// アナログ機能コード
	
	/// <summary>
	/// Flags are stored as int; the shown code does not limit them to 0 and 1.
	/// </summary>
	public	int		bDispFlg;							// 表示フラグ
	public byte		byFunc;								// 機能
						
	public	float		fLpf;								// 平滑化時定数

	public	int		bTrgFlg;							// トリガチェックフラグ	
	public	float		fTrgValue;							// トリガ値
	public	byte		byTrgEdge;							// トリガエッジ

	public	int		isHighSampling;						// 高速サンプリングフラグ

	public	ConversionFormula conversionFormula;		// アナログ変換式情報  // ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為
	public	ushort		wBitMask;						// 読みこんだ値に適用するビットマスク
	public	sbyte		szBitShift;						//  BitMask読み込み後、値をshiftする個数
};

/// <summary>
/// Describes one digital wave channel, located by block, item, file number and bit position.
/// </summary>
[Serializable]
public class DIGITAL_WAVEINF
{
	public	short		nInvNo;						// 設定時のインバータ位置番号
	public	short		nConnectNo;					// 設定時の接続番号					// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為
	public	byte		byKisyuCode;				// インバータコード１				// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為
	public	byte		byGenerationCode;			// インバータコード２				// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為
	public	string		szInvName;					// インバータ名						// ChannelInfoWindowからChannelInfoViewWindowにリアタイ波形を出力の為

	public	byte		byBlock;					// ブロック項目
	public	byte		byItem;						// アイテム項目
	public	string		szWaveName;					// 波形名

	public	byte		byFileNo;					// ファイル番号
	public	byte		byBitPosi;					// ビット位置
	
	public	int		bDispFlg;					// 表示フラグ

	public	int		bTrgFlg;					// トリガチェックフラグ	
	public	byte		byTrgEdge;					// トリガエッジ
};

/// <summary>
/// Automatic trace start time and save settings.
/// </summary>
[Serializable]
public class AUTO_TRACEINF
{
	public	int		bAuto;						// 自動トレースフラグ
	public	long		tStartTime;					// トレース開始時間
	public	int		bSave;						// トレース保存するか
	public	int		bSaveSize;					// トレース保存方法
	public	string		szSaveFile;					// トレース保存ファイル名
	public	short		nSaveSize;					// 保存サイズ
	public	short		nSaveSizeAll;				// 保存要求トレースサイズ
}

[Serializable]
public class GRAPH_LINEINF
{
	/// <summary>
	/// Per-channel arrays are allocated with 24 entries in the constructor, index 0..23.
	/// </summary>
	public	uint[]		dwChLineColor;							// 合わせ波形ＣＨの色	
	public	short[]		nChLineKind;							// 合わせ波形の線種	
	public	short[]		nChLineThickness;						// 合わせ波形の線の太さ	
	public	uint		dwGridLineColor;						// ちらつきのある垂直線の色	
	public	short		nGridLineKind;							// ちらつきのある水平線の線種	
	public	short		nGridLineThickness;						// ちらつきのある水平線の線の太さ	
	public	uint		dwCurALineColor;						// カーソルＡの色	
	public	short		nCurALineKind;							// カーソルＡの線種	
	public	short		nCurALineThickness;						// カーソルＡの線の太さ	
	public	uint		dwCurBLineColor;						// カーソルＢの色	
	public	short		nCurBLineKind;							// カーソルＢの線種	
	public	short		nCurBLineThickness;						// カーソルＢの線の太さ	
	public	uint		dwGrpBackColor;							// グラフ画面の色	
	public	short		nGridSubAxisLineNum;					// 補助軸の数
	public	uint		dwCurtriggerLineColor;					// トリガーカーソルの色	
	public	short		nCurtriggerLineKind;					// トリガーカーソルの線種	
	public	short		nCurtriggerLineThickness;				// トリガーカーソルの線の太さ	

	public GRAPH_LINEINF()
	{
		// Fixed at 24 channels; any channel index must stay below 24.
		dwChLineColor		= new uint[24];
		nChLineKind			= new short[24];
		nChLineThickness	= new short[24];
	}
}

[Serializable]
public class GRAPH_POSITIONINF
{
	/// <summary>
	/// Per-channel arrays are sized to 24 in the constructor.
	/// </summary>
	public	short[]		nChYBias;								// ＣＨ毎の垂直バイアス量	
	public	ushort[]		nChXBias;								// ＣＨ毎の水平バイアス量	
	public	float[]		nChZoom;								// ＣＨ毎の倍率	
	public	ushort[]		fChScale;								// ＣＨ毎の目盛り値	
	public	byte		byGraphTime;							// グラフの表示時間 

	public GRAPH_POSITIONINF()
	{
		// Same 24-channel size as GRAPH_LINEINF.
		nChYBias			= new short[24];
		nChXBias			= new ushort[24];
		nChZoom				= new float[24];
		fChScale			= new ushort[24];
	}
}
