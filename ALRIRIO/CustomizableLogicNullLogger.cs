namespace ALRIRIO
{
    /// <summary>
    /// @file
    /// @brief どこにもログを出力しない ICustomizableLogicLogger の実装です。
    ///
    /// どこにもログを出力しない ICustomizableLogicLogger の実装です。
    /// </summary>
    public sealed class CustomizableLogicNullLogger : ICustomizableLogicLogger
    {
        /// <summary>
        /// エラーログに指定した文字列を書き込みます。
        /// 何も行いません。
        /// </summary>
        /// <param name="strMessage">
        /// エラーログとして出力するメッセージ
        /// </param>
        public void LogWriterError(string strMessage)
        {
        }

        /// <summary>
        /// 情報ログに指定した文字列を書き込みます。
        /// 何も行いません。
        /// </summary>
        public void LogWriter(string strMessage)
        {
        }

        /// <summary>
        /// デバッグログ、またはアクセスログに指定した文字列を書き込みます。
        /// 何も行いません。
        /// </summary>
        /// <param name="strMessage">
        /// デバッグログ、またはアクセスログとして出力するメッセージ
        /// </param>
        /// <param name="logType">
        /// ログ種別
        /// </param>
        public void LogWriter(string strMessage, CustomizableLogicLog.LogTypes logType)
        {
        }

        /// <summary>
        /// デバッグログ、またはアクセスログに指定した文字列を書き込みます。
        /// 何も行いません。
        /// </summary>
        /// <param name="strMessage">
        /// デバッグログ、またはアクセスログとして出力するメッセージ
        /// </param>
        /// <param name="logType">
        /// ログ種別
        /// </param>
        /// <param name="logLevel">
        /// ログレベル
        /// </param>
        public void LogWriter(string strMessage, CustomizableLogicLog.LogTypes logType, int logLevel)
        {
        }

        /// <summary>
        /// logType に設定されている情報に従って、ログメッセージを出力します。
        /// 何も行いません。
        /// </summary>
        /// <param name="log">
        /// ログメッセージと出力先の情報が設定されているオブジェクト
        /// </param>
        public void LogWriter(CustomizableLogicLog log)
        {
        }
    }
}
