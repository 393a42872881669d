/*
 * Holds the settings of one analog trace-monitor channel as read from an INI-style file; outside
 * code can only read them. ReadFromFile, overriding the base class reader, fills every value from
 * one section. It builds each key through MakeKey from the caller's key header and a format string
 * with a {0} placeholder. Until it runs, the fields hold defaults that match the fallbacks it
 * passes for the same keys.
 */
using CommonParts;

namespace ALRIRIO
{
	/// <summary>
	/// トレースモニタアナログ情報クラス
	/// </summary>
	public class CustomizableLogicTraceMonitorAnalogInfo : CustomizableLogicTraceMonitorInfo
	{
		#region 読込ファイル専用キー
		/// <summary>
		/// 単位名
		/// </summary>
		private const string INI_KEY_UNIT_NAME_FORMAT = "Analog_{0}_UnitName";
		/// <summary>
		/// 符号
		/// </summary>
		private const string INI_KEY_SIGN_FORMAT = "Analog_{0}_Sign";
		/// <summary>
		/// 最小
		/// </summary>
		private const string INI_KEY_MIN_TRG_VAL_FORMAT = "Analog_{0}_MinTrgVal";
		/// <summary>
		/// 最大
		/// </summary>
		private const string INI_KEY_MAX_TRG_VAL_FORMAT = "Analog_{0}_MaxTrgVal";
		/// <summary>
		/// サンプリング倍率
		/// </summary>
		private const string INI_KEY_SAMPLING_FORMAT = "Analog_{0}_Sampling";
		/// <summary>
		/// 変換式
		/// </summary>
		private const string INI_KEY_CONVERSION_FORMULA_FORMAT = "Analog_{0}_ConversionFormula";
		/// <summary>
		/// ビットマスク
		/// </summary>
		private const string INI_KEY_BIT_MASK_FORMAT = "Analog_{0}_BitMask";
		/// <summary>
		/// ビットシフト
		/// </summary>
		private const string INI_KEY_BIT_SHIFT_FORMAT = "Analog_{0}_BitShift";
		#endregion
		#region メンバ変数
		/// <summary>
		/// 単位名
		/// </summary>
		private string m_strUnitName = string.Empty;
		/// <summary>
		/// 符号
		/// </summary>
		private byte m_bySign = 0;
		/// <summary>
		/// 最小
		/// </summary>
		private float m_fMinTrgVal = 0.0f;
		/// <summary>
		/// 最大
		/// </summary>
		private float m_fMaxTrgVal = 0.0f;
		/// <summary>
		/// サンプリング倍率
		/// </summary>
		private byte m_bySampling = 1;
		/// <summary>
		/// 変換式
		/// </summary>
		private string m_strConversionFormula = string.Empty;
		/// <summary>
		/// ビットマスク
		/// </summary>
		private ushort m_usBitMask = 0xFFFF;
		/// <summary>
		/// ビットシフト
		/// </summary>
		private sbyte m_szBitShift = 0;
		#endregion
		#region Access
		/// <summary>
		/// 単位名アクセサ
		/// </summary>
		public string UnitName
		{
			get
			{
				return m_strUnitName;
			}
		}
		/// <summary>
		/// 符号アクセサ
		/// </summary>
		public byte Sign
		{
			get
			{
				return m_bySign;
			}
		}
		/// <summary>
		/// 最小アクセサ
		/// </summary>
		public float MinTrgVal
		{
			get
			{
				return m_fMinTrgVal;
			}
		}
		/// <summary>
		/// 最大アクセサ
		/// </summary>
		public float MaxTrgVal
		{
			get
			{
				return m_fMaxTrgVal;
			}
		}
		/// <summary>
		/// サンプリング倍率アクセサ
		/// </summary>
		public byte Sampling
		{
			get
			{
				return m_bySampling;
			}
		}
		/// <summary>
		/// 変換式アクセサ
		/// </summary>
		public string ConversionFormula
		{
			get
			{
				return m_strConversionFormula;
			}
		}
		/// <summary>
		/// ビットマスクアクセサ
		/// </summary>
		public ushort BitMask
		{
			get
			{
				return m_usBitMask;
			}
		}
		/// <summary>
		/// ビットシフトアクセサ
		/// </summary>
		public sbyte BitShift
		{
			get
			{
				return m_szBitShift;
			}
		}
		#endregion
		#region ReadFromFile
		/// <summary>
		/// 読込
		/// </summary>
		/// <param name="reader">リーダ</param>
		/// <param name="strSection">セクション</param>
		/// <param name="strKeyHeader">キーヘッダ</param>
		internal override void ReadFromFile(CIniReadCustom reader, string strSection, string strKeyHeader)
		{
			// The two string settings take whatever GetIniString returns, with no fallback given
			// here.
			m_strUnitName = reader.GetIniString(strSection, MakeKey(strKeyHeader, INI_KEY_UNIT_NAME_FORMAT));
			// Integer settings are narrowed by a cast; in the default unchecked context only the
			// low bits survive, so a stored 300 would become a sign of 44.
			m_bySign = (byte)reader.GetIniInt(strSection, MakeKey(strKeyHeader, INI_KEY_SIGN_FORMAT), 0);
			// Trigger limits are read as text and parsed to float, with 0.0f passed as the
			// fallback; nothing here checks that the minimum is below the maximum.
			m_fMinTrgVal = ConversionFunc.parse<float>(reader.GetIniString(strSection, MakeKey(strKeyHeader, INI_KEY_MIN_TRG_VAL_FORMAT)), 0.0f);
			m_fMaxTrgVal = ConversionFunc.parse<float>(reader.GetIniString(strSection, MakeKey(strKeyHeader, INI_KEY_MAX_TRG_VAL_FORMAT)), 0.0f);
			// 1 is passed as the fallback, so the sampling factor matches its field default.
			m_bySampling = (byte)reader.GetIniInt(strSection, MakeKey(strKeyHeader, INI_KEY_SAMPLING_FORMAT), 1);
			m_strConversionFormula = reader.GetIniString(strSection, MakeKey(strKeyHeader, INI_KEY_CONVERSION_FORMULA_FORMAT));
			// The 0xFFFF fallback keeps all 16 bits; a value wider than 16 bits loses its high
			// part in the cast, so 0x1FFFF becomes 0xFFFF.
			m_usBitMask = (ushort)reader.GetIniInt(strSection, MakeKey(strKeyHeader, INI_KEY_BIT_MASK_FORMAT), 0xFFFF);
			// The signed cast lets the shift be negative; a stored 255 would read back as -1.
			m_szBitShift = (sbyte)reader.GetIniInt(strSection, MakeKey(strKeyHeader, INI_KEY_BIT_SHIFT_FORMAT), 0);
		}
		#endregion
	}
}
