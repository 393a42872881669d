/*
 * A special-function code list that differs from its base only by returning the section name
 * SPECIALFUNCWRITE through the Section override.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// 特殊機能設定コードリスト（WRITE用）
    /// </summary>
    public class CustomizableLogicSpecialFunctionCodeWriteList : CustomizableLogicSpecialFunctionCodeList
    {
        private const string SECTION = "SPECIALFUNCWRITE";
        
        protected override string Section
        {
            get { return SECTION; }
        }
    }
}
