/*
 * Holds one serializable set of wave-trace settings: fixed arrays of 8 analog and 16 digital
 * channel records, a 24-byte channel-kind array, sampling and pre-trigger fields, and three nested
 * records created once with the object. Helper methods map a type index from 0 to 4 to fixed
 * periods and derive the low and high sampling periods from the stored sampling indices.
 */
using System;

[Serializable]
public class RTM_WAVEINF
{
	public readonly AUTO_TRACEINF stAutoTrace = new AUTO_TRACEINF();

	public readonly GRAPH_LINEINF stGrpLine = new GRAPH_LINEINF();

	public readonly GRAPH_POSITIONINF stGrpPos = new GRAPH_POSITIONINF();

	public short nNumOfAnalogCh;

	public short nNumOfDigitalCh;

	public ANALOG_WAVEINF[] astAnalogCh;

	public DIGITAL_WAVEINF[] astDigitalCh;

	public byte[] byChKind;

	public int nSamplingIndex;

	public short nHighSamplingIndex;

	public double nSamplingTime;

	public double nHighSamplingTime;

	public string Starttime;

	public string Triggertime;

	public string Fileinfo;

	public short nNumOfPreTrig;

	public short nNumOfHighPreTrig;

	public string INVModel;

	public byte byTrgCondition;

	public int nRomNo;

	public int nSamplingSettingIndex;

	public byte bySaveKind;

	public int bExCmdFlg;

	public RTM_WAVEINF()
	{
		// Every array slot is filled here, so callers can index analog channels 0–7 and digital
		// channels 0–15 without null checks.
		astAnalogCh = new ANALOG_WAVEINF[8];
		for (short i = 0; i < 8; i++)
		{
			astAnalogCh[i] = new ANALOG_WAVEINF();
		}
		astDigitalCh = new DIGITAL_WAVEINF[16];
		for (short j = 0; j < 16; j++)
		{
			astDigitalCh[j] = new DIGITAL_WAVEINF();
		}
		byChKind = new byte[24];
	}

	/// <summary>
	/// Type 0–4 selects a fixed value; any other type returns 0.0.
	/// </summary>
	public double GetAcr_us(int type)
	{
		return type switch
		{
			0 => 50.0, 
			1 => 62.48, 
			2 => 66.64, 
			3 => 83.36, 
			4 => 100.0, 
			_ => 0.0, 
		};
	}

	/// <summary>
	/// Each value is four times the GetAcr_us value for the same type, e.g. type 1 gives 4 × 62.48
	/// = 249.92.
	/// </summary>
	public double GetAsr_us(int type)
	{
		return type switch
		{
			0 => 200.0, 
			1 => 249.92, 
			2 => 266.56, 
			3 => 333.44, 
			4 => 400.0, 
			_ => 0.0, 
		};
	}

	public double GetLowSamplingTime_us(int type)
	{
		// Sampling index 2 uses twice GetAsr_us (type 0 gives 400.0); any other index scales
		// nSamplingTime by 1000 (1.0 gives 1000.0).
		if (nSamplingIndex == 2)
		{
			return GetAsr_us(type) * 2.0;
		}
		return nSamplingTime * 1000.0;
	}

	/// <summary>
	/// Mode 0 returns GetAcr_us unchanged and any other mode doubles it, e.g. type 4 with mode 1
	/// gives 200.0.
	/// </summary>
	public double GetHighSamplingTime_us(int mode, int type)
	{
		double acrUs = GetAcr_us(type);
		if (mode == 0)
		{
			return acrUs;
		}
		return acrUs * 2.0;
	}

	/// <summary>
	/// Same rule as the overload above, with the mode taken from nHighSamplingIndex.
	/// </summary>
	public double GetHighSamplingTime_us(int type)
	{
		double acrUs = GetAcr_us(type);
		if (nHighSamplingIndex == 0)
		{
			return acrUs;
		}
		return acrUs * 2.0;
	}
}
