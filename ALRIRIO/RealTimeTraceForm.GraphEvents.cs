/*
 * Handles the trace form's waveform view. It copies the form with the graph to the clipboard, runs
 * the detail-settings dialog (which may clear and re-range the trace), drives the scroll bars,
 * cursors and resize handling, restarts a trace on reload, and loads a data file into a second
 * graph control. isTracing is shared state: while it is true, the scroll handlers and
 * ReadSecondData return early. gstSTraceTbl.Count bounds how far the graph can scroll. After
 * ReadSecondData copies SubDrawPtr between the two graph controls, horizontal scrolling moves
 * axGrpVGLdr2 together with axGrpVGLdr1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using ALRIRIO.Properties;

namespace ALRIRIO
{
    public partial class RealTimeTraceForm : Form
    {
        #region ウィンドウイベント
        /*******************************************************************
        '// 機能：波形画面のコピー
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void button_Copy_Click(object sender, EventArgs e)
        {
            // フォーム全体を画像に描画する
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            // The form's own rendering becomes the background picture. The graph area is then
            // painted over it, using the image the adaptor supplies rather than what DrawToBitmap
            // captured for that control.
            this.DrawToBitmap(bmp, new Rectangle(0, 0, this.Width, this.Height));

            // If GetGraphImage returns null, the copy is abandoned with a warning. bmp is released
            // first because nothing else disposes it on this path.
            Image img = adaptor.GetGraphImage();
            if (img == null)
            {
                // Release the form snapshot before warning, since the method returns without
                // reaching the normal Dispose calls below.
                bmp.Dispose();
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_CopyErr);
                return;
            }

            // 波形画面の位置をセット
            Point p = this.Parent.PointToScreen(this.Location);
            // p is the form's outer top-left and p2 its client origin, both in screen coordinates.
            // Their difference is the border and caption offset inside the captured bitmap. For
            // example, outer (100,50) and client (108,81) give position (8,31).
            Point p2 = this.PointToScreen(new Point(0, 0));
            Point position = new Point(p2.X - p.X, p2.Y - p.Y);

            // グラフ画像のトリミング位置を調整           
            int iCutTrim = this.vScrollBar_GageH.Right - this.axGrpVGLdr1.Left;

            // 描画位置をセットして描画
            int iPtoX = this.splitContainer1.Left + this.splitContainer1.Panel2.Left + position.X + iCutTrim;
            // Both coordinates sum the split container's offset, its Panel2 offset and the border
            // offset. Only X adds iCutTrim, because the graph image is cropped on its left side by
            // that many pixels below.
            int iPtoY = this.splitContainer1.Top + this.splitContainer1.Panel2.Top + position.Y;

            // Adding the graph control's own position inside the panel gives the top-left, in
            // bitmap pixels, where the cropped graph image is drawn.
            int iGpoX = this.axGrpVGLdr1.Left + iPtoX;
            int iGpoY = this.axGrpVGLdr1.Top + iPtoY;

            // The Graphics object draws onto bmp directly, so the graph pixels overwrite the form
            // snapshot in place.
            Graphics gra = Graphics.FromImage(bmp);
            // The source rectangle skips the leftmost iCutTrim pixels of the graph image, and the
            // destination is shifted right by the same amount, so that strip keeps the form's own
            // rendering. For example, with graph Left 10 and scroll bar Right 30, the trim is 20.
            // A 500-pixel image then contributes a 480-pixel strip taken from x=20.
            gra.DrawImage(img, new Rectangle(iGpoX, iGpoY, img.Width - iCutTrim, img.Height), new Rectangle(iCutTrim, 0, img.Width - iCutTrim, img.Height), GraphicsUnit.Pixel); // 描画先サイズ・取得元サイズを指定
            // Dispose the Graphics before handing the bitmap on, so drawing into bmp is finished.
            gra.Dispose();

            // A new Bitmap built from bmp goes to the clipboard, so bmp itself can be disposed
            // right after.
            Clipboard.SetImage(new Bitmap(bmp));
            // Both the graph image and the composed snapshot belong to this method and are
            // released once the clipboard has been set.
            img.Dispose();
            bmp.Dispose();
        }

        /*******************************************************************
        '// 機能：詳細設定ボタン押下
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void button_RtmDetailInfo_Click(object sender, EventArgs e)
        {
            // bCreateRes is passed by ref to the dialog constructor. A false value afterwards
            // means the dialog could not be set up, and it is never shown.
            bool bCreateRes = true;

            // Sampling data in doc is updated before the dialog is built from rtm and setting.
            doc.UpdateSamplingData();

            PriroLin.Dialog_WaveDetailsSetting f = new PriroLin.Dialog_WaveDetailsSetting(rtm, setting, isTracing, this.traceMode, false, ref bCreateRes);
            // On construction failure the dialog is only disposed. No redraw or trace reset takes
            // place.
            if (!bCreateRes)
            {
                // 失敗
                f.Dispose();
                return;
            }
            f.ShowDialog();

            // Closing the dialog any other way skips everything here and goes straight to the
            // Dispose at the end.
            if (f.isOKClosed())
            {
                // Only TBM mode sends trigger settings. A nonzero result from SendTriggerInfo
                // warns, disposes the dialog and returns before the clear confirmation and before
                // OnUpdate.
                if (this.traceMode == TRACE_MODE.TBM)
                {
                    // トリガ系方式変更の設定書込み送信
                    if (0 != doc.SendTriggerInfo(traceMode))
                    {
                        Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotGetINVModel);
                        f.Dispose();
                        return;
                    }
                }

                //トレースクリアして再設定かまたは新規
                DialogResult res = Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.InfoMsg_TraceClearConfirmation);
                // OK clears the trace and rebuilds the view. Cancel keeps the data and falls
                // through to the OnUpdate redraw only.
                if (res == DialogResult.OK)
                {
                    // 自動トレース開始時間判定
                    if (1 == rtm.getAutoTraceInf().bAuto)
                    {
                        // bAutoTraceFlg records that this trace start is governed by the
                        // auto-trace timer rather than started at once.
                        this.bAutoTraceFlg = true;
                        DateTime dtNow = DateTime.Now;

                        // 自動トレース開始時間をDateTime型へ変換 
                        long tTime = rtm.getAutoTraceInf().tStartTime;
                        // tStartTime is held as seconds since the Unix epoch. A DateTime with
                        // unspecified Kind is treated as UTC by ToLocalTime, so, for example, 3600
                        // becomes one hour past the epoch in UTC and is then shifted to local
                        // time.
                        DateTime basis = new DateTime(1970, 1, 1);
                        DateTime tStartTime = basis.AddSeconds(tTime).ToLocalTime();

                        // A start time already in the past cannot be honoured, so the timer is
                        // stopped and only a warning is shown.
                        if (dtNow > tStartTime)
                        {
                            // 指定した時間が過ぎていたら何もしない
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_Err_TimeOver);
                            timer_AutoTrace.Stop();
                        }
                        else
                        {
                            // 0.5秒後(時刻判定するタイミングを調整)
                            timer_AutoTrace.Interval = 500;
                            // The timer polls every 500 ms. Each tick calls
                            // IsSetAutoTraceTimeAndGo through timer_AutoTrace_Tick, which decides
                            // when the start time has been reached.
                            timer_AutoTrace.Start();
                            // tStartTime is concatenated with DateTime's default string form,
                            // which follows the current culture.
                            Common.dispInfoOK("トレース取得は" + tStartTime + ALRIRIO.Properties.Resources.InfoMsg_Trace_AutoMes);
                        }
                    }
                    else
                    {
                        // Without auto mode the flag is cleared, so a setting left from an earlier
                        // auto trace does not carry over.
                        this.bAutoTraceFlg = false;
                    }

                    // チャネルバイアスを0に戻してから描画する(VGR#348対応)
                    for (int i = 0; i < RealTimeTraceForm.VIEW_CH_MAX; i++)
                    {
                        // All VIEW_CH_MAX horizontal biases are zeroed before adaptor.Set runs, so
                        // Set works from zero offsets.
                        graphPos.nChXBias[i] = 0;
                    }
                    // adaptor.Set is called after the bias reset and before the range loop, which
                    // reads view and sampling times.
                    adaptor.Set();

                    // サンプル時間より表示秒数が多い場合はサンプル時間範囲で表示
                    int setIndex = comboBox_range.SelectedIndex;
                    int graphViewTime;
                    double gageMoveMax;
                    // Steps the range index up until the visible time covers the sampling time.
                    // The loop ends only if getViewGraphTime grows as graphPos.byGraphTime rises.
                    // For example, if index 2 shows less than the sampling time and index 3 shows
                    // at least as much, setIndex ends at 3.
                    while (true)
                    {
                        graphViewTime = this.getViewGraphTime();
                        gageMoveMax = this.getSamplingTime();
                        if (graphViewTime >= gageMoveMax)
                        {
                            break;
                        }
                        setIndex++;
                        // graphPos.byGraphTime is written on each step because the next
                        // getViewGraphTime call is expected to reflect the new index. The combo
                        // box itself is changed only after the loop.
                        graphPos.byGraphTime = (byte)setIndex;
                    }
                    // Setting SelectedIndex raises the combo box's SelectedIndexChanged event when
                    // the value differs from the current one.
                    comboBox_range.SelectedIndex = setIndex;

                    // new DateTime() is DateTime.MinValue, which resets both the start and trigger
                    // timestamps of the cleared trace.
                    this.StartTime = new DateTime();
                    this.TriggerTime = new DateTime();
                    // Scroll bars and cursors are reset before the graph data is cleared, so
                    // positions do not point past the now-empty data.
                    this.ResetGraphScroll();
                    this.ResetCursolScroll();
                    this.doc.Access.ClearGraphData();
                    // The graph is erased and then drawn, leaving an empty plot rather than the
                    // last waveform.
                    this.axGrpVGLdr1.FuncGrpErase(0);
                    this.axGrpVGLdr1.FuncGrpDraw(0);
                    this.ClearMonitorData();
                    // isDrawView is cleared together with the data, so drawing state starts fresh
                    // for the next trace.
                    this.isDrawView = false;
                }

                // 波形再描画(表示数にかかわらずチャネルバイアスと表示順序を0に戻す)
                OnUpdate(this, null);
            }
            // Every path reaching this point has shown the dialog. It is disposed here, and the
            // early returns above dispose it themselves.
            f.Dispose();
            f = null;
        }

        /*******************************************************************
        '// 機能：グラフ右スクロールバー初期化処理
        '// 引数：なし
        '// 戻値：なし
        '*******************************************************************/
        private void ResetGraphScroll()
        {
            // The graph is moved back to X offset 0 first. The scroll bar is then collapsed to a
            // 0..0 range, so its Value of 0 is always inside the range.
            this.axGrpVGLdr1.FuncGrpXMove(0, 0);
            this.hScrollBar_GrphMove.Minimum = 0;
            this.hScrollBar_GrphMove.Maximum = 0;
            this.hScrollBar_GrphMove.Value = 0;
            // getGrpLeftPosition and dspGagePositionEdit get zero positions so their derived
            // displays match the reset scroll bar before the redraw.
            this.getGrpLeftPosition(0, 0);
            this.dspGagePositionEdit(0);
            // This redraw uses FuncGrpDraw(1), while the data-clearing paths use FuncGrpDraw(0).
            this.axGrpVGLdr1.FuncGrpDraw(1);

            // The time label is rebuilt from the graph's display start and end times after the
            // redraw, so it shows the reset range.
            label_TraceTime.Text = this.axGrpVGLdr1.DispStartTime + " - " + this.axGrpVGLdr1.DispEndTime;
        }
        
        /*******************************************************************
        '// 機能：カーソルスクロールバー初期化処理
        '// 引数：なし
        '// 戻値：なし
        '*******************************************************************/
        private void ResetCursolScroll()
        {
            // The cursor scroll bar is collapsed to 0..0 with value 0, and both X cursors and both
            // Y cursors go back to 0.
            this.hScrollBar_GageG.Minimum = 0;
            this.hScrollBar_GageG.Maximum = 0;
            this.hScrollBar_GageG.Value = 0;
            this.axGrpVGLdr1.CursolXdat = 0;
            this.axGrpVGLdr1.CursolXdatB = 0;
            this.axGrpVGLdr1.YkCursolYDat = 0;
            this.axGrpVGLdr1.YkCursolYDatB = 0;
        }

        #region グラフ描画イベント処理
        /*******************************************************************
        '// 機能：グラフサイズ変更時イベント
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void axGrpVGLdr1_Resize(object sender, EventArgs e)
        {
            // timer_RTM is still null while the form is being constructed. Returning here keeps a
            // resize during layout from touching scroll bars and the graph before they are set up.
            if (this.timer_RTM == null)
            {
                return; //コンストラクタ中はなにもしない
            }
            // The cursor scroll bar's Maximum is kept equal to the graph's vertical scroll Maximum
            // on each resize.
            this.vScrollBar_GageH.Maximum = this.vScrollBar_GrphMove.Maximum;

            // グラフの幅が最小より大きいかつ トレース中でなければ描画更新
            if (this.axGrpVGLdr1.Width > MIN_GRAPH_WIDTH && isTracing == false)
            {
                // The graph is redrawn only when it is wider than MIN_GRAPH_WIDTH and no trace is
                // running. The label and time update below run in every case.
                this.axGrpVGLdr1.FuncGrpDraw(0);
            }

            this.label_TraceTime.Text = this.axGrpVGLdr1.DispStartTime + " - " + this.axGrpVGLdr1.DispEndTime;
            // m_nGraphTime is recomputed from the new width on each resize, including during
            // tracing.
            this.m_nGraphTime = this.getXTime(); // グラフ横幅サイズから表示チャネル時間算出
        }

        /*******************************************************************
        '// 機能：カーソルスクロールバー操作
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void vScrollBar_GageH_Scroll(object sender, ScrollEventArgs e)
        {
            // Type and new value are passed unchanged to OnVGage, which does the cursor movement.
            OnVGage(e.Type, e.NewValue);
        }

        /*******************************************************************
        '// 機能：カーソルスクロールバー操作
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void hScrollBar_GageG_Scroll(object sender, ScrollEventArgs e)
        {
            // Cursor scrolling is ignored while tracing.
            if (isTracing == true) { return; }
            // Focus moves to the cursor scroll bar before the redraw.
            this.hScrollBar_GageG.Focus();
            // The graph is redrawn before OnHGage moves the cursor, and the label is refreshed
            // afterwards from the display times.
            this.axGrpVGLdr1.FuncGrpDraw(0);
            OnHGage(e.Type, (uint)e.NewValue);
            this.label_TraceTime.Text = this.axGrpVGLdr1.DispStartTime + " - " + this.axGrpVGLdr1.DispEndTime;
        }

        /*******************************************************************
        '// 機能：グラフスクロールバー操作
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void hScrollBar_GrphMove_Scroll(object sender, ScrollEventArgs e)
        {
            // chk is the mode passed to FuncGrpXMove: 1 for a normal move, 0 after a jump to the
            // minimum, 2 after a jump to the maximum.
            int graphViewTime = this.getViewGraphTime();
            double gageMoveMax = this.getSamplingTime();
            int chk = 1;

            // Nothing is scrolled when no trace data exists or a trace is running.
            if (gstSTraceTbl.Count == 0 || isTracing == true)
            {
                return;
            }
            // When the sampling time is under 1, dragging the thumb is ignored and only arrow
            // steps and other scroll types move the graph.
            if ((gageMoveMax < 1) && (e.Type == ScrollEventType.ThumbTrack))
            {
                return;
            }

            // Arrow-button steps get special handling: edge detection and step scaling by the
            // ratio of view time to sampling time.
            if ((e.Type == ScrollEventType.SmallDecrement) || (e.Type == ScrollEventType.SmallIncrement))
            {
                // incValue is the step the scroll bar applied. It is 0 when the bar is already at
                // its end.
                int incValue = e.NewValue - e.OldValue;

                // An arrow click that moved nothing counts in sCount. The second such click in a
                // row jumps to Minimum with chk 0. For example, two left clicks at value 0 give
                // NewValue = Minimum, and sCount returns to 0.
                if ((incValue == 0) && (e.Type == ScrollEventType.SmallDecrement))
                {
                    this.sCount++;
                    if (this.sCount == 2)
                    {
                        e.NewValue = this.hScrollBar_GrphMove.Minimum;

                        this.sCount = 0;
                        chk = 0;
                    }
                }
                else if ((incValue == 0) && (e.Type == ScrollEventType.SmallIncrement))
                {
                    // This mirrors the decrement case at the other end: two consecutive no-move
                    // right clicks jump to Maximum with chk 2. sCount is shared by both
                    // directions.
                    this.sCount++;
                    if (this.sCount == 2)
                    {
                        e.NewValue = this.hScrollBar_GrphMove.Maximum;

                        this.sCount = 0;
                        chk = 2;
                    }
                }
                else
                {
                    // Any arrow click that actually moved restarts the count of no-move clicks.
                    this.sCount = 0;
                }

                // A step that moved against the arrow's direction resets the counter and returns
                // before any redraw or graph move.
                if ((e.Type == ScrollEventType.SmallDecrement && incValue > 0) || (e.Type == ScrollEventType.SmallIncrement && incValue < 0))
                {
                    this.sCount = 0;
                    return;
                }
                else if (graphViewTime >= gageMoveMax && gageMoveMax < 1)
                {
                    // With a sampling time below 1, the step is scaled by the whole ratio times
                    // the sampling time. For example, view 2 and sampling 0.5 give (int)(1*4*0.5)
                    // = 2.
                    e.NewValue = e.OldValue + (int)(incValue * (int)(graphViewTime / gageMoveMax) * gageMoveMax);

                    if (e.NewValue == e.OldValue)
                    {
                        // If that product truncates to no movement, the whole ratio alone is used.
                        // For example, view 1 and sampling 0.4 give (int)(1*2*0.4) = 0, so the
                        // step becomes 2.
                        e.NewValue = e.OldValue + (int)(incValue * (int)(graphViewTime / gageMoveMax));
                    }
                }
                else if (graphViewTime >= gageMoveMax)
                {
                    // With a sampling time of at least 1, the step is the whole ratio. For
                    // example, view 10 and sampling 4 give (int)2.5 = 2, so an increment moves by
                    // 2.
                    e.NewValue = e.OldValue + (int)(incValue * (int)(graphViewTime / gageMoveMax));
                }
            }

            // The graph is redrawn before the new position is clamped and applied.
            this.axGrpVGLdr1.FuncGrpDraw(0);
            // Negative positions are clamped to 0. Positions past the last trace entry restore
            // OldValue and return without moving the graph.
            if (e.NewValue <= 0)
            {
                e.NewValue = 0;
            }
            else if (e.NewValue > (int)(gstSTraceTbl.Count - 1))
            {
                e.NewValue = e.OldValue;
                return;
            }
            // CountとMaximumが同じ値とは限らないので
            if (e.NewValue >= this.hScrollBar_GrphMove.Maximum)
            {
                e.NewValue = this.hScrollBar_GrphMove.Maximum;
            }
            // Value is set explicitly so the bar matches the adjusted NewValue.
            this.hScrollBar_GrphMove.Value = e.NewValue;

            // FuncGrpXMove takes the position relative to m_unScPos, not the absolute scroll
            // value.
            this.axGrpVGLdr1.FuncGrpXMove((int)(e.NewValue - this.m_unScPos), chk);
            // The second graph follows only when both controls hold the same nonzero SubDrawPtr,
            // which ReadSecondData sets up. It always uses mode 1, even when the first graph
            // jumped to an edge.
            if (this.axGrpVGLdr1.SubDrawPtr != 0 && this.axGrpVGLdr1.SubDrawPtr == axGrpVGLdr2.SubDrawPtr)
            {
                this.axGrpVGLdr2.FuncGrpXMove((int)(e.NewValue - this.m_unScPos), 1);
            }
            // getGrpLeftPosition gets both the base m_unScPos and the relative offset just applied
            // to the graph.
            this.getGrpLeftPosition(this.m_unScPos, (int)(e.NewValue - this.m_unScPos));
        }

        /*******************************************************************
        '// 機能：グラフスクロールバー操作
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void vScrollBar_GrphMove_Scroll(object sender, ScrollEventArgs e)
        {
            // Value is stored and then copied to ScrollY, so the graph's vertical scroll matches
            // the bar before FuncGrpDraw(1) repaints.
            this.vScrollBar_GrphMove.Value = e.NewValue;
            this.axGrpVGLdr1.ScrollY = this.vScrollBar_GrphMove.Value;
            this.axGrpVGLdr1.FuncGrpDraw(1);
        }

        /*******************************************************************
        '// 機能：カーソル表示OFF
        '// 引数：なし
        '// 戻値：要なし
        '*******************************************************************/
        private void axGrpVGLdr1_Leave(object sender, EventArgs e)
        {
            // カーソルを戻す
            if (cur != null)
            {
                // A cursor saved in cur is restored and cur is cleared. The form's cursor still
                // ends as the default arrow.
                this.Cursor = cur;
                cur = null;
            }

            // カーソルを矢印にする
            this.Cursor = Cursors.Default;
        }
        #endregion
        #endregion

        private void timer_AutoTrace_Tick(object sender, EventArgs e)
        {
            // Each tick hands the start-time check to IsSetAutoTraceTimeAndGo. Timer start,
            // interval and stop are set in button_RtmDetailInfo_Click.
            this.IsSetAutoTraceTimeAndGo();
        }

        void RealTimeTraceForm_Resize(object sender, EventArgs e)
        {
            // The icon is chosen from traceMode on every resize. Modes other than RTM, HIM and TBM
            // keep the current icon.
            switch (traceMode)
            {
                case TRACE_MODE.RTM:
                    this.Icon = ALRIRIO.Properties.Resources.idr_real;
                    break;

                case TRACE_MODE.HIM:
                    this.Icon = ALRIRIO.Properties.Resources.idr_hist;
                    break;

                case TRACE_MODE.TBM:
                    this.Icon = ALRIRIO.Properties.Resources.idr_back;
                    break;

                default:
                    break;
            }
        }

        /*******************************************************************
        '// 機能：リアルタイムトレース画面の終了状態をステータスバーへ通知
        '// 引数：m_wRetStatus	戻りステータス
        '// 戻値：なし
        '*******************************************************************/
        private void ShowRealTimeTraceStatus(ushort m_wRetStatus)
        {
            // Bits are tested in a fixed order and only the first match shows a warning. For
            // example, 0x6000 shows only the reset warning, because 0x4000 is checked before
            // 0x2000. A status with none of these bits shows nothing.
            if ((m_wRetStatus & 0x8000) > 0)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TimeoutErr);
            }
            else if ((m_wRetStatus & 0x4000) > 0)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_ResetErr);
            }
            else if ((m_wRetStatus & 0xC000) > 0)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_ReStartErr);
            }
            else if ((m_wRetStatus & 0x2000) > 0)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_ReStartErr);
            }
        }

        private void button_ReLoad_Click(object sender, EventArgs e)
        {
            // ret holds the result of each device command in turn: first ReHistricalCommand, then
            // ReStart.
            int ret = 0;
            bool isParamReload = false;
            // The form must be an MDI child of MainForm. Otherwise it shows an error and stops
            // before the connection check is touched.
            MainForm mainForm = this.MdiParent as MainForm;
            if (mainForm == null)
            {
                Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_ForcedEnding); //強制終了
                return;
            }
            // The connection check is suspended for the reload. Within this method, only the
            // cancel branch and the ReHistricalCommand failure restart it.
            mainForm.StopConnectionCheck();

            DialogResult res = Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.InfoMsg_TraceReloadConfirmation);
            if (res == DialogResult.OK)
            {
                // トレース結果データ再読込準備指令発行    
                ret = doc.ReHistricalCommand(this.traceMode);
                // A failed reload preparation warns, restarts the connection check and returns
                // before any data is cleared.
                if (ret != 0)     
                {
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                    mainForm.StartConnectionCheck();
                    return;
                }
               
                // 以前のトレースをサーバから取り出した時に存在していたら消去
                if (gstSTraceTbl.Count > 0)
                {
                    // カーソルを初期化
                    this.axGrpVGLdr1.CursolXdat = 0;
                    // The two X cursors are zeroed only when old trace data is present, together
                    // with clearing and redrawing the graph.
                    this.axGrpVGLdr1.CursolXdatB = 0;

                    // 波形の初期化
                    this.doc.Access.ClearGraphData();
                    this.axGrpVGLdr1.FuncGrpErase(0);
                    this.axGrpVGLdr1.FuncGrpDraw(0);
                }
                
                // The reloaded trace starts out marked as not saved.
                isSaved = false;
                // チャネルバイアスを初期化(VGR#348対応)
                for (int i = 0; i < RealTimeTraceForm.VIEW_CH_MAX; i++)
                {
                    graphPos.nChXBias[i] = 0;
                }
                // The received-data count and the first-display flag restart, so the incoming
                // trace is counted and shown from the beginning.
                this.m_nNumOfData = 0;   //取得データ数
                this.m_bGraphFirstFlg = false;   //表示フラグ初期化
          
                //トレース開始指令発行
                ret = doc.ReStart(this.traceMode);
                if (ret != 0)
                {
                    // Each negative code maps to a warning and an isParamReload value: -2 and -3
                    // set it true, every other code false. All cases then end the trace through
                    // stop and return.
                    switch (ret)
                    {
                        case -1: //指令異常
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                            isParamReload = false;
                            break;

                        case -2: //モデルID異常
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                            isParamReload = true;
                            break;

                        case -3: //トレース状態不正
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                            isParamReload = true;
                            break;

                        case -4: //タイムアウト異常
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                            isParamReload = false;
                            break;
                        case -5: //時間停止監視抑止異常
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                            isParamReload = false;
                            break;

                        case -7: //　常時取得ルートに入った場合(本処理では到達しない)
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceRunningStart);
                            isParamReload = false;
                            break;

                        default:
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TraceRunningStart);
                            isParamReload = false;
                            break;
                    }
                    // トレース終了処理実行
                    this.stop(isParamReload);
                    return;
                }
                
                // 読込データからスケール、バイアスを決めて波形を描画する
                adaptor.Set();
                this.adaptor.SetDataReference(this.doc.Access);
                this.adaptor.SetTraceBackTrgPoint(this.doc.Access);

                // isTracing set true makes the scroll handlers and ReadSecondData return early
                // until the trace ends.
                isTracing = true;                   // トレースオン
                this.timer_RTM.Start();
                this.textBox_traceStatus.Text = ALRIRIO.Properties.Resources.Str_Trace;

                // While tracing, cursor A moves with the graph.
                this.axGrpVGLdr1.CursolAFollowingGraph = true;   // トレース中ならAカーソルがグラフと連動するようにセット

                this.isDrawView = false;
                // TracingControl(true) disables user operations while waveforms are being
                // acquired.
                this.TracingControl(true);  // 波形取得中は操作禁止
            }
            else
            {
                mainForm.StartConnectionCheck();
            }
        }

        /*******************************************************************
         '// 機能  : リアルタイムトレースデータファイルを読み込み、グラフを作成する
         '// 引数  : filePath  ファイルパス
         '// 戻値  : 成功   : true
         '//         　失敗 : false
         '*******************************************************************/
        private bool ReadSecondData(string filePath)
        {
            // No second file is loaded while a trace is running, and false is returned at once.
            if (this.isTracing == true)
            {
                return false;
            }

            bool bRet = false;

            // doc2, rtm2 and adaptor2 are created only on the first call. Later calls reuse them
            // and reload only the file contents.
            if (this.doc2 == null)
            {
                initGraphLineStatus(this.axGrpVGLdr2);                
                // ローカルインスタンスの作成
                this.doc2 = new RtmDoc(this.traceMode);
                this.rtm2 = doc2.getRtmWaveInfo();

                // アダプタの生成                   
                this.adaptor2 = new GraphAdaptor(this.axGrpVGLdr2, this.rtm2, this.traceMode);

                //////////////////////////////////////////
                //  本体(表示画面)初期化処理
                //////////////////////////////////////////
                //  axGrpVGLdr2の描画準備
                this.axGrpVGLdr2.Haba = this.axGrpVGLdr2.Size.Width;   // グラフの幅
                // The control's drawing width and height come from its current size, followed by
                // font settings and an erase.
                this.axGrpVGLdr2.Takasa = this.axGrpVGLdr2.Size.Height;   // グラフの高さ
                this.axGrpVGLdr2.XYTxtFont = "ＭＳ Ｐゴシック";   // グラフ文字フォント
                this.axGrpVGLdr2.XYTxtFontSize = 90;  // グラフ文字サイズ
                this.axGrpVGLdr2.FuncGrpErase(0);  // グラフ初期化
            }

            // trace表示画面にデータを詰める前に時間を再設定する(Resizeイベント回避)
            this.axGrpVGLdr2.GridTime = this.getViewGraphTime();
            // The second graph is drawn once with the new GridTime before its data is filled in.
            this.axGrpVGLdr2.FuncGrpDraw(0);

            // ローカル側
            // サンプリング情報の送信
            this.adaptor2.Set();      // tblに設定
            // adaptor2.Set runs before the wave layout from rtm2 is handed to doc2.Access.
            this.doc2.Access.SetWaveData(rtm2.m_stRtmWaveInf, this.traceMode);

            // ローカル側RtmDoc>>>
            try // タブ画面との描画タイミング待ち
            {
                // ファイルオープン
                this.doc2.OpenFile(filePath, this.traceMode);  //OpenStrongFileではなく、OpenFileで対応

                // フォームの状態を初期化する
                this.ResetGraphScroll();
                // The shared scroll bars and the first graph's cursors are reset, and the second
                // graph's four cursors are zeroed to match.
                this.ResetCursolScroll();
                this.axGrpVGLdr2.CursolXdat = 0;
                this.axGrpVGLdr2.CursolXdatB = 0;
                this.axGrpVGLdr2.YkCursolYDat = 0;
                this.axGrpVGLdr2.YkCursolYDatB = 0;

                // デジタルチャネルのための変換(非常時トリガへの予約BITがあるためGXAPI使用)
                this.doc2.Access.UpdateDigitalData();
                // 範囲外データ更新(RtmDocにある同様処理を使用しない)
                this.doc2.Access.MakeVisibleWaveData();
                // デジタルデータの再設定
                // データの増減にあわせてポインタを動かす
                this.doc2.RelocateWaveData();

                // グラフ送信サンプル数
                this.adaptor2.SetDataReference(doc2.Access);
                // The adaptor is pointed at the reloaded data and then given the trace-back
                // trigger point, the same order as in button_ReLoad_Click.
                this.adaptor2.SetTraceBackTrgPoint(doc2.Access);

                // 以下描画用idrdat2.dllの更新処理
                // 取り込んだデータをグラフ描画用の本体(axGrpVGLdr2)に組込んでいく
                axGrpVGLdr2.SampleTime = (float)rtm2.m_stRtmWaveInf.nSamplingTime;
                // The sampling time is converted to float for the control, and the X axis offset
                // starts at 0.
                axGrpVGLdr2.AxisXOffset = 0;

                //  設定ファイルのサンプル数
                uint sCount = 0;
                // This local sCount is separate from the this.sCount field used by the scroll
                // handler. It takes the larger of the two data counts, so, for example, 1000 and
                // 1500 entries set both scroll Maximums to 1500.
                if (this.gstSTraceTbl.Count > this.doc2.Access.Data.Count)
                {
                    sCount = this.gstSTraceTbl.Count;
                }
                else
                {
                    sCount = this.doc2.Access.Data.Count;
                }
                this.hScrollBar_GrphMove.Maximum = (int)sCount;
                this.hScrollBar_GageG.Maximum = (int)sCount;
				
                //////////////////////////////////////
                // アナログwave情報取得
                //////////////////////////////////////
                this.initGraphLineStatus(this.axGrpVGLdr2);     // グラフ情報初期化
                ANALOG_WAVEINF[] wAnalog = new ANALOG_WAVEINF[4];
                // Only channels whose bDispFlg is nonzero are enabled on the second graph. A
                // channel that is not displayed keeps the state initGraphLineStatus gave it.
                for (int ch = 0; ch < ANALOG_CH_MAX; ch++)
                {
                    wAnalog[ch] = this.rtm2.getAnalogWaveInf(ch);
                    if (wAnalog[ch].bDispFlg != 0)
                    {
                        // The line name is ANA_CH_TEXT plus the 1-based channel number, so ch 2
                        // gets the suffix "3". A unit name "V" becomes the unit text "[V/div]".
                        string strLnName = ANA_CH_TEXT + (ch + 1).ToString();
                        string waveName = wAnalog[ch].szWaveName;
                        switch (ch)
                        {
                            case 0:
                                this.axGrpVGLdr2.AchY1Show = true;
                                this.axGrpVGLdr2.AchY1WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY1UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY1LnName = strLnName;
                                this.axGrpVGLdr2.AchY1WaveName = waveName;
                                this.axGrpVGLdr2.ACh1Enable = true;
                                break;

                            case 1:
                                this.axGrpVGLdr2.AchY2Show = true;
                                this.axGrpVGLdr2.AchY2WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY2UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY2LnName = strLnName;
                                this.axGrpVGLdr2.AchY2WaveName = waveName;
                                this.axGrpVGLdr2.ACh2Enable = true;
                                break;

                            case 2:
                                this.axGrpVGLdr2.AchY3Show = true;
                                this.axGrpVGLdr2.AchY3WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY3UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY3LnName = strLnName;
                                this.axGrpVGLdr2.AchY3WaveName = waveName;
                                this.axGrpVGLdr2.ACh3Enable = true;
                                break;

                            case 3:
                                this.axGrpVGLdr2.AchY4Show = true;
                                this.axGrpVGLdr2.AchY4WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY4UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY4LnName = strLnName;
                                this.axGrpVGLdr2.AchY4WaveName = waveName;
                                this.axGrpVGLdr2.ACh4Enable = true;
                                break;

                            case 4:
                                this.axGrpVGLdr2.AchY5Show = true;
                                this.axGrpVGLdr2.AchY5WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY5UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY5LnName = strLnName;
                                this.axGrpVGLdr2.AchY5WaveName = waveName;
                                this.axGrpVGLdr2.ACh5Enable = true;
                                break;

                            case 5:
                                this.axGrpVGLdr2.AchY6Show = true;
                                this.axGrpVGLdr2.AchY6WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY6UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY6LnName = strLnName;
                                this.axGrpVGLdr2.AchY6WaveName = waveName;
                                this.axGrpVGLdr2.ACh6Enable = true;
                                break;

                            case 6:
                                this.axGrpVGLdr2.AchY7Show = true;
                                this.axGrpVGLdr2.AchY7WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY7UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY7LnName = strLnName;
                                this.axGrpVGLdr2.AchY7WaveName = waveName;
                                this.axGrpVGLdr2.ACh7Enable = true;
                                break;

                            case 7:
                                this.axGrpVGLdr2.AchY8Show = true;
                                this.axGrpVGLdr2.AchY8WaveType = (int)Axis_StatusSetting.AXIS_NAME.ANALOG;
                                this.axGrpVGLdr2.AchY8UnitText = "[" + wAnalog[ch].szUnitName.ToString() + "/div]";
                                this.axGrpVGLdr2.AchY8LnName = strLnName;
                                this.axGrpVGLdr2.AchY8WaveName = waveName;
                                this.axGrpVGLdr2.ACh8Enable = true;
                                break;

                            // Channel indexes above 7 have no matching axis properties and are
                            // skipped.
                            default:
                                break;
                        }
                    }
                }
                //////////////////////////////////////
                // デジタルwave情報取得
                //////////////////////////////////////
                DIGITAL_WAVEINF[] wDigital = new DIGITAL_WAVEINF[8];
                // The same rule as for analog channels applies: displayed digital channels 0 to 15
                // map to DchY1 to DchY16 using DIG_CH_TEXT names. These axes get no unit text.
                for (int ch = 0; ch < DIGITAL_CH_MAX; ch++)
                {
                    wDigital[ch] = this.rtm2.getDigitalWaveInf(ch);
                    if (wDigital[ch].bDispFlg != 0)
                    {
                        string strLnName = DIG_CH_TEXT + (ch + 1).ToString();
                        string waveName = wDigital[ch].szWaveName.ToString();
                        switch (ch)
                        {
                            case 0:
                                this.axGrpVGLdr2.DchY1Show = true;
                                this.axGrpVGLdr2.DchY1WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY1LnName = strLnName;
                                this.axGrpVGLdr2.DchY1WaveName = waveName;
                                this.axGrpVGLdr2.DCh1Enable = true;
                                break;
                            case 1:
                                this.axGrpVGLdr2.DchY2Show = true;
                                this.axGrpVGLdr2.DchY2WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY2LnName = strLnName;
                                this.axGrpVGLdr2.DchY2WaveName = waveName;
                                this.axGrpVGLdr2.DCh2Enable = true;
                                break;
                            case 2:
                                this.axGrpVGLdr2.DchY3Show = true;
                                this.axGrpVGLdr2.DchY3WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY3LnName = strLnName;
                                this.axGrpVGLdr2.DchY3WaveName = waveName;
                                this.axGrpVGLdr2.DCh3Enable = true;
                                break;
                            case 3:
                                this.axGrpVGLdr2.DchY4Show = true;
                                this.axGrpVGLdr2.DchY4WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY4LnName = strLnName;
                                this.axGrpVGLdr2.DchY4WaveName = waveName;
                                this.axGrpVGLdr2.DCh4Enable = true;
                                break;
                            case 4:
                                this.axGrpVGLdr2.DchY5Show = true;
                                this.axGrpVGLdr2.DchY5WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY5LnName = strLnName;
                                this.axGrpVGLdr2.DchY5WaveName = waveName;
                                this.axGrpVGLdr2.DCh5Enable = true;
                                break;
                            case 5:
                                this.axGrpVGLdr2.DchY6Show = true;
                                this.axGrpVGLdr2.DchY6WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY6LnName = strLnName;
                                this.axGrpVGLdr2.DchY6WaveName = waveName;
                                this.axGrpVGLdr2.DCh6Enable = true;
                                break;
                            case 6:
                                this.axGrpVGLdr2.DchY7Show = true;
                                this.axGrpVGLdr2.DchY7WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY7LnName = strLnName;
                                this.axGrpVGLdr2.DchY7WaveName = waveName;
                                this.axGrpVGLdr2.DCh7Enable = true;
                                break;
                            case 7:
                                this.axGrpVGLdr2.DchY8Show = true;
                                this.axGrpVGLdr2.DchY8WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY8LnName = strLnName;
                                this.axGrpVGLdr2.DchY8WaveName = waveName;
                                this.axGrpVGLdr2.DCh8Enable = true;
                                break;
                            case 8:
                                this.axGrpVGLdr2.DchY9Show = true;
                                this.axGrpVGLdr2.DchY9WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY9LnName = strLnName;
                                this.axGrpVGLdr2.DchY9WaveName = waveName;
                                this.axGrpVGLdr2.DCh9Enable = true;
                                break;
                            case 9:
                                this.axGrpVGLdr2.DchY10Show = true;
                                this.axGrpVGLdr2.DchY10WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY10LnName = strLnName;
                                this.axGrpVGLdr2.DchY10WaveName = waveName;
                                this.axGrpVGLdr2.DCh10Enable = true;
                                break;
                            case 10:
                                this.axGrpVGLdr2.DchY11Show = true;
                                this.axGrpVGLdr2.DchY11WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY11LnName = strLnName;
                                this.axGrpVGLdr2.DchY11WaveName = waveName;
                                this.axGrpVGLdr2.DCh11Enable = true;
                                break;
                            case 11:
                                this.axGrpVGLdr2.DchY12Show = true;
                                this.axGrpVGLdr2.DchY12WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY12LnName = strLnName;
                                this.axGrpVGLdr2.DchY12WaveName = waveName;
                                this.axGrpVGLdr2.DCh12Enable = true;
                                break;
                            case 12:
                                this.axGrpVGLdr2.DchY13Show = true;
                                this.axGrpVGLdr2.DchY13WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY13LnName = strLnName;
                                this.axGrpVGLdr2.DchY13WaveName = waveName;
                                this.axGrpVGLdr2.DCh13Enable = true;
                                break;
                            case 13:
                                this.axGrpVGLdr2.DchY14Show = true;
                                this.axGrpVGLdr2.DchY14WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY14LnName = strLnName;
                                this.axGrpVGLdr2.DchY14WaveName = waveName;
                                this.axGrpVGLdr2.DCh14Enable = true;
                                break;
                            case 14:
                                this.axGrpVGLdr2.DchY15Show = true;
                                this.axGrpVGLdr2.DchY15WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY15LnName = strLnName;
                                this.axGrpVGLdr2.DchY15WaveName = waveName;
                                this.axGrpVGLdr2.DCh15Enable = true;
                                break;
                            case 15:
                                this.axGrpVGLdr2.DchY16Show = true;
                                this.axGrpVGLdr2.DchY16WaveType = (int)Axis_StatusSetting.AXIS_NAME.DIGITAL;
                                this.axGrpVGLdr2.DchY16LnName = strLnName;
                                this.axGrpVGLdr2.DchY16WaveName = waveName;
                                this.axGrpVGLdr2.DCh16Enable = true;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // >>>>> グラフドキュメントファイル　追加に伴い波形個別スケール変更(トレース終了時処理と同様）
                GRAPH_POSITIONINF position = rtm2.getGraphPosInf();
                float fChScaleTemp;

                for (int i2 = 0; i2 < RealTimeTraceForm.VIEW_CH_MAX; i2++)
                {
                    // Each channel's scale is its stored scale divided by its zoom, capped at the
                    // scale control's Maximum. For example, scale 10 and zoom 4 give 2.5.
                    fChScaleTemp = position.fChScale[i2] / position.nChZoom[i2];             // 個別のスケールを計算
                    if (fChScaleTemp > (float)numericUpDown_scale.Maximum)
                    {
                        fChScaleTemp = (float)numericUpDown_scale.Maximum;
                    }

                    // View channel indexes 0 to 7 feed the analog axes AchY1 to AchY8, and 8 to 23
                    // feed the digital axes DchY1 to DchY16. The vertical bias is cast to int.
                    switch (i2)
                    {
                        case 0:
                            this.axGrpVGLdr2.AchY1Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY1ScaleValue = fChScaleTemp;
                            break;

                        case 1:
                            this.axGrpVGLdr2.AchY2Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY2ScaleValue = fChScaleTemp;
                            break;

                        case 2:
                            this.axGrpVGLdr2.AchY3Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY3ScaleValue = fChScaleTemp;
                            break;

                        case 3:
                            this.axGrpVGLdr2.AchY4Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY4ScaleValue = fChScaleTemp;
                            break;

                        case 4:
                            this.axGrpVGLdr2.AchY5Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY5ScaleValue = fChScaleTemp;
                            break;

                        case 5:
                            this.axGrpVGLdr2.AchY6Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY6ScaleValue = fChScaleTemp;
                            break;

                        case 6:
                            this.axGrpVGLdr2.AchY7Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY7ScaleValue = fChScaleTemp;
                            break;

                        case 7:
                            this.axGrpVGLdr2.AchY8Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.AchY8ScaleValue = fChScaleTemp;
                            break;

                        case 8:
                            this.axGrpVGLdr2.DchY1Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY1ScaleValue = fChScaleTemp;
                            break;

                        case 9:
                            this.axGrpVGLdr2.DchY2Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY2ScaleValue = fChScaleTemp;
                            break;

                        case 10:
                            this.axGrpVGLdr2.DchY3Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY3ScaleValue = fChScaleTemp;
                            break;

                        case 11:
                            this.axGrpVGLdr2.DchY4Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY4ScaleValue = fChScaleTemp;
                            break;

                        case 12:
                            this.axGrpVGLdr2.DchY5Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY5ScaleValue = fChScaleTemp;
                            break;

                        case 13:
                            this.axGrpVGLdr2.DchY6Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY6ScaleValue = fChScaleTemp;
                            break;

                        case 14:
                            this.axGrpVGLdr2.DchY7Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY7ScaleValue = fChScaleTemp;
                            break;

                        case 15:
                            this.axGrpVGLdr2.DchY8Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY8ScaleValue = fChScaleTemp;
                            break;

                        case 16:
                            this.axGrpVGLdr2.DchY9Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY9ScaleValue = fChScaleTemp;
                            break;

                        case 17:
                            this.axGrpVGLdr2.DchY10Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY10ScaleValue = fChScaleTemp;
                            break;

                        case 18:
                            this.axGrpVGLdr2.DchY11Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY11ScaleValue = fChScaleTemp;
                            break;

                        case 19:
                            this.axGrpVGLdr2.DchY12Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY12ScaleValue = fChScaleTemp;
                            break;

                        case 20:
                            this.axGrpVGLdr2.DchY13Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY13ScaleValue = fChScaleTemp;
                            break;

                        case 21:
                            this.axGrpVGLdr2.DchY14Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY14ScaleValue = fChScaleTemp;
                            break;

                        case 22:
                            this.axGrpVGLdr2.DchY15Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY15ScaleValue = fChScaleTemp;
                            break;

                        case 23:
                            this.axGrpVGLdr2.DchY16Bias = (int)position.nChYBias[i2];
                            this.axGrpVGLdr2.DchY16ScaleValue = fChScaleTemp;
                            break;

                        default:
                            break;
                    }
                }
                // ここまで>>>>
                // ローカル側RtmDoc<<<
                
                // タブ画面側描画処理を最後に移動
				this.axGrpVGLdr1.SubDrawPtr = this.axGrpVGLdr2.SubDrawPtr;
                // The second graph is drawn before the first, after the SubDrawPtr has been
                // shared.
                this.axGrpVGLdr2.FuncGrpDraw(0);
                this.axGrpVGLdr1.FuncGrpDraw(0);

                bRet = true;
            }
            catch (Exception)
            {
                // Exceptions are caught without a message, and the caller sees only false.
                bRet = false;
            }
			        return bRet;
        }
    }
}
