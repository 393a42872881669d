/*
 * Runs the trace-back side of the real-time trace form and keeps the per-channel display settings
 * in step. A trace-back run starts in button_ReadTraceBackWaveInf_Click. That handler reads the
 * selected bank through ReadBankFuncCode, calls doc.Start and starts timer_RTM. TBM_Tick then
 * polls doc.GetTraceStatus until a final status stops the timer, redraws the graph and re-enables
 * the controls the start had disabled. InitCHViewTab and InitMonitorTub build the
 * channel-selection and monitor tabs once; afterwards ResetChTabSetting and the two visibility
 * handlers keep those controls, the bDispFlg values and the visible-channel limits consistent. The
 * result of importing saved customization settings is reported through
 * ShowImportCstmzRtmWaveInfoResultMsg, which reads its flag-combined value.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
using ALRIRIO.FormSource.MainForm;
using ALRIRIO.FormSource.MainForm.SettingFile;
using Resources = ALRIRIO.Properties.Resources;

namespace ALRIRIO
{
    /// <summary>
    /// リアルタイムトレース表示フォーム.
    /// </summary>
    public partial class RealTimeTraceForm : Form
    {
        /// <summary>
        /// トレーストリガー判定メソッド
        /// </summary>
        /// <returns></returns>
        private int checkTrigger()
        {
            // Returns -1 when no channel has its trigger flag on, 0 when triggers are set only
            // among analog channels or only among digital channels, and -2 when both groups have
            // one. r starts at -1 and the analog loop can only set it to 0, so several analog
            // triggers still give 0.
            short r = -1;
            for (short i = 0; i < ANALOG_CH_MAX; i++)
            {
                if (rtm.m_stRtmWaveInf.astAnalogCh[i].bTrgFlg == (short)RtmWaveInfo.TRG_FLG.ON)
                {
                    r = 0;

                }
            }
            // The digital loop stops at the first digital trigger it finds, so the result depends
            // only on whether an analog trigger was seen before it.
            for (short i = 0; i < DIGITAL_CH_MAX; i++)
            {
                if (rtm.m_stRtmWaveInf.astDigitalCh[i].bTrgFlg == (short)RtmWaveInfo.TRG_FLG.ON)
                {

                    //既にトリガーがアナログで存在している場合
                    if (r == 0)
                    {
                        // For example, analog CH2 and digital CH1 both on give r = 0 after the
                        // first loop and -2 here.
                        r = -2;
                    }
                    else
                    {
                        r = 0;
                    }

                    break;
                }
            }

            return r;

        }

        /// <summary>
        /// TBMタイマイベント.
        /// </summary>
        private void TBM_Tick()
        {
            // Called repeatedly while a trace-back runs. Each terminal status (fine, timeout,
            // not_sel_bank, err) clears isDraw, stops the timer, calls stop and shows its own
            // warning. The idle and access statuses leave the timer running for the next tick. The
            // update status loads the new data and redraws.
            RtmDoc.TraceBackStatus rtn = doc.GetTraceStatus();
            // Stays true for every status except idle and access, so the block at the end
            // re-enables the settings tab and the Save, Copy and detail buttons, and clears the
            // wait cursor that button_ReadTraceBackWaveInf_Click turned on.
            bool isEnableControl = true;
            switch (rtn)
            {
                /////////////////////////////////////////////////////////////
                // 正常終了
                /////////////////////////////////////////////////////////////
                case RtmDoc.TraceBackStatus.fine: //正常終了
                    isDraw = false;
                    timer_RTM.Stop();
                    stop(true);
                    Common.dispWarning(Resources.WarnMsg_TraceCancel);
                    break;

                /////////////////////////////////////////////////////////////
                // 異常終了(応答タイムアウト)
                /////////////////////////////////////////////////////////////
                case RtmDoc.TraceBackStatus.timeout: // 応答無し
                    isDraw = false;
                    timer_RTM.Stop();
                    stop(true);
                    // A timeout shows the same not-connected warning that is used when the bank
                    // read reports code -2.
                    Common.dispWarning(Resources.WarnMsg_NotConnectINV);
                    break;
 
                /////////////////////////////////////////////////////////////
                // バンクを選択してリード後にトレース開始する
                /////////////////////////////////////////////////////////////
                case RtmDoc.TraceBackStatus.not_sel_bank: //バンクを選択してリード後にトレース開始する
                    isDraw = false;
                    timer_RTM.Stop();
                    // Unlike the other terminal statuses, this one passes false to stop.
                    stop(false);
                    Common.dispWarning(Resources.WarnMsg_NotSelectBank);
                    break;

                /////////////////////////////////////////////////////////////
                // 予期せぬエラー
                /////////////////////////////////////////////////////////////
                case RtmDoc.TraceBackStatus.err: //エラー
                    isDraw = false;
                    timer_RTM.Stop();
                    stop(true);
                    Common.dispWarning(Resources.WarnMsg_NotExpectErr);
                    break;

                ///////////////////////////////////////////////////////////////
                // 未実行
                ///////////////////////////////////////////////////////////////
                case RtmDoc.TraceBackStatus.idle: //未実行
                    // The read has not begun yet; leaving the controls disabled and the timer
                    // running lets the next tick check again.
                    isEnableControl = false;
                    break;

                ///////////////////////////////////////////////////////////////
                // 読込実行中
                ///////////////////////////////////////////////////////////////
                case RtmDoc.TraceBackStatus.access: //読込中
                    isEnableControl = false;
                    break;

                ///////////////////////////////////////////////////////////////
                // データ読込完了、画面更新
                ///////////////////////////////////////////////////////////////
                case RtmDoc.TraceBackStatus.update: //読込完了
                    // The data steps run in a fixed order: digital data is updated, then the
                    // visible wave data is built and relocated, and only then is the adaptor
                    // pointed at doc.Access for drawing.
                    timer_RTM.Stop();
                    doc.Access.UpdateDigitalData();
                    doc.Access.MakeVisibleWaveData();
                    doc.RelocateWaveData();
                    adaptor.SetDataReference( doc.Access );
                    // Cursor A follows the graph while the graph is moved to its start. It is
                    // released again below, so that later scrolling moves the graph without
                    // carrying the cursor past its edge.
                    axGrpVGLdr1.CursolAFollowingGraph = true;
                    axGrpVGLdr1.FuncGrpXMove(0, 1);
                    // When the graph is not wider than MIN_GRAPH_WIDTH, the scroll reset, the
                    // sampling update, the redraw and the stop call are all skipped, while the
                    // controls below are still enabled.
                    if (axGrpVGLdr1.Width > MIN_GRAPH_WIDTH)
                    {
                        // カーソルがグラフ外に行かないように、カーソルをスクロールしないグラフスクロールに戻す
                        axGrpVGLdr1.CursolAFollowingGraph = false;

                        // カーソルC位置クリア
                        if(gstSTraceTbl.Count>0)
                        {
                            // Reached only when gstSTraceTbl has entries; when it is empty, the
                            // graph-move scroll bar is disabled instead.
                            hScrollBar_GageG.Value = 0;
                        }
                        else
                            hScrollBar_GrphMove.Enabled = false;

                        //カーソルAクリア
                        hScrollBar_GageG.Value = 0;
                        vScrollBar_GageH.Value = 0;
                        // All three scroll positions return to 0, so the cursors and the graph
                        // start from the beginning of the new data.
                        hScrollBar_GrphMove.Value = 0;

                        // Picks the sampling period shown in the label. In HIM mode, indices 0 and
                        // 1 use the high-rate getter with that index. Otherwise any index below 3
                        // uses the low-rate getter, and an index of 3 or more leaves nSamplingTime
                        // unchanged. Both getters take the bank's K82Setting, and their result is
                        // divided by 1000, so a value of 250 is stored as 0.25.
                        if (traceMode == TRACE_MODE.HIM && rtm.m_stRtmWaveInf.nSamplingIndex < 2)
                        {
                            rtm.m_stRtmWaveInf.nSamplingTime = (double)rtm.m_stRtmWaveInf.GetHighSamplingTime_us(rtm.m_stRtmWaveInf.nSamplingIndex, doc.Access.TraceCommand.TraceBackBankReadInfo.K82Setting) / 1000;
                        }
                        else if (rtm.m_stRtmWaveInf.nSamplingIndex < 3) 
                        {
                            rtm.m_stRtmWaveInf.nSamplingTime = (double)rtm.m_stRtmWaveInf.GetLowSamplingTime_us(doc.Access.TraceCommand.TraceBackBankReadInfo.K82Setting) / 1000;
                        }
                        // isDrawView is raised before OnUpdate runs, and isDraw is set back to
                        // true only after FuncGrpDraw has drawn the graph.
                        isDrawView = true;
                        OnUpdate(this, null);
                        axGrpVGLdr1.FuncGrpDraw(0);
                        isDraw = true;
                        stop(true);
                    }
                    break;
            }
            if (isEnableControl)
            {
               //設定タブを有効にする
                tabControl_Setting.Enabled = true ;
               //保存ボタンを有効にする
                button_Save.Enabled = true ;          
               //コピーボタンを有効にする
                button_Copy.Enabled = true ;          
               //トレース情報詳細ボタンを有効にする
                button_RtmDetailInfo.Enabled = true;

                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // Both the current cursor and the application-wide wait cursor are cleared,
                // because the start handler set both.
                Application.UseWaitCursor = false;

            }
        }

        /// <summary>
        /// ファイル情報更新ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void update_button_Click(object sender, EventArgs e)
        {
            // Copies StartTime and TriggerTime into the file-information labels; the same refresh
            // also runs when the file-information tab is entered.
            file_info_update();
        }

        /// <summary>
        /// ファイル情報画面更新処理
        /// </summary>
        private void file_info_update()
        {
            // A default DateTime is 0001-01-01 00:00:00. It marks a time that has not been set,
            // and such a time shows as empty labels instead of that value.
            DateTime dt_init = new DateTime();

            //初期値判定。
            if (StartTime.CompareTo(dt_init) == 0)
            {
                //初期値の場合は空白表示。
                label_TraceDayView.Text = "";
                label_TraceTimeView.Text = "";
            }
            else
            {
                //初期値以外の場合は設定日付にて表示。
                label_TraceDayView.Text = StartTime.ToString("yyyy/MM/dd");
                // In these custom formats, '/' and ':' are replaced by the current culture's date
                // and time separators, and HH gives the 24-hour clock.
                label_TraceTimeView.Text = StartTime.ToString("HH:mm:ss");
            }
            // The trigger time follows the same rule: the default value blanks both of its labels.
            if (TriggerTime.CompareTo(dt_init) == 0)
            {
                //初期値の場合は空白表示。
                label_TriggerDayView.Text = "";
                label_TriggerTimeView.Text = "";
            }
            else
            {
                //初期値以外の場合は設定日付にて表示。
                label_TriggerDayView.Text = TriggerTime.ToString("yyyy/MM/dd");
                label_TriggerTimeView.Text = TriggerTime.ToString("HH:mm:ss");
            }

        }

        /// <summary>
        /// ファイル情報タブ受信イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPage_FileInfo_Enter(object sender, EventArgs e)
        {
            // Entering the tab refreshes the labels, so they show the current times without
            // pressing the update button.
            file_info_update();
        }


        /// <summary>
        /// サンプリング情報取得.
        /// </summary>
        private void SetSampling_Labe()
        {
            // The double is appended with its default current-culture conversion, so 0.25 may
            // appear with a comma as the decimal separator in some cultures. The unit text comes
            // from resources.
            Sampling_Label.Text = Resources.Str_sampling + " " + rtm.m_stRtmWaveInf.nSamplingTime + Resources.Str_sampling_unit_ms;
        }


        /// <summary>
        /// カスタマイズ設定で保存したエディタ上の
        /// 設定情報をインポートするボタンが押された場合の処理.
        /// </summary>
        /// <param name="sender">予備引数</param>
        /// <param name="e">予備引数</param>
        private void button_Import_Click(object sender, EventArgs e)
        {

            // The import and every message it shows run inside the WaitCursor scope, which is
            // disposed once they finish.
            using (new CommonParts.WaitCursor())
            {
                ImportCstmzRtmWaveInfo();
            }

        }

        /// <summary>
        /// カスタマイズ設定で保存したエディタ上の
        /// 設定情報をインポートする.
        /// </summary>
        private void ImportCstmzRtmWaveInfo()
        {
            SettingInfo.CstmzRtmWaveInfoImportResult eResult;

            // The import is keyed to the current traceMode. Passing false below marks it as
            // user-started, so the success message and all warnings can appear.
            eResult = doc.importCstmzRtmWaveInfo(this.traceMode);

            ShowImportCstmzRtmWaveInfoResultMsg(eResult, false);
        }

        /// <summary>
        /// カスタマイズ設定で保存したエディタ上の設定情報をインポートした結果に
        /// 応じて、メッセージを表示する.
        /// </summary>
        /// <param name="eResult">インポートした結果</param>
        /// <param name="bStartupImport">起動時のインポートかどうか</param>
        private void ShowImportCstmzRtmWaveInfoResultMsg(SettingInfo.CstmzRtmWaveInfoImportResult eResult, bool bStartupImport)
        {
            // A successful result can carry extra flags in the same value. Each flag is tested
            // with a mask, so a result holding both AnalogCountOver and DigitalCountOver shows
            // both warnings, analog first.
            if(SettingInfo.IsCstmzRtmWaveInfoImportSucceeded(eResult))
            {
                // At startup the success message is suppressed. The count-over warnings below are
                // shown in either case, but the inverter-difference warning is not shown at
                // startup.
                if(false == bStartupImport)
                {
                    Common.dispInfoOK(
                          String.Format(
                              CustomizableLogicResources.Trace_Import_Format,
                              doc.getSettingInfo().CstmzRtmWaveInfoFileTime.ToString(CustomizableLogicResources.Output_TimeFormat_LogTime)));
                }

                // The test is true only when every bit of AnalogCountOver is set in eResult, so it
                // still matches when other flags are combined with it.
                if((int)SettingInfo.CstmzRtmWaveInfoImportResult.AnalogCountOver
                         == ((int)SettingInfo.CstmzRtmWaveInfoImportResult.AnalogCountOver & (int)eResult))
                {
                    Common.dispWarning(
                        String.Format(
                            CustomizableLogicResources.Trace_AnalogCountOver,
                            doc.getSettingInfo().AnalogItemMaxNum));
                }

                if((int)SettingInfo.CstmzRtmWaveInfoImportResult.DigitalCountOver
                         == ((int)SettingInfo.CstmzRtmWaveInfoImportResult.DigitalCountOver & (int)eResult))
                {
                    Common.dispWarning(
                        String.Format(
                            CustomizableLogicResources.Trace_DigitalCountOver,
                            doc.getSettingInfo().DigitalBlockMaxNum));
                }

                // The inverter-difference flag is tested the same way but reported only for a
                // user-started import.
                if((int)SettingInfo.CstmzRtmWaveInfoImportResult.DifferenceInverter
                         == ((int)SettingInfo.CstmzRtmWaveInfoImportResult.DifferenceInverter & (int)eResult))
                {
                    if(false == bStartupImport)
                    {
                        Common.dispWarning(
                                CustomizableLogicResources.Trace_DifferenceInverter);
                    }
                }
            }
            else
            {
                // Failure results are matched exactly, not by mask; any result other than the two
                // handled cases shows nothing.
                switch (eResult)
                {
                // A missing file is silent at startup and is reported with its path otherwise.
                case SettingInfo.CstmzRtmWaveInfoImportResult.FileNotFound:
                    if(false == bStartupImport)
                    {
                        Common.dispWarning(
                                    String.Format(
                                        CustomizableLogicResources.Trace_FileNotExists,
                                        CstmzRtmWaveInfo.GetFilePath()));
                    }
                    break;
                
                // A read failure is reported at startup as well, and it goes through
                // CustomizableLogicMsgBox instead of Common.
                case SettingInfo.CstmzRtmWaveInfoImportResult.FileReadFailed:
                    // クラスで表示しないと、同じメッセージが２回表示される
                    CustomizableLogicMsgBox.ShowFileReadFailed(
                                    CstmzRtmWaveInfo.GetFilePath());
                    break;

                default:
                    break;
                }
            }
        }

        /// <summary>
        /// トレースバック実行モードの初期化.
        /// </summary>
        private void InitTraceBackMode()
        {
            //本クラスの表示文字を変更
            this.Text = Resources.Str_Traceback;

            //アイコン画像設定
            this.Icon = global::ALRIRIO.Properties.Resources.idr_back;

            // bank 選択タブを表示.
			tabControl_Setting.SelectedTab = tabPage_Bank;

            // The order of these three entries fixes the bank index used elsewhere. SelectedIndex
            // is passed to ReadTraceBackBankInfo and doc.Start and is written to K74, so index 0
            // is the TraceBack_AlarmLast entry and 1 and 2 are the Alarm1 and Alarm2 entries.
            comboBox_Bank.Items.Clear();
            comboBox_Bank.Items.Add(Resources.TraceBack_AlarmLast);
            comboBox_Bank.Items.Add(Resources.TraceBack_Alarm1);
            comboBox_Bank.Items.Add(Resources.TraceBack_Alarm2);

            comboBox_Bank.SelectedIndex = 0;

            titleColor = Color.Cyan;
            textBox_Title.BackColor = titleColor;
            textBox_Title.Text = "Trace back";
            // The Read button starts disabled and becomes usable only after
            // button_TraceBackUpdate_Click has read the bank successfully. The start and stop
            // group stays disabled in this mode.
            button_ReadTraceBackWaveInfo.Enabled = false;

            this.groupBox_Start_Stop.Enabled = false;
        }

        /// <summary>
        /// トレースバックバンク機能コードリード.
        /// </summary>
        /// <param name="index">バンク番号</param>
        /// <returns>成否</returns>
        private bool ReadBankFuncCode(int index)
        {
            // Reads bank information from the device for the bank selected in comboBox_Bank and
            // fills listView1 with one row per setting name. Each row pairs the name with its read
            // value, or with "---" on failure. The same values are copied into the data array, so
            // both data and the read values must have at least as many entries as there are
            // setting names.
            bool rtn = false;

            //トレースバックバンク情報リストビュー初期化
            listView1.Items.Clear();

            //トレースバックバンク情報読込み
            string[] banksetting = doc.GetTraceBackBankSetting(MainSetting.Default.Language);

            //トレースバックバンク情報読込み
            string[] bankData;
            // Only a result of 0 counts as success; negative codes are turned into warnings by
            // DispErrorReadTraceBackBankInfo.
            int result = doc.ReadTraceBackBankInfo(comboBox_Bank.SelectedIndex, traceMode);
            if (0 == result)
            {
                bankData = doc.GetTraceBackBankData(MainSetting.Default.Language);
                //リストビューに項目を追加
                for (int i = 0; i < banksetting.Length; i++)
                {
                    string[] item = { banksetting[i] , bankData[i] };
                    ListViewItem newItem = new ListViewItem(item);
                    listView1.Items.Add(newItem);

                    data[i] = bankData[i];
                }
                
                //リード完了
                rtn = true;
            }
            else
            {
                for (int i = 0; i < banksetting.Length; i++)
                {
                    // On failure each row still lists its setting name, with "---" in the value
                    // column and in data, so the view keeps one row per setting.
                    string[] item = { banksetting[i], "---" };
                    ListViewItem newItem = new ListViewItem(item);
                    listView1.Items.Add(newItem);

                    data[i] = "---";
                }
                //トレースバックバンク情報リード.エラー表示
                DispErrorReadTraceBackBankInfo(result);

                //リード失敗
                rtn = false;

            }

            // 戻り値判定
            if (rtn == true)
            {
                // モニタ表示フラグを全チャネル有効
                for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
                {
                    // After a successful read, every channel below the current counts is marked
                    // for display, so a newly read bank starts with all its channels shown.
                    // Channels beyond the counts keep their previous flags.
                    rtm.getAnalogWaveInf(i).bDispFlg = 1;
                }
                for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfDigitalCh; i++)
                {
                    rtm.getDigitalWaveInf(i).bDispFlg = 1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// トレースバックバンク情報エラー表示.
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        private void DispErrorReadTraceBackBankInfo(int errorCode)
        {
            // Maps the negative results of ReadTraceBackBankInfo to warnings; any other code shows
            // nothing.
            switch (errorCode)
            {
                case -1: // トレースバックバンク情報リード.失敗
                    Common.dispWarning(Resources.WarnMsg_TraceBankErr);
                    break;

                case -2: // インバータ未接続
                    Common.dispWarning(Resources.WarnMsg_NotConnectINV);
                    break;

                case -3: // バンク未選択
                    Common.dispWarning(Resources.WarnMsg_NotSelectBank);
                    break;
                
                case -4: // バンク機能コードエラー
                    Common.dispWarning(Resources.WarnMsg_TraceBankFuncErr);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// トレースバック機能コードリードボタンがクリックされた.
        /// </summary>
        /// <param name="sender">予備引数</param>
        /// <param name="e">予備引数</param>
        private void button_ReadTraceBackWaveInf_Click(object sender, EventArgs e)
        {
            //Readボタンを押した後はカーソルを砂時計にする
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is set both for the current cursor and application-wide. Every exit
            // below either clears both or leaves that to TBM_Tick.
            Application.UseWaitCursor = true;
            //グラフスクロールリセット
            ResetGraphScroll();
            //カーソルスクロールリセット
            ResetCursolScroll();


            //グラフ表示済みの場合はグラフをクリア
            if (gstSTraceTbl.Count > 0)
            {
                //グラフを一旦クリア
                doc.Access.ClearGraphData();
                // A graph that is already shown is cleared and redrawn empty before the read, so
                // old data is not displayed alongside the new bank.
                axGrpVGLdr1.FuncGrpErase(0);
                axGrpVGLdr1.FuncGrpDraw(0);
                OnUpdate(this, null);
                this.axGrpVGLdr1.Refresh();
            }

            // Resets the saved flag, the data count and the first-graph flag, so the coming trace
            // is treated as new data.
            isSaved = false;
            m_nNumOfData = 0;
            m_bGraphFirstFlg = false;

            // The bank is read again even if it was read before. A failed read disables the Read
            // button and returns without starting the trace.
            bool bankStatus = ReadBankFuncCode(comboBox_Bank.SelectedIndex);
            if (bankStatus == false)
            {
                //マウスカーソル砂時計停止
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                button_ReadTraceBackWaveInfo.Enabled = bankStatus;
                return;
            }

            //罫線の更新
            adaptor.Set();
            // 監視tabの罫線の更新
            OnUpdateViewTub();

            //トレースバック開始(TBM_Tickで終了検知を行う)
            int st = doc.Start(traceMode, comboBox_Bank.SelectedIndex);
            // A return of 0 from doc.Start means the run began: the controls that could change
            // settings or data are disabled and timer_RTM starts polling, and TBM_Tick ends the
            // polling. Any other value only clears the wait cursor and leaves the controls as they
            // were.
            if (st == 0)
            {
                //設定タブを無効にする
                tabControl_Setting.Enabled = false;
                //保存ボタンを無効にする
                button_Save.Enabled = false;
                //コピーボタンを無効にする
                button_Copy.Enabled = false;
                //トレース情報詳細ボタンを無効にする
                button_RtmDetailInfo.Enabled = false;

                timer_RTM.Start();
            }
            else
            {
                //マウスカーソル砂時計停止
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// 機能コード参照ボタンが押下された.
        /// </summary>
        /// <param name="sender">予備引数</param>
        /// <param name="e">予備引数</param>
        private void button_FuncCodeInfo_Click(object sender, EventArgs e)
        {
            // The form must be an MDI child of MainForm; otherwise an error is shown and nothing
            // is written.
            MainForm parent = MdiParent as MainForm;
            if (parent == null)
            {
                // 強制終了しないようにMainFormのキャストを判定
                Common.dispError(Resources.WarnMsg_ForcedEnding);
                return;
            }
            // Connection checking is paused while the bank number is written and the function-code
            // form is opened. Every return path after this point restarts it.
            parent.StopConnectionCheck();
            // The inverter number is taken from the wave information of analog channel 0.
            int InvNo = rtm.getAnalogWaveInf(0).nInvNo;

            // Any exception from the write is treated as a lost connection: a warning is shown,
            // checking resumes and nothing is opened.
            try
            {
                //機能コードK74にバンク番号を書き込む
                PrdAdaptor.WriteFuncCode((Int16)InvNo, "K74", (UInt16)comboBox_Bank.SelectedIndex);
            }
            catch(System.Exception)
            {
                Common.dispWarning(Resources.WarnMsg_NotConnectINV);
                parent.StartConnectionCheck();
                return;
            }

            //接続情報取得
            ConnectInfo c_info = new ConnectInfo();
            CONNECTINF cinf = c_info.getConnectInfo(InvNo);

            // cinf.index is used as one more than the list position passed to MainForm. A value of
            // 0 or less is treated as not connected, and an index of 3 opens position 2.
            if ((cinf.index - 1) < 0)
            {
                Common.dispWarning(Resources.WarnMsg_NotConnectINV);
                parent.StartConnectionCheck();
                return;
            }
            

            parent.CreateFuncCodeFormByInverterRead(cinf.index - 1, true);

            parent.StartConnectionCheck();

        }

        /// <summary>
        /// データ消去ボタンが押下された.
        /// </summary>
        /// <param name="sender">予備引数</param>
        /// <param name="e">予備引数</param>
        private void button_TraceBackUpdate_Click(object sender, EventArgs e)
        {
            //グラフ表示済みの場合
            if (gstSTraceTbl.Count > 0)
            {
                // Confirmation is asked only when a graph is displayed. Cancel returns before any
                // clearing or reading, leaving the graph and the bank data untouched.
                DialogResult result = Common.dispInfoOKCancel(Resources.InfoMsg_TraceClearConfirmation);
                if (result == DialogResult.OK)
                {
                    //グラフスクロールリセット
                    ResetGraphScroll();
                    //カーソルスクロールリセット
                    ResetCursolScroll();

                    //グラフを一旦クリア
                    doc.Access.ClearGraphData();
                    axGrpVGLdr1.FuncGrpErase(0);
                    axGrpVGLdr1.FuncGrpDraw(0);
                    OnUpdate(this, null);
                    this.axGrpVGLdr1.Refresh();
                }
                else
                {
                    return;
                }
            }

            // Only the current cursor is switched here; Application.UseWaitCursor is not changed.
            Cursor.Current = Cursors.WaitCursor;
            //バンク情報再読込み
            bool bankStatus = ReadBankFuncCode(comboBox_Bank.SelectedIndex);
            // The Read button's enabled state follows the result, so reading wave data is possible
            // only after a successful bank read.
            button_ReadTraceBackWaveInfo.Enabled = bankStatus;

            // The channel tabs are refreshed from the counts, which may have changed with the bank
            // read.
            OnUpdateViewTub();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// トレースバックバンク情報読込み.
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns>成否</returns>
        private bool ReadBank( string[] data )
        {
            // Fills listView1 from a caller-supplied array instead of reading the device. Each
            // setting name is paired with the value at the same position, so data must have at
            // least as many entries as there are names. The method always returns true.
            bool bRteVal = false;

            //トレースバックバンク情報リストビュー初期化
            listView1.Items.Clear();

            //トレースバックバンク情報読込み
            string[] pstrpItem = doc.GetTraceBackBankSetting(MainSetting.Default.Language );
            string[] bankData = data;
            for (int i = 0; i < pstrpItem.Length; i++)
            {
                string[] item = { pstrpItem[i] , bankData[i] };
                ListViewItem newItem = new ListViewItem(item);
                listView1.Items.Add(newItem);
            }
            //リード完了
            bRteVal = true;
            
            return bRteVal;
        }

        /// <summary>
        /// チャネル選択タブ初期化.
        /// </summary>
        private void InitCHViewTab()
        {
            bool bisJP;

            // LCID 1041 is the Japanese (Japan) culture. InstalledUICulture is the operating
            // system's installed UI language, not the thread's culture.
            if (System.Globalization.CultureInfo.InstalledUICulture.LCID.Equals(1041))
            {
                bisJP = true;
            }
            else
            {
                bisJP = false;
            }

            // アナログチャネル
            A_ChSetting = new ChViewSetting[4];
            // A_ChSetting holds four entries, so ANALOG_CH_MAX must not exceed 4. Each control is
            // added to the graph tab panel and, in both language branches, placed at x 70 and 4
            // pixels above its channel's radio button.
            for (int i = 0; i < ANALOG_CH_MAX; i++)
            {
				// Each control reports visibility changes to OnUpdateAnalogVisible with itself as
				// sender, and that handler uses its Index to find the channel.
				A_ChSetting[i] = new ChViewSetting(i);
                panel_GraphTab.Controls.Add(A_ChSetting[i]);

                // ラジオボタンの実位置と合わせて下げる
                if (bisJP == true)
                {
                    int j = radioCh[i].Location.Y;
                    A_ChSetting[i].Location = new Point(70, j - 4);
                }
                else
				{
                    int j = radioCh[i].Location.Y;
                    A_ChSetting[i].Location = new Point(70, j - 4);
                }

                // 可視状態更新通知を受けるイベントを登録
                A_ChSetting[i].AddObserver_Visible(new EventHandler(OnUpdateAnalogVisible));
            }

            // デジタルチャネル
            D_ChSetting = new ChViewSetting[8];
            // Digital entries use radio buttons from index 8 onward, so radioCh needs at least 8 +
            // DIGITAL_CH_MAX entries. D_ChSetting holds eight entries, which bounds
            // DIGITAL_CH_MAX.
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
            {
                D_ChSetting[i] = new ChViewSetting(i);
                panel_GraphTab.Controls.Add(D_ChSetting[i]);
                
                // ラジオボタンの実位置と合わせて下げる
                if (bisJP == true)
                {
					int j = radioCh[i + 8].Location.Y;
					
					D_ChSetting[i].Location = new Point(70, j - 4);
				}
				else
				{
                    int j = radioCh[i + 8].Location.Y;
                    D_ChSetting[i].Location = new Point(70, j - 4);
				}


                // 可視状態更新通知を受けるイベントを登録
                D_ChSetting[i].AddObserver_Visible(new EventHandler(OnUpdateDigitalVisible));
            }

        }

        /// <summary>
        /// タブ更新.
        /// </summary>
        private void OnUpdateViewTub()
        {
            // Uses the channel counts from the current wave information, so it must run after
            // those counts are updated, for example after a bank read.
            ResetChTabSetting(rtm.m_stRtmWaveInf.nNumOfAnalogCh, rtm.m_stRtmWaveInf.nNumOfDigitalCh);
            return;
        }

        /// <summary>
        /// チャネル選択タブのイベントを実施.
        /// </summary>
        /// <param name="analogCh">アナログチャネル</param>
        /// <param name="digitalCh">デジタルチャネル</param>
        private void ResetChTabSetting( int analogCh, int digitalCh)
        {
            // Layout is suspended while all the channel controls change and is resumed at the end.
            this.SuspendLayout();

            // アナログチャネル
            for (int i = 0; i < ANALOG_CH_MAX; i++)
			{
				// Channels below the count are enabled and get a numbered radio button. For
				// example, analogCh 2 labels the first two ANA_CH_TEXT + "1" and + "2" and hides
				// the third and fourth.
				if (i < analogCh)
				{
					A_ChSetting[i].Enabled = true;
					radioCh[i].Visible = true;
					radioCh[i].Text = ANA_CH_TEXT + (i + 1).ToString();
				}
				else
				{
					A_ChSetting[i].Enabled = false;
					radioCh[i].Visible = false;
					radioCh[i].Text = "";
				}

                // 表示している系列が１つの状態で、含まれないチャネルへの変更はエラー。
                if (i >= analogCh)
                {
                    // viewのVisibility操作では、グループの判断ができないため、modelのVisibility操作で判断する
                    A_ChSetting[i].EnableVisible(false);
                }

                // The view takes its shown state from bDispFlg, so channels that ReadBankFuncCode
                // marked come up shown.
                A_ChSetting[i].SetViewStatus(rtm.getAnalogWaveInf(i).bDispFlg);
            }

            // 横軸を４個表示したかチェック
            OnUpdateAnalogVisible(null, null);

            // デジタルチャネル
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
			{
				// Digital radio buttons sit at radioCh[i + 8]; with digitalCh 3, radioCh[8] to
				// radioCh[10] show DIG_CH_TEXT 1 to 3 and the rest are hidden.
				if (i < digitalCh)
				{
					D_ChSetting[i].Enabled = true;
					radioCh[i + 8].Visible = true;
					radioCh[i + 8].Text = DIG_CH_TEXT + (i + 1).ToString();
				}
				else
				{
					D_ChSetting[i].Enabled = false;
					radioCh[i + 8].Visible = false;
					radioCh[i + 8].Text = "";

				}

                // 表示している系列が１つの状態で、含まれないチャネルへの変更はエラー。
                if (i >= digitalCh)
                {
                    // viewのVisibility操作では、グループの判断ができないため、modelのVisibility操作で判断する
                    D_ChSetting[i].EnableVisible(false);
                }

                D_ChSetting[i].SetViewStatus(rtm.getDigitalWaveInf(i).bDispFlg);
            }

            // Passing null recomputes the limits and refreshes the tabs without writing any
            // bDispFlg.
            OnUpdateDigitalVisible(null, null);

            this.ResumeLayout();
        }

        /// <summary>
        /// チャネル設定タブから通知された場合の処理(アナログチャネル)
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">使用しない</param>
        private void OnUpdateAnalogVisible(object sender, EventArgs e)
        {
            // nullを渡した場合は、変更通知ではないので、処理していもOK
            if(sender != null)
            {
                // A non-null sender must be a ChViewSetting. Its Index selects the channel whose
                // bDispFlg is set to 1 or 0 from that control's visibility.
                ChViewSetting setting = (ChViewSetting)sender;
                if (A_ChSetting[setting.Index].isVisible() == true)
                {
                    rtm.getAnalogWaveInf(setting.Index).bDispFlg = 1;
                }
                else
                {
                    rtm.getAnalogWaveInf(setting.Index).bDispFlg = 0;
                }
            }

            // 表示状態を判定
            int visibleCnt = 0;
            // Counts the analog channels currently shown, for the limit applied below.
            for (int i = 0; i < ANALOG_CH_MAX; i++)
            {
                if (A_ChSetting[i].isVisible() == true)
                {
                    visibleCnt++;
                }
            }

            // ４つ以上グラフが表示されていると、Visibleを次に進ませない、さらにEnbaleにも制約をかける
            for (int i = 0; i < ANALOG_CH_MAX; i++)
            {
                // With four or more shown, every channel that is not shown has its visibility
                // switching disabled, so no further channel can be added. Below four, visibility
                // switching is enabled again for every analog channel.
                if (visibleCnt >= 4)
                {
                    if (A_ChSetting[i].isVisible() != true)
                    {
                        // viewのVisibility操作では、グループの判断ができないため、modelのVisibility操作で判断する
                        A_ChSetting[i].EnableVisible(false);
                    }
                }
                else
                {
                    A_ChSetting[i].EnableVisible(true);
                }
            }

            // Once the flags and limits are settled, the monitor and graph tabs are refreshed and
            // the graph cursor line is redrawn for the selected destination and type.
            OnUpdateMonitorTub();
            OnUpdateGraphTub();

            // チャネル切り替え
            SetGraphCursorLine(GetSelectedCursorDest(), this.GetSelectedCursorType());
        }

        /// <summary>
        /// チャネル設定タブから通知された場合の処理(デジタルチャネル)
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">使用しない</param>
        private void OnUpdateDigitalVisible(object sender, EventArgs e)
        {
            // nullを渡した場合は、変更通知ではないので、処理していもOK
            if (sender != null)
            {
                // Works like the analog handler, but uses D_ChSetting and the digital wave
                // information.
                ChViewSetting setting = (ChViewSetting)sender;
                if (D_ChSetting[setting.Index].isVisible() == true)
                {
                    rtm.getDigitalWaveInf(setting.Index).bDispFlg = 1;
                }
                else
                {
                    rtm.getDigitalWaveInf(setting.Index).bDispFlg = 0;
                }
            }

            // 表示状態を判定
            int visibleCnt = 0;
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
            {
                if (D_ChSetting[i].isVisible() == true)
                {
                    visibleCnt++;
                }
            }

            // ８つ以上グラフが表示されていると、Visibleを次に進ませない、さらにEnbaleにも制約をかける
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
            {
                // The digital limit is eight shown channels; below eight, visibility switching is
                // re-enabled for every digital channel.
                if (visibleCnt >= 8)
                {
                    if (D_ChSetting[i].isVisible() != true)
                    {
                        // viewのVisibility操作では、グループの判断ができないため、modelのVisibility操作で判断する
                        D_ChSetting[i].EnableVisible(false);
                    }
                }
                else
                {
                    D_ChSetting[i].EnableVisible(true);
                }
            }

            OnUpdateMonitorTub();
            OnUpdateGraphTub();

            // チャネル切り替え
            SetGraphCursorLine(GetSelectedCursorDest(), this.GetSelectedCursorType());
        }

        /// <summary>
        /// モニタ表示タブを初期化する.
        /// </summary>
        private void InitMonitorTub()
        {
            // アナログチャネル
            A_ChMonSetting = new ChMonSetting[4];
            // ChMonSetting arrays hold four analog and eight digital rows. Analog rows are stacked
            // from the top of panel_MonTab, one row height apart: with a height of 20 they sit at
            // y 0, 20, 40 and 60.
            for (int i = 0; i < ANALOG_CH_MAX; i++)
            {
                A_ChMonSetting[i] = new ChMonSetting();
                panel_MonTab.Controls.Add(A_ChMonSetting[i]);
                A_ChMonSetting[i].Location = new Point(0, i * A_ChMonSetting[i].Height);
            }

            // 描画イベントを登録
            A_ChMonSetting[0].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_ANA_CH1_Paint);
            // Each picture box gets its own paint handler; these lines require exactly four analog
            // rows to exist.
            A_ChMonSetting[1].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_ANA_CH2_Paint);
            A_ChMonSetting[2].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_ANA_CH3_Paint);
            A_ChMonSetting[3].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_ANA_CH4_Paint);

            // デジタルチャネル
            D_ChMonSetting = new ChMonSetting[8];
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
            {
                D_ChMonSetting[i] = new ChMonSetting();
                panel_MonTab.Controls.Add(D_ChMonSetting[i]);
                // Digital rows start 15 pixels below the top of groupBox_Mon_Spr. The scroll
                // maximum set at the end is the bottom of the eighth row: with the group box at y
                // 200 and a row height of 20, it is 200 + 15 + 160 = 375.
                D_ChMonSetting[i].Location = new Point(0, this.groupBox_Mon_Spr.Location.Y + 15 + i * D_ChMonSetting[i].Height);
            }

            // 描画イベントを登録
            D_ChMonSetting[0].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH1_Paint);
            // The handlers below are wired by fixed index, so all eight digital rows must exist.
            D_ChMonSetting[1].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH2_Paint);
            D_ChMonSetting[2].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH3_Paint);
            D_ChMonSetting[3].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH4_Paint);
            D_ChMonSetting[4].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH5_Paint);
            D_ChMonSetting[5].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH6_Paint);
            D_ChMonSetting[6].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH7_Paint);
            D_ChMonSetting[7].CHPict.Paint += new PaintEventHandler(this.pictureBox_C_DIG_CH8_Paint);

            // スプリッターを超えたら一番下のチャネルが見えるようにする
            vScrollBar_MonTab.Maximum = (this.groupBox_Mon_Spr.Location.Y + 15 + (8 * D_ChMonSetting[7].Height));
        }

        /// <summary>
        /// チャネルカーソル描画メソッド.
        /// </summary>
        /// <param name="g">Graphicクラス</param>
        /// <param name="index">インデックス</param>
        private void LineDrawCursorTub(Graphics g, ushort index)
        {
            // Index 0 to 3 are analog channels and 4 upward are digital. Digital indices are
            // shifted up by 4 to reach the line-setting arrays, whose digital entries start at 8,
            // so index 5 reads its colour, thickness and kind from position 9.
            if (index >= 4)
                index = (ushort)(index - 4 + 8);

            // The stored colour is a Win32 colour value, converted with ColorTranslator.
            Color color = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
            Pen pen = new Pen(color, graphLine.nChLineThickness[index]);

            // カーソル線の種類をセット
            SetPenStyle(ref pen, graphLine.nChLineKind[index]);

            #region アナログチャネル.
            // アナログチャネルへの描画
            if (index < 4)
            {
                // The picture is cleared to its background colour before a line from x 3 to 35 at
                // y 8 is drawn, so a repaint does not leave the previous line behind.
                A_ChMonSetting[index].CHPict.SuspendLayout();

                // 以前に描画したものをクリア
                g.Clear(A_ChMonSetting[index].CHPict.BackColor);

                // 描画実施
                g.DrawLine(pen, 3, 8, 35, 8);

                A_ChMonSetting[index].CHPict.ResumeLayout();

            }
            #endregion

            #region デジタルチャネル.
            // デジタルチャネルへの描画
            else
            {
                // The digital branch undoes the shift, so index 9 returns to 5 and
                // D_ChMonSetting[1] is the row drawn.
                index = (ushort)(index + 4 - 8);

                D_ChMonSetting[index - 4].CHPict.SuspendLayout();

                g.Clear(D_ChMonSetting[index - 4].CHPict.BackColor);

                // 描画実施
                g.DrawLine(pen, 3, 8, 35, 8);

                D_ChMonSetting[index- 4].CHPict.ResumeLayout();
            }
            #endregion

            // The pen is created on each call and disposed here once drawing is done.
            pen.Dispose();
            pen = null;
        }

        /// <summary>
        /// 線をセット.
        /// </summary>
        /// <param name="pen">ペンクラス</param>
        /// <param name="lineKind">線の種類</param>
        private void SetPenStyle(ref Pen pen, short lineKind)
        {
            // Any line kind not listed falls to the default case and is drawn solid.
            switch (lineKind)
            {
                default:
                    pen.DashStyle = DashStyle.Solid;
                    break;

                case ((short)LoaderDefWaveInfo.GraphLine.Solid):
                    pen.DashStyle = DashStyle.Solid;
                    break;

                case ((short)LoaderDefWaveInfo.GraphLine.Dash):
                    pen.DashStyle = DashStyle.Dash;
                    break;

                case ((short)LoaderDefWaveInfo.GraphLine.Dot):
                    pen.DashStyle = DashStyle.Dot;
                    break;

                case ((short)LoaderDefWaveInfo.GraphLine.DashDot):
                    pen.DashStyle = DashStyle.DashDot;
                    break;

                case ((short)LoaderDefWaveInfo.GraphLine.DashDotDot):
                    pen.DashStyle = DashStyle.DashDotDot;
                    break;
            }
        }

        /// <summary>
        /// モニタの値を全クリア.
        /// </summary>
        private void ClearMonitorData()
        {
            // Clears the A, B and AB value labels of every monitor row; the line samples drawn in
            // the picture boxes are left unchanged.
            for (int i = 0; i < ANALOG_CH_MAX; i++)
            {
                // アナログチャネル
                A_ChMonSetting[i].GraphDataA.Text = "";
                A_ChMonSetting[i].GraphDataB.Text = "";
                A_ChMonSetting[i].GraphDataAB.Text = "";
            }
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
            {
                // デジタルチャネル
                D_ChMonSetting[i].GraphDataA.Text = "";
                D_ChMonSetting[i].GraphDataB.Text = "";
				D_ChMonSetting[i].GraphDataAB.Text = "";
            }
        }
    }
}
