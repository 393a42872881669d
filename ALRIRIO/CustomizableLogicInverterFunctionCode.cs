/*
 * Pairs a function code and value with a symbol control. The code and value are taken from a
 * write-function-code object and passed to the PrdParaFuncCode base. The symbol is stored as given
 * and can be replaced later through Symbol, so a code written to the inverter can be traced to the
 * symbol it is stored with.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// インバータ用ファンクションコード情報
    /// </summary>
    public class CustomizableLogicInverterFunctionCode:PrdParaFuncCode
    {
        #region Field      
        //-- シンボル
        private CustomizableLogicSymbolControl m_symbol;
        #endregion

        #region Property
        /// <summary>
        /// シンボル取得／設定
        /// </summary>
        public CustomizableLogicSymbolControl Symbol
        {
            get { return m_symbol; }
            set { m_symbol = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// インバータ用ファンクションコード情報コンストラクタ
        /// </summary>
        /// <param name="writeFuncCode">書き込みファンクションコード情報</param>
        /// <param name="symbol">シンボル</param>
        public CustomizableLogicInverterFunctionCode(CustomizableLogicSymbolWriteFunctionCode writeFuncCode, CustomizableLogicSymbolControl symbol)
            :base(writeFuncCode.Code, writeFuncCode.Value)
        {
            m_symbol = symbol;
        }
        #endregion
    }
}
