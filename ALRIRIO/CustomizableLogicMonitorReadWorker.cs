/*
 * Runs the monitoring poll loop on a background worker until cancellation is requested. On each
 * pass it raises FunctionCodeRequest with a new manager so that subscribers can register the codes
 * to read. It copies out the step-select code and the sorted monitor code list, and writes the
 * step number to the inverter when one is requested. Then it reads the codes either in plurality
 * groups or in serial batches, depending on the PluralityAccess flag. Every pass that gets past
 * the step write reports the list and its elapsed time through ProgressChanged.
 */
using System;
using System.ComponentModel;

namespace ALRIRIO
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly.
    /// </summary>
    class CustomizableLogicMonitorReadWorker : CustomizableLogicOnlineWorker
    {
        #region イベント関連

        /// <summary>
        /// モニタリング機能コード情報ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void FunctionCodeEventHandler(object sender, FunctionCodeEventArgs e);

        /// <summary>
        ///  モニタリング機能コードイベント 
        /// </summary>
        public event FunctionCodeEventHandler FunctionCodeRequest;

        /// <summary>
        /// モニタリング機能コードイベント引数
        /// </summary>
        public class FunctionCodeEventArgs : EventArgs
        {
            /// <summary>
            /// モニタリング機能コード管理クラス
            /// </summary>
            public CustomizableLogicMonitorFunctionCodeManager MonitorFuncCodeManager
            {
                // Each event raise builds a new args object, so this manager starts empty on every
                // poll cycle.
                get { return m_monitorFuncCodeMng; }
            }
            private CustomizableLogicMonitorFunctionCodeManager m_monitorFuncCodeMng = new CustomizableLogicMonitorFunctionCodeManager();
        }

        /// <summary>
        /// モニタ情報進捗通知用クラス
        /// </summary>
        public class ProgressResult
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="funcCodeListMonitor">モニタ情報</param>
            /// <param name="span">読み込み時間</param>
            public ProgressResult(PrdParaMonFuncList funcCodeListMonitor, TimeSpan span)
            {
                // Stores the list reference handed in by the worker.
                m_funcCodeListMonitor = funcCodeListMonitor;
                m_span = span;
            }

            /// <summary>
            /// モニタ情報
            /// </summary>
            public PrdParaMonFuncList MonitorFuncCodeList
            {
                get { return m_funcCodeListMonitor; }
            }

            /// <summary>
            /// 機能コード読み込み時間
            /// </summary>
            public long FunctionCodeReadTime
            {
                // The fractional part of the milliseconds is dropped; for example, 152.7 ms is
                // reported as 152.
                get { return (long)m_span.TotalMilliseconds; }
            }

            /// <summary>
            /// モニタ情報
            /// </summary>
            private PrdParaMonFuncList m_funcCodeListMonitor;

            /// <summary>
            /// 機能コード読み込み時間
            /// </summary>
            private TimeSpan m_span = new TimeSpan();
        }

        #endregion

        /// <summary>
        /// 表示ステップ番号を書き込むかどうか
        /// </summary>
        private bool m_bWriteMonitorStep;

        /// <summary>
        /// 表示ステップ番号の機能コード
        /// </summary>
        private PrdParaFuncCode m_funcCodeStepSelect = new PrdParaFuncCode();

        /// <summary>
        /// モニタリング機能コードリスト
        /// </summary>
        private PrdParaMonFuncList m_funcCodeListMonitor = new PrdParaMonFuncList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger">ログ用</param>
        public CustomizableLogicMonitorReadWorker(ICustomizableLogicLogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// モニタリング対象の機能コードを収集する
        /// </summary>
        /// <returns>結果(0のみ)</returns>
        private int CollectFunctonCode()
        {
            // Always 0, and the caller ignores it.
            int nRet = 0;

            // State from the previous cycle is reset first, so a cycle with no subscriber ends
            // with the step write off and an empty list.
            m_bWriteMonitorStep = false;
            m_funcCodeStepSelect.Initialize();
            m_funcCodeListMonitor.Clear();

            // イベント発行
            if (FunctionCodeRequest != null)
            {
                FunctionCodeEventArgs fcde = new FunctionCodeEventArgs();
                // Subscribers fill the manager synchronously during this call, and everything
                // below reads the manager after they have returned.
                FunctionCodeRequest(this, fcde);

                // 表示ステップ番号の処理

                m_bWriteMonitorStep = fcde.MonitorFuncCodeManager.IsWriteMonitorStep;
                // The step-select code and value are copied only when a step write was requested;
                // otherwise they stay as set by Initialize.
                if (m_bWriteMonitorStep == true)
                {
                    m_funcCodeStepSelect.FuncCode = fcde.MonitorFuncCodeManager.StepSelectFunctionCode.FuncCode;
                    m_funcCodeStepSelect.Value = fcde.MonitorFuncCodeManager.StepSelectFunctionCode.Value;
                }

                // モニタリング機能コードリスト
                fcde.MonitorFuncCodeManager.GetFuncCodeList(m_funcCodeListMonitor);
                
                // 昇順にしておく
                m_funcCodeListMonitor.Sort();
            }

            return nRet;
        }

        /// <summary>
        /// ステップ番号をインバータへ書き込む
        /// </summary>
        /// <param name="online">オンラインクラスインスタンス</param>
        /// <returns>成功/失敗</returns>
        private bool WriteStepSelect(CustomizableLogicOnline online)
        {
            // Returns false when the write fails, and OnDoWork then skips this cycle's reads.
            if (online.WriteFunctionCode(m_funcCodeStepSelect, false) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// インバータからモニタリング機能コードを任意間隔で読む
        /// </summary>
        /// <param name="online">オンラインクラスインスタンス</param>
        private void ReadAny(CustomizableLogicOnline online)
        {
            // The batch size comes from m_nSerialFuncCodeNum, which is 40 unless changed.
            foreach (PrdParaFuncCodes funcCodes in m_funcCodeListMonitor.ToSerialList(m_nSerialFuncCodeNum))
            {
                online.ReadFunctionCodes(funcCodes, false);
            }
        }

        /// <summary>
        /// インバータからモニタリング機能コードを複数間隔で読む
        /// </summary>
        /// <param name="online">オンラインクラスインスタンス</param>
        private void ReadPlurality(CustomizableLogicOnline online)
        {
            // The list is split by m_nPluralityFuncCodeNum, which is 10 unless changed. The read
            // results are not checked in either read mode.
            foreach (PrdParaMonFuncList funcCodes in m_funcCodeListMonitor.Divide(m_nPluralityFuncCodeNum))
            {
                online.ReadFunctionCodes(funcCodes, false);
            }
        }

        /// <summary>
        /// モニタリング機能コードを繰り返し読み込む
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoWork(System.ComponentModel.DoWorkEventArgs e)
        {
            // The base work step runs before the polling loop starts.
            base.OnDoWork(e);

            try
            {
                // ログ ***********************************
                m_logger.LogWriter(CustomizableLogicResources.Monitor_Start, CustomizableLogicLog.LogTypes.Information);
                // ***********************************

                CustomizableLogicOnline online = new CustomizableLogicOnline(m_logger, m_sKyoku);
                // Cancellation is checked only between cycles, so a cycle that has started runs to
                // its end.
                while (CancellationPending == false)
                {
                    TimeSpan ts = new TimeSpan();
                    // The timer starts before collection, so the reported time covers the event,
                    // the step write and the reads.
                    DateTime start = DateTime.Now;

                    // モニタリング対象の機能コードを収集する
                    CollectFunctonCode();

                    // Short-circuit order matters: the step is written only when requested, and if
                    // that write fails, no read or progress report happens and the loop retries at
                    // once.
                    if (m_bWriteMonitorStep == false || WriteStepSelect(online) == true)
                    {
                        // The PluralityAccess property chooses the read mode, and it is checked
                        // again on every cycle.
                        if (m_bPluralityAccess == true)
                        {
                            ReadPlurality(online);
                        }
                        else
                        {
                            ReadAny(online);
                        }

                        DateTime end = DateTime.Now;
                        ts = end - start;

                        // 進捗通知
                        OnProgressChanged(new ProgressChangedEventArgs(0, new ProgressResult(m_funcCodeListMonitor, ts)));
                    }
                }
            }
            catch (Exception ex)
            {
                // ログ ***********************************
                m_logger.LogWriterError(String.Format(CustomizableLogicResources.Monitor_Exception, ex.Message));
                // ***********************************
                throw;
            }
            finally
            {
                // ログ ***********************************
                m_logger.LogWriter(CustomizableLogicResources.Monitor_Stopped, CustomizableLogicLog.LogTypes.Information);
                // ***********************************
            }
        }
    }
}
