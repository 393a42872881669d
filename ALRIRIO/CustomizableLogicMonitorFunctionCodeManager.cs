/*
 * The monitor codes the symbols ask for in one monitor cycle: each code once, the values read from
 * the drive, and the step-select code to write first when the model needs it.
 */
using System.Collections.Generic;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// Monitoring function code manager
    /// </summary>
    public class CustomizableLogicMonitorFunctionCodeManager
    {
        private Dictionary<string, PrdParaFuncCode> m_funcCodeDictionary = new Dictionary<string, PrdParaFuncCode>();
        private PrdParaFuncCode m_funcCodeStepSelect = new PrdParaFuncCode();

        /// <summary>
        /// Function code of the display step number (set FuncCode when writing)
        /// </summary>
        public PrdParaFuncCode StepSelectFunctionCode
        {
            get { return m_funcCodeStepSelect; }
        }

        /// <summary>
        /// Whether to write the display step number
        /// </summary>
        public bool IsWriteMonitorStep
        {
            get { return !string.IsNullOrEmpty(m_funcCodeStepSelect.FuncCode); }
        }

        /// <summary>
        /// Registers a function code to read
        /// </summary>
        public void Regist(string strFuncCode)
        {
            if (!string.IsNullOrEmpty(strFuncCode) && !m_funcCodeDictionary.ContainsKey(strFuncCode))
            {
                m_funcCodeDictionary[strFuncCode] = new PrdParaFuncCode(strFuncCode);
            }
        }

        /// <summary>
        /// Sets the function codes that were read
        /// </summary>
        public void SetFuncCode(PrdParaFuncCode funcCode)
        {
            PrdParaFuncCode copy = new PrdParaFuncCode(funcCode.FuncCode, funcCode.Value);
            copy.Status = funcCode.Status;
            m_funcCodeDictionary[funcCode.FuncCode] = copy;
        }

        /// <summary>
        /// Gets a function code (null if not registered)
        /// </summary>
        public PrdParaFuncCode GetFuncCode(string strFuncCode)
        {
            return m_funcCodeDictionary.GetValueSafety(strFuncCode);
        }

        /// <summary>
        /// Adds the registered function codes to a list
        /// </summary>
        public void GetFuncCodeList(PrdParaMonFuncList funcCodeList)
        {
            funcCodeList.AddRange(m_funcCodeDictionary.Values);
        }
    }
}
