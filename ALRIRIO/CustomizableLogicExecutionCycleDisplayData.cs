/*
 * Parses a comma-separated "min,max,cycle" string into an inclusive step-number range and an
 * execution cycle, then answers whether a given step number falls inside that range.
 */
using CommonParts;

namespace ALRIRIO
{
    public class CustomizableLogicExecutionCycleDisplayData
    {
        const char SEPARATOR = ',';
        const int ARRAY_NUM = 3;

        int m_nStepNumMin;
        int m_nStepNumMax;
        uint m_unExecutionCycle;

        public CustomizableLogicExecutionCycleDisplayData(string strIni)
        {
            SetDisplayData(strIni);
        }

        public uint ExecutionCycle
        {
            get
            {
                return m_unExecutionCycle;
            }
        }

        public void SetDisplayData(string strIni)
        {
            string[] strArray = strIni.Split(SEPARATOR);

            // All three fields reset to zero first, so a string without exactly three parts leaves
            // range 0..0 and cycle 0. For example, "1,10,5" gives range 1..10 and cycle 5, and
            // each conversion is given 0 as its fallback.
            m_nStepNumMin = 0;
            m_nStepNumMax = 0;
            m_unExecutionCycle = 0;

            if (strArray.Length == ARRAY_NUM)
            {
                int i = 0;
                m_nStepNumMin = ConversionFunc.toInt(strArray[i++], 0);
                m_nStepNumMax = ConversionFunc.toInt(strArray[i++], 0);
                m_unExecutionCycle = ConversionFunc.parse<uint>(strArray[i++], 0);
            }
        }

        /// <summary>
        /// Both ends are inclusive, so after a failed parse only step 0 matches.
        /// </summary>
        public bool Contains(int nStepNum)
        {
            return nStepNum >= m_nStepNumMin && nStepNum <= m_nStepNumMax;
        }
    }
}
