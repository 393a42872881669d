/*
 * Wraps the function-code read and write calls of CustomizableLogicAdaptor for the one m_sKyoku
 * value fixed at construction, optionally logging each result through the stored logger. Each
 * public method first calls the adaptor, then, when bWriteLog is true, hands the single code or
 * the collection to an OutputReadLog or OutputWriteLog overload, and finally returns the adaptor's
 * success flag unchanged. The collection overloads loop over the codes and log each one with the
 * same overall flag, so one failed batch yields one failure entry per code. The one-argument
 * constructor supplies CustomizableLogicNullLogger, which discards every message.
 */
namespace ALRIRIO
{
    /// <summary>
    /// @file
    /// @brief デジタルオペレータロジック作成支援ツール向けオンライン読み書きインタフェースです。
    ///
    /// デジタルオペレータロジック作成支援ツール向けオンライン読み書きインタフェースです。
    /// </summary>
    public class CustomizableLogicOnline
    {
        /// <summary>
        /// Never replaced after construction; with the one-argument constructor it is a logger that
        /// does nothing, so log calls need no extra check.
        /// </summary>
        private ICustomizableLogicLogger m_logger;
        /// <summary>
        /// Passed to every adaptor call and used as the first format argument of every log message.
        /// </summary>
        private short                    m_sKyoku;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="logger">
        /// ログ書き込みオブジェクト
        /// </param>
        /// <param name="sKyoku">
        /// 局番
        /// </param>
        public CustomizableLogicOnline(ICustomizableLogicLogger logger, short sKyoku)
        {
            // Stored as given, without a null check; a null logger would fail only when a log
            // entry is written.
            m_logger = logger;
            m_sKyoku = sKyoku;
        }

        /// <summary>
        /// ログ書き込みオブジェクトを用いないコンストラクタです。
        /// </summary>
        /// <param name="sKyoku">
        /// 局番
        /// </param>
        public CustomizableLogicOnline(short sKyoku) : this(new CustomizableLogicNullLogger(), sKyoku)
        {
        }

        /// <summary>
        /// ログ書き込みオブジェクトを取得します。
        /// </summary>
        public ICustomizableLogicLogger Logger
        {
            get
            {
                return m_logger;
            }
        }

        /// <summary>
        /// デジタルオペレータからファンクションコードを 1 つ読み込みます。
        /// </summary>
        /// <param name="readFunc">
        /// 読み込む対象のファンクションコード
        /// </param>
        /// <param name="bWriteLog">
        /// true にすると読み込み結果がログに出力されます。
        /// </param>
        /// <returns>
        /// 成功した場合は true 、失敗した場合は false です。
        /// </returns>
        public bool ReadFunctionCode(PrdParaFuncCode readFunc, bool bWriteLog)
        {
            // The log is written after the read, so it shows the Value and Status the adaptor left
            // in readFunc.
            bool bResult = CustomizableLogicAdaptor.ReadFuncCode(m_sKyoku, readFunc);

            if (bWriteLog)
            {
                OutputReadLog(readFunc, bResult);
            }

            return bResult;
        }

        /// <summary>
        /// デジタルオペレータからファンクションコードを複数を読み込みます。
        /// </summary>
        /// <param name="readFuncCodes">
        /// 読み込む対象のファンクションコード
        /// </param>
        /// <param name="bWriteLog">
        /// true にすると読み込み結果がログに出力されます。
        /// </param>
        /// <returns>
        /// 成功した場合は true 、失敗した場合は false です。
        /// </returns>
        public bool ReadFunctionCodes(PrdParaFuncCodes readFuncCodes, bool bWriteLog)
        {
            bool bResult = CustomizableLogicAdaptor.ReadFuncCodes(m_sKyoku, readFuncCodes);

            if (bWriteLog)
            {
                OutputReadLog(readFuncCodes, bResult);
            }

            return bResult;
        }

        /// <summary>
        /// デジタルオペレータからファンクションコードを複数を読み込みます。
        /// CustomizableLogicInverterFunctionCodeList専用です。
        /// </summary>
        /// <param name="readFuncList">
        /// 読み込む対象のファンクションコード
        /// </param>
        /// <param name="bWriteLog">
        /// true にすると読み込み結果がログに出力されます。
        /// </param>
        /// <returns>
        /// 成功した場合は true 、失敗した場合は false です。
        /// </returns>
        public bool ReadFunctionCodes(PrdParaMonFuncList readFuncList, bool bWriteLog)
        {
            // The third argument is false here but true in WriteFunctionCodes; what it controls is
            // decided inside the adaptor.
            bool bResult = CustomizableLogicAdaptor.ReadMonFuncCodes(m_sKyoku, readFuncList, false);

            if (bWriteLog)
            {
                OutputReadLog(readFuncList, bResult);
            }

            return bResult;
        }
        /// <summary>
        /// デジタルオペレータにファンクションコードを 1 つ書き込みます。
        /// </summary>
        /// <param name="writeFunc">
        /// 書き込む対象のファンクションコード
        /// </param>
        /// <param name="bWriteLog">
        /// true にすると書き込み結果がログに出力されます。
        /// </param>
        /// <returns>
        /// 成功した場合は true 、失敗した場合は false です。
        /// </returns>
        public bool WriteFunctionCode(PrdParaFuncCode writeFunc, bool bWriteLog)
        {
            // bResult is returned unchanged whether or not a log entry is written.
            bool bResult = CustomizableLogicAdaptor.WriteFuncCode(m_sKyoku, writeFunc);

            if (bWriteLog)
            {
                OutputWriteLog(writeFunc, bResult);
            }

            return bResult;
        }

        /// <summary>
        /// デジタルオペレータにファンクションコードを複数を書き込みます。
        /// CustomizableLogicInverterFunctionCodeList専用です。
        /// </summary>
        /// <param name="writeFuncList">
        /// 書き込む対象のファンクションコード
        /// </param>
        /// <param name="bWriteLog">
        /// true にすると書き込み結果がログに出力されます。
        /// </param>
        /// <returns>
        /// 成功した場合は true 、失敗した場合は false です。
        /// </returns>
        public bool WriteFunctionCodes(PrdParaMonFuncList writeFuncList, bool bWriteLog)
        {
            bool bResult = CustomizableLogicAdaptor.WriteMonFuncCodes(m_sKyoku, writeFuncList, true);

            if (bWriteLog)
            {
                OutputWriteLog(writeFuncList, bResult);
            }

            return bResult;
        }
        private void OutputReadLog(PrdParaFuncCode readFunc, bool bSucceeded)
        {
            if (bSucceeded)
            {
                // A success goes to the debug log at level 1 with the value read; the failure
                // branch writes to the error log and omits Value.
                m_logger.LogWriter(string.Format(CustomizableLogicResources.Common_FunctionCode_ReadSucceeded, m_sKyoku, readFunc.FuncCode, readFunc.Value, readFunc.Status), CustomizableLogicLog.LogTypes.Debug, 1);
            }
            else
            {
                m_logger.LogWriterError(string.Format(CustomizableLogicResources.Common_FunctionCode_ReadFailed, m_sKyoku, readFunc.FuncCode, readFunc.Status));
            }
        }

        private void OutputReadLog(PrdParaFuncCodes readFuncs, bool bSucceeded)
        {
            // Every code gets the same success flag, because the adaptor returns one result for
            // the whole batch; each code's Status in the message is the only per-item detail.
            foreach (PrdParaFuncCode func in readFuncs.GetFuncCodeList())
            {
                OutputReadLog(func, bSucceeded);
            }
        }

        private void OutputReadLog(PrdParaMonFuncList readFuncList, bool bSucceeded)
        {
            foreach (PrdParaFuncCode func in readFuncList)
            {
                OutputReadLog(func, bSucceeded);
            }
        }
        private void OutputWriteLog(PrdParaFuncCode writeFunc, bool bSucceeded)
        {
            if (bSucceeded)
            {
                // Unlike the read failure message, the write failure message also carries the
                // value that was to be written.
                m_logger.LogWriter(string.Format(CustomizableLogicResources.Common_FunctionCode_WriteSucceeded, m_sKyoku, writeFunc.FuncCode, writeFunc.Value, writeFunc.Status), CustomizableLogicLog.LogTypes.Debug, 1);
            }
            else
            {
                m_logger.LogWriterError(string.Format(CustomizableLogicResources.Common_FunctionCode_WriteFailed, m_sKyoku, writeFunc.FuncCode, writeFunc.Value, writeFunc.Status));
            }

        }

        private void OutputWriteLog(PrdParaFuncCodes writeFuncs, bool bSucceeded)
        {
            foreach (PrdParaFuncCode func in writeFuncs.GetFuncCodeList())
            {
                OutputWriteLog(func, bSucceeded);
            }
        }

        private void OutputWriteLog(PrdParaMonFuncList writeFuncList, bool bSucceeded)
        {
            // Each list element is taken as a PrdParaFuncCode and logged with the batch-wide
            // result.
            foreach (PrdParaFuncCode func in writeFuncList)
            {
                OutputWriteLog(func, bSucceeded);
            }
        }
    }
}
