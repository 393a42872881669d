/*
 * A run of function codes read from one ini section: a header (letters such as "U"), the number
 * of the first code (Start) and the number of blocks (BlockNum). Each block holds a fixed count of
 * consecutive codes, so block n (from 1) begins at Start + (n - 1) * count.
 */
namespace ALRIRIO
{
    /// <summary>
    /// 機能コードグループ
    /// </summary>
    public abstract class CustomizableLogicFunctionCodeGroup
    {
        private const string KEY_HEADER = "Header";
        private const string KEY_START = "Start";
        private const string KEY_BLOCK_NUM = "BlockNum";

        /// <summary>
        /// 1ブロック当たりの機能コード数
        /// </summary>
        private readonly int m_nCodeInGroup;

        private string m_strHeader = string.Empty;
        private int m_nStart;
        private int m_nBlockNum;

        protected CustomizableLogicFunctionCodeGroup(int nCodeInGroup)
        {
            m_nCodeInGroup = nCodeInGroup;
        }

        /// <summary>
        /// iniファイルのセクション名
        /// </summary>
        protected abstract string IniSection { get; }

        /// <summary>
        /// 機能コードのヘッダ（英字部）
        /// </summary>
        protected string Header
        {
            get { return m_strHeader; }
        }

        /// <summary>
        /// 先頭の機能コード番号
        /// </summary>
        protected int Start
        {
            get { return m_nStart; }
        }

        /// <summary>
        /// ブロック数
        /// </summary>
        protected int BlockNum
        {
            get { return m_nBlockNum; }
        }

        /// <summary>
        /// ブロック番号（1～）とブロック内の位置から機能コードを取得する
        /// </summary>
        protected string GetFunctionCode(int nIndex, int nOffset)
        {
            return string.Format("{0}{1:D2}", m_strHeader, m_nStart + (nIndex - 1) * m_nCodeInGroup + nOffset);
        }

        /// <summary>
        /// iniファイルから読み込む
        /// </summary>
        internal virtual void ReadFromFile(CIniReadCustom reader)
        {
            m_strHeader = reader.GetIniString(IniSection, KEY_HEADER);
            m_nStart = reader.GetIniInt(IniSection, KEY_START, 0);
            m_nBlockNum = reader.GetIniInt(IniSection, KEY_BLOCK_NUM, 0);
        }
    }
}
