/*
 * Fills the combo box from function code strings. Each code for which PrdParaFuncCode.GetAddressH
 * yields a high address byte becomes an entry, with that byte as its double value. Codes it
 * rejects are dropped, and the collected entries then become this control's data source.
 */
namespace ALRIRIO {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CommonParts;

    /// <summary>
    /// ファンクションコードタイプのコンボボックス
    /// </summary>
    class CustomizableLogicFunctionCodeTypeComboBox : ComboBox {
        /// <summary>
        /// コンボボックスのアイテムをセットする
        /// </summary>
        /// <param name="functionCodeList">対象ファンクションコードのリスト</param>
        public void SetItem(List<string> functionCodeList) {
            ListControlDataSource<double> source = new ListControlDataSource<double>();
            byte addressHigh = 0;
            foreach(string functionCode in functionCodeList){
                addressHigh = 0;
                if (PrdParaFuncCode.GetAddressH(functionCode, ref addressHigh)) {
                    source.Add(functionCode, Convert.ToDouble(addressHigh));
                }
            }
            source.SetDataSource(this);
        }
    }
}
