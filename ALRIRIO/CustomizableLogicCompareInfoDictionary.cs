/*
 * Keeps one compare entry per function code, keyed by the code string. SetSourceInfo and
 * SetDestinationInfo only fill entries that already exist, so SetCompareFunctionCode must run
 * first to choose the codes. It takes each code in the model's collection that the initial-value
 * dictionary marks as a compare target, and seeds an entry with its code, data format and default
 * value. CreateReadFunctionCodeList then turns the chosen keys into the list of codes to read.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// 照合対象情報群
    /// </summary>
    /// <remarks>
    /// キーをファンクションコードとしたディクショナリ
    /// </remarks>
    public class CustomizableLogicCompareInfoDictionary : Dictionary<string, CustomizableLogicCompareInfo>
    {
        #region [Method]
        #region [Public Method]
        /// <summary>
        /// 照合対象ファンクションコードの設定
        /// </summary>
        /// <param name="funcCodeCollection">機種別ファンクションコードコレクション</param>
        /// <param name="initialDictionary">照合初期値対象情報</param>
        public void SetCompareFunctionCode(WrapFuncCodeCollection funcCodeCollection, CustomizableLogicCompareFunctionCodeDictionary initialDictionary)
        {
            // On a CustomizableLogicCompareResult this call binds to Dictionary.Clear, not to that
            // class's hiding new Clear, so only the entries are removed; its names, times, models
            // and symbol flags stay as they were.
            this.Clear();

            // ファンクションコードが照合対象か
            foreach (WrapFuncCode refFuncCode in funcCodeCollection.getFuncCodes())
            {
                if (initialDictionary.IsCompareTarget(refFuncCode.getCode()))
                {
                    // The indexer overwrites instead of throwing, so a code listed twice keeps the
                    // entry built from its last occurrence.
                    this[refFuncCode.getCode()] = new CustomizableLogicCompareInfo(refFuncCode.getCode(), refFuncCode.getDataFormat(), refFuncCode.getDefaltValue());
                }
            }
        }
        /// <summary>
        /// 読込みファンクションコードリストの作成
        /// </summary>
        public PrdParaMonFuncList CreateReadFunctionCodeList()
        {
            PrdParaMonFuncList funcCodeList = new PrdParaMonFuncList();
            foreach (string strFuncCode in this.Keys)
            {
                funcCodeList.Add(new PrdParaFuncCode(strFuncCode));
            }

            return funcCodeList;
        }
        /// <summary>
        /// 照合先情報の設定
        /// </summary>
        /// <param name="funcCode">照合先ファンクションコード情報</param>
        /// <param name="symbol">照合先シンボル情報</param>
        public void SetSourceInfo(PrdParaFuncCode funcCode, CustomizableLogicSymbolControl symbol)
        {
            // Codes that were not chosen as compare targets are silently ignored, here and in
            // SetDestinationInfo.
            if (this.ContainsKey(funcCode.FuncCode))
            {
                this[funcCode.FuncCode].SetSourceInfo(funcCode.Value, symbol);
            }
        }
        /// <summary>
        /// 照合元情報の設定
        /// </summary>
        /// <param name="funcCode">照合元ファンクションコード情報</param>
        public void SetDestinationInfo(PrdParaFuncCode funcCode)
        {
            if (this.ContainsKey(funcCode.FuncCode))
            {
                this[funcCode.FuncCode].SetDestinationInfo(funcCode.Value);
            }
        }
        #endregion
        #endregion
    }
}
