/*
 * A run of function codes read from one ini section: a header (letters such as "U"), the number
 * of the first code (Start) and the number of blocks (BlockNum). Each block holds a fixed count of
 * consecutive codes, so block n (from 1) begins at Start + (n - 1) * count.
 */
namespace ALRIRIO
{
    /// <summary>
    /// Function code group
    /// </summary>
    public abstract class CustomizableLogicFunctionCodeGroup
    {
        private const string KEY_HEADER = "Header";
        private const string KEY_START = "Start";
        private const string KEY_BLOCK_NUM = "BlockNum";

        /// <summary>
        /// Function codes per block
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
        /// Section name in the ini file
        /// </summary>
        protected abstract string IniSection { get; }

        /// <summary>
        /// Function code header (letter part)
        /// </summary>
        protected string Header
        {
            get { return m_strHeader; }
        }

        /// <summary>
        /// First function code number
        /// </summary>
        protected int Start
        {
            get { return m_nStart; }
        }

        /// <summary>
        /// Number of blocks
        /// </summary>
        protected int BlockNum
        {
            get { return m_nBlockNum; }
        }

        /// <summary>
        /// Gets a function code from the block number (from 1) and the position in the block
        /// </summary>
        protected string GetFunctionCode(int nIndex, int nOffset)
        {
            return string.Format("{0}{1:D2}", m_strHeader, m_nStart + (nIndex - 1) * m_nCodeInGroup + nOffset);
        }

        /// <summary>
        /// Reads from the ini file
        /// </summary>
        internal virtual void ReadFromFile(CIniReadCustom reader)
        {
            m_strHeader = reader.GetIniString(IniSection, KEY_HEADER);
            m_nStart = reader.GetIniInt(IniSection, KEY_START, 0);
            m_nBlockNum = reader.GetIniInt(IniSection, KEY_BLOCK_NUM, 0);
        }
    }
}
