/*
 * Reads a function code and its data format from one section of a settings file through
 * CIniReadCustom, and the subclass also reads an initial value. Until ReadFromFile is called, Code
 * is empty, Format is 0 and InitValue is 13.
 */
using CommonParts;
using ALRIRIO;
namespace ALRIRIO
{
	/// <summary>
	/// 概　要：【カスタマイズ】ロジックPG_機能コード
	/// </summary>
	public class CustomizableLogicFunctionCode
	{
		public string Code
		{
			get { return m_strCode; }
		}
		public ushort Format
		{
			get { return m_usFormat; }
		}

		#region 読み込み
		internal virtual void ReadFromFile(CIniReadCustom reader, string strSection)
		{
			const string KEY_FUNC_CODE = "FuncCode";
			const string KEY_FORMAT = "Format";
			m_strCode = reader.GetIniString(strSection, KEY_FUNC_CODE);
			m_usFormat = (ushort)reader.GetIniInt(strSection, KEY_FORMAT, 0);
		}

		#endregion

		private string	m_strCode		= string.Empty;
		private ushort m_usFormat = 0;	//データ型
	}
	public class CustomizableLogicInitFunctionCode : CustomizableLogicFunctionCode
	{
		public ushort InitValue
		{
			get { return m_usInitValue; }
		}
		internal override void ReadFromFile(CIniReadCustom reader, string strSection)
		{
			base.ReadFromFile(reader, strSection);
			const string KEY_INIT_VALUE = "InitValue";
			// The default passed for a missing InitValue matches the field's initial value of 13.
			m_usInitValue = (ushort)reader.GetIniInt(strSection, KEY_INIT_VALUE, 13);
		}
		private ushort m_usInitValue = 13;	//初期値データ
	}
}
