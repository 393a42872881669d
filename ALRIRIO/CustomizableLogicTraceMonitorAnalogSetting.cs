/*
 * Groups the seven trace-monitor analog channels, WA01 to WA04, DI1, DI2 and DO, into one object
 * that reads them from a settings file. Each channel is created in its field initializer and
 * exposed through a getter with no setter, so callers always get the same non-null instance and
 * change its contents rather than replace it. ReadFromFile fills all seven channels in one pass
 * from a single section, each under its own key name.
 */
namespace ALRIRIO
{
    public class CustomizableLogicTraceMonitorAnalogSetting
    {
        #region Public Property

        /// <summary>
        /// Like the other six properties, this returns the same instance that ReadFromFile fills
        /// in.
        /// </summary>
        public CustomizableLogicTraceMonitorAnalogInfo WA01
        {
            get { return m_wa01; }
        }

        public CustomizableLogicTraceMonitorAnalogInfo WA02
        {
            get { return m_wa02; }
        }

        public CustomizableLogicTraceMonitorAnalogInfo WA03
        {
            get { return m_wa03; }
        }

        public CustomizableLogicTraceMonitorAnalogInfo WA04
        {
            get { return m_wa04; }
        }

        public CustomizableLogicTraceMonitorAnalogInfo DI1
        {
            get { return m_di1; }
        }

        public CustomizableLogicTraceMonitorAnalogInfo DI2
        {
            get { return m_di2; }
        }

        public CustomizableLogicTraceMonitorAnalogInfo DO
        {
            get { return m_do; }
        }

        #endregion

        #region Private Field

        private CustomizableLogicTraceMonitorAnalogInfo m_wa01 = new CustomizableLogicTraceMonitorAnalogInfo();
        private CustomizableLogicTraceMonitorAnalogInfo m_wa02 = new CustomizableLogicTraceMonitorAnalogInfo();
        private CustomizableLogicTraceMonitorAnalogInfo m_wa03 = new CustomizableLogicTraceMonitorAnalogInfo();
        private CustomizableLogicTraceMonitorAnalogInfo m_wa04 = new CustomizableLogicTraceMonitorAnalogInfo();
        private CustomizableLogicTraceMonitorAnalogInfo m_di1 = new CustomizableLogicTraceMonitorAnalogInfo();
        private CustomizableLogicTraceMonitorAnalogInfo m_di2 = new CustomizableLogicTraceMonitorAnalogInfo();
        private CustomizableLogicTraceMonitorAnalogInfo m_do = new CustomizableLogicTraceMonitorAnalogInfo();

        #endregion

        #region Internal method

        /// <summary>
        /// All channels read from the same strSection and are told apart only by the key names
        /// passed below. Keep each name matched to its field, because a swapped name would load one
        /// channel's settings into another without any error. This method adds no checks of its
        /// own, so how missing keys are handled depends on each channel's ReadFromFile.
        /// </summary>
        internal void ReadFromFile(CIniReadCustom reader, string strSection)
        {
            m_wa01.ReadFromFile(reader, strSection, "WA01");
            m_wa02.ReadFromFile(reader, strSection, "WA02");
            m_wa03.ReadFromFile(reader, strSection, "WA03");
            m_wa04.ReadFromFile(reader, strSection, "WA04");
            m_di1.ReadFromFile(reader, strSection, "DI1");
            m_di2.ReadFromFile(reader, strSection, "DI2");
            m_do.ReadFromFile(reader, strSection, "DO");
        }

        #endregion
    }
}
