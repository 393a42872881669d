/*
 * The step counts a new project of the model may use ([STEPNUM] Count, StepNum{i}), offered in
 * the model-selection dialog.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// Step count that can be chosen at startup
    /// </summary>
    public class CustomizableLogicSelectableStepNum
    {
        public CustomizableLogicSelectableStepNum(int nMaxNumStep)
        {
            MaxNumStep = nMaxNumStep;
        }

        /// <summary>
        /// Maximum number of steps
        /// </summary>
        public int MaxNumStep { get; private set; }
    }

    /// <summary>
    /// List of step counts that can be chosen at startup
    /// </summary>
    public class CustomizableLogicSelectableStepNumList : CustomizableLogicCountIni, IEnumerable<CustomizableLogicSelectableStepNum>
    {
        private const string SECTION = "STEPNUM";
        private const string KEY_STEP_NUM_FORMAT = "StepNum{0}";

        private List<CustomizableLogicSelectableStepNum> m_list = new List<CustomizableLogicSelectableStepNum>();

        protected override string Section
        {
            get { return SECTION; }
        }

        internal override void ReadFromFile(CIniReadCustom reader)
        {
            m_list.Clear();
            base.ReadFromFile(reader);
        }

        internal override void ReadOneKey(CIniReadCustom reader, int nIndex)
        {
            int nMaxNumStep = reader.GetIniInt(SECTION, string.Format(KEY_STEP_NUM_FORMAT, nIndex), 0);
            if (nMaxNumStep > 0)
            {
                m_list.Add(new CustomizableLogicSelectableStepNum(nMaxNumStep));
            }
        }

        public IEnumerator<CustomizableLogicSelectableStepNum> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }
}
