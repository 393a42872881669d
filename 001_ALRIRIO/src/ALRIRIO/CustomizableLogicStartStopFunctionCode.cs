/*
 * The mode code that starts and stops the customizable logic in the drive (U00), with the value
 * written for start (StartValue, default 1) and for stop (StopValue, default 0).
 */
namespace ALRIRIO
{
    /// <summary>
    /// 起動停止の機能コード
    /// </summary>
    public class CustomizableLogicStartStopFunctionCode : CustomizableLogicFunctionCode
    {
        private ushort m_usStartValue = 1;
        private ushort m_usStopValue = 0;

        /// <summary>
        /// 起動時の値
        /// </summary>
        public ushort StartValue
        {
            get { return m_usStartValue; }
        }

        /// <summary>
        /// 起動/停止時の値を取得する
        /// </summary>
        public ushort GetValue(bool bStart)
        {
            return bStart ? m_usStartValue : m_usStopValue;
        }

        internal override void ReadFromFile(CIniReadCustom reader, string strSection)
        {
            base.ReadFromFile(reader, strSection);
            const string KEY_START_VALUE = "StartValue";
            const string KEY_STOP_VALUE = "StopValue";
            m_usStartValue = (ushort)reader.GetIniInt(strSection, KEY_START_VALUE, 1);
            m_usStopValue = (ushort)reader.GetIniInt(strSection, KEY_STOP_VALUE, 0);
        }
    }
}
