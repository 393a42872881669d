/*
 * Function code that a symbol uses for monitoring. It adds a public tag name for its XML container
 * element and a ToString that shows "Code: " followed by the stored code.
 */
namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック シンボル用 監視用機能コード
    /// </summary>
    public class CustomizableLogicSymbolMonitorFunctionCode : CustomizableLogicSymbolFunctionCode
    {
        /// <summary>
        /// XML(監視用機能コード)のタグ
        /// </summary>
        public const string XML_TAG_MONITOR_FUNCTION_CODE = "MonitorFunctionCode";

        /// <summary>
        /// 文字列
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // An empty code gives just "Code: ".
            return string.Format( "Code: {0}", m_strCode );
        }
    }
}
