/*
 * The five codes U01..U05 of each logic step: step n uses the n-th block of five consecutive codes.
 * Steps outside 1..BlockNum have no codes.
 */
namespace ALRIRIO
{
    /// <summary>
    /// Function code group given when a logic symbol runs
    /// </summary>
    public class CustomizableLogicStepFunctionCodeGroup : CustomizableLogicFunctionCodeGroup
    {
        private const int CODE_IN_GROUP = 5;
        private const string INI_SECTION = "STEPFUNC";
        private const string KEY_FORMAT = "U0{0}Format";

        private ushort[] m_usFormats = new ushort[CODE_IN_GROUP];

        public CustomizableLogicStepFunctionCodeGroup()
            : base(CODE_IN_GROUP)
        {
        }

        public ushort U01Format { get { return m_usFormats[0]; } }
        public ushort U02Format { get { return m_usFormats[1]; } }
        public ushort U03Format { get { return m_usFormats[2]; } }
        public ushort U04Format { get { return m_usFormats[3]; } }
        public ushort U05Format { get { return m_usFormats[4]; } }

        protected override string IniSection
        {
            get { return INI_SECTION; }
        }

        /// <summary>
        /// Gets the function code of a step number (null if out of range)
        /// </summary>
        public CustomizableLogicStepFunctionCode GetFunctionCode(int nStepNo)
        {
            if (nStepNo < 1 || nStepNo > BlockNum)
            {
                return null;
            }
            CustomizableLogicStepFunctionCode code = new CustomizableLogicStepFunctionCode();
            code.U01FunctionCode = GetFunctionCode(nStepNo, 0);
            code.U02FunctionCode = GetFunctionCode(nStepNo, 1);
            code.U03FunctionCode = GetFunctionCode(nStepNo, 2);
            code.U04FunctionCode = GetFunctionCode(nStepNo, 3);
            code.U05FunctionCode = GetFunctionCode(nStepNo, 4);
            return code;
        }

        internal override void ReadFromFile(CIniReadCustom reader)
        {
            base.ReadFromFile(reader);
            for (int i = 0; i < CODE_IN_GROUP; i++)
            {
                m_usFormats[i] = (ushort)reader.GetIniInt(INI_SECTION, string.Format(KEY_FORMAT, i + 1), 0);
            }
        }
    }
}
