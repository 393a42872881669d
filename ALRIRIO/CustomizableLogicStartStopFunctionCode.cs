/*
 * The mode code that starts and stops the customizable logic in the drive (U00), with the value
 * written for start (StartValue, default 1) and for stop (StopValue, default 0).
 */
namespace ALRIRIO
{
    /// <summary>
    /// Start/stop function code
    /// </summary>
    public class CustomizableLogicStartStopFunctionCode : CustomizableLogicFunctionCode
    {
        private ushort m_usStartValue = 1;
        private ushort m_usStopValue = 0;

        /// <summary>
        /// Value at start
        /// </summary>
        public ushort StartValue
        {
            get { return m_usStartValue; }
        }

        /// <summary>
        /// Gets the value for start or stop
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
