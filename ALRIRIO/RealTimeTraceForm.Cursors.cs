/*
 * Drives the graph panel of the trace form: it reacts to channel, grid-division, cursor and
 * line-style choices by updating the axGrpVGLdr1 graph control and the form's own settings, and it
 * prints or previews the trace. The channel-selection path copies a channel's stored bias, scale
 * and zoom values from graphPos into the numeric controls. The cursor path stores the chosen
 * direction and cursor in the dest and cursl fields, enables the matching cursors on the control,
 * moves the gauge, redraws and refreshes the gauge readout and time label. For printing,
 * pd_BeginPrint rebuilds the channel lists and paging state and creates a font that pd_EndPrint
 * disposes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class RealTimeTraceForm : Form
    {
        /// <summary>
        /// CheckedChanged fires both for the button that gains the check and for the one that loses
        /// it, so each of these handlers acts only on the newly checked button and SetSelectChItem
        /// runs once per selection.
        /// </summary>
        private void radioButton_D_CH_14_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            SetSelectChItem();
        }

        private void radioButton_D_CH_15_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            SetSelectChItem();
        }

        private void radioButton_D_CH_16_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            SetSelectChItem();
        }

        /// <summary>選択されているＣＨの情報をセットする</summary>
        private void SetSelectChItem()
        {
            // A result of -1 means no channel radio button is checked, and the whole graph group
            // is disabled until one is.
            int i = getSelectedChIndex();
            if (i < 0)
            {
                groupBox_Graph.Enabled = false;
                return;
            }

            // Peak detection and scaling are offered only for indexes 0 to 3, which are also the
            // only indexes button_DetectPeak_Click computes a peak for.
            if (i < 4)
            {
                button_DetectPeak.Enabled = true;
                numericUpDown_scale.Enabled = true;
            }
            else
            {
                button_DetectPeak.Enabled = false;
                numericUpDown_scale.Enabled = false;
            }

            // Setting a NumericUpDown Value outside its Minimum and Maximum throws, so the stored
            // biases for each channel must stay within the range of these controls.
            numericUpDown_YPos.Value = (decimal)graphPos.nChYBias[i];
            numericUpDown_XPos.Value = (decimal)graphPos.nChXBias[i];

            // NumericUpDown raises ValueChanged only when the value actually changes, so comparing
            // first means the scale handler runs exactly once whichever branch is taken.
            decimal decData = Convert.ToDecimal(graphPos.fChScale[i]);
            if (decData != this.numericUpDown_scale.Value)
            {
                this.numericUpDown_scale.Value = decData;
            }
            else
            {
                //ValueChangedｲﾍﾞﾝﾄが発生しない場合はﾕｰｻﾞー操作と無関係なので発生させる。
                this.numericUpDown_scale_ValueChanged(null, null);
            }

            // The zoom follows the same pattern as the scale: it is assigned when it differs,
            // otherwise the handler is called directly so the zoom for the channel is still
            // applied.
            float fValue = graphPos.nChZoom[i];
            float fValue2 = (float)numericUpDown_zoom.Value;
            if (!fValue.Equals(fValue2))
            {
                this.numericUpDown_zoom.Value = (decimal)fValue;
            }
            else
            {
                //ValueChangedｲﾍﾞﾝﾄが発生しない場合はﾕｰｻﾞー操作と無関係なので発生させる。
                this.numericUpDown_zoom_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// Returns the first checked button among the first VIEW_CH_MAX entries of radioCh, or -1
        /// when none is checked.
        /// </summary>
        private int getSelectedChIndex()
        {
            int selectedIndex = -1;
            for (int i = 0; i < VIEW_CH_MAX; i++)
            {
                if (this.radioCh[i].Checked)
                {
                    selectedIndex = i;
                    break;
                }
            }
            return selectedIndex;
        }

        /// <summary>
        /// 水平方向分割数選択(4分割)
        /// </summary>
        private void radioButton_4Part_CheckedChanged(object sender, EventArgs e)
        {
            // As in the other radio handlers, the call for the button losing its check is ignored.
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            //４分割なので等間隔に設定
            this.axGrpVGLdr1.SubXAxisPartValue = 4;
            // The graph control is updated even when graphLine is still null; the division count
            // is stored in graphLine only when it exists, and FuncGrpDraw(1) then redraws with the
            // new grid.
            if (this.graphLine != null)
            {
                this.graphLine.nGridSubAxisLineNum = 4;
            }

            this.axGrpVGLdr1.FuncGrpDraw(1);
        }

        /// <summary>
        /// 水平方向分割数選択(5分割)
        /// </summary>
        private void radioButton_5Part_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            //５分割なので等間隔に設定
            this.axGrpVGLdr1.SubXAxisPartValue = 5;
            if (this.graphLine != null)
            {
                this.graphLine.nGridSubAxisLineNum = 5;
            }

            this.axGrpVGLdr1.FuncGrpDraw(1);
        }

        /// <summary>
        /// ｸﾞﾗﾌ設定のﾊﾟﾈﾙをｽｸﾛｰﾙさせる
        /// </summary>
        private void vScrollBar_GraphTab_Scroll(object sender, ScrollEventArgs e)
        {
            // The panel moves opposite to the scrollbar: a NewValue of 120 sets Top to -120,
            // shifting the settings up by 120 pixels inside their container.
            this.panel_GraphTab.Top = -e.NewValue;
        }

        /// <summary>
        /// ピーク検出(一番大きいデータの表示)
        /// </summary>
        private void button_DetectPeak_Click(object sender, EventArgs e)
        {
            // Peak search is refused while a trace is running.
            if (this.isTracing)
            {
                return;
            }

            int i = getSelectedChIndex();
            if (i < 0)
            {
                return;
            }

            //上下ボタンで移動だけなので、時間表示をラジオボタン上左右移動と同じにする。
            this.radioButton_Disp_Vertical.Checked = true;
            this.radioButton_CurA.Checked = true;

            int scrollPos = 0;
            if (i < 4)
            {
                scrollPos = GetAnalogMaxPeakTime((short)i);
            }
            else
            {
                // For indexes 4 and above the method stops here, after the cursor mode has already
                // been changed by the lines above.
                return;
            }

            // Assigning a ScrollBar Value outside its Minimum and Maximum throws, so the peak
            // index must fit the gauge scrollbar's range.
            this.hScrollBar_GageG.Value = scrollPos;
            this.nSampleTime = this.getSamplingTime();

            this.dspGagePosition(scrollPos);
            this.dspGageData(scrollPos, true, false);

            // When the sampling time is below 1, the sample index is divided by the ratio of
            // getViewGraphTime() to nSampleTime before moving the graph; with a ratio of 20, a
            // peak at sample 400 becomes position 20.
            if (nSampleTime < 1)
            {
                scrollPos = (int)(scrollPos / (getViewGraphTime() / nSampleTime));
            }

            // The graph move handler is called directly with a null sender and a synthetic
            // EndScroll event at two less than the computed position, then the control is redrawn.
            ScrollEventArgs ssender = new ScrollEventArgs(ScrollEventType.EndScroll, (scrollPos - 2));
            hScrollBar_GrphMove_Scroll(null, ssender);
            this.axGrpVGLdr1.FuncGrpDraw(1);
        }

        /// <summary>
        /// Scans every sample in gstSTraceTbl and parses the channel's monitor text with
        /// decimal.Parse, which follows the current culture and throws on text that is not a
        /// number. Because the comparison is strict, the first of equal maxima wins: values 3, 7,
        /// 7, 5 give index 1. Samples that getMonitorGageData cannot read are skipped, and 0 is
        /// returned when none can be read.
        /// </summary>
        private int GetAnalogMaxPeakTime(short ch)
        {
            int maxTimePos = 0;
            decimal chData = new decimal(0);
            decimal chMaxData = decimal.MinValue;
            uint wTotalCnt = 0;

            wTotalCnt = gstSTraceTbl.Count;
            // 最大値検出
            for (int j = 0; j < wTotalCnt; j++)
            {
                string strData = null;
                if (this.getMonitorGageData(ch, j, out strData))
                {
                    chData = decimal.Parse(strData);
                    if (chData > chMaxData)
                    {
                        chMaxData = chData;
                        maxTimePos = j;
                    }
                }
            }

            return maxTimePos;
        }

        /// <summary>
        /// ｶｰｿﾙの色変更処理
        /// </summary>
        private void SettingCurLine(RealTimeTraceForm.GRP_CURSOR cur)
        {
            // Each case opens the line dialog preloaded with the cursor's current color, kind and
            // thickness. Cursor values without a case, such as AB, leave dialog null, so nothing
            // is shown and nothing is disposed.
            PriroLin.Dialog_LineSet dialog = null;

            switch (cur)
            {
                case RealTimeTraceForm.GRP_CURSOR.A:
                    dialog = new PriroLin.Dialog_LineSet(this.graphLine.dwCurALineColor,
                                                         this.graphLine.nCurALineKind,
                                                         this.graphLine.nCurALineThickness);

                    // Only on OK are the new values written back into graphLine and pushed to the
                    // control; on cancel both stay unchanged. ColorTranslator.FromWin32 reads the
                    // stored color as a Win32 COLORREF value.
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        dialog.getLineData(out this.graphLine.dwCurALineColor,
                                          out this.graphLine.nCurALineKind,
                                          out this.graphLine.nCurALineThickness);

                        this.axGrpVGLdr1.CursorACl = ColorTranslator.FromWin32((int)this.graphLine.dwCurALineColor);
                        this.axGrpVGLdr1.CursorABo = (int)this.graphLine.nCurALineThickness;
                        this.axGrpVGLdr1.CursorALn = (int)this.graphLine.nCurALineKind;
                    }
                    break;

                case RealTimeTraceForm.GRP_CURSOR.B:
                    dialog = new PriroLin.Dialog_LineSet(this.graphLine.dwCurBLineColor,
                                                         this.graphLine.nCurBLineKind,
                                                         this.graphLine.nCurBLineThickness);

                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        dialog.getLineData(out this.graphLine.dwCurBLineColor,
                                          out this.graphLine.nCurBLineKind,
                                          out this.graphLine.nCurBLineThickness);

                        this.axGrpVGLdr1.CursorBCl = ColorTranslator.FromWin32((int)this.graphLine.dwCurBLineColor);
                        this.axGrpVGLdr1.CursorBBo = (int)this.graphLine.nCurBLineThickness;
                        this.axGrpVGLdr1.CursorBLn = (int)this.graphLine.nCurBLineKind;
                    }
                    break;

                case RealTimeTraceForm.GRP_CURSOR.Trigger:
                    dialog = new PriroLin.Dialog_LineSet(this.graphLine.dwCurtriggerLineColor,
                                                         this.graphLine.nCurtriggerLineKind,
                                                         this.graphLine.nCurtriggerLineThickness);

                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        dialog.getLineData(out this.graphLine.dwCurtriggerLineColor,
                                          out this.graphLine.nCurtriggerLineKind,
                                          out this.graphLine.nCurtriggerLineThickness);

                        this.axGrpVGLdr1.TriggerCl = ColorTranslator.FromWin32((int)this.graphLine.dwCurtriggerLineColor);
                        this.axGrpVGLdr1.TriggerBo = (int)this.graphLine.nCurtriggerLineThickness;
                        this.axGrpVGLdr1.TriggerLn = (int)this.graphLine.nCurtriggerLineKind;
                    }
                    break;
            }

            //ダイアログの破棄処理
            if (dialog != null)
            {
                dialog.Close();
                dialog.Dispose();
                dialog = null;
            }
        }

        /// <summary>
        /// 各線色変更ダイアログ(ｶｰｿﾙA・B・ｸﾞﾗﾌ線・目盛線・背景)の表示
        /// </summary>
        private void button_CurLineSet_Click(object sender, EventArgs e)
        {
            // The selection dialog decides which style dialog follows, and the graph is redrawn
            // only when the user confirmed with OK.
            PriroLin.Dialog_CursorSelect dialog = new PriroLin.Dialog_CursorSelect();
            DialogResult ret = dialog.ShowDialog();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                switch (dialog.GetSettingType())
                {
                    case PriroLin.Dialog_CursorSelect.SETTING_TYPE.CH_LINE:
                        SettingCHLine();
                        break;

                    case PriroLin.Dialog_CursorSelect.SETTING_TYPE.GRID_LINE:
                        SettingGridLine();
                        break;

                    case PriroLin.Dialog_CursorSelect.SETTING_TYPE.CURSOR_LINE:
                        GRP_CURSOR cur = dialog.GetSelectedCurType();
                        SettingCurLine(cur);
                        break;

                    case PriroLin.Dialog_CursorSelect.SETTING_TYPE.GRAPH_BACK_COLOR:
                        SettingGraphBkColor();
                        break;
                }

                this.axGrpVGLdr1.FuncGrpDraw(1);
            }

            //ダイアログの破棄処理
            if (dialog != null)
            {
                dialog.Close();
                dialog.Dispose();
                dialog = null;
            }
        }

        /// <summary>
        /// Key_flg is set only for digit keys on both the main row and the numeric keypad; other
        /// keys leave it as it was, and nothing here resets it.
        /// </summary>
        private void numericUpDown_YPos_KeyDown(object sender, KeyEventArgs e)
        {
            //テンキーと0～9
            if (((Keys.D0 <= e.KeyCode) && (e.KeyCode <= Keys.D9)) || ((Keys.NumPad0 <= e.KeyCode) && (e.KeyCode <= Keys.NumPad9)))
            {
                Key_flg = true;
            }
        }

        /// <summary>ｶｰｿﾙについての設定(縦表示)をする</summary>
        private void radioButton_Disp_Vertical_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            // GetSelectedCursorType also updates which cursor data columns are enabled, so the
            // vertical and horizontal handlers refresh those columns as well.
            SetGraphCursorLine(RealTimeTraceForm.GRP_DEST.VERTICAL, GetSelectedCursorType());
        }

        /// <summary>ｶｰｿﾙについての設定(横表示)をする</summary>
        private void radioButton_Disp_Horizontal_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            SetGraphCursorLine(RealTimeTraceForm.GRP_DEST.HORIZONTAL, GetSelectedCursorType());
        }

        /// <summary>ｶｰｿﾙについての設定(表示しない)をする</summary>
        private void radioButton_Disp_Nothing_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            // All cursor data columns are disabled before the cursors are hidden, since NOTHING
            // enables none of them.
            Cursor_ChangeEnabled(false, false, false);

            this.SetGraphCursorLine(RealTimeTraceForm.GRP_DEST.NOTHING, RealTimeTraceForm.GRP_CURSOR.NOTHING);
        }

        /// <summary>ｶｰｿﾙについての設定をする(一つ目のｶｰｿﾙ)</summary>
        private void radioButton_CurA_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            Cursor_ChangeEnabled(true, false, false);
            // The columns are enabled before SetGraphCursorLine so they are ready when it
            // refreshes the gauge readout for cursor A in the current direction.
            this.SetGraphCursorLine(GetSelectedCursorDest(), RealTimeTraceForm.GRP_CURSOR.A);
        }

        /// <summary> ｶｰｿﾙについての設定をする(二つ目のｶｰｿﾙ)</summary>
        private void radioButton_CurB_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            Cursor_ChangeEnabled(false, true, false);
            SetGraphCursorLine(GetSelectedCursorDest(), GRP_CURSOR.B);
        }

        /// <summary>ｶｰｿﾙについての設定(二つのｶｰｿﾙ)の設定をする</summary>
        private void radioButton_CurAB_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }

            Cursor_ChangeEnabled(true, true, true);
            this.SetGraphCursorLine(GetSelectedCursorDest(), RealTimeTraceForm.GRP_CURSOR.AB);
        }

        /// <summary>
        /// グラフのカーソル種類を取得
        /// </summary>
        private RealTimeTraceForm.GRP_CURSOR GetSelectedCursorType()
        {
            // Besides returning the checked cursor, each branch sets the matching enabled state of
            // the data columns; when no cursor button is checked the columns are left unchanged
            // and NOTHING is returned.
            if (radioButton_CurA.Checked)
            {
                Cursor_ChangeEnabled(true, false, false);
                return RealTimeTraceForm.GRP_CURSOR.A;
            }
            else if (radioButton_CurB.Checked)
            {
                Cursor_ChangeEnabled(false, true, false);
                return RealTimeTraceForm.GRP_CURSOR.B;
            }
            else if (radioButton_CurAB.Checked)
            {
                Cursor_ChangeEnabled(true, true, true);
                return RealTimeTraceForm.GRP_CURSOR.AB;
            }
            else
            {
                return RealTimeTraceForm.GRP_CURSOR.NOTHING;
            }
        }

        /// <summary>
        /// グラフの表示位置を取得
        /// </summary>
        private RealTimeTraceForm.GRP_DEST GetSelectedCursorDest()
        {
            // Anything other than vertical or horizontal, including no checked button, is treated
            // as NOTHING.
            if (radioButton_Disp_Vertical.Checked)
            {
                return RealTimeTraceForm.GRP_DEST.VERTICAL;
            }
            else if (radioButton_Disp_Horizontal.Checked)
            {
                return RealTimeTraceForm.GRP_DEST.HORIZONTAL;
            }
            else
            {
                return RealTimeTraceForm.GRP_DEST.NOTHING;
            }
        }

        /// <summary>
        /// All four cursors are turned off first, so only those for the chosen direction and cursor
        /// are shown afterwards; the choice is kept in dest and cursl. Horizontal cursors take
        /// their position from the Y data, vertical ones from the X data. For AB the smaller
        /// position is used, with ties going to B: A at 120 and B at 80 gives 80. With NOTHING,
        /// scrollPos stays 0 and every cursor stays off.
        /// </summary>
        private void SetGraphCursorLine(RealTimeTraceForm.GRP_DEST dst, RealTimeTraceForm.GRP_CURSOR cur)
        {
            this.axGrpVGLdr1.CursolEnable = false;
            this.axGrpVGLdr1.CursolEnableB = false;
            this.axGrpVGLdr1.YkCursolEnable = false;
            this.axGrpVGLdr1.YkCursolEnableB = false;

            dest = dst;
            cursl = cur;

            int scrollPos = 0;

            switch (dest)
            {
                case GRP_DEST.HORIZONTAL:
                    if (cursl == GRP_CURSOR.A)
                    {
                        this.axGrpVGLdr1.YkCursolEnable = true;
                        scrollPos = (int)this.axGrpVGLdr1.YkCursolYDat;
                        this.GageYkSetScrollPos(scrollPos);
                    }
                    else if (cursl == GRP_CURSOR.B)
                    {
                        this.axGrpVGLdr1.YkCursolEnableB = true;
                        scrollPos = (int)this.axGrpVGLdr1.YkCursolYDatB;
                        this.GageYkSetScrollPos(scrollPos);
                    }
                    else if (cursl == GRP_CURSOR.AB)
                    {
                        this.axGrpVGLdr1.YkCursolEnable = true;
                        this.axGrpVGLdr1.YkCursolEnableB = true;
                        if (this.axGrpVGLdr1.YkCursolYDatB > this.axGrpVGLdr1.YkCursolYDat)
                        {
                            scrollPos = (int)this.axGrpVGLdr1.YkCursolYDat;
                        }
                        else
                        {
                            scrollPos = (int)this.axGrpVGLdr1.YkCursolYDatB;
                        }
                        this.GageYkSetScrollPos(scrollPos);
                    }
                    break;
                case GRP_DEST.VERTICAL:
                    if (cursl == GRP_CURSOR.A)
                    {
                        this.axGrpVGLdr1.CursolEnable = true;
                        scrollPos = this.axGrpVGLdr1.CursolXdat;
                        this.GageSetScrollPos(scrollPos);
                    }
                    else if (cursl == GRP_CURSOR.B)
                    {
                        this.axGrpVGLdr1.CursolEnableB = true;
                        scrollPos = this.axGrpVGLdr1.CursolXdatB;
                        this.GageSetScrollPos(scrollPos);
                    }
                    else if (cursl == GRP_CURSOR.AB)
                    {
                        this.axGrpVGLdr1.CursolEnable = true;
                        this.axGrpVGLdr1.CursolEnableB = true;
                        scrollPos = this.axGrpVGLdr1.CursolXdatB > this.axGrpVGLdr1.CursolXdat ? this.axGrpVGLdr1.CursolXdat : this.axGrpVGLdr1.CursolXdatB;
                        if (this.axGrpVGLdr1.CursolXdatB > this.axGrpVGLdr1.CursolXdat)
                        {
                            scrollPos = this.axGrpVGLdr1.CursolXdat;
                        }
                        else
                        {
                            scrollPos = this.axGrpVGLdr1.CursolXdatB;
                        }
                        this.GageSetScrollPos(scrollPos);
                    }
                    break;
                case GRP_DEST.NOTHING:
                    break;
            }

            // The redraw comes before the display start and end times are read, so the label shows
            // the range after the cursor change.
            this.axGrpVGLdr1.FuncGrpDraw(1);

            dspGageData(scrollPos, true, false);
            label_TraceTime.Text = this.axGrpVGLdr1.DispStartTime + " - " + this.axGrpVGLdr1.DispEndTime;
        }

        /// <summary>カーソルに関しての有効無効を設定する。</summary>
        private void Cursor_ChangeEnabled(bool flg_A, bool flg_B, bool flg_AB)
        {
            // Applies the same three flags to the A, B and AB data columns of every analog and
            // digital channel setting row.
            int i;
            for (i = 0; i < ANALOG_CH_MAX; i++)
            {
                this.A_ChMonSetting[i].GraphDataA.Enabled = flg_A;
                this.A_ChMonSetting[i].GraphDataB.Enabled = flg_B;
                this.A_ChMonSetting[i].GraphDataAB.Enabled = flg_AB;
            }

            for (i = 0; i < DIGITAL_CH_MAX; i++)
            {
                this.D_ChMonSetting[i].GraphDataA.Enabled = flg_A;
                this.D_ChMonSetting[i].GraphDataB.Enabled = flg_B;
                this.D_ChMonSetting[i].GraphDataAB.Enabled = flg_AB;
            }
        }

        /// <summary>カーソルﾃｰﾌﾞﾙの表示を初期化する</summary>
        private void OnUpdateCursorTub()
        {
            // Clears the three time fields and returns to a vertical cursor A; checking the
            // buttons raises their handlers only if they were not already checked.
            this.textBox_Time_A.Text = "";
            this.textBox_Time_B.Text = "";
            this.textBox_Time_AB.Text = "";

            radioButton_Disp_Vertical.Checked = true;
            radioButton_CurA.Checked = true;
        }

        /// <summary>
        /// These write-only properties store text in backing fields for use by the print output.
        /// </summary>
        public string TraceType { set { this._traceType = value; } }
        public string TraceTypeRealTime { set { this._traceTypeRealTime = value; } }
        public string TraceTypeHistorical { set { this._traceTypeHistorical = value; } }
        public string TraceTypeTraceBack { set { this._traceTypeTraceBack = value; } }
        public string FileName { set { this._fileName = value; } }
        public string InvModel { set { this._InvModel = value; } }
        public string PrintTime { set { this._printTime = value; } }
        public string stringStartTime { set { this._startTime = value; } }
        public string stringtriggerTime { set { this._triggerTime = value; } }
        public string AlarmTime { set { this._alarmTime = value; } }
        public string SamplingTime { set { this._samplingTime = value; } }
        public string TimePerDiv { set { this._timePerDiv = value; } }
        public string Channel { set { this._channel = value; } }
        public string Filter { set { this._filter = value; } }
        public string TriggerCondition { set { this._triggerCondition = value; } }
        public string OrAnd { set { this._orAnd = value; } }
        public string LineColor { set { this._lineColor = value; } }
        public string MonitorName { set { this._monitorName = value; } }
        public string CursorA { set { this._cursorA = value; } }
        public string CursorB { set { this._cursorB = value; } }
        public string CursorAB { set { this._cursorAB = value; } }
        public string InvNo { set { this._invNo = value; } }

        /// <summary>
        /// The document uses the supplied page and printer settings and is printed only when the
        /// print dialog returns OK; pd.Print raises BeginPrint, PrintPage for each page and then
        /// EndPrint.
        /// </summary>
        public void Print(PageSettings pageSettings, PrinterSettings printerSettings)
        {
            // 印刷内容の作成
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
            pd.EndPrint += new PrintEventHandler(pd_EndPrint);

            // PrintDialog
            PrintDialog diag = new PrintDialog();
            diag.Document = pd;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                // 印刷内容に従って印刷
                pd.Print();
            }
            diag.Dispose();
        }

        /// <summary>
        /// The preview renders the pages through the same handlers; if the preview dialog returns
        /// OK the document is printed again, so BeginPrint resets the paging state for that second
        /// run.
        /// </summary>
        public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings)
        {
            // 印刷内容の作成
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
            pd.EndPrint += new PrintEventHandler(pd_EndPrint);

            // PrintPreviewDialog
            PrintPreviewDialog diag = new PrintPreviewDialog();
            diag.MouseWheel += new MouseEventHandler(PrintPreviewDialog_MouseWheel);
            diag.Document = pd;
            diag.WindowState = FormWindowState.Maximized;
            // ダイアログのアイコン削除
            diag.ShowIcon = false;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                // 印刷内容に従って印刷
                pd.Print();
            }
            diag.Dispose();
        }

        /// <summary>
        /// The lists of printed channels are rebuilt for every print job, taking only channels
        /// whose display flag is nonzero.
        /// </summary>
        private void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            // 印刷対象チャンネル
            this._validAnalogCh = new List<int>();
            for (int i = 0; i < ANALOG_CH_MAX; i++)
            {
                if (rtm.getAnalogWaveInf(i).bDispFlg != 0)
                {
                    this._validAnalogCh.Add(i);
                }
            }
            this._validDigitalCh = new List<int>();
            for (int i = 0; i < DIGITAL_CH_MAX; i++)
            {
                if (rtm.getDigitalWaveInf(i).bDispFlg != 0)
                {
                    this._validDigitalCh.Add(i);
                }
            }
            // 印刷作業用の初期化処理
            this._currentLine = 0;
            this._currentPage = 1;
            this._maxPage = 1;
            this._font = new Font("ＭＳ ゴシック", 9);
            this._lineHeight = this._font.Height + 5;
            this._isTriggerInfoDrawing = false;
            this._isChannelInfoDrawing = false;
        }

        /// <summary>
        /// Disposes the font created in pd_BeginPrint, so each print job gets its own font and
        /// releases it when the job ends.
        /// </summary>
        private void pd_EndPrint(object sender, PrintEventArgs e)
        {
            // フォント作成分に後始末
            this._font.Dispose();
        }
    }
}
