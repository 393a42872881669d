/*
 * The five monitor codes WA00..WA04 of each logic step. A model that needs the step to be selected
 * first (NeedStepSelect=1) shows every step through the first block after the step-select code is
 * written; otherwise step n uses the n-th block.
 */
namespace ALRIRIO
{
    /// <summary>
    /// Function code group used for monitoring
    /// </summary>
    public class CustomizableLogicMonitorFunctionCodeGroup : CustomizableLogicFunctionCodeGroup
    {
        private const int CODE_IN_GROUP = 5;
        private const string INI_SECTION = "MONITORFUNC";
        private const string KEY_FORMAT = "WA0{0}Format";
        private const string KEY_NEED_STEP_SELECT = "NeedStepSelect";

        private ushort[] m_usFormats = new ushort[CODE_IN_GROUP];
        private bool m_bNeededStepSelect;

        public CustomizableLogicMonitorFunctionCodeGroup()
            : base(CODE_IN_GROUP)
        {
        }

        public ushort WA00Format { get { return m_usFormats[0]; } }
        public ushort WA01Format { get { return m_usFormats[1]; } }
        public ushort WA02Format { get { return m_usFormats[2]; } }
        public ushort WA03Format { get { return m_usFormats[3]; } }
        public ushort WA04Format { get { return m_usFormats[4]; } }

        /// <summary>
        /// Whether the step selection must be written before monitoring
        /// </summary>
        public bool IsNeededStepSelect
        {
            get { return m_bNeededStepSelect; }
        }

        protected override string IniSection
        {
            get { return INI_SECTION; }
        }

        /// <summary>
        /// Gets the monitor function code of a step number (null if out of range)
        /// </summary>
        public CustomizableLogicMonitorFunctionCode GetFunctionCode(int nStepNo)
        {
            int nIndex = m_bNeededStepSelect ? 1 : nStepNo;
            if (nStepNo < 1 || nIndex > BlockNum)
            {
                return null;
            }
            CustomizableLogicMonitorFunctionCode code = new CustomizableLogicMonitorFunctionCode();
            code.WA00FunctionCode = GetFunctionCode(nIndex, 0);
            code.WA01FunctionCode = GetFunctionCode(nIndex, 1);
            code.WA02FunctionCode = GetFunctionCode(nIndex, 2);
            code.WA03FunctionCode = GetFunctionCode(nIndex, 3);
            code.WA04FunctionCode = GetFunctionCode(nIndex, 4);
            return code;
        }

        internal override void ReadFromFile(CIniReadCustom reader)
        {
            base.ReadFromFile(reader);
            for (int i = 0; i < CODE_IN_GROUP; i++)
            {
                m_usFormats[i] = (ushort)reader.GetIniInt(INI_SECTION, string.Format(KEY_FORMAT, i), 0);
            }
            m_bNeededStepSelect = reader.GetIniInt(INI_SECTION, KEY_NEED_STEP_SELECT, 0) == 1;
        }
    }
}
