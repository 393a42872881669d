/*
 * Holds one function code's format number, read from the FuncCodeCommon section of an INI file
 * using a key built from the code number. The parameterless constructor leaves Format at 0.
 */
namespace ALRIRIO
{
	using ALRIRIO.Class.CINIread;

	/// <summary>
	/// ファンクションコード共通設定の項目
	/// </summary>
	public class FuncCodeCommon
	{
		#region Private Member

		/// <summary>
		/// ファンクションコードのフォーマット
		/// </summary>
		private ushort m_usFormat;
		#endregion Private Member

		#region Property

		/// <summary>
		/// Format を取得します。
		/// </summary>
		public ushort Format
		{
			get { return this.m_usFormat; }
		}
		#endregion Property

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the FuncCodeCommon class.
		/// </summary>
		public FuncCodeCommon()
		{
		}

		/// <summary>
		/// Initializes a new instance of the FuncCodeCommon class.
		/// </summary>
		/// <param name="oIniReader">INIファイルリーダークラス</param>
		/// <param name="strFuncNo">ファンクションコード番号</param>
		internal FuncCodeCommon(cIni oIniReader, string strFuncNo)
		{
			// The format is read once here, and Format exposes it with no setter.
			this.readFromFile(oIniReader, strFuncNo);
		}
		#endregion Constructor

		#region Method

		/// <summary>
		/// INIファイルからデータを読み込みます。
		/// </summary>
		/// <param name="oIniReader">INIファイルリーダークラス</param>
		/// <param name="strFuncNo">ファンクションコード番号</param>
		internal void readFromFile(cIni oIniReader, string strFuncNo)
		{
			// For code number "E01" the key is "E01_Format". A missing, non-numeric or
			// out-of-range value makes TryParse store 0.
			ushort.TryParse(oIniReader.GetIniString(IniSection.FUNCCODECOMMON, string.Format(IniEntry.FORMAT, strFuncNo)), out this.m_usFormat);
		}
		#endregion Method
		#region Private Class

		/// <summary>
		/// iniファイルセクション
		/// </summary>
		private class IniSection
		{
			/// <summary>
			/// 共通設定セクション
			/// </summary>
			public const string FUNCCODECOMMON = "FuncCodeCommon";
		}

		/// <summary>
		/// iniファイルエントリー
		/// </summary>
		private class IniEntry
		{
			/// <summary>
			/// フォーマット
			/// </summary>
			public const string FORMAT = "{0}_Format";
		}
		#endregion Private Class
	}
}
