using System.Collections.Generic;

namespace ALRIRIO
{
    public class CustomizableLogicInverterFunctionCodeList : List<CustomizableLogicInverterFunctionCode>
    {
        /// <summary>
        /// Item オブジェクトの Symobol と WriteFunctionCode オブジェクトを追加する
        /// </summary>
        /// <param name="writeFuncCode">
        /// 追加する CustomizableLogicSymbolWriteFunctionCode オブジェクト
        /// </param>
        /// <param name="symbol">
        /// 追加する CustomizableLogicSymbolControl オブジェクト
        /// </param>
        public void Add(CustomizableLogicSymbolWriteFunctionCode writeFuncCode, CustomizableLogicSymbolControl symbol)
        {
            this.Add(new CustomizableLogicInverterFunctionCode(writeFuncCode, symbol));
        }

        public PrdParaMonFuncList GetFuncCodeList()
        {
            PrdParaMonFuncList list = new PrdParaMonFuncList();

            foreach (PrdParaFuncCode item in this)
            {
                list.Add(item);
            }

            return list;
        }
    }
}
