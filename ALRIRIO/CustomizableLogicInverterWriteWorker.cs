/*
 * Writes function codes to an inverter on a background thread and reports the outcome as a Results
 * value in e.Result. SetParameter has to be called before the worker runs: it sets the
 * initialisation code, appends the codes to write and returns the total progress count. OnDoWork
 * writes the initialisation code first and then the list, one code per request or in batches
 * depending on the base class's access flag. The helpers signal every failure and cancellation by
 * throwing InnerException, which OnDoWork turns into the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジックインバータ書き込みワーカー
    /// </summary>
    internal class CustomizableLogicInverterWriteWorker : CustomizableLogicOnlineWorker
    {
        #region [Enum]
        /// <summary>
        /// 書き込み結果
        /// </summary>
        public enum Results
        {
            /// <summary>
            /// 書き込み成功
            /// </summary>
            Succeeded,
            /// <summary>
            /// キャンセル
            /// </summary>
            Canceled,
            /// <summary>
            /// 書き込み失敗
            /// </summary>
            Failed_Write,
            /// <summary>
            /// 書き込み失敗（運転中）
            /// </summary>
            Failed_Runnning,
        }
        #endregion

        #region [InnerException]
        /// <summary>
        /// インナー例外
        /// </summary>
        private class InnerException : Exception
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="eResult">書き込み結果</param>
            public InnerException(Results eResult)
            {
                // The result travels with the exception to the catch in OnDoWork, which copies it
                // into e.Result.
                this.Result = eResult;
            }

            // 書き込み結果
            public Results Result { get; private set; }
        }
        #endregion

        #region [Members]
        /// <summary>
        /// FC初期化ファンクションコード
        /// </summary>
        private PrdParaFuncCode m_funcInit = new PrdParaFuncCode();
        /// <summary>
        /// ファンクションコードリスト
        /// </summary>
        private PrdParaMonFuncList m_funcCodeList = new PrdParaMonFuncList();
        #endregion

        #region [Constructor Destructor]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="logger">ロガー</param>
        public CustomizableLogicInverterWriteWorker(ICustomizableLogicLogger logger)
            : base(logger)
        {
        }
        #endregion

        #region [Method]
        #region [Public Mehod]
        /// <summary>
        /// 書込みファンクションコード設定
        /// </summary>
        /// <param name="kisyuIni">機種iniファイル情報</param>
        /// <param name="writeCodeList">ロード対象ファンクションコードリスト</param>
        /// <returns>総プログレス値</returns>
        public int SetParameter(CustomizableLogicKisyuIni kisyuIni, PrdParaMonFuncList writeCodeList)
        {
            this.ResetProgress();

            // 初期化ファンクションコード
            m_funcInit.Initialize(kisyuIni.InitFuncCode.Code, kisyuIni.InitFuncCode.InitValue);
            // One progress step is counted for the initialisation write.
            m_nTotalProgress++;

            // ロード対象ファンクションコードリスト
            m_funcCodeList.AddRange(writeCodeList);
            // Plus one step per code to write, so 10 codes give a total of 11.
            m_nTotalProgress += m_funcCodeList.Count;

            // U107を最後に書込むため
            m_funcCodeList.Sort();
            PrdParaFuncCode refSPFsetFuncCode = null;
            foreach (PrdParaFuncCode refFuncCode in m_funcCodeList)
            {
                if (refFuncCode.FuncCode == "U107")
                {
                    refSPFsetFuncCode = refFuncCode;
                }
            }
            if (refSPFsetFuncCode != null)
            {
                m_funcCodeList.Remove(refSPFsetFuncCode);
                m_funcCodeList.Add(refSPFsetFuncCode);
            }

            return m_nTotalProgress;
        }
        #endregion

        #region [Private Method During Do Work]
        /// <summary>
        /// 初期化値書き込み
        /// </summary>
        private void WriteInit(CustomizableLogicOnline online)
        {
            if (online.WriteFunctionCode(m_funcInit, true))
            {
                this.OnProgressChanged(new ProgressChangedEventArgs(this.UpdateProgress(), null));
            }
            else
            {
                // The status left on the initialisation code decides whether the failure is
                // reported as running or as a plain write failure.
                if (CustomizableLogicAdaptor.IsRunning(m_funcInit.Status))
                {
                    throw new InnerException(Results.Failed_Runnning);
                }
                else
                {
                    throw new InnerException(Results.Failed_Write);
                }
            }
        }

        /// <summary>
        /// 1Settingアクセスによる書き込み
        /// </summary>
        private void WriteSingle(CustomizableLogicOnline online)
        {
            foreach (PrdParaFuncCode funcCode in m_funcCodeList)
            {
                // Cancellation is checked before each code; codes already written stay written.
                if (this.CancellationPending)
                {
                    throw new InnerException(Results.Canceled);
                }

                if (online.WriteFunctionCode(funcCode, true))
                {
                    this.OnProgressChanged(new ProgressChangedEventArgs(this.UpdateProgress(), null));
                }
                else
                {
                    // The first failed code stops the loop, and the remaining codes are not
                    // attempted.
                    throw new InnerException(Results.Failed_Write);
                }
            }
        }
        /// <summary>
        /// 複数Settingアクセスによる書き込み
        /// </summary>
        private void WritePlurality(CustomizableLogicOnline online)
        {
            List<PrdParaMonFuncList> aryFuncCodeList = m_funcCodeList.Divide(m_nPluralityFuncCodeNum);
            foreach (PrdParaMonFuncList funcCodeList in aryFuncCodeList)
            {
                if (this.CancellationPending)
                {
                    throw new InnerException(Results.Canceled);
                }

                if (online.WriteFunctionCodes(funcCodeList, true))
                {
                    // Progress advances by each batch's size, so the batches together add one step
                    // per code, matching the total from SetParameter.
                    this.OnProgressChanged(new ProgressChangedEventArgs(this.UpdateProgress(funcCodeList.Count), null));
                }
                else
                {
                    throw new InnerException(Results.Failed_Write);
                }
            }
        }
        #endregion
        #endregion

        #region [Event Function]
        #region [BackgroundWorker]
        /// <summary>
        /// 実行
        /// </summary>
        ///<param name="e">イベント引数</param>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);

            try
            {

                // The connection uses the logger and station number held by the base class.
                CustomizableLogicOnline online = new CustomizableLogicOnline(m_logger, m_sKyoku);
                // 初期化書込み
                this.WriteInit(online);

                // 書込み
                if (m_bPluralityAccess)
                {
                    this.WritePlurality(online);
                }
                else
                {
                    this.WriteSingle(online);
                }

                e.Result = Results.Succeeded;
            }
            catch(InnerException err)
            {
                e.Result = err.Result;
                // Only a user cancellation sets e.Cancel; write failures and running-state
                // failures leave it false.
                e.Cancel = (err.Result == Results.Canceled);
            }
            catch (Exception err)
            {
                // Any other exception counts as a write failure, and its message is logged as an
                // error.
                e.Result = Results.Failed_Write;

                // インバータ書込み失敗
                string[] Args = {err.Message};
                string strMsg = string.Format(CustomizableLogicResources.WriteToInverter_Exception, Args);
                m_logger.LogWriterError(strMsg);
            }
        }
        #endregion
        #endregion
    }
}
