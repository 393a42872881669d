namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック シンボル出力機能
    /// </summary>
    public class CustomizableLogicOutputFunctionCode
    {
        /// <summary>
        /// 機能コード(出力)
        /// </summary>
        public string U71FunctionCode { get; set; }

        /// <summary>
        /// 機能コード(出力)
        /// </summary>
        public string U81FunctionCode { get; set; }
    }
}
