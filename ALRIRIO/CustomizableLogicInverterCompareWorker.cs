/*
 * Reads function codes from the inverter on a background thread so they can be compared.
 * SetParameter must be called first: it fills and sorts the code list and returns the total
 * progress count. OnDoWork then opens an online session and calls ReadAny, which reads the codes
 * in chunks and reports progress with each chunk's codes as the user state. Cancellation and
 * failure inside ReadAny are thrown as the private InnerException, which OnDoWork turns into a
 * Results value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Inverter compare worker class
    /// </summary>
    public class CustomizableLogicInverterCompareWorker : CustomizableLogicOnlineWorker
    {
        #region Const enum

        /// <summary>
        /// 結果
        /// </summary>
        public enum Results
        {
            /// <summary>
            /// 成功
            /// </summary>
            Succeeded,

            /// <summary>
            /// ユーザによるキャンセル
            /// </summary>
            Canceled,

            /// <summary>
            /// 失敗
            /// </summary>
            Failed
        }

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CustomizableLogicInverterCompareWorker(ICustomizableLogicLogger logger)
            : base(logger)
        {
        }
        #endregion

        #region Public method
        /// <summary>
        ///インバータ比較用パラメータを設定
        /// </summary>
        public int SetParameter(CustomizableLogicKisyuIni kisyuIni, PrdParaMonFuncList funcCodeList)
        {
            // Call this before starting the worker; the returned total is the number of codes that
            // ReadAny will report progress against.
            ResetProgress();

            // AddRange appends to whatever m_funcCodeList already holds.
            m_funcCodeList.AddRange(funcCodeList);

            m_nTotalProgress += m_funcCodeList.Count;

            // The list is sorted before ReadAny splits it into chunks, so the chunks are built
            // from ordered codes.
            m_funcCodeList.Sort();

            return m_nTotalProgress;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Read時にインバータからファンクションコードを読み出す
        /// </summary>
        private void ReadAny(CustomizableLogicOnline online)
        {
            //  送受信するパラメータリスト
            foreach (PrdParaFuncCodes list in m_funcCodeList.ToSerialList(m_nSerialFuncCodeNum))
            {
                // Cancellation is checked only between chunks, so a read that has already started
                // always finishes before the worker stops.
                if (CancellationPending)
                {
                    throw new InnerException(Results.Canceled);
                }

                if (online.ReadFunctionCodes(list, true))
                {
                    // PrdParaMonFuncListでなければ送信できないので移し替える
                    PrdParaMonFuncList sendParaList = new PrdParaMonFuncList();
                    sendParaList.AddRange(list.GetFuncCodeList());

                    // Progress moves forward by the chunk's code count, and the user state carries
                    // the codes just read for the handler to compare.
                    OnProgressChanged(new ProgressChangedEventArgs(UpdateProgress(list.Count), sendParaList));
                }
                else
                {
                    // A failed chunk stops the whole read, and the chunks after it are never
                    // requested.
                    throw new InnerException(Results.Failed);
                }
            }
        }
        #endregion

        #region Private class

        /// <summary>
        /// InnerException class
        /// </summary>
        private class InnerException : Exception
        {
            #region Constructor

            /// <summary>
            /// Constructor
            /// </summary>
            public InnerException(Results eResult)
            {
                Result = eResult;
            }
            #endregion

            #region Property
            /// <summary>
            /// Carries the outcome from deep inside ReadAny up to OnDoWork's catch, which copies it
            /// into the worker result.
            /// </summary>
            public Results Result
            {
                get;
                private set;
            }
            #endregion

        }
        #endregion

        #region Protected method

        /// <summary>
        /// Override <see cref="BackgroundWorker.OnDoWork"/>.<br />
        /// </summary>
        /// <param name="e"><see cref="DoWorkEventArgs"/></param>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);

            try
            {
                CustomizableLogicOnline online = new CustomizableLogicOnline(m_logger, this.m_sKyoku);

                ReadAny(online);

                e.Result = Results.Succeeded;
            }
            catch (InnerException exception)
            {
                e.Result = exception.Result;
                // e.Cancel is set only for a user cancel; with BackgroundWorker, reading Result in
                // the completed handler throws when Cancelled is true, so check Cancelled first.
                e.Cancel = (exception.Result == Results.Canceled);
            }
            catch (Exception exception)
            {
                // Only unexpected exceptions are logged; a Failed result thrown from ReadAny
                // reaches the caller without a log entry here.
                e.Result = Results.Failed;

                m_logger.LogWriterError(string.Format(
                    CustomizableLogicResources.WriteToInverter_Exception, exception.Message));
            }
        }
        #endregion

        #region Private field

        /// <summary>
        /// Filled by SetParameter and read by ReadAny; the worker keeps it between runs.
        /// </summary>
        private PrdParaMonFuncList m_funcCodeList = new PrdParaMonFuncList();
        #endregion
    }
}
