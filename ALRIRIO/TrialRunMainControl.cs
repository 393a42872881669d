/*
 * Drives one inverter through a trial run: the user picks a station, the control reads that
 * station's trial-run info, then a background worker scans the inverter over and over and the
 * results enable or disable the drive, reset, frequency and sequence-switch controls. The scan
 * loop runs as startMonitor, then the worker completing, then showMonitorData, then the restart
 * timer, then startMonitor again, and it keeps going while m_bQuitTrialRun is false. Each write
 * goes through requestInverterAccess, which stops the scan, runs one access method with a retry
 * dialog, and restarts the scan on success. The m_bOk flags link the scan and read results to
 * updateUIMask, and a linked terminal control gets the same masks and data.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALRIRIO
{
    /// <summary>
    /// 試運転画面のメインです
    /// </summary>
    public partial class TrialRunMainControl : TrialRunControlBase
    {
        //=====================================================================
        #region Enumeration definition

        /// <summary>
        /// インバータへのアクセスメソッドの処理結果
        /// </summary>
        private enum InverterAccessResult
        {
            /// <summary>
            /// Set explicitly to 0, so Failed is 1 and FailedWithRetry is 2. Of the three, only
            /// FailedWithRetry makes requestInverterAccess show the retry dialog.
            /// </summary>
            Succeeded = 0,                  //成功
            /// <summary>
            /// Ends requestInverterAccess's loop without a retry prompt, and because the result is
            /// not Succeeded, monitoring is not restarted.
            /// </summary>
            Failed,                         //失敗
            FailedWithRetry,                //失敗（リトライ可能）
        }


        /// <summary>
        /// インバータへのアクセスメソッドを示すデリケートです
        /// </summary>
        /// <param name="paramlist">パラメータリスト</param>
        /// <returns>インバータへのアクセスメソッドの処理結果</returns>
        private delegate InverterAccessResult InverterAccessDelegate(params object[] paramlist);

        #endregion
        //=====================================================================
        #region Private valiable

        /// <summary>
        /// 端子台を操作する画面のコントロールです
        /// </summary>
        private TrialRunTerminalControl m_oTerminalControlRef; //切り離し禁止

        /// <summary>
        /// 試運転情報のインスタンスです
        /// </summary>
        private TrialRunInfo m_oTrialRunInfo = new TrialRunInfo();

        /// <summary>
        /// インバータのシーケンス方式のローカル変数です
        /// 01から始まる値を格納します
        /// </summary>
        private ushort m_usInstructionSwitch;

        /// <summary>
        /// 多機能入出力機能の操作が可能かどうかを示すフラグです
        /// </summary>
        private bool m_bOkDriveOpe;

        /// <summary>
        /// アラーム・リセット機能の操作が可能かどうかを示すフラグです
        /// </summary>
        private bool m_bOkAlarmReset;

        /// <summary>
        /// インバータのシーケンス方式の読み出しが成功したかどうかを示すフラグです
        /// </summary>
        private bool m_bOkInstSwitch;

        /// <summary>
        /// インバータの速度指令の読み出しが成功したかどうかを示すフラグです
        /// </summary>
        private bool m_bOkFrequencyInst;

        /// <summary>
        /// 速度指令の書込みが成功したかどうかを示すフラグです
        /// </summary>
        private bool m_bWriteOpeFrequency;

        /// <summary>
        /// インバータのシーケンス方式の書込み成功したかどうかを示すフラグです
        /// </summary>
        private bool m_bWriteInstSwitch;

        /// <summary>
        /// 試運転を終了したかどうかを保持します
        /// </summary>
        private bool m_bQuitTrialRun = true;

        /// <summary>
        /// 選択している局番を保持します
        /// </summary>
        private short m_sSelectedKyoku = -1;

        /// <summary>
        /// 初回の監視処理かどうかを保持します
        /// </summary>
        private bool m_bFirstMonitor = true;

        /// <summary>
        /// 監視を再開する間隔です
        /// </summary>
        private int m_nResetInterval = 50;

        #endregion
        //=====================================================================
        #region Public property

        /// <summary>
        /// 端子台を操作する画面のコントロールを取得またはセットします
        /// </summary>
        public TrialRunTerminalControl TerminalControl
        {
            get { return m_oTerminalControlRef; }
            // The setter calls updateUIMask, so a newly linked terminal control gets its own
            // updateUIMask call at once.
            set
            {
                m_oTerminalControlRef = value;
                updateUIMask();
            }
        }


        /// <summary>
        /// 試運転操作開始担保中かを取得します
        /// </summary>
        public bool IsMonitoring
        {
            // Also true between scans while the restart timer waits, not only while a scan is
            // running.
            get { return backgroundWorker.IsBusy || timer_MonitorRestart.Enabled; }
        }


        /// <summary>
        /// 運転指令を行えるかを取得します
        /// </summary>
        public bool IsOperationInstructions
        {
            // Holds the IsOkDriveOpe value from the last monitor scan. resetFlags sets it back to
            // false.
            get { return m_bOkDriveOpe; }
        }


        /// <summary>
        /// シーケンス方式変更を行えるかを取得します
        /// </summary>
        private bool IsOkInstructionSwitch
        {
            get
            {
                // True only after one scan has completed and the combo selection differs from the
                // switch value the inverter last reported. Example: the inverter reports 2 and the
                // user picks index 3, so it is true; picking index 2 again makes it false.
                return (!m_bFirstMonitor) && (!(comboBox_InstructionSwitch.SelectedIndex == m_usInstructionSwitch));
            }
        }

        #endregion
        //=====================================================================
        #region Constructor

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public TrialRunMainControl()
        {
            // Must run first, because it creates the check boxes that the pairing calls below use.
            InitializeComponent();

            //試運転操作画面の独自の初期化処理
            checkBox_Fwd.setPairControl(new TrialRunDriveCheckBox[] { checkBox_Rev });
            // Forward and reverse name each other. Stop names both of them, but neither of them
            // names stop.
            checkBox_Rev.setPairControl(new TrialRunDriveCheckBox[] { checkBox_Fwd });
            checkBox_Stp.setPairControl(new TrialRunDriveCheckBox[] { checkBox_Fwd, checkBox_Rev });
        }

        #endregion
        //=====================================================================
        #region Public method

        /// <summary>
        /// 配下の画面部品を更新します
        /// </summary>
        public override void updateUIMask()
        {
            // The base implementation shown is empty.
            base.updateUIMask();

            //ボタンのハイライトを解除する
            if (m_bWriteOpeFrequency)
            {
                //Enable状態にないときはハイライト解除する必要がない
                if (button_FrequencyInstruction.Enabled)
                {
                    // The highlight is cleared once, after a successful frequency write, and only
                    // while the button is enabled.
                    button_FrequencyInstruction.IsHighlight = false;
                }

                // The flag is consumed even when the button was disabled, so a later pass does not
                // clear the highlight.
                m_bWriteOpeFrequency = false;
            }

            if (m_bWriteInstSwitch)
            {
                // updateInstructionSwitchUIMask, called further down in this method, sets this
                // highlight again from IsOkInstructionSwitch.
                button_InstructionSwitch.IsHighlight = false;

                m_bWriteInstSwitch = false;
            }

            //試運転操作画面の画面部品の使用可不可
            checkBox_Fwd.Enabled = m_bOkDriveOpe;
            checkBox_Rev.Enabled = m_bOkDriveOpe;
            // The stop box depends on the drive-operation flag from the scan, not on the
            // alarm-reset flag.
            checkBox_Stp.Enabled = m_bOkDriveOpe;
            // The reset box follows m_bOkAlarmReset, which is set by the read result rather than
            // by a scan. It can therefore be enabled before any scan has completed.
            checkBox_Rst.Enabled = m_bOkAlarmReset;

            // The frequency controls stay disabled until a scan reports that frequency instruction
            // is allowed.
            upDown_FrequencyInstruction.Enabled = m_bOkFrequencyInst;
            button_FrequencyInstruction.Enabled = m_bOkFrequencyInst;

            updateInstructionSwitchUIMask();

            if (m_oTerminalControlRef != null)
            {
                // The terminal control is refreshed last, after this control's flags have been
                // applied.
                m_oTerminalControlRef.updateUIMask();
            }
        }


        /// <summary>
        /// 監視開始の要求をします
        /// </summary>
        public void requestStartMonitor()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Shown from the terminal panel alone, this panel's OnVisibleChanged did not load the stations
                if (!Visible)
                {
                    reloadTargetInverter();
                }

                // Trial-run info that was already read is reused. It is read again only if it has
                // not been read yet.
                bool bSucceeded = m_oTrialRunInfo.IsReaded;

                if (!bSucceeded)
                {
                    bSucceeded = readTrialRunInfo();
                }

                if (bSucceeded)
                {
                    // Passing true makes the start wait on the worker before updateUIMask runs.
                    startMonitor(true);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// 試運転の終了を要求します
        /// </summary>
        public void requestQuitTrialRun()
        {
            // bRestartMonitor is false, so monitoring stays stopped after the quit writes.
            requestInverterAccess(
                new InverterAccessDelegate(quitTrialRun),
                false,
                true);
        }


        /// <summary>
        /// 駆動する試運転指令情報を書込みを要求します
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        public void requestWriteDriveData(object sender)
        {
            // The sender is passed as the single parameter. writeDriveData fails without a retry
            // prompt unless it receives exactly one TrialRunDriveCheckBox.
            requestInverterAccess(
                new InverterAccessDelegate(writeDriveData), true, true, sender);
        }

        #endregion
        //=====================================================================
        #region Private method

        /// <summary>
        /// 配下の画面部品を更新します
        /// シーケンス方式切替ボタンのみ試運転情報の読み出し成否に影響するので個別に作成しました
        /// </summary>
        private void updateInstructionSwitchUIMask()
        {
            // The combo is enabled only after a successful info read, and only if it holds at
            // least one item.
            comboBox_InstructionSwitch.Enabled = m_bOkInstSwitch && comboBox_InstructionSwitch.Items.Count > 0;
            button_InstructionSwitch.IsHighlight = IsOkInstructionSwitch;
            button_InstructionSwitch.Enabled = IsOkInstructionSwitch;
        }


        /// <summary>
        /// 試運転操作に必要なインバータ情報の監視を開始します
        /// </summary>
        /// <param name="bWait1Scan">監視対象インバータの更新を待つかどうか</param>
        private void startMonitor(bool bWait1Scan)
        {
            // A busy worker or unread info skips the start, but the UI mask is refreshed either
            // way.
            if (m_oTrialRunInfo.IsReaded && (!backgroundWorker.IsBusy))
            {
                //監視を再開するタイマー機能を止める
                timer_MonitorRestart.Stop();

                // Cleared before the worker starts, so the completion handler and the timer tick
                // keep the loop alive.
                m_bQuitTrialRun = false;

                // The station is assigned before RunWorkerAsync, so each scan targets the station
                // selected at the time it starts.
                backgroundWorker.TargetKyoku = m_sSelectedKyoku;
                backgroundWorker.RunWorkerAsync(m_oTrialRunInfo);

                if (bWait1Scan)
                {
                    // Blocks through waitForSingleObject on the worker before returning, so the
                    // update below sees the state after the wait.
                    TrialRunMonitorWorker.waitForSingleObject(backgroundWorker);
                }
            }

            updateUIMask();
        }


        /// <summary>
        /// 試運転操作に必要なインバータ情報の監視を終了します
        /// </summary>
        private void stopMonitor()
        {
            //監視を再開するタイマー機能を止める
            timer_MonitorRestart.Stop();

            // Cancel and wait run only when a scan is in progress. The timer was stopped first, so
            // a pending tick cannot start a new scan in the meantime.
            if (backgroundWorker.IsBusy)
            {
                TrialRunMonitorWorker.cancelAsyncSafety(backgroundWorker);
                TrialRunMonitorWorker.waitForSingleObject(backgroundWorker);
            }

            updateUIMask();
        }


        /// <summary>
        /// 表示している局番に対応する機側情報を、Kisyuファイルから読み込みます
        /// </summary>
        /// <returns>読み込みに成功したかどうか</returns>
        private bool readTrialRunInfo()
        {
            bool bResult = false;

            // The scan is stopped and the flags cleared before reading. Clearing sets
            // m_bFirstMonitor, so the next scan seeds the frequency value and the switch selection
            // again.
            stopMonitor();
            resetFlags();

            //初期化
            comboBox_InstructionSwitch.resetItems();

            // Only a KisyuReadFailed result confirmed with OK loops again. Success and the two
            // warning cases end the loop.
            bool bRetry = false;

            do
            {
                switch (m_oTrialRunInfo.readFromKisyuFile(comboBox_INV_Target.getSelectedKyoku()))
                {
                    case TrialRunInfo.ReadResult.Succeeded:
                        bResult = true;
                        bRetry = false;
                        break;
                    case TrialRunInfo.ReadResult.KisyuReadFailed:
                        bRetry = Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.WarnMsg_TrialRun_Retry) == DialogResult.OK;
                        break;
                    case TrialRunInfo.ReadResult.TrialRunDisableKisyu:
                    case TrialRunInfo.ReadResult.PathNotExists:
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TrialRun_DifferentKisyu);
                        bRetry = false;
                        break;
                }
            } while (bRetry);

            // The target function is assigned from the info even when the read failed.
            comboBox_InstructionSwitch.TargetFunction = m_oTrialRunInfo.InstructionSwitch;

            // Alarm reset and the sequence switch follow the read result directly. Drive and
            // frequency wait for a scan to report them.
            m_bOkAlarmReset = bResult;
            m_bOkInstSwitch = bResult;

            // The same DriveItems mask is passed to all four boxes, stop and reset included.
            checkBox_Fwd.setInstructionMaskInfo(m_oTrialRunInfo.DriveItems);
            checkBox_Rev.setInstructionMaskInfo(m_oTrialRunInfo.DriveItems);
            checkBox_Stp.setInstructionMaskInfo(m_oTrialRunInfo.DriveItems);
            checkBox_Rst.setInstructionMaskInfo(m_oTrialRunInfo.DriveItems);

            if (m_oTerminalControlRef != null)
            {
                // The terminal control receives the whole info object for its own masking.
                m_oTerminalControlRef.setInstructionMask(m_oTrialRunInfo);
            }

            updateUIMask();

            return bResult;
        }


        /// <summary>
        /// 試運転の対象インバータを更新します
        /// </summary>
        private void reloadTargetInverter()
        {
            // カーソル操作の担保を行う処理（必ずfinally文でカーソル元に戻す処理を行います）
            try
            {
                // カーソルの形状を砂時計にする
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                //並び順を維持する
                comboBox_INV_Target.setInverterItems();
                // The list is rebuilt and the previously held station is selected again. On first
                // use the held value is -1.
                comboBox_INV_Target.selectIndexFromKyoku(m_sSelectedKyoku);
                comboBox_INV_Target.updateSelectedIndex();

                // Taken back from the combo, so the held station matches whatever the combo
                // actually selected.
                m_sSelectedKyoku = comboBox_INV_Target.getSelectedKyoku();
            }
            finally
            {
                // カーソルを元に戻す処理
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// 試運転の操作情報を更新します
        /// </summary>
        private void reloadTrialRunInfo()
        {
            // カーソル操作の担保を行う処理（必ずfinally文でカーソル元に戻す処理を行います）
            try
            {
                // カーソルの形状を砂時計にする
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Monitoring restarts, waiting on the worker, only when the read succeeded.
                if (readTrialRunInfo())
                {
                    startMonitor(true);
                }
            }
            finally
            {
                // カーソルを元に戻す処理
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        
        /// <summary>
        /// 監視した画面を更新するために呼ばれます
        /// </summary>
        /// <param name="oMonitorData">監視データ</param>
        private void showMonitorData(TrialRunMonitorData oMonitorData)
        {
            //試運転操作画面の画面部品へ監視データをセットする
            checkBox_Fwd.updateChecked(oMonitorData.Drive);
            // Forward and reverse both receive the same Drive value.
            checkBox_Rev.updateChecked(oMonitorData.Drive);

            // The range and step are refreshed from every scan. The lower limit is always 0.
            upDown_FrequencyInstruction.UpDownMinimum = 0;

            upDown_FrequencyInstruction.UpDownMaximum = (decimal)(double)oMonitorData.Frequency_MaxValue;
            upDown_FrequencyInstruction.Increment = (decimal)(double)oMonitorData.Frequency_Step;
            upDown_FrequencyInstruction.DecimalPlaces = oMonitorData.Frequency_DecimalPlaces;

            // Seeded only on the first scan after a reset, so later scans do not overwrite values
            // the user is editing.
            if (m_bFirstMonitor)
            {
                //初回一時のみコンボボックスの選択値をセットする
                upDown_FrequencyInstruction.setValueSafety(oMonitorData.Frequency_Value);

                // This assignment raises SelectedIndexChanged while m_bFirstMonitor is still true,
                // so IsOkInstructionSwitch stays false during that event.
                comboBox_InstructionSwitch.SelectedIndex = (Int32)(oMonitorData.InstructionSwitch);
            }
            
            //画面簡素化に伴いコンボボックスのSelectedIndex比較に使っていた値を保持しておく
            m_usInstructionSwitch = oMonitorData.InstructionSwitch;

            //画面部品の操作情報を、監視情報から更新する
            m_bOkDriveOpe = oMonitorData.IsOkDriveOpe;
            m_bOkFrequencyInst = oMonitorData.IsOkFrequencyInst;

            if (m_oTerminalControlRef != null)
            {
                m_oTerminalControlRef.showMonitorData(oMonitorData);
            }

            // Cleared before updateUIMask, so IsOkInstructionSwitch can become true in this same
            // refresh.
            m_bFirstMonitor = false;

            updateUIMask();
        }


        /// <summary>
        /// インバータに対して何らかの操作を行います
        /// </summary>
        /// <param name="oInvAcsMethod">インバータに対して行う操作を示すデリケート</param>
        /// <param name="bRestartMonitor">試運転操作再開の前に指令情報データの更新を待つかどうか</param>
        /// <param name="bWait1Scan">試運転操作開始の前に監視開始を待つかどうか</param>
        /// <param name="paramlist">インバータに対して行う操作メソッドの引数リスト</param>
        private void requestInverterAccess(InverterAccessDelegate oInvAcsMethod, bool bRestartMonitor, bool bWait1Scan, params object[] paramlist)
        {
            // カーソル操作の担保を行う処理（必ずfinally文でカーソル元に戻す処理を行います）
            try
            {
                // カーソルの形状を砂時計にする
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // No scan is running while the access method talks to the inverter.
                stopMonitor();

                InverterAccessResult eResult = InverterAccessResult.FailedWithRetry;

                while (true)
                {
                    // Succeeded and Failed leave the loop at once. FailedWithRetry repeats the
                    // call each time the user answers OK.
                    eResult = oInvAcsMethod(paramlist);

                    if (InverterAccessResult.FailedWithRetry == eResult)
                    {
                        if (Common.dispInfoOKCancel(
                            ALRIRIO.Properties.Resources.WarnMsg_TrialRun_Retry) != DialogResult.OK)
                        {
                            // Declining a retry clears all flags and the stored info, and the loop
                            // ends with FailedWithRetry.
                            resetFlags();
                            m_oTrialRunInfo.clear();

                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                // A failed or declined access leaves monitoring stopped until something calls
                // startMonitor.
                if (bRestartMonitor && (InverterAccessResult.Succeeded == eResult))
                {
                    startMonitor(bWait1Scan);
                }

                updateUIMask();
            }
            finally
            {
                // カーソルを元に戻す処理
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// フラグをリセットします
        /// </summary>
        private void resetFlags()
        {
            m_bOkDriveOpe = false;
            m_bOkAlarmReset = false;
            m_bOkInstSwitch = false;
            m_bOkFrequencyInst = false;
            m_bWriteOpeFrequency = false;
            m_bWriteInstSwitch = false;
            // Setting this to true makes the next scan seed the frequency value and the switch
            // selection again.
            m_bFirstMonitor = true;
        }


        /// <summary>
        /// 試運転を終了します
        /// </summary>
        /// <param name="paramlist">パラメータリスト</param>
        /// <returns>インバータへのアクセスメソッドの処理結果</returns>
        private InverterAccessResult quitTrialRun(params object[] paramlist)
        {
            // The flag makes quitting run only once per monitoring session. It is set before the
            // writes, so a pending completion discards its result and timer ticks no longer
            // restart scans.
            if (!m_bQuitTrialRun)
            {
                m_bQuitTrialRun = true;

                resetFlags();

                // When info was read, frequency, operation and switch are all written as zero.
                // Their results are not checked, and the method returns Succeeded regardless.
                if (m_oTrialRunInfo.IsReaded)
                {
                    TrialRunInverterAcs.writeFrequencyInstruction(
                        m_sSelectedKyoku, m_oTrialRunInfo, 0.0);
                    TrialRunInverterAcs.writeInstructionOperation(
                        m_sSelectedKyoku, m_oTrialRunInfo, 0);
                    TrialRunInverterAcs.writeInstructionSwitch(
                        m_sSelectedKyoku, m_oTrialRunInfo, 0);
                }
            }

            return InverterAccessResult.Succeeded;
        }


        /// <summary>
        /// 駆動する試運転指令情報を書込みます
        /// </summary>
        /// <param name="paramlist">パラメータリスト（first：sender）</param>
        /// <returns>インバータへのアクセスメソッドの処理結果</returns>
        private InverterAccessResult writeDriveData(params object[] paramlist)
        {
            // Starts as FailedWithRetry, so a failed read or a failed write brings up the retry
            // dialog.
            InverterAccessResult eResult = InverterAccessResult.FailedWithRetry;

            //第一引数がないなら終了
            if ((1 != paramlist.Length) || (!(paramlist[0] is TrialRunDriveCheckBox)))
            {
                return InverterAccessResult.Failed;
            }

            ushort usOldCmd;

            // Read-modify-write: the current operation word is read, the clicked box adjusts it
            // through maskInstructionValue by reference, and the result is written back.
            if (TrialRunInverterAcs.readInstructionOperation(
                m_sSelectedKyoku, m_oTrialRunInfo, out usOldCmd))
            {
                TrialRunDriveCheckBox oDriveCheckBox = paramlist[0] as TrialRunDriveCheckBox;

                //第１引数は今のコントロールのオブジェクト

                oDriveCheckBox.maskInstructionValue(ref usOldCmd);

                if (TrialRunInverterAcs.writeInstructionOperation(
                    m_sSelectedKyoku, m_oTrialRunInfo, usOldCmd))
                {
                    eResult = InverterAccessResult.Succeeded;
                }
            }

            return eResult;
        }


        /// <summary>
        /// アラーム・リセットの書込みを行います（ラッパー関数）
        /// </summary>
        /// <param name="paramlist">パラメータリスト</param>
        /// <returns>インバータへのアクセスメソッドの処理結果</returns>
        private InverterAccessResult writeAlarmReset(params object[] paramlist)
        {
            //セットメソッドが成功していなかった場合失敗を返す
            if (!TrialRunInverterAcs.writeAlarmReset(
                m_sSelectedKyoku, m_oTrialRunInfo))
            {
                // A failed alarm-reset write can be retried.
                return InverterAccessResult.FailedWithRetry;
            }

            return InverterAccessResult.Succeeded;
        }


        /// <summary>
        /// 速度指令の書込みを行います（ラッパー関数）
        /// </summary>
        /// <param name="paramlist">パラメータリスト</param>
        /// <returns>インバータへのアクセスメソッドの処理結果</returns>
        private InverterAccessResult writeFrequencyInstruction(params object[] paramlist)
        {
            // The success flag is kept so that updateUIMask clears the button highlight once.
            m_bWriteOpeFrequency =
                TrialRunInverterAcs.writeFrequencyInstruction(
                m_sSelectedKyoku, m_oTrialRunInfo, (double)upDown_FrequencyInstruction.Value);

            //書込み失敗時処理
            if (!m_bWriteOpeFrequency)
            {
                // Any write failure returns FailedWithRetry, so requestInverterAccess offers a
                // retry.
                return InverterAccessResult.FailedWithRetry;
            }

            return InverterAccessResult.Succeeded;
        }


        /// <summary>
        /// インバータのシーケンス方式の書き込みを行います（ラッパー関数）
        /// </summary>
        /// <param name="paramlist">パラメータリスト</param>
        /// <returns>インバータへのアクセスメソッドの処理結果</returns>
        private InverterAccessResult writeInstructionSwitch(params object[] paramlist)
        {
            // On success, the value that was written is read from the combo's WriteValue, and
            // updateUIMask uses the flag.
            m_bWriteInstSwitch =
                TrialRunInverterAcs.writeInstructionSwitch(
                    m_sSelectedKyoku, m_oTrialRunInfo, comboBox_InstructionSwitch.WriteValue);

            //書込み失敗時処理
            if (!m_bWriteInstSwitch)
            {
                return InverterAccessResult.FailedWithRetry;
            }

            return InverterAccessResult.Succeeded;
        }


        #endregion
        //=====================================================================
        #region LayoutDesiner Control Event

        /// <summary>
        /// コントロールの可視状態が変わると呼ばれます
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                // The station list is reloaded only when the control becomes visible. Exceptions
                // are swallowed, so the base handler, which calls updateUIMask, still runs.
                if (Visible)
                {
                    reloadTargetInverter();
                }
            }
            catch
            {
            }

            base.OnVisibleChanged(e);
        }


        /// <summary>
        /// 運転指令チェックボックスを押すと呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void checkBox_Drive_Click(object sender, EventArgs e)
        {
            // Forward and reverse share this handler, with the clicked box as sender.
            requestWriteDriveData(sender);
        }


        /// <summary>
        /// 停止チェックボックスを押すと呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void checkBox_Stp_Click(object sender, EventArgs e)
        {
            //先にペア動作によるチェック解除のModalDialogを出して
            //フォーカスを元に戻してからチェックを戻す
            requestWriteDriveData(sender);

            // Unchecked after the write, so stop behaves like a push button.
            checkBox_Stp.Checked = false;
        }


        /// <summary>
        /// アラーム・リセットチェックボックスを押すと呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void checkBox_Rst_Click(object sender, EventArgs e)
        {
            // After a successful reset, monitoring restarts and waits on the worker.
            requestInverterAccess(
                new InverterAccessDelegate(writeAlarmReset), true, true);

            // Unchecked afterwards, so reset behaves like a push button.
            checkBox_Rst.Checked = false;
        }


        /// <summary>
        /// 速度指令値書込みボタンを押すと呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void button_FrequencyInstruction_Click(object sender, EventArgs e)
        {
            //書込み要求された範囲が配備可能な範囲外だったら
            if (upDown_FrequencyInstruction.IsRangeover)
            {
                // An out-of-range value shows a warning and nothing is written.
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TrialRun_FrequencyRangeover);
                return;
            }

            requestInverterAccess(
                new InverterAccessDelegate(writeFrequencyInstruction), true, true);
        }


        /// <summary>
        /// シーケンス方式変更書込みを押すと呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void button_InstructionSwitch_Click(object sender, EventArgs e)
        {
            requestInverterAccess(
                new InverterAccessDelegate(writeInstructionSwitch), true, true);
        }


        /// <summary>
        /// インバータのシーケンス方式が選択されると呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void comboBox_InstructionSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change re-evaluates the switch button's highlight and enabled state.
            updateInstructionSwitchUIMask();
        }


        /// <summary>
        /// 対象インバータが選択されると呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void comboBox_INV_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            //プログラム側で書き変えた場合
            if (comboBox_INV_Target.IsSelectedItemChangedByProgram)
            {
                // Changes made in code are ignored, so no confirmation dialog appears.
                return;
            }

            //同じものを選択したならなにもしない
            if (!comboBox_INV_Target.IsSelectedIndexChanged)
            {
                return;
            }

            // On OK the station changes. On cancel the combo reverts.
            if (Common.dispInfoOKCancel(
                ALRIRIO.Properties.Resources.InfoMsg_TrialRun_TargetInverterChange) == DialogResult.OK)
            {
                try
                {
                    // The update button is disabled during the change and re-enabled in finally.
                    button_UpdateInverter.Enabled = false;

                    // This must run before m_sSelectedKyoku changes, because quitTrialRun writes
                    // its zeros to the station that is still held.
                    requestQuitTrialRun();

                    // The new selection is committed only after the old station has been quit.
                    comboBox_INV_Target.updateSelectedIndex();
                    m_sSelectedKyoku = comboBox_INV_Target.getSelectedKyoku();

                    // Reads the new station's info and restarts monitoring. Exceptions from the
                    // whole sequence are swallowed.
                    reloadTrialRunInfo();
                }
                catch
                {
                }
                finally
                {
                    button_UpdateInverter.Enabled = true;
                }
            }
            else
            {
                // The previous station is restored and no quit is performed.
                comboBox_INV_Target.undoSelectedIndex();
            }
        }


        /// <summary>
        /// 試運転状態が読み出されると呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A cancelled scan or a quit ends the loop: the data is not shown and the timer is
                // not started.
                if (e.Cancelled || m_bQuitTrialRun)
                {
                    return;
                }

                // A result that is not TrialRunMonitorData skips the display, but the restart
                // timer still starts.
                TrialRunMonitorData oMonitorData = e.Result as TrialRunMonitorData;

                if (oMonitorData != null)
                {
                    showMonitorData(oMonitorData);
                }
                // The next scan starts when the restart timer runs out
                timer_MonitorRestart.Start();
            }
            catch
            {
            }
        }


        /// <summary>
        /// 監視を再開する間隔が経過すると呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void timer_MonitorRestart_Tick(object sender, EventArgs e)
        {
            // Ticks after a quit are ignored. Passing false means the restart does not block the
            // UI thread waiting on the worker.
            if (!m_bQuitTrialRun)
            {
                startMonitor(false);
            }

        }


        /// <summary>
        /// インバータ更新ボタンが押されると呼ばれます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void button_UpdateInverter_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled during the reload so it cannot be clicked again mid-reload, and
                // re-enabled in finally.
                button_UpdateInverter.Enabled = false;

                // The station list is refreshed first, so the info read that follows uses the
                // current selection.
                reloadTargetInverter();
                reloadTrialRunInfo();
            }
            catch
            {
            }
            finally
            {
                button_UpdateInverter.Enabled = true;
            }
        }

        #endregion
    }
}
