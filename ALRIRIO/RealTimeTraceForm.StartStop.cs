/*
 * Runs a trace session on the form: starting and stopping the trace, polling it on a timer,
 * drawing the graph and saving the trace data. start() pauses the parent's connection check, opens
 * communication, starts the trace through doc and starts timer_RTM. timer_RTM_Tick then reads the
 * trigger and trace status bits on every tick and redraws only when the sample count changes.
 * stop() ends the trace, finalizes or clears the graph, may auto-save, and reopens the connection
 * check. The flags isTracing, isDraw and isDrawView are shared by these steps: the save methods
 * refuse to save while tracing or before a finished drawing, and the counters savefile_no and size
 * link automatic chunked saving to the final save.
 */
#define LAST
#define OLD
using AxGRPVGLDRLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ALRIRIO.FormSource.MainForm;
using ALRIRIO.FormSource.MainForm.SettingFile;

namespace ALRIRIO
{
    /// <summary>
    /// リアルタイムトレースフォーム
    /// </summary>
    public partial class RealTimeTraceForm : Form
    {
        #region 表示用トレースデータon_tick
        /// <summary>
        /// タイマーイベント
        /// </summary>
        private void timer_RTM_Tick(object sender, EventArgs e)
        {
            // status holds the trigger status bits and trace_status the trace status bits. Each is
            // read once per tick, so every later test works on the same snapshot.
            short status = 0;
            ushort trace_status = 0;

            SetSampling_Labe();                                         // サンプリング表示
            status = doc.Access.GetTriggerStatus();                     // 状態値獲得(HIM,TBM)

            // The title colour is set with true at the start of the tick and set back with false
            // before the TBM and HIM returns and after the error check.
            changeTitleColor(true);

            // In TBM mode TBM_Tick does all of the per-tick work, and the trace status is never
            // read.
            if (traceMode == TRACE_MODE.TBM)
            {
                TBM_Tick();
                changeTitleColor(false);
                return;
            }

            if (traceMode == TRACE_MODE.HIM)
            {
                // A latched trigger shows the wait text and skips TBM_Tick for this tick. A set
                // start bit marks drawing as active. TBM_Tick runs in the start case and also when
                // neither bit is set.
                if ((status & (short)TRIGSTATUS.TRS_TRGLATCH) > 0) //トリガ済み
                {
                    textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_TriggerWait;
                    changeTitleColor(false);
                    return;
                }
                else if ((status & (short)TRIGSTATUS.TRS_START) > 0)        //トレース中
                {
                    textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_Trace;
                    changeTitleColor(false);
                    isDraw = true;
                }

                TBM_Tick();

                changeTitleColor(false);
                return;
            }

            // Only the mode that is neither TBM nor HIM reaches this point and reads the separate
            // trace status word.
            trace_status = doc.GetRealTimeTraceStatus();

            // Any one of the four error bits ends the trace with a device stop (bStop true) and
            // then shows the decoded status. This check runs before the isTracing test.
            if ((trace_status & (ushort)TRACE_STATUS.TRACE_STS_ERR) > 0 ||
                (trace_status & (ushort)TRACE_STATUS.USER_STOP_ERR) > 0 ||
                (trace_status & (ushort)TRACE_STATUS.SERVO_ERR) > 0 ||
                (trace_status & (ushort)TRACE_STATUS.TIMEOUT_ERR) > 0)
            {
                this.stop(true);
                this.ShowRealTimeTraceStatus(trace_status);
                return;
            }

            changeTitleColor(false);

            // Once stop() has cleared isTracing, no data update, drawing or auto-save happens in
            // later ticks.
            if (!this.isTracing)
            {
                return;
            }
            doc.Access.UpdateDigitalData();           // デジタル情報更新(RTM)
            doc.Access.MakeVisibleWaveData();

            // A false result from WatchThread ends the trace with a device stop.
            if (!doc.Access.WatchThread())
            {
                this.stop(true);
                return;
            }

            //停止時にテキストエディタの内容を取り消す
            if ((status & (int)TRIGSTATUS.TRS_STOP) > 0)
                m_nNumOfData = 0;

            // Setting m_nNumOfData to 0 makes the count comparison below see a change, which
            // forces a redraw. For example, with 500 samples stored, 500 != 0 leads to a draw.
            if ((status & (short)TRIGSTATUS.TRS_TRGNG_TC) > 0)
            {
                //トレース機能のトレースチャネルに対する設定値が、演算出力タイトル選択で
                //設定された演算回路のトレース機能の設定値に合ったら一時バッファの中身をクリアする
                m_nNumOfData = 0;
            }
            else if ((status & (short)TRIGSTATUS.TRS_OUTRNG_TC) > 0)
            {
                //トレース機能のトレースチャネルに対する設定値が、演算出力タイトル選択で
                //設定された演算回路のトレース機能の設定値に合ったら一時バッファの中身をクリアする
                //上記の場合との違いは演算回路のトレース機能のトレースチャネルに対する設定値を
                //満たさなかった場合
                m_nNumOfData = 0;
            }

            // A result other than -1 means a trigger rule is set; start() treats -1 as "no
            // trigger" and -2 as invalid. Nothing is drawn until the table holds the pre-trigger
            // count. For example, with nNumOfPreTrig 100 and Count 60, the tick returns here.
            if (checkTrigger() != -1)
            {
                // トリガールールの時
                if (gstSTraceTbl.Count < rtm.m_stRtmWaveInf.nNumOfPreTrig) return;

                // Before the start bit is set the status shows the trigger wait. The branch at 121
                // is reached only when that bit is set.
                if ((status & (int)TRIGSTATUS.TRS_START) == 0)
                {
                    changeTitleColor(true);
                    textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_TriggerWait;
                    changeTitleColor(false);
                    return;
                }
                if ((status & (int)TRIGSTATUS.TRS_START) > 0)
                {
                    changeTitleColor(true);
                    textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_Trace;
                    changeTitleColor(false);
                    // TriggerTime is stamped only when isDraw goes from false to true, so it
                    // records the first tick that saw the start bit.
                    if(!isDraw)
                    {
                        TriggerTime = DateTime.Now;
                    }
                    isDraw=true;
                }
            }

            // The stop-error bit is tested against its full mask. bDiscontinuousFlg limits the
            // warning to once per trace, and stop() keeps the discontinuous text instead of
            // showing the stop text.
            if ((trace_status & (ushort)TRACE_STATUS.TRACE_STOP_ERR) == (ushort)TRACE_STATUS.TRACE_STOP_ERR &&
                bDiscontinuousFlg == false)
            {
                bDiscontinuousFlg = true;
                textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_Discontinuous;
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_Discontinuous);
            }

            // a full ring buffer starts over with fewer samples: draw whenever the count changed
            if (gstSTraceTbl.Count == m_nNumOfData)
            {
                // With no new samples the tick returns early, after blocking the UI thread for 5
                // ms.
                Thread.Sleep(5);
                return;
            }

            // The new count is remembered, and the gauges show the newest sample at index Count-1.
            m_nNumOfData = gstSTraceTbl.Count;

            dspGageData((int)m_nNumOfData - 1, true, false);

            // カーソルライン更新
            setTraceGraphPrp(status);

            // 左端位置設定
            setGraphLeftPosition();

            // The graph control is redrawn only when it is wider than MIN_GRAPH_WIDTH.
            if (this.axGrpVGLdr1.Width > MIN_GRAPH_WIDTH)
            {
                this.axGrpVGLdr1.FuncGrpDraw(1);
            }

            // The buffer-full flag is cleared first, so each fill triggers one save. The base name
            // is the second-to-last dot part. For example, "D:\log\run.RT1" gives "D:\log\run"
            // and, with savefile_no 0, the file "D:\log\run_1.RT1".
            if (rtm.getAutoTraceInf().bSave == 1 && m_stTraceComandPrm.IsBufferFull)
            {
                m_stTraceComandPrm.IsBufferFull = false;
                int sam_cnt = 0, savewave = 0;
                String[] sp;
                String filename;
                sp = rtm.getAutoTraceInf().szSaveFile.Split('.');
                filename = sp[sp.Length - 2];
                // Chunk saving happens only when bSaveSize is non-zero, and it writes samples 0 to
                // Savecount.
                if(rtm.getAutoTraceInf().bSaveSize != 0)
                {
                    rtm.m_stRtmWaveInf.bySaveKind = 0;
                    int start = 0;
                    int end = (int)gstSTraceTbl.Savecount;

                    savewave = 0;
                    // Only the first chunk file keeps the pre-trigger count; files after it are
                    // saved with a pre-trigger count of zero.
                    if (savefile_no > 0) rtm.m_stRtmWaveInf.nNumOfPreTrig = 0;
                    sp[sp.Length - 2] = filename + "_" + (savefile_no + 1);
                    filename = sp[0];
                    for (int i = 1; i < sp.Length; i++)
                    {
                        filename += "." + sp[i];
                    }
                    savewave=doc.SaveFile(filename, traceMode, start, end, 0, 0, data, sam_cnt,
                                size, MainSetting.Default.Language, 1, StartTime.ToString("yyyy/MM/dd HH:mm:ss"), TriggerTime.ToString("yyyy/MM/dd HH:mm:ss"), richTextBox_fileinfo.Text);
                    // SaveFile's return value is taken from the budget size that start() set to
                    // nSaveSizeAll MiB. For example, 10 gives 10485760. When the budget reaches
                    // zero or below, the trace stops and auto trace is switched off.
                    size -= savewave;
                    if (size <= 0)
                    {
                        stop(true);
                        m_stTraceComandPrm.IsAutoTrace = false;
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSizeOver);
                    }
                    // The counter makes the next chunk file "_2" and so on. stop() resets it to 0
                    // after its final save.
                    savefile_no++;
                }
            }
        }
        #endregion

        #region スプラッシャー移動
        /// <summary>
        /// スプラッシャー移動処理
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The splitter is capped at SPLITTER_MAX_WIDTH. The button text "＿" marks the panel as
            // open, which matches the toggle in button_Resize_Click.
            if (splitContainer1.SplitterDistance > SPLITTER_MAX_WIDTH)
            {
                this.splitContainer1.SplitterDistance = SPLITTER_MAX_WIDTH;
                this.button_Resize.Text = "＿";
            }
        }
        #endregion

        #region 表示開閉ボタン
        /// <summary>
        /// 表示開閉ボタン処理
        /// </summary>
        private void button_Resize_Click(object sender, EventArgs e)
        {
            // The button text holds the panel state: "□" means collapsed (distance 0) and "＿"
            // means open at SPLITTER_MAX_WIDTH.
            if (this.button_Resize.Text == "□")
            {
                // 画面が最小化状態場合
                this.splitContainer1.SplitterDistance = SPLITTER_MAX_WIDTH;
                this.button_Resize.Text = "＿";
            }
            else
            {
                // 画面が最大化状態場合
                this.splitContainer1.SplitterDistance = 0;
                this.button_Resize.Text = "□";
            }
        }
        #endregion

        #region データ初期化
        /// <summary>
        /// データ初期化
        /// </summary>
        private void InitData()
        {
            // イベントハンドラの登録
            doc.AddObserver_GraphLineInfo(this.OnGraphLineUpdate);
            doc.AddObserver_GraphPosInfo(this.OnGraphPosUpdate);
            // After the observers are registered, OnUpdate runs once by hand; init_flg is true
            // only during this first call.
            doc.AddObserver(this.OnUpdate);
            this.init_flg = true;
            OnUpdate(this, null);   // 更新
            this.init_flg = false;

            // The graph is initialized after OnUpdate, so it sees the rtm, graphPos and graphLine
            // values just loaded from doc.
            initRealTimeTraceGraph();           // グラフ初期化

            this.OnUpdateMonitorTub();
            this.OnUpdateGraphTub();

            // The resize handler is called directly with null args to lay out the graph at the
            // current control size.
            axGrpVGLdr1_Resize(this, null);
        }
        #endregion

        #region グラフラインイベント
        /// <summary>
        /// 設定グラフラインイベント
        /// </summary>
        private void OnGraphLineUpdate(object sender, EventArgs e)
        {
            MessageBox.Show("OnGraphLineUpdate：Documentからのイベント受理しました！");
        }
        #endregion

        #region グラフ位置イベント
        /// <summary>
        /// グラフ位置イベント
        /// </summary>
        private void OnGraphPosUpdate(object sender, EventArgs e)
        {
            MessageBox.Show("OnGraphPosUpdate：Documentからのイベント受理しました！");
        }
        #endregion

        #region トレースデータ更新
        /// <summary>
        /// トレースデータ更新
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Docからトレースデータ情報を取得
            rtm = doc.getRtmWaveInfo();
            // OnUpdate runs both from InitData and whenever doc notifies its observers. It reloads
            // every display field from doc before refreshing the tabs.
            setting = doc.getSettingInfo();

            // アナログ表示情報
            analog = new ANALOG_WAVEINF[4];
            for (int i = 0; i < ANALOG_CH_MAX; i++)
            {
                // Each analog channel slot is filled from rtm by index. The digital loop below
                // does the same with DIGITAL_CH_MAX.
                analog[i] = rtm.getAnalogWaveInf(i);
            }

            // デジタル表示情報
            digital = new DIGITAL_WAVEINF[8];
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
            {
                digital[i] = rtm.getDigitalWaveInf(i);
            }

            // グラフ表示位置情報
            graphPos = rtm.getGraphPosInf();

            // グラフライン情報書き換え処理
            graphLine = rtm.getGraphLineInf();

            // 変化があればすべて更新
            this.OnUpdateMonitorTub();
            // All tabs and the OCX graph are refreshed from the newly loaded fields, whatever
            // changed.
            this.OnUpdateGraphTub();
            this.OnUpdateCursorTub();
            this.OnUpdateViewTub();
            this.OnUpdateOCXGraph();

            // サンプリング時間表示
            SetSampling_Labe();
        }
        #endregion

        #region OCXグラフ更新
        /// <summary>
        /// OCXグラフ更新
        /// </summary>
        private void OnUpdateOCXGraph()
        {
            // グラフ背景
            axGrpVGLdr1.GrpBackColor = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwGrpBackColor);

            // グリッドライン
            axGrpVGLdr1.SubXAxisCl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwGridLineColor);
            axGrpVGLdr1.SubXAxisBo = (int)graphLine.nGridLineThickness;
            axGrpVGLdr1.SubXAxisLn = (int)graphLine.nGridLineKind;

            // カーソルA
            axGrpVGLdr1.CursorACl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwCurALineColor);
            // Each line element follows the same pattern: a colour from a Win32 COLORREF
            // (0x00BBGGRR) through ColorTranslator.FromWin32, then thickness and kind values sent
            // to the matching Bo and Ln properties.
            axGrpVGLdr1.CursorABo = (int)graphLine.nCurALineThickness;
            axGrpVGLdr1.CursorALn = (int)graphLine.nCurALineKind;

            // カーソルB
            axGrpVGLdr1.CursorBCl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwCurBLineColor);
            axGrpVGLdr1.CursorBBo = (int)graphLine.nCurBLineThickness;
            axGrpVGLdr1.CursorBLn = (int)graphLine.nCurBLineKind;

            // トレースガイド
            axGrpVGLdr1.TriggerCl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwCurtriggerLineColor);
            axGrpVGLdr1.TriggerBo = (int)graphLine.nCurtriggerLineThickness;
            axGrpVGLdr1.TriggerLn = (int)graphLine.nCurtriggerLineKind;

            // 再描画
            axGrpVGLdr1.FuncGrpDraw(1);

        }
        #endregion

        #region スタート＆ストップボタン処理
        /// <summary>
        /// スタート＆ストップボタン処理
        /// </summary>
        private void button_Start_Stop_Click(object sender, EventArgs e)
        {

            // A manual press cancels any pending auto-trace wait, whether it starts or stops the
            // trace.
            if (bAutoTraceFlg)
            {
                this.timer_AutoTrace.Stop();
                bAutoTraceFlg = false;
            }
            
          // isTracing decides between start and stop. StartTime is passed to every SaveFile call
          // as the start stamp.
          if (!this.isTracing)
            {
                // スタート
                this.start();
              this.StartTime = DateTime.Now;
              return;
            }
            else
            {
                // ストップ
              if (this.traceMode != TRACE_MODE.TBM)
                {
                    // Outside TBM, clearing isDraw before stop() sends stop() down its clear-graph
                    // path instead of finalizing the displayed data.
                    this.isDraw = false;
                }
                this.stop(true);
            }
        }
        #endregion

        #region 自動トレース開始チェック
        /// <summary>
        /// 自動トレース開始チェック
        /// </summary>
        private bool IsSetAutoTraceTimeAndGo()
        {
            //タイムゾーンを考慮した処理に変更(2014/8/1)
            //タイムゾーンによって時間が大きくずれるため自動トレースを使用する際は挙動がおかしくならないように注意
            //現在のローカル時間を取得
            DateTime date = DateTime.Now;
            //インヴ側から取得した自動トレース開始時刻(UTCの時間)
            long tUT = rtm.getAutoTraceInf().tStartTime;
            //基準日UTC時間
            DateTime utcdate = new DateTime(1970, 1, 1);
            //ローカル時間に補正して基準日時刻UTCへ加算して、自動トレース開始時刻のローカル時間を算出
            DateTime localdate = utcdate.AddSeconds(tUT).ToLocalTime();
            // tStartTime is a count of seconds since 1970-01-01. ToLocalTime treats the
            // Unspecified-kind base date as UTC, so 0 becomes 09:00 local time on a UTC+9 machine.
            // The default ToString format has one-second resolution, so the trace starts only on a
            // check that falls inside the matching second.
            if (date.ToString() == localdate.ToString())
            {
                this.timer_AutoTrace.Stop();
                bAutoTraceFlg = false;
                // The IsAutoTrace flag is set before start(). The auto-save path in the tick
                // clears it again when the size budget runs out.
                m_stTraceComandPrm.IsAutoTrace = true;
                this.start();
                return true;
            }
            return false;
        }
        #endregion

        #region  スタート処理
        /// <summary>
        /// スタート処理
        /// </summary>
        private void start()
        {
            // 他フォームが、インバータアクセス中は、中断
            if (!CustomizableLogicFunc.IsAnyFormsInverterAccessOK())
            {
                return;
            }

            // データのオープンを行う
            MainForm inst = this.MdiParent as MainForm;
            // The form must be an MDI child of MainForm; otherwise start() shows a forced-end
            // error and does nothing else.
            if (inst == null)
            {
                    Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_ForcedEnding);
                    return;
            }

            // When a connection form is open, the user must confirm the start, and cancelling
            // leaves everything as it was.
            if (inst.CheckOpenForm_Conection() && Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.WarnMsg_TraceStart) == DialogResult.Cancel)
            {
                return;
            }
            // From here on, every early exit restarts the connection check, either directly or
            // through stop().
            inst.StopConnectionCheck();

            int stat = 0;
            bool retFlg = false;

            this.ResetGraphScroll();     // トレースデータグラフ横幅の表示状態を初期化
            this.ResetCursolScroll();    // トレースデータカーソル表示状態を初期化
            OnUpdateCursorTub();         // トレースデータカーソル表示状態を初期化
            this.ClearMonitorData();

            // Cursors are zeroed and the old graph erased only when a previous trace left data in
            // the table.
            if (gstSTraceTbl.Count > 0)
            {
                axGrpVGLdr1.CursolXdat = 0;
                axGrpVGLdr1.CursolXdatB = 0;
            }

            if (gstSTraceTbl.Count > 0)
            {
                doc.Access.ClearGraphData();
                this.axGrpVGLdr1.FuncGrpErase(0);
                this.axGrpVGLdr1.FuncGrpDraw(0);
            }

            isSaved = false;

            for (int i = 0; i < VIEW_CH_MAX; i++)
            {
                this.graphPos.nChXBias[i] = 0;
            }
            // Clearing the count and the first-graph flag makes the first tick with any samples
            // draw.
            m_nNumOfData = 0;
            m_bGraphFirstFlg = false;

            // checkTrigger returns -2 for an invalid trigger, which always aborts. It returns -1
            // for no trigger, which aborts only in HIM mode.
            int trg = this.checkTrigger();
            if (trg == -2)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceTrg);
                inst.StartConnectionCheck();
                return;
            }
            if (trg == -1 && traceMode == TRACE_MODE.HIM)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceTrgNo);
                inst.StartConnectionCheck();
                return;
            }
            // Communication is opened here and closed by EndCommunication at the end of stop().
            // Both trigger aborts above return before it is opened.
            PrdAdaptor.StartCommunicationWithoutPortLock(this);
            // The auto-save budget is nSaveSizeAll MiB. For example, 5 gives 5242880. The tick and
            // stop() both use it.
            size = rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;
            gstSTraceTbl.Orand = (int)rtm.m_stRtmWaveInf.byTrgCondition;
            // The trace starts in the current mode on the bank chosen in comboBox_Bank. A non-zero
            // result is an error code.
            stat = doc.Start(traceMode, comboBox_Bank.SelectedIndex);
            if (stat != 0)
			{
				// retFlg decides whether stop() also sends a device stop. It is true for -2 and -3
				// and false for the other listed codes and for any code not listed.
				switch (stat)
				{
					case -1:
						// 実行中のトレース要求が存在しています。
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
						retFlg = false;
						break;
					case -2:
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
						retFlg = true;
						break;
					case -3:
						//駆動機構との通信次いエラー
						Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV); 
						retFlg = true;
						break;
                    case -4:
                        // トレース条件に誤りがあります。
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceInvSettingErr);
                        retFlg = false;
                        break;
                    case -5:
						//バージョンアップ処理中
						Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV); 
						retFlg = false;
						break;
					case -7:
						//すでにトレース中に、開始ボタンが再度押された
						Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceRunningStart);
						retFlg = false;
						break;
				}

                this.stop(retFlg);
                return;
            }

            // The adaptor is refreshed first, then bound to the data, then given the trigger
            // point.
            this.adaptor.Set();     // 有効データ数及び最新データの更新

            this.adaptor.SetDataReference(doc.Access);

            this.adaptor.SetTraceBackTrgPoint(doc.Access);
           
            // isTracing is set before the timer starts, so the first tick goes past the isTracing
            // check.
            this.isTracing = true;
            this.timer_RTM.Start();
            // A triggered trace outside TBM starts in the pre-trigger state with isDraw false. The
            // tick switches it to drawing when the start bit appears.
            if (checkTrigger() != -1 && TRACE_MODE.TBM != traceMode)
            {
                this.textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_Pretigger;
                isDraw = false;
            }
            else
            {
                this.textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_Trace;
                isDraw = true;
            }

            this.axGrpVGLdr1.CursolAFollowingGraph = true;

            // isDrawView stays false while tracing, so both save methods refuse until stop()
            // finalizes a drawing.
            this.isDrawView = false;        //トレース開始時に描画完了フラグをfalseに

            this.TracingControl(true);
        }
        #endregion

        #region 停止処理
        /// <summary>
        /// 停止処理
        /// </summary>
        private void stop(bool bStop)
        {
            // bStop false skips the device stop and is used after a start failure. Everything
            // after this runs in both cases.
            if (bStop)
            {                                     // 停止処理
              if (!doc.Stop((int)this.traceMode))
                {
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceNotExpectErr);
                }
            }

            // The timer is stopped and isTracing cleared before the controls are re-enabled.
            this.timer_RTM.Stop();
            this.isTracing = false;
            doc.Access.UpdateDigitalData(); // デジタル情報

            this.axGrpVGLdr1.CursolAFollowingGraph = false;

            changeTitleColor(true);
            // After a discontinuity the status keeps its discontinuous text; the flag is then
            // reset for the next trace.
            if (bDiscontinuousFlg == false)
            {
                textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_Stop;
            }

            bDiscontinuousFlg = false;

            this.TracingControl(false);

            // Only a trace that reached the drawing state is finalized. isDrawView set to true is
            // what allows later saves.
            if (isDraw)
            {
                this.isDrawView = true;             //トレース停止時のみ描画完了フラグをtrueに

                this.adaptor.Set();     // 有効データ数及び最新データの更新

                doc.Access.MakeVisibleWaveData();

                //トレースデータの再配置(この位置以前ではトレース中のスプリッタを表示しているため終了後のスプリッタの確定処理を追加)
                this.doc.RelocateWaveData();

                this.adaptor.SetDataReference(doc.Access);

                // With data the gauges move to the start and show index 0; with no data the graph
                // scroll bar is disabled.
                if (this.gstSTraceTbl.Count > 0)
                {
                    this.setGagePosition(traceMode);
                    // 前面に表示
                    this.dspGageData(0, true, true);
                }
                else
                {
                    this.hScrollBar_GrphMove.Enabled = false;
                }

                this.axGrpVGLdr1.FuncGrpDraw(0);
            }
            else
            {
                // A trace that never drew has its graph data cleared, and isDrawView keeps the
                // false value set by start().
                doc.Access.ClearGraphData();
            }

            isDraw = false;

            //自動保存する場合は、ファイル保存状態で、上書き保存
            if (1 == rtm.getAutoTraceInf().bSave)
            {
                // The automatic save runs after isTracing is cleared, so TraceSaveOverWrite's
                // running check passes. Its isDrawView check still refuses when nothing was drawn.
                saveFilePath = rtm.getAutoTraceInf().szSaveFile;
                this.TraceSaveOverWrite();
            }

            // The chunk counter and budget are reset only after the final save, which uses
            // savefile_no to continue the chunk numbering.
            savefile_no = 0;
            size = 0;

            MainForm inst = this.MdiParent as MainForm;
            if (inst == null)
            {
                    Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_ForcedEnding);
                    return;
            }
            inst.StartConnectionCheck();

            // This closes the communication opened by start().
            PrdAdaptor.EndCommunication(this);
        }
        #endregion

        #region トレース中の操作の制御
        /// <summary>
        /// トレース中の操作の制御
        /// </summary>
        private void TracingControl(Boolean isStarting)
        {
            // Outside TBM the whole graph group is locked during a trace; in TBM only the listed
            // axis, zoom and peak controls are locked.
            if (TRACE_MODE.TBM != traceMode)
            {
                // グラフ
                this.groupBox_Graph.Enabled = !isStarting;
            }
            else
            {
                // Y軸調整
                this.label_Graph_YSelect.Enabled = !isStarting;

                // X軸調整
                this.numericUpDown_XPos.Enabled = !isStarting;

                // 拡大倍率
                this.label_Graph_MagSelect.Enabled = !isStarting;
                this.numericUpDown_zoom.Enabled = !isStarting;

                // ラインの位置を初期化
                this.button_ResetLinePos.Enabled = !isStarting;

                // Y軸を自動調整
                this.button_YGraphAdjust.Enabled = !isStarting;

                // ピークポイント検出
                button_DetectPeak.Enabled = !isStarting;
            }
            
            this.groupBox_GridSubAxis.Enabled = !isStarting;

            this.button_ColorSetting.Enabled = !isStarting;

            // The reload button is controlled only in HIM mode.
            if (TRACE_MODE.HIM == traceMode)
            {
                this.button_ReLoad.Enabled = !isStarting;
            }

            // These controls follow isTracing rather than the argument. Both callers update
            // isTracing first (start before its call, stop before its call), so the results match.
            this.button_Save.Enabled = !isTracing;
            this.button_Copy.Enabled = !isTracing;

            this.radioButton_Disp_Vertical.Enabled = !isTracing;
            this.radioButton_Disp_Horizontal.Enabled = !isTracing;
            this.radioButton_Disp_Nothing.Enabled = !isTracing;
            this.radioButton_CurA.Enabled = !isTracing;
            this.radioButton_CurB.Enabled = !isTracing;
            this.radioButton_CurAB.Enabled = !isTracing;
        }
        #endregion

        #region 保存＆名前を付けて保存
        /// <summary>
        /// 保存処理
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            String BeforeName;

            // With no saved path, Save As runs with flg true, which adds "_0" to the suggested
            // name and strips it from the chosen name.
            if ("" == saveFilePath)
            {
                TraceSaveAs(true);
                return;
            }

            this.Text = Path.GetFileName(saveFilePath);
            BeforeName = saveFilePath;
            String BeforeText=this.Text;
            String[] sp=saveFilePath.Split(Path.DirectorySeparatorChar);
            String[] sp2 = sp[sp.Length - 1].Split('.');
            // The folder is kept and the file name is rebuilt from sSaveFileName, nSaveCount and
            // the last extension. For example, "D:\log\run_1.CSV" with name "run" and count 2
            // becomes "D:\log\run_2.CSV".
            sp[sp.Length - 1] = sSaveFileName +"_" + nSaveCount.ToString() + "." + sp2[sp2.Length - 1];

            saveFilePath = sp[0];
            for (int i = 1; i < sp.Length; i++)
            {
                saveFilePath += Path.DirectorySeparatorChar + sp[i];
            }
            //ファイルが存在する場合の動作
            
            if (File.Exists(saveFilePath))
            {
                if (Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.WarnMsg_FileExist) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The counter is advanced before saving. When the save returns No, the counter, title
            // and path are all restored.
            nSaveCount++;
            DialogResult result=TraceSaveOverWrite();
            if (result == DialogResult.No)
            {
                nSaveCount--;
                this.Text = BeforeText;
                saveFilePath = BeforeName;
            }
        }
        #endregion

        #region 上書き保存


        /// <summary>
        /// 上書き保存
        /// </summary>
        public DialogResult TraceSaveOverWrite()
        {
            int ret = 0;

            // A refusal during a trace or before a finished drawing returns No, which
            // button_Save_Click treats as a failed save.
            if (this.isTracing)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceRunningStart);
                return DialogResult.No;
            }

            if (!isDrawView)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotTraceData);
                return DialogResult.No;
            }

            if ("" == saveFilePath)
            {
                // With no path this falls through to Save As with flg false, which resets
                // nSaveCount to 1.
                return this.TraceSaveAs(false);
            }

            String[] sp;
            // The base name is the second-to-last dot part, as in the tick's chunk naming.
            sp = saveFilePath.Split('.');
            String filename = sp[sp.Length - 2];
            int num=1;

            // isDrawSave saves the whole table with both cursor positions; otherwise only the
            // visible range is saved.
            if (isDrawSave)
            {
                int sc_pos_i = axGrpVGLdr1.CursolXdat;
                int sc_pos_j = axGrpVGLdr1.CursolXdatB;

                rtm.m_stRtmWaveInf.bySaveKind = 0;
                int size = rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;

                int start=0;
                int sam_cnt = 0;
                if (traceMode != TRACE_MODE.TBM && 1 == rtm.getAutoTraceInf().bSaveSize)
                {
                    // The chunk count is Count divided by nSaveSize, rounded up. For example, 2500
                    // samples with nSaveSize 1000 gives (2499/1000)+1 = 3 files.
                    num = (int)((gstSTraceTbl.Count - 1) / rtm.getAutoTraceInf().nSaveSize+ 1);
                }
                // sam_cnt is non-zero only when the tick already wrote chunk files. Then this save
                // continues the numbering from savefile_no+1, for example "_3" after two
                // auto-saved files.
                if (savefile_no != 0) sam_cnt = rtm.getAutoTraceInf().nSaveSize;

                for (int i = 0; i < num; i++)
                {
                    if (sam_cnt != 0)
                    {
                        sp[sp.Length - 2] = filename + "_" + (savefile_no + i + 1);
                        saveFilePath = sp[0];
                        for (int j = 1; j < sp.Length; j++)
                        {
                            saveFilePath += "." + sp[j];
                        }
                    }

                    ret = doc.SaveFile(saveFilePath, traceMode, start, (int)gstSTraceTbl.Count, sc_pos_i, sc_pos_j, data, sam_cnt,
                                    size, MainSetting.Default.Language,0, StartTime.ToString("yyyy/MM/dd HH:mm:ss"), TriggerTime.ToString("yyyy/MM/dd HH:mm:ss"), richTextBox_fileinfo.Text);

                    // A failed save or a zero sam_cnt ends the loop after one file, so the chunk
                    // count only matters in chunk mode.
                    if (ret == 0 || sam_cnt == 0) break;

                    // Each chunk starts nSaveSize samples later, and its return value is taken
                    // from the budget.
                    start += rtm.getAutoTraceInf().nSaveSize;
                    size -= ret;
                    if (size <= 0)
                    {
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSizeOver);
                        break;
                    }
                }

                if (0 == ret)
                {
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSaveErr);
                    return DialogResult.No;
                }
            }
            else
            {
                // The visible range starts at the axis offset divided by the sampling time. For
                // example, 50 / 0.5 gives index 100. It ends at the scroll position plus the
                // right-most visible index.
                int start = (int)(axGrpVGLdr1.AxisXOffset / getSamplingTime());
                uint end = (uint)(m_unScPos + getGrpRightIndex(logfont));
                int size = rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;
                int sam_cnt = 0;

                int sc_pos_i = this.axGrpVGLdr1.CursolXdat;
                int sc_pos_j = this.axGrpVGLdr1.CursolXdatB;

                if (traceMode != TRACE_MODE.TBM && 1 == rtm.getAutoTraceInf().bSaveSize)
                {
                    num = (int)((gstSTraceTbl.Count - 1) / rtm.getAutoTraceInf().nSaveSize + 1);
                }

                for (int i = 0; i < num; i++)
                {
                    if (sam_cnt != 0)
                    {
                        sp[sp.Length - 2] = filename + "_" + (savefile_no + i + 1);
                        saveFilePath = sp[0];
                        for (int j = 1; j < sp.Length; j++)
                        {
                            saveFilePath += "." + sp[j];
                        }
                    }
                    ret = doc.SaveFile(saveFilePath, traceMode, start, (int)end, sc_pos_i, sc_pos_j, data, sam_cnt,
                                    size, MainSetting.Default.Language,0, StartTime.ToString("yyyy/MM/dd HH:mm:ss"), TriggerTime.ToString("yyyy/MM/dd HH:mm:ss"), richTextBox_fileinfo.Text);

                    if (ret == 0 || sam_cnt == 0) break;

                    start += rtm.getAutoTraceInf().nSaveSize;
                    size -= ret;
                    if (size <= 0)
                    {
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSizeOver);
                        break;
                    }
                }

                this.isSaved = true;

                if (0 == ret)
                {
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSaveErr);
                    return DialogResult.No;
                }
            }
            // On success the window title shows only the file name of the last path written.
            this.Text = Path.GetFileName(saveFilePath);
            return DialogResult.OK;
        }
        #endregion

        #region 名前を付けて保存処理
        /// <summary>
        /// 名前を付けて保存処理
        /// </summary>
        public DialogResult TraceSaveAs(Boolean flg)
        {
            int ret = 0;

            // Refusals here return DialogResult.OK and warn the same way TraceSaveOverWrite does.
            if (this.isTracing)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceRunningStart);
                return DialogResult.OK;
            }

            if (!isDrawView)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotTraceData);
                return DialogResult.OK;
            }

            SaveFileDialog dlg = new SaveFileDialog();

            string FileExt = "";

            // The first filter is the mode's native format, followed by CSV, JPG and BMP entries
            // prefixed with the mode label. A matching extension in the title, such as "run.RT1",
            // is cut to "run" for the suggested name.
            switch (this.traceMode)
            {
                case TRACE_MODE.RTM:
                    dlg.Filter = ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_RTX_File + "|*.RT1";
                    FileExt = ALRIRIO.Properties.Resources.Str_RealTimeTrace;

                    if (this.Text.Contains(".RT1"))
                        this.Text = this.Text.Remove(this.Text.Length - 4);

                    break;
                case TRACE_MODE.HIM:
                    dlg.Filter = ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_HTX_File + "|*.HT1";
                    FileExt = ALRIRIO.Properties.Resources.Str_HistoricalTrace;

                    if (this.Text.Contains(".HT1"))
                        this.Text = this.Text.Remove(this.Text.Length - 4);

                    break;
                case TRACE_MODE.TBM:
                    dlg.Filter = ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_TBX_File + "|*.TB1";
                    FileExt = ALRIRIO.Properties.Resources.Str_Traceback;

                    if (this.Text.Contains(".TB1"))
                        this.Text = this.Text.Remove(this.Text.Length - 4);
                    break;
            }
            dlg.Filter += "|" + FileExt + ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_CSV_File + "|*.CSV";

            if (this.Text.Contains(".CSV"))
                this.Text = this.Text.Remove(this.Text.Length - 4);

            dlg.Filter += "|" + FileExt + ALRIRIO.Properties.Resources.Str_jpg + "|*.JPG";
            if (this.Text.Contains(".JPG"))
                this.Text = this.Text.Remove(this.Text.Length - 4);

            dlg.Filter += "|" + FileExt + ALRIRIO.Properties.Resources.Str_bmp + "|*.BMP";
            if (this.Text.Contains(".BMP"))
                this.Text = this.Text.Remove(this.Text.Length - 4);

            dlg.FileName = this.Text;
            // flg true suggests "name_0" so numbered saves start from it. flg false resets
            // nSaveCount to 1.
            if (flg == true)
            {
                dlg.FileName += "_0";
            }
            else
            { 
                nSaveCount = 1;
            }
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                String file = Path.GetFileName(dlg.FileName);
                String[] splitfilename = file.Split('.');

                if (flg == true)
                {
                    if (splitfilename[0].EndsWith("_0")) splitfilename[0] = splitfilename[0].Substring(0, splitfilename[0].Length - "_0".Length);
                }
                // sSaveFileName keeps the part before the first dot, which button_Save_Click later
                // numbers.
                sSaveFileName = splitfilename[0];

                // The extension is the last four characters in upper case, so ".csv" and ".CSV"
                // choose the same branch.
                string ext = dlg.FileName.Substring(dlg.FileName.Length - ".CSV".Length, ".CSV".Length).ToUpperInvariant();
                if (ext == ".CSV")
                {
                    rtm.m_stRtmWaveInf.bySaveKind = 0;

                        int sc_pos_i = this.axGrpVGLdr1.CursolXdat;
                        int sc_pos_j = this.axGrpVGLdr1.CursolXdatB;
                        
                        // CSV is written in a single call covering the whole table and both
                        // cursors, with nSaveSize as the sample count and a budget of 0.
                        ret = doc.SaveFile(dlg.FileName, traceMode, 0, (int)gstSTraceTbl.Count, sc_pos_i, sc_pos_j, data, (int)rtm.getAutoTraceInf().nSaveSize,
                                        0, MainSetting.Default.Language,0, StartTime.ToString("yyyy/MM/dd HH:mm:ss"), TriggerTime.ToString("yyyy/MM/dd HH:mm:ss"), richTextBox_fileinfo.Text);

                    if (ret == 0)
                    {
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSaveErr);
                        dlg.Dispose();
                        dlg = null;
                        return System.Windows.Forms.DialogResult.Cancel;
                    }

                    saveFilePath = dlg.FileName;
                    this.Text = Path.GetFileName(saveFilePath);
                    this.isSaved = true;
                }
                else if (ext == ".JPG")//jpgならイメージを作成して保存
                {
                    // ▼開いたファイルと拡張子が異なる
                    saveFilePath = dlg.FileName;

                    // JPG and BMP save a snapshot of the graph from the adaptor and dispose it.
                    // These branches leave isSaved unchanged.
                    Image m_bitmap = adaptor.GetGraphImage();
                    if (m_bitmap != null)
                    {
                        m_bitmap.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        m_bitmap.Dispose();
                        saveFilePath = dlg.FileName;
                        this.Text = Path.GetFileName(saveFilePath);
                    }
                    else
                    {
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_CopyErr);
                    }
                }
                else if (ext == ".BMP")//bmpならイメージを作成して保存
                {
                    saveFilePath = dlg.FileName;

                    Image m_bitmap = adaptor.GetGraphImage();
                    if (m_bitmap != null)
                    {
                        m_bitmap.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Bmp);
                        m_bitmap.Dispose();
                        saveFilePath = dlg.FileName;
                        this.Text = Path.GetFileName(saveFilePath);
                    }
                    else
                    {
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_CopyErr);
                    }
                }
                else
                {
                    // In this branch the local start holds the byte budget, size holds the
                    // per-file sample count passed as sam_cnt, and sc_pos_i is the start index of
                    // each chunk.
                    int start = rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;
                    string FileName = dlg.FileName;
                    String[] sp;
                    sp = FileName.Split('.');
                    String filename = sp[sp.Length - 2];
                    int num = 1;
                    int size = 0;
                    // Chunk numbering continues only when savefile_no is non-zero; otherwise size
                    // stays 0 and a single file is written.
                    if (savefile_no != 0) size = rtm.getAutoTraceInf().nSaveSize;
                    if (traceMode != TRACE_MODE.TBM && 1 == rtm.getAutoTraceInf().bSaveSize)
                    {
                        num=(int)((gstSTraceTbl.Count-1)/rtm.getAutoTraceInf().nSaveSize+1);
                    }
                    rtm.m_stRtmWaveInf.bySaveKind = 0;

                    int sc_pos_i=0;
                    for (int i = 0; i < num; i++)
                    {
                        if (size != 0)
                        {
                            sp[sp.Length - 2] = filename + "_" + (savefile_no + i + 1);
                            FileName = sp[0];
                            for (int j = 1; j < sp.Length; j++)
                            {
                                FileName += "." + sp[j];
                            }
                        }
                            ret = doc.SaveFile(FileName, traceMode, sc_pos_i, (int)gstSTraceTbl.Count, 0, 0, data, size,
                                            start, MainSetting.Default.Language,0, StartTime.ToString("yyyy/MM/dd HH:mm:ss"), TriggerTime.ToString("yyyy/MM/dd HH:mm:ss"), richTextBox_fileinfo.Text);

                        // The loop ends after the first file when the save fails or no per-file
                        // count is set. Otherwise it advances by nSaveSize samples and takes the
                        // return value from the budget.
                        if (ret == 0 || size == 0) break;

                        sc_pos_i += rtm.getAutoTraceInf().nSaveSize;
                        start -= ret;
                        if (start <= 0)
                        {
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSizeOver);
                            break;
                        }
                    }

                    if (ret == 0)
                    {
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_FileSaveErr);
                        dlg.Dispose();
                        dlg = null;
                        return System.Windows.Forms.DialogResult.Cancel;
                    }

                    // The path and title take the name chosen in the dialog, not the name of the
                    // last numbered chunk.
                    saveFilePath = dlg.FileName;
                    this.Text = Path.GetFileName(saveFilePath);
                    this.isSaved = true;
                }
            }
            // The dialog is disposed on every path that reaches here. The dialog's own result is
            // returned, so a cancelled dialog returns Cancel.
            dlg.Dispose();
            dlg = null;
            return result;
        }
        #endregion
    }
}
