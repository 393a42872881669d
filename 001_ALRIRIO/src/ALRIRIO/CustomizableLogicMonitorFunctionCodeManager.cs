/*
 * The monitor codes the symbols ask for in one monitor cycle: each code once, the values read from
 * the drive, and the step-select code to write first when the model needs it.
 */
using System.Collections.Generic;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// モニタリング機能コード管理
    /// </summary>
    public class CustomizableLogicMonitorFunctionCodeManager
    {
        private Dictionary<string, PrdParaFuncCode> m_funcCodeDictionary = new Dictionary<string, PrdParaFuncCode>();
        private PrdParaFuncCode m_funcCodeStepSelect = new PrdParaFuncCode();

        /// <summary>
        /// 表示ステップ番号の機能コード（書き込む場合はFuncCodeを設定する）
        /// </summary>
        public PrdParaFuncCode StepSelectFunctionCode
        {
            get { return m_funcCodeStepSelect; }
        }

        /// <summary>
        /// 表示ステップ番号を書き込むか
        /// </summary>
        public bool IsWriteMonitorStep
        {
            get { return !string.IsNullOrEmpty(m_funcCodeStepSelect.FuncCode); }
        }

        /// <summary>
        /// 読み込む機能コードを登録する
        /// </summary>
        public void Regist(string strFuncCode)
        {
            if (!string.IsNullOrEmpty(strFuncCode) && !m_funcCodeDictionary.ContainsKey(strFuncCode))
            {
                m_funcCodeDictionary[strFuncCode] = new PrdParaFuncCode(strFuncCode);
            }
        }

        /// <summary>
        /// 読み込んだ機能コードを設定する
        /// </summary>
        public void SetFuncCode(PrdParaFuncCode funcCode)
        {
            PrdParaFuncCode copy = new PrdParaFuncCode(funcCode.FuncCode, funcCode.Value);
            copy.Status = funcCode.Status;
            m_funcCodeDictionary[funcCode.FuncCode] = copy;
        }

        /// <summary>
        /// 機能コードを取得する（未登録ならnull）
        /// </summary>
        public PrdParaFuncCode GetFuncCode(string strFuncCode)
        {
            return m_funcCodeDictionary.GetValueSafety(strFuncCode);
        }

        /// <summary>
        /// 登録された機能コードをリストに追加する
        /// </summary>
        public void GetFuncCodeList(PrdParaMonFuncList funcCodeList)
        {
            funcCodeList.AddRange(m_funcCodeDictionary.Values);
        }
    }
}
