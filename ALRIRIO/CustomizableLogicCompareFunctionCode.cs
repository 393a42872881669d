/*
 * Parses comma-separated text of the form initial,start,end into an initial string plus a start
 * and end number, using 0 and 99 when parts are left out.
 */
using System;

using CommonParts;

namespace ALRIRIO
{
	/// <summary>
	/// 比較機能コードクラス
	/// </summary>
	public class CustomizableLogicCompareFunctionCode
	{
		/// <summary>
		/// 区切り文字
		/// </summary>
		private const char SEPARATOR = ',';
		/// <summary>
		/// 開始Noデフォルト値
		/// </summary>
		private const byte DEFAULT_START_NO = 0;
		/// <summary>
		/// 終了Noデフォルト値
		/// </summary>
		private const byte DEFAULT_END_NO = 99;
		/// <summary>
		/// 初期化文字列
		/// </summary>
		private string m_strInitial = string.Empty;
		/// <summary>
		/// 開始No
		/// </summary>
		private byte m_byStartNo = DEFAULT_START_NO;
		/// <summary>
		/// 終了No
		/// </summary>
		private byte m_byEndNo = DEFAULT_END_NO;
		/// <summary>
		/// 初期化文字列アクセサ
		/// </summary>
		public string Initial
		{
			get
			{
				return m_strInitial;
			}
		}
		/// <summary>
		/// 開始Noアクセサ
		/// </summary>
		public byte StartNo
		{
			get
			{
				return m_byStartNo;
			}
		}
		/// <summary>
		/// 終了Noアクセサ
		/// </summary>
		public byte EndNo
		{
			get
			{
				return m_byEndNo;
			}
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strIni">文字列</param>
		public CustomizableLogicCompareFunctionCode(string strIni)
		{
			SetInitial(strIni);
		}
		/// <summary>
		/// 初期化文字列セット
		/// </summary>
		/// <param name="strIni">文字列</param>
		public void SetInitial(string strIni)
		{
			// A null strIni throws NullReferenceException here, and so does the constructor that
			// calls this.
			string[] strArray = strIni.Split(new char[]{SEPARATOR});
			// Every call resets all three values first, so nothing carries over from an earlier
			// call.
			m_strInitial = string.Empty;
			m_byStartNo = DEFAULT_START_NO;
			m_byEndNo = DEFAULT_END_NO;

			int nTmp = 0;
			// Split always yields at least one part, and an empty string gives one empty part.
			// Examples: "AB" gives AB, 0, 99; "AB,10" gives AB, 10, 99; "AB,10,20" gives AB, 10,
			// 20.
			switch (strArray.Length)
			{
				case 0:
				{
					break;
				}
				case 1:
				{
					m_strInitial = strArray[nTmp++];
					break;
				}
				case 2:
				{
					m_strInitial = strArray[nTmp++];
					m_byStartNo = ConversionFunc.parse<byte>(strArray[nTmp++], DEFAULT_START_NO);
					break;
				}
				case 3:
				{
					m_strInitial = strArray[nTmp++];
					m_byStartNo = ConversionFunc.parse<byte>(strArray[nTmp++], DEFAULT_START_NO);
					m_byEndNo = ConversionFunc.parse<byte>(strArray[nTmp++], DEFAULT_END_NO);
					break;
				}
				// Four or more parts keep all defaults, including an empty Initial.
				default:
				{
					break;
				}
			}
		}
	}
}
