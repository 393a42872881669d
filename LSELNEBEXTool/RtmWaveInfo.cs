/*
 * Keeps one RTM_WAVEINF per trace mode and saves it to a mode-specific file in the application
 * directory. The constructor loads that file, falling back to defaults when it is missing or
 * unreadable and range-checking it otherwise, then refreshes analog and digital channel details
 * from the connection and source settings. Accessors hand out the live nested records, so caller
 * edits are written back when Dispose saves the file. UpDataRtmWaveInfo recomputes the sampling
 * setting index from real-time trace info, and setSamplingIndex turns that setting index into a
 * sampling index and sampling time.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

public partial class RtmWaveInfo : IDisposable
{
	/// <summary>
	/// Replaced as a whole by readRtmWaveFile and by checkData, so references taken from an earlier
	/// object are not updated.
	/// </summary>
	public RTM_WAVEINF m_stRtmWaveInf;

	private TraceMode m_mode;

	/// <summary>
	/// Allocated once by the static constructor and kept for the process lifetime; read back only
	/// through getRtmWaveFilePath.
	/// </summary>
	private static unsafe sbyte* cszRtmWaveInfoFile;

	private static unsafe sbyte* cszHimWaveInfoFile;

	private static unsafe sbyte* cszTbmWaveInfoFile;

	public TraceMode Mode => m_mode;

	// トリガチェックフラグ
	public enum TRG_FLG
	{
		OFF = 0,
		ON = 1
	}

	// 波形情報の保存ファイル名 (モード毎)
	static unsafe RtmWaveInfo()
	{
		cszRtmWaveInfoFile = (sbyte*)Marshal.StringToHGlobalAnsi("RtmWaveInfo.dat");
		cszHimWaveInfoFile = (sbyte*)Marshal.StringToHGlobalAnsi("HimWaveInfo.dat");
		cszTbmWaveInfoFile = (sbyte*)Marshal.StringToHGlobalAnsi("TbmWaveInfo.dat");
	}

	/// <summary>
	/// HIM and TBM get their own files; every other mode shares the RTM file name.
	/// </summary>
	private unsafe string getRtmWaveFilePath()
	{
		sbyte* fileName = cszRtmWaveInfoFile;
		if (m_mode == TraceMode.HIM)
		{
			fileName = cszHimWaveInfoFile;
		}
		else if (m_mode == TraceMode.TBM)
		{
			fileName = cszTbmWaveInfoFile;
		}
		return Path.Combine(Utility.GetApplicationDirectoryPath(), new string(fileName));
	}

	// 保存した波形情報の読込 (0:無し)
	private int readRtmWaveFile()
	{
		string path = getRtmWaveFilePath();
		if (!File.Exists(path))
		{
			return 0;
		}
		try
		{
			RTM_WAVEINF waveInf = LoadFromBinaryFile(path) as RTM_WAVEINF;
			if (waveInf == null)
			{
				return 0;
			}
			m_stRtmWaveInf = waveInf;
			return 1;
		}
		catch (Exception)
		{
			return 0;
		}
	}

	// 波形情報の保存
	private void saveRtmWaveFile()
	{
		// Errors are not reported, so a failed save during Dispose goes unnoticed.
		try
		{
			SaveToBinaryFile(m_stRtmWaveInf, getRtmWaveFilePath());
		}
		catch (Exception)
		{
		}
	}

	// 波形情報の初期値
	private void initData()
	{
		// Writes into the existing object, relying on the arrays and nested records that the
		// RTM_WAVEINF constructor creates. Only 4 analog and 4 digital channels are counted, but
		// every entry is filled, with byItem set to the channel index so each channel starts on a
		// different item.
		RTM_WAVEINF inf = m_stRtmWaveInf;
		inf.nNumOfAnalogCh = 4;
		inf.nNumOfDigitalCh = 4;
		for (int i = 0; i < inf.astAnalogCh.Length; i++)
		{
			ANALOG_WAVEINF analog = inf.astAnalogCh[i];
			analog.nInvNo = 1;
			analog.byItem = (byte)i;
			analog.bDispFlg = 1;
			analog.bTrgFlg = (int)TRG_FLG.OFF;
			analog.fTrgValue = 0f;
			analog.byTrgEdge = 0;
			analog.conversionFormula = new ConversionFormula();
		}
		for (int i = 0; i < inf.astDigitalCh.Length; i++)
		{
			DIGITAL_WAVEINF digital = inf.astDigitalCh[i];
			digital.nInvNo = 1;
			digital.byBlock = 0;
			digital.byItem = (byte)i;
			digital.bDispFlg = 1;
			digital.bTrgFlg = (int)TRG_FLG.OFF;
		}
		inf.nSamplingSettingIndex = 0;
		inf.nSamplingIndex = 3;
		inf.nSamplingTime = 1.0;
		inf.nHighSamplingIndex = 0;
		inf.nNumOfPreTrig = 0;
		inf.nNumOfHighPreTrig = 0;
		inf.byTrgCondition = 0;
		inf.INVModel = string.Empty;
		inf.Starttime = string.Empty;
		inf.Triggertime = string.Empty;
		inf.Fileinfo = string.Empty;

		AUTO_TRACEINF auto = inf.stAutoTrace;
		auto.bAuto = 0;
		auto.tStartTime = 0;
		auto.bSave = 0;
		auto.bSaveSize = 0;
		auto.szSaveFile = string.Empty;
		auto.nSaveSize = 1000;
		auto.nSaveSizeAll = 10;

		// Colors are reused with a modulo, so if the line-color array is longer than 8, slot 9
		// gets colors[1].
		uint[] colors = { 0x0000FF, 0x00FF00, 0xFF0000, 0x00FFFF, 0xFF00FF, 0xFFFF00, 0x0080FF, 0xFF8080 };
		GRAPH_LINEINF line = inf.stGrpLine;
		for (int i = 0; i < line.dwChLineColor.Length; i++)
		{
			line.dwChLineColor[i] = colors[i % colors.Length];
			line.nChLineKind[i] = 0;
			line.nChLineThickness[i] = 1;
		}
		line.dwGridLineColor = 0x808080;
		line.nGridLineKind = 2;
		line.nGridLineThickness = 1;
		line.dwCurALineColor = 0x00FFFF;
		line.nCurALineKind = 0;
		line.nCurALineThickness = 1;
		line.dwCurBLineColor = 0xFFFF00;
		line.nCurBLineKind = 0;
		line.nCurBLineThickness = 1;
		line.dwGrpBackColor = 0x000000;
		line.nGridSubAxisLineNum = 4;
		line.dwCurtriggerLineColor = 0x0000FF;
		line.nCurtriggerLineKind = 1;
		line.nCurtriggerLineThickness = 1;

		GRAPH_POSITIONINF pos = inf.stGrpPos;
		// The loop bound comes from nChZoom, and the other three position arrays are indexed with
		// it.
		for (int i = 0; i < pos.nChZoom.Length; i++)
		{
			pos.nChYBias[i] = 0;
			pos.nChXBias[i] = 0;
			pos.nChZoom[i] = 1f;
			pos.fChScale[i] = 100;
		}
		pos.byGraphTime = 0;
	}

	// 読み込んだ波形情報の範囲確認
	private void checkData()
	{
		RTM_WAVEINF inf = m_stRtmWaveInf;
		// Arrays of another length, e.g. from a file of a different layout, are discarded;
		// initData then fills the new object because it reads m_stRtmWaveInf again.
		if (inf.astAnalogCh == null || inf.astAnalogCh.Length != 8 || inf.astDigitalCh == null || inf.astDigitalCh.Length != 16)
		{
			m_stRtmWaveInf = new RTM_WAVEINF();
			initData();
			return;
		}
		// Counts are clamped into range, e.g. a digital count of 20 becomes 16 and -3 becomes 0.
		inf.nNumOfAnalogCh = (short)Math.Max(0, Math.Min(8, (int)inf.nNumOfAnalogCh));
		inf.nNumOfDigitalCh = (short)Math.Max(0, Math.Min(16, (int)inf.nNumOfDigitalCh));
		// A non-positive time falls back to 1.0, the same value initData uses.
		if (inf.nSamplingTime <= 0.0)
		{
			inf.nSamplingTime = 1.0;
		}
		if (inf.nNumOfPreTrig < 0)
		{
			inf.nNumOfPreTrig = 0;
		}
		// Only null formulas are filled here; item and trigger values are checked later by
		// setAnalogData.
		foreach (ANALOG_WAVEINF analog in inf.astAnalogCh)
		{
			if (analog.conversionFormula == null)
			{
				analog.conversionFormula = new ConversionFormula();
			}
		}
	}

	/// <summary>
	/// Hidden so that every instance is built with a trace mode.
	/// </summary>
	private RtmWaveInfo()
	{
	}

	public RtmWaveInfo(TraceMode mode)
	{
		m_stRtmWaveInf = new RTM_WAVEINF();
		m_mode = mode;
		// Loading or defaulting must come first, because setAnalogData and setDigitalData read the
		// stored inverter numbers, items and blocks and then overwrite the derived fields.
		if (readRtmWaveFile() == 0)
		{
			initData();
		}
		else
		{
			checkData();
		}
		setAnalogData();
		setDigitalData();
	}

	private void OnDisposing()
	{
		saveRtmWaveFile();
	}

	/// <summary>
	/// The settings file is saved only when disposing is true.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDisposing();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// There is no bounds check, so a channel outside 0–7 throws IndexOutOfRangeException; the
	/// returned object is the live one and its edits are saved on Dispose.
	/// </summary>
	public ANALOG_WAVEINF getAnalogWaveInf(int ch)
	{
		return m_stRtmWaveInf.astAnalogCh[ch];
	}

	public DIGITAL_WAVEINF getDigitalWaveInf(int ch)
	{
		return m_stRtmWaveInf.astDigitalCh[ch];
	}

	public GRAPH_POSITIONINF getGraphPosInf()
	{
		return m_stRtmWaveInf.stGrpPos;
	}

	public GRAPH_LINEINF getGraphLineInf()
	{
		return m_stRtmWaveInf.stGrpLine;
	}

	public AUTO_TRACEINF getAutoTraceInf()
	{
		return m_stRtmWaveInf.stAutoTrace;
	}

	public void UpDataRtmWaveInfo()
	{
		setSampleData();
	}

	public int CheckSampleData()
	{
		// Maps the sampling index to the largest allowed setting index: 3–7 give 0–4, 9–11 give
		// 5–7, and anything else gives 0. With index 5 and setting 3, 3 > 2 and the result is 0;
		// otherwise it is 1.
		int maxSettingIndex = 0;
		switch (m_stRtmWaveInf.nSamplingIndex)
		{
		case 3:
			maxSettingIndex = 0;
			break;
		case 4:
			maxSettingIndex = 1;
			break;
		case 5:
			maxSettingIndex = 2;
			break;
		case 6:
			maxSettingIndex = 3;
			break;
		case 7:
			maxSettingIndex = 4;
			break;
		case 9:
			maxSettingIndex = 5;
			break;
		case 10:
			maxSettingIndex = 6;
			break;
		case 11:
			maxSettingIndex = 7;
			break;
		default:
			maxSettingIndex = 0;
			break;
		}
		if (m_stRtmWaveInf.nSamplingSettingIndex > maxSettingIndex)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Reverses the table in CheckSampleData: settings 0–7 give sampling indices 3–7 and 9–11 with
	/// times 1, 2, 5, 10, 20, 50, 100 and 200, and any other setting uses the last entry.
	/// </summary>
	public void setSamplingIndex()
	{
		int samplingIndex = 0;
		switch (m_stRtmWaveInf.nSamplingSettingIndex)
		{
		case 0:
			samplingIndex = 3;
			m_stRtmWaveInf.nSamplingTime = 1.0;
			break;
		case 1:
			samplingIndex = 4;
			m_stRtmWaveInf.nSamplingTime = 2.0;
			break;
		case 2:
			samplingIndex = 5;
			m_stRtmWaveInf.nSamplingTime = 5.0;
			break;
		case 3:
			samplingIndex = 6;
			m_stRtmWaveInf.nSamplingTime = 10.0;
			break;
		case 4:
			samplingIndex = 7;
			m_stRtmWaveInf.nSamplingTime = 20.0;
			break;
		case 5:
			samplingIndex = 9;
			m_stRtmWaveInf.nSamplingTime = 50.0;
			break;
		case 6:
			samplingIndex = 10;
			m_stRtmWaveInf.nSamplingTime = 100.0;
			break;
		case 7:
			samplingIndex = 11;
			m_stRtmWaveInf.nSamplingTime = 200.0;
			break;
		default:
			samplingIndex = 11;
			m_stRtmWaveInf.nSamplingTime = 200.0;
			break;
		}
		m_stRtmWaveInf.nSamplingIndex = samplingIndex;
	}

	/// <summary>
	/// For each of the 8 analog channels, the stored inverter number is resolved through
	/// ConnectInfo, and the channel takes that inverter's ID, codes and name. The analog source
	/// list for those codes is then looked up, with codes (1, 3) used when none is found.
	/// </summary>
	private void setAnalogData()
	{
		ConnectInfo connectInfo = null;
		SettingInfo settingInfo = null;
		CONNECTINF connectInf = null;
		ANALOGUEINF analogInf = null;
		try
		{
			connectInfo = new ConnectInfo();
			settingInfo = new SettingInfo();
			settingInfo.readInvInfo();
			settingInfo.readAnalogSourceInfo(m_mode);
			settingInfo.importCstmzRtmWaveInfo(m_mode, false, true, false);
			for (int i = 0; i < 8; i++)
			{
				int nInvNo = m_stRtmWaveInf.astAnalogCh[i].nInvNo;
				connectInf = connectInfo.getConnectInfo(nInvNo);
				m_stRtmWaveInf.astAnalogCh[i].nInvNo = (short)connectInf.nID;
				if (m_stRtmWaveInf.astAnalogCh[i].byKisyuCode != connectInf.byKisyuCode || m_stRtmWaveInf.astAnalogCh[i].byGenerationCode != connectInf.byGenerationCode)
				{
					m_stRtmWaveInf.astAnalogCh[i].byKisyuCode = connectInf.byKisyuCode;
					m_stRtmWaveInf.astAnalogCh[i].byGenerationCode = connectInf.byGenerationCode;
				}
				m_stRtmWaveInf.astAnalogCh[i].szInvName = connectInf.szName;
				analogInf = settingInfo.getAnalogSourceInfo(m_stRtmWaveInf.astAnalogCh[i].byKisyuCode, m_stRtmWaveInf.astAnalogCh[i].byGenerationCode);
				int item = m_stRtmWaveInf.astAnalogCh[i].byItem;
				if (analogInf == null)
				{
					analogInf = settingInfo.getAnalogSourceInfo(1, 3);
				}
				// An item is reset to 0 only when it is greater than nNumofItem, so a value equal
				// to the count is kept and used as the index.
				if (item > analogInf.nNumofItem)
				{
					item = 0;
				}
				m_stRtmWaveInf.astAnalogCh[i].byItem = (byte)item;
				m_stRtmWaveInf.astAnalogCh[i].byFuncCodeKind = analogInf.astAnalogItem[item].byFuncCodeKind;
				m_stRtmWaveInf.astAnalogCh[i].byFuncCodeNo = analogInf.astAnalogItem[item].byFuncCodeNo;
				m_stRtmWaveInf.astAnalogCh[i].szWaveName = analogInf.astAnalogItem[item].szName;
				m_stRtmWaveInf.astAnalogCh[i].szUnitName = analogInf.astAnalogItem[item].szUnitName;
				m_stRtmWaveInf.astAnalogCh[i].nDataFomat = (short)analogInf.astAnalogItem[item].wDataFormat;
				m_stRtmWaveInf.astAnalogCh[i].nSign = analogInf.astAnalogItem[item].nSign;
				// A trigger value outside the item's [fMinTrgData, fMaxTrgData] range is reset to
				// 0.
				if ((double)m_stRtmWaveInf.astAnalogCh[i].fTrgValue < analogInf.astAnalogItem[item].fMinTrgData || (double)m_stRtmWaveInf.astAnalogCh[i].fTrgValue > analogInf.astAnalogItem[item].fMaxTrgData)
				{
					m_stRtmWaveInf.astAnalogCh[i].fTrgValue = 0f;
				}
				m_stRtmWaveInf.astAnalogCh[i].isHighSampling = analogInf.astAnalogItem[item].isHighSampling;
				// The formula comes from the source item and replaces any formula loaded from the
				// file.
				m_stRtmWaveInf.astAnalogCh[i].conversionFormula = analogInf.astAnalogItem[item].conversionFormula;
				m_stRtmWaveInf.astAnalogCh[i].wBitMask = analogInf.astAnalogItem[item].wBitMask;
				m_stRtmWaveInf.astAnalogCh[i].szBitShift = analogInf.astAnalogItem[item].szBitShift;
			}
		}
		finally
		{
			// Running in finally disposes ConnectInfo even when a lookup throws; SettingInfo is
			// not disposed.
			if (connectInfo != null)
			{
				IDisposable disposable = connectInfo;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				connectInfo = null;
			}
		}
	}

	/// <summary>
	/// Applies the same inverter resolution and fallback as setAnalogData to the 16 digital
	/// channels, with a block chosen first and then an item within that block, each reset to 0 when
	/// above its count.
	/// </summary>
	private void setDigitalData()
	{
		ConnectInfo connectInfo = null;
		SettingInfo settingInfo = null;
		CONNECTINF connectInf = null;
		DIGITALINF digitalInf = null;
		connectInfo = new ConnectInfo();
		settingInfo = new SettingInfo();
		settingInfo.readInvInfo();
		settingInfo.readDigitalSourceInfo(m_mode);
		settingInfo.importCstmzRtmWaveInfo(m_mode, false, false, true);
		for (int i = 0; i < 16; i++)
		{
			int nInvNo = m_stRtmWaveInf.astDigitalCh[i].nInvNo;
			connectInf = connectInfo.getConnectInfo(nInvNo);
			m_stRtmWaveInf.astDigitalCh[i].nInvNo = (short)connectInf.nID;
			if (m_stRtmWaveInf.astDigitalCh[i].byKisyuCode != connectInf.byKisyuCode || m_stRtmWaveInf.astDigitalCh[i].byGenerationCode != connectInf.byGenerationCode)
			{
				m_stRtmWaveInf.astDigitalCh[i].byKisyuCode = connectInf.byKisyuCode;
				m_stRtmWaveInf.astDigitalCh[i].byGenerationCode = connectInf.byGenerationCode;
			}
			m_stRtmWaveInf.astDigitalCh[i].szInvName = connectInf.szName;
			digitalInf = settingInfo.getDigitalSourceInfo(m_stRtmWaveInf.astDigitalCh[i].byKisyuCode, m_stRtmWaveInf.astDigitalCh[i].byGenerationCode);
			int block = m_stRtmWaveInf.astDigitalCh[i].byBlock;
			if (digitalInf == null)
			{
				digitalInf = settingInfo.getDigitalSourceInfo(1, 3);
			}
			if (block > digitalInf.nNumofBlock)
			{
				block = 0;
			}
			m_stRtmWaveInf.astDigitalCh[i].byBlock = (byte)block;
			int item = m_stRtmWaveInf.astDigitalCh[i].byItem;
			if (item > digitalInf.astDigitalBlock[block].nNumofItem)
			{
				item = 0;
			}
			m_stRtmWaveInf.astDigitalCh[i].byItem = (byte)item;
			m_stRtmWaveInf.astDigitalCh[i].szWaveName = digitalInf.astDigitalBlock[block].astDigitaItem[item].szName;
			m_stRtmWaveInf.astDigitalCh[i].byFileNo = digitalInf.astDigitalBlock[block].astDigitaItem[item].byFileNo;
			m_stRtmWaveInf.astDigitalCh[i].byBitPosi = digitalInf.astDigitalBlock[block].astDigitaItem[item].byBitPosi;
		}
		if (connectInfo != null)
		{
			IDisposable disposable = connectInfo;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			connectInfo = null;
		}
	}

	/// <summary>
	/// Refreshes the analog channel inverter fields, then reads real-time trace info for analog
	/// channel 0's codes when any analog channel is counted, or for digital channel 0's codes when
	/// only digital channels are. If neither is counted, or no info is found, it returns with the
	/// setting index unchanged.
	/// </summary>
	private void setSampleData()
	{
		ConnectInfo connectInfo = null;
		SettingInfo settingInfo = null;
		CONNECTINF connectInf = null;
		REALTIMEINF realTimeInf = null;
		connectInfo = new ConnectInfo();
		settingInfo = new SettingInfo();
		settingInfo.readInvInfo();
		settingInfo.readRealTimeTraceInfo(m_mode);
		for (int i = 0; i < 8; i++)
		{
			int nInvNo = m_stRtmWaveInf.astAnalogCh[i].nInvNo;
			connectInf = connectInfo.getConnectInfo(nInvNo);
			m_stRtmWaveInf.astAnalogCh[i].nInvNo = (short)connectInf.nID;
			if (m_stRtmWaveInf.astAnalogCh[i].byKisyuCode != connectInf.byKisyuCode || m_stRtmWaveInf.astAnalogCh[i].byGenerationCode != connectInf.byGenerationCode)
			{
				m_stRtmWaveInf.astAnalogCh[i].byKisyuCode = connectInf.byKisyuCode;
				m_stRtmWaveInf.astAnalogCh[i].byGenerationCode = connectInf.byGenerationCode;
			}
			m_stRtmWaveInf.astAnalogCh[i].szInvName = connectInf.szName;
		}
		realTimeInf = null;
		if (m_stRtmWaveInf.nNumOfAnalogCh > 0)
		{
			realTimeInf = settingInfo.getRealTimeTraceInfo(m_stRtmWaveInf.astAnalogCh[0].byKisyuCode, m_stRtmWaveInf.astAnalogCh[0].byGenerationCode);
		}
		else if (m_stRtmWaveInf.nNumOfDigitalCh > 0)
		{
			realTimeInf = settingInfo.getRealTimeTraceInfo(m_stRtmWaveInf.astDigitalCh[0].byKisyuCode, m_stRtmWaveInf.astDigitalCh[0].byGenerationCode);
		}
		if (realTimeInf == null)
		{
			((IDisposable)connectInfo).Dispose();
			return;
		}
		// Starts from setting 5; every row whose nRomNo is at or below the stored nRomNo
		// overwrites it, so the last such row wins. With row values 0, 100 and 200 and a stored
		// 150, row 1's index is used. Connect type 0 reads the RS485 column and 1 reads the USB
		// column; any other type keeps 5. Only nSamplingSettingIndex changes here, not
		// nSamplingIndex or nSamplingTime.
		m_stRtmWaveInf.nSamplingSettingIndex = 5;
		int connectType = connectInfo.getConnectType();
		for (int j = 0; j < realTimeInf.nNumOfSamplingData; j++)
		{
			if (m_stRtmWaveInf.nRomNo >= realTimeInf.nRomNo[j])
			{
				if (connectType == 0)
				{
					m_stRtmWaveInf.nSamplingSettingIndex = realTimeInf.nRS485_SamplingIndex[j];
				}
				else if (connectType == 1)
				{
					m_stRtmWaveInf.nSamplingSettingIndex = realTimeInf.nUSB_SamplingIndex[j];
				}
			}
		}
		if (connectInfo != null)
		{
			IDisposable disposable = connectInfo;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			connectInfo = null;
		}
	}

	/// <summary>
	/// Opens the file read-only and returns the deserialized object; exceptions pass to the caller,
	/// readRtmWaveFile, while the stream is still closed in finally.
	/// </summary>
	private object LoadFromBinaryFile(string path)
	{
		FileStream fileStream = null;
		BinaryFormatter binaryFormatter = null;
		try
		{
			fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
			binaryFormatter = new BinaryFormatter();
			return binaryFormatter.Deserialize(fileStream);
		}
		finally
		{
			if (fileStream != null)
			{
				fileStream.Close();
				IDisposable disposable = fileStream;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				fileStream = null;
			}
			if (binaryFormatter != null)
			{
				binaryFormatter = null;
			}
		}
	}

	private void SaveToBinaryFile(object obj, string path)
	{
		FileStream fileStream = null;
		BinaryFormatter binaryFormatter = null;
		try
		{
			// FileMode.Create replaces any existing file at the path.
			fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
			binaryFormatter = new BinaryFormatter();
			binaryFormatter.Serialize(fileStream, obj);
		}
		finally
		{
			if (fileStream != null)
			{
				fileStream.Close();
				IDisposable disposable = fileStream;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				fileStream = null;
			}
			if (binaryFormatter != null)
			{
				binaryFormatter = null;
			}
		}
	}
}
