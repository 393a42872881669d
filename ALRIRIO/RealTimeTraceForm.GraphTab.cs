/*
 * Keeps the real-time trace graph and its channel controls in step with the per-channel display
 * settings. `OnUpdateGraphTub` shows one radio button for each flagged analog or digital channel
 * and enables the adjustment controls only when a channel is shown. It then pushes each channel's
 * Y bias and scale into `axGrpVGLdr1` and redraws. The reset and Y-adjust handlers work the other
 * way: they ask the graph control to recompute positions, then copy its shift, bias and amplitude
 * back into `graphPos` and the numeric spinners. `graphPos`, `radioCh`, `Key_flg` and the
 * `analog`/`digital` arrays are form state shared by all of these methods. Button index i in every
 * switch is the graph channel: 0–7 are `AchY1`–`AchY8` and 8–23 are `DchY1`–`DchY16`.
 */
using System;
using System.Windows.Forms;
using AxGRPVGLDRLib;

namespace ALRIRIO
{
    /// <summary>
    /// 保護波形リアルタイムトレースウィンドウ
    /// </summary>
    public partial class RealTimeTraceForm : Form {
        #region メソッド

        // グラフ情報更新
        private void OnUpdateGraphTub() {
            // Layout stays suspended while dozens of control properties change, so only one layout
            // pass runs at `ResumeLayout` at the end; any early return added in between would
            // leave layout suspended.
            this.SuspendLayout();

            // Every button is cleared, disabled and hidden first, so only channels whose display
            // flag is set now reappear; a channel switched off since the last call would otherwise
            // keep its old button and check state.
            for (int index = 0; index < VIEW_CH_MAX; index++) {
                radioCh[index].Checked = false;
                radioCh[index].Enabled = false;
                radioCh[index].Visible = false;
            }

            // `isAnaCheck`/`anaIndex` record the first displayed analog channel, which later
            // becomes the default selection; `anaIndex` stays 0 and is unused when no analog
            // channel is shown.
            bool isAnaCheck = false;
            int anaIndex = 0;
            // Analog channel i uses `radioCh[i]` and a 1-based label, so index 2 gets
            // `ANA_CH_TEXT` + "3".
            for (int index = 0; index < ANALOG_CH_MAX; index++) {
                if (analog[index].bDispFlg != 0) {
                    radioCh[index].Text = ANA_CH_TEXT + (index + 1).ToString();
                    radioCh[index].Visible = true;
                    radioCh[index].Enabled = true;

                    // Only the first flagged channel is captured; later flagged channels leave
                    // `anaIndex` unchanged.
                    if (false == isAnaCheck) {
                        anaIndex = index;
                        isAnaCheck = true;
                    }
                }
            }

            bool isDigCheck = false;
            int digIndex = 0;
            // Digital channel i uses `radioCh[i + 8]`, so the fixed offset 8 must match the
            // digital cases that start at 8 in the switches below. Digital index 0 becomes button
            // 8, labelled `DIG_CH_TEXT` + "1".
            for (int index = 0; index < DIGITAL_CH_MAX; index++) {
                if (digital[index].bDispFlg != 0) {
                    radioCh[index + 8].Text = DIG_CH_TEXT + (index + 1).ToString();
                    radioCh[index + 8].Visible = true;
                    radioCh[index + 8].Enabled = true;

                    if (false == isDigCheck) {
                        // `digIndex` stores the button index with the offset already applied, not
                        // the digital channel index, so it can be used directly on `radioCh`.
                        digIndex = index + 8;
                        isDigCheck = true;
                    }
                }
            }

            // With no channel displayed, every adjustment control and start/stop are disabled. No
            // button is checked because all were cleared at the top.
            if ((false == isAnaCheck) && (false == isDigCheck)) {
                numericUpDown_YPos.Enabled = false;
                numericUpDown_XPos.Enabled = false;
                numericUpDown_zoom.Enabled = false;
                numericUpDown_scale.Enabled = false;
                button_ResetLinePos.Enabled = false;
                button_YGraphAdjust.Enabled = false;
                button_DetectPeak.Enabled = false;
                button_ColorSetting.Enabled = false;
                button_Start_Stop.Enabled = false;
            } else {
                numericUpDown_YPos.Enabled = true;
                numericUpDown_XPos.Enabled = true;
                numericUpDown_zoom.Enabled = true;
                numericUpDown_scale.Enabled = true;
                button_ResetLinePos.Enabled = true;
                button_YGraphAdjust.Enabled = true;
                button_DetectPeak.Enabled = true;
                button_ColorSetting.Enabled = true;
                button_Start_Stop.Enabled = true;

                // In TBM trace mode the X position upper limit becomes 1100; in other modes
                // `Maximum` is not touched here, so it keeps whatever value it already had.
                if (TRACE_MODE.TBM == traceMode) {
                    numericUpDown_XPos.Maximum = 1100;
                }

                // Analog takes priority: the first displayed analog channel is selected, and the
                // first digital channel is selected only when no analog channel is shown.
                if (isAnaCheck) {
                    radioCh[anaIndex].Checked = true;
                } else if (isDigCheck) {
                    radioCh[digIndex].Checked = true;
                }
            }

            // `byGraphTime` is used directly as the combo index, so it must fall within the item
            // count or WinForms throws `ArgumentOutOfRangeException`.
            comboBox_range.SelectedIndex = (int)graphPos.byGraphTime;

            // Only a sub-axis count of exactly 5 selects the 5-part grid; any other value,
            // including 0, selects the 4-part grid.
            if (graphLine.nGridSubAxisLineNum == 5) {
                radioButton_5Part.Checked = true;
            } else {
                radioButton_4Part.Checked = true;
            }

            for (int index = 0; index < VIEW_CH_MAX; index++) {
                // The displayed scale is the stored full scale divided by zoom; for example a
                // scale of 200 at zoom 2 gives 100. A zoom of 0 gives infinity in float division,
                // which the cap below reduces to the spinner maximum.
                float scale = graphPos.fChScale[index] / graphPos.nChZoom[index];
                // The cap keeps the value sent to the graph within the range the scale spinner can
                // show.
                if (scale > (float)numericUpDown_scale.Maximum) {
                    scale = (float)numericUpDown_scale.Maximum;
                }

                // The control has separate properties per channel, so each index is mapped by
                // hand; an index outside 0–23 reaches `default` and sends nothing.
                switch (index) {
                    case 0:
                        axGrpVGLdr1.AchY1Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY1ScaleValue = scale;
                        break;
                    case 1:
                        axGrpVGLdr1.AchY2Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY2ScaleValue = scale;
                        break;
                    case 2:
                        axGrpVGLdr1.AchY3Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY3ScaleValue = scale;
                        break;
                    case 3:
                        axGrpVGLdr1.AchY4Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY4ScaleValue = scale;
                        break;
                    case 4:
                        axGrpVGLdr1.AchY5Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY5ScaleValue = scale;
                        break;
                    case 5:
                        axGrpVGLdr1.AchY6Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY6ScaleValue = scale;
                        break;
                    case 6:
                        axGrpVGLdr1.AchY7Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY7ScaleValue = scale;
                        break;
                    case 7:
                        axGrpVGLdr1.AchY8Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.AchY8ScaleValue = scale;
                        break;
                    case 8:
                        axGrpVGLdr1.DchY1Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY1ScaleValue = scale;
                        break;
                    case 9:
                        axGrpVGLdr1.DchY2Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY2ScaleValue = scale;
                        break;
                    case 10:
                        axGrpVGLdr1.DchY3Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY3ScaleValue = scale;
                        break;
                    case 11:
                        axGrpVGLdr1.DchY4Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY4ScaleValue = scale;
                        break;
                    case 12:
                        axGrpVGLdr1.DchY5Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY5ScaleValue = scale;
                        break;
                    case 13:
                        axGrpVGLdr1.DchY6Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY6ScaleValue = scale;
                        break;
                    case 14:
                        axGrpVGLdr1.DchY7Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY7ScaleValue = scale;
                        break;
                    case 15:
                        axGrpVGLdr1.DchY8Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY8ScaleValue = scale;
                        break;
                    case 16:
                        axGrpVGLdr1.DchY9Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY9ScaleValue = scale;
                        break;
                    case 17:
                        axGrpVGLdr1.DchY10Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY10ScaleValue = scale;
                        break;
                    case 18:
                        axGrpVGLdr1.DchY11Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY11ScaleValue = scale;
                        break;
                    case 19:
                        axGrpVGLdr1.DchY12Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY12ScaleValue = scale;
                        break;
                    case 20:
                        axGrpVGLdr1.DchY13Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY13ScaleValue = scale;
                        break;
                    case 21:
                        axGrpVGLdr1.DchY14Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY14ScaleValue = scale;
                        break;
                    case 22:
                        axGrpVGLdr1.DchY15Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY15ScaleValue = scale;
                        break;
                    case 23:
                        axGrpVGLdr1.DchY16Bias = graphPos.nChYBias[index];
                        axGrpVGLdr1.DchY16ScaleValue = scale;
                        break;
                    default:
                        break;
                }

            }
            // One full redraw after all channels are set, so the graph shows the new bias and
            // scale together.
            axGrpVGLdr1.FuncGrpDraw((int)GRPDRAWMODE.DRAW_ALL);

            this.ResumeLayout();
        }

        /// <summary>
        /// 位置リセットボタン押下時、選択中のチャンネルの表示が原点になるようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ResetLinePos_Click(object sender, EventArgs e) {
            // A negative index means no channel is selected, and the handler changes nothing.
            int index = getSelectedChIndex();
            if (index < 0) {
                return;
            }
            // The control numbers channels from 1, so button 0 resets channel 1 and button 8 (the
            // first digital channel) resets channel 9.
            axGrpVGLdr1.FuncGrpGraphIchiReset(index + 1); //1オリジン

            // After the reset the control holds the new X shift, Y bias and amplitude. Each is
            // read back into `graphPos` so that the stored state and later redraws from
            // `OnUpdateGraphTub` match what the graph now shows; the shift is narrowed to `ushort`
            // and the bias to `short` to fit the stored fields.
            switch (index) {
                case 0:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX1Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY1Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY1Amplitude;
                    break;
                case 1:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX2Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY2Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY2Amplitude;
                    break;
                case 2:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX3Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY3Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY3Amplitude;
                    break;
                case 3:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX4Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY4Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY4Amplitude;
                    break;
                case 4:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX5Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY5Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY5Amplitude;
                    break;
                case 5:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX6Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY6Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY6Amplitude;
                    break;
                case 6:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX7Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY7Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY7Amplitude;
                    break;
                case 7:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.AchX8Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.AchY8Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.AchY8Amplitude;
                    break;
                case 8:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX1Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY1Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY1Amplitude;
                    break;
                case 9:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX2Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY2Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY2Amplitude;
                    break;
                case 10:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX3Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY3Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY3Amplitude;
                    break;
                case 11:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX4Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY4Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY4Amplitude;
                    break;
                case 12:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX5Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY5Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY5Amplitude;
                    break;
                case 13:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX6Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY6Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY6Amplitude;
                    break;
                case 14:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX7Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY7Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY7Amplitude;
                    break;
                case 15:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX8Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY8Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY8Amplitude;
                    break;
                case 16:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX9Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY9Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY9Amplitude;
                    break;
                case 17:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX10Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY10Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY10Amplitude;
                    break;
                case 18:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX11Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY11Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY11Amplitude;
                    break;
                case 19:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX12Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY12Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY12Amplitude;
                    break;
                case 20:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX13Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY13Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY13Amplitude;
                    break;
                case 21:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX14Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY14Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY14Amplitude;
                    break;
                case 22:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX15Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY15Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY15Amplitude;
                    break;
                case 23:
                    graphPos.nChXBias[index] = (ushort)axGrpVGLdr1.DchX16Shift;
                    graphPos.nChYBias[index] = (short)axGrpVGLdr1.DchY16Bias;
                    graphPos.nChZoom[index] = axGrpVGLdr1.DchY16Amplitude;
                    break;

                // An index above 23 leaves `graphPos` untouched, but the spinners below are still
                // written from its stored values.
                default:
                    break;
            }

            //画面反映
            Key_flg = true;
            // `Key_flg` is set just before the spinner writes, the same order used in
            // `button_YGraphAdjust_Click`. Each `NumericUpDown.Value` assignment throws
            // `ArgumentOutOfRangeException` if the stored value lies outside that spinner's
            // `Minimum`/`Maximum`.
            numericUpDown_XPos.Value = graphPos.nChXBias[index];
            numericUpDown_YPos.Value = graphPos.nChYBias[index];
            numericUpDown_zoom.Value = (decimal)graphPos.nChZoom[index];

        }

        /// <summary>
        /// Runs the control's automatic Y adjustment, then copies all 24 channels' bias and
        /// amplitude back into `graphPos` and reapplies scale as `fChScale` divided by zoom; unlike
        /// `OnUpdateGraphTub`, this scale is not capped at the spinner maximum. It then reads the
        /// four Y-axis ranges and looks up the analog source settings. For each analog channel it
        /// derives a rounded full scale from those ranges and the configured trigger limits,
        /// updates the graph and the spinners, and redraws the analog lines only when no trace is
        /// running.
        /// </summary>
        private void button_YGraphAdjust_Click(object sender, EventArgs e) {

            //コンポーネントからグラフ表示値取得
            axGrpVGLdr1.FuncGrpYGraphAdjust();

            //グラフ情報に反映
            graphPos.nChYBias[0] = (short)axGrpVGLdr1.AchY1Bias;
            graphPos.nChYBias[1] = (short)axGrpVGLdr1.AchY2Bias;
            graphPos.nChYBias[2] = (short)axGrpVGLdr1.AchY3Bias;
            graphPos.nChYBias[3] = (short)axGrpVGLdr1.AchY4Bias;
            graphPos.nChYBias[4] = (short)axGrpVGLdr1.AchY5Bias;
            graphPos.nChYBias[5] = (short)axGrpVGLdr1.AchY6Bias;
            graphPos.nChYBias[6] = (short)axGrpVGLdr1.AchY7Bias;
            graphPos.nChYBias[7] = (short)axGrpVGLdr1.AchY8Bias;
            graphPos.nChYBias[8] = (short)axGrpVGLdr1.DchY1Bias;
            graphPos.nChYBias[9] = (short)axGrpVGLdr1.DchY2Bias;
            graphPos.nChYBias[10] = (short)axGrpVGLdr1.DchY3Bias;
            graphPos.nChYBias[11] = (short)axGrpVGLdr1.DchY4Bias;
            graphPos.nChYBias[12] = (short)axGrpVGLdr1.DchY5Bias;
            graphPos.nChYBias[13] = (short)axGrpVGLdr1.DchY6Bias;
            graphPos.nChYBias[14] = (short)axGrpVGLdr1.DchY7Bias;
            graphPos.nChYBias[15] = (short)axGrpVGLdr1.DchY8Bias;
            graphPos.nChYBias[16] = (short)axGrpVGLdr1.DchY9Bias;
            graphPos.nChYBias[17] = (short)axGrpVGLdr1.DchY10Bias;
            graphPos.nChYBias[18] = (short)axGrpVGLdr1.DchY11Bias;
            graphPos.nChYBias[19] = (short)axGrpVGLdr1.DchY12Bias;
            graphPos.nChYBias[20] = (short)axGrpVGLdr1.DchY13Bias;
            graphPos.nChYBias[21] = (short)axGrpVGLdr1.DchY14Bias;
            graphPos.nChYBias[22] = (short)axGrpVGLdr1.DchY15Bias;
            graphPos.nChYBias[23] = (short)axGrpVGLdr1.DchY16Bias;

            // Zoom is taken from the amplitudes the adjustment just chose, so the scale recomputed
            // below reflects the adjusted zoom and not the previous one.
            graphPos.nChZoom[0] = axGrpVGLdr1.AchY1Amplitude;
            graphPos.nChZoom[1] = axGrpVGLdr1.AchY2Amplitude;
            graphPos.nChZoom[2] = axGrpVGLdr1.AchY3Amplitude;
            graphPos.nChZoom[3] = axGrpVGLdr1.AchY4Amplitude;
            graphPos.nChZoom[4] = axGrpVGLdr1.AchY5Amplitude;
            graphPos.nChZoom[5] = axGrpVGLdr1.AchY6Amplitude;
            graphPos.nChZoom[6] = axGrpVGLdr1.AchY7Amplitude;
            graphPos.nChZoom[7] = axGrpVGLdr1.AchY8Amplitude;
            graphPos.nChZoom[8] = axGrpVGLdr1.DchY1Amplitude;
            graphPos.nChZoom[9] = axGrpVGLdr1.DchY2Amplitude;
            graphPos.nChZoom[10] = axGrpVGLdr1.DchY3Amplitude;
            graphPos.nChZoom[11] = axGrpVGLdr1.DchY4Amplitude;
            graphPos.nChZoom[12] = axGrpVGLdr1.DchY5Amplitude;
            graphPos.nChZoom[13] = axGrpVGLdr1.DchY6Amplitude;
            graphPos.nChZoom[14] = axGrpVGLdr1.DchY7Amplitude;
            graphPos.nChZoom[15] = axGrpVGLdr1.DchY8Amplitude;
            graphPos.nChZoom[16] = axGrpVGLdr1.DchY9Amplitude;
            graphPos.nChZoom[17] = axGrpVGLdr1.DchY10Amplitude;
            graphPos.nChZoom[18] = axGrpVGLdr1.DchY11Amplitude;
            graphPos.nChZoom[19] = axGrpVGLdr1.DchY12Amplitude;
            graphPos.nChZoom[20] = axGrpVGLdr1.DchY13Amplitude;
            graphPos.nChZoom[21] = axGrpVGLdr1.DchY14Amplitude;
            graphPos.nChZoom[22] = axGrpVGLdr1.DchY15Amplitude;
            graphPos.nChZoom[23] = axGrpVGLdr1.DchY16Amplitude;

            //スケールに反映
            for (int index = 0; index < VIEW_CH_MAX; index++) {
                // Same division as in `OnUpdateGraphTub`, applied to every channel, but without
                // the cap.
                float scale = graphPos.fChScale[index] / graphPos.nChZoom[index];

                switch (index) {
                    case 0:
                        axGrpVGLdr1.AchY1ScaleValue = scale;
                        break;
                    case 1:
                        axGrpVGLdr1.AchY2ScaleValue = scale;
                        break;
                    case 2:
                        axGrpVGLdr1.AchY3ScaleValue = scale;
                        break;
                    case 3:
                        axGrpVGLdr1.AchY4ScaleValue = scale;
                        break;
                    case 4:
                        axGrpVGLdr1.AchY5ScaleValue = scale;
                        break;
                    case 5:
                        axGrpVGLdr1.AchY6ScaleValue = scale;
                        break;
                    case 6:
                        axGrpVGLdr1.AchY7ScaleValue = scale;
                        break;
                    case 7:
                        axGrpVGLdr1.AchY8ScaleValue = scale;
                        break;
                    case 8:
                        axGrpVGLdr1.DchY1ScaleValue = scale;
                        break;
                    case 9:
                        axGrpVGLdr1.DchY2ScaleValue = scale;
                        break;
                    case 10:
                        axGrpVGLdr1.DchY3ScaleValue = scale;
                        break;
                    case 11:
                        axGrpVGLdr1.DchY4ScaleValue = scale;
                        break;
                    case 12:
                        axGrpVGLdr1.DchY5ScaleValue = scale;
                        break;
                    case 13:
                        axGrpVGLdr1.DchY6ScaleValue = scale;
                        break;
                    case 14:
                        axGrpVGLdr1.DchY7ScaleValue = scale;
                        break;
                    case 15:
                        axGrpVGLdr1.DchY8ScaleValue = scale;
                        break;
                    case 16:
                        axGrpVGLdr1.DchY9ScaleValue = scale;
                        break;
                    case 17:
                        axGrpVGLdr1.DchY10ScaleValue = scale;
                        break;
                    case 18:
                        axGrpVGLdr1.DchY11ScaleValue = scale;
                        break;
                    case 19:
                        axGrpVGLdr1.DchY12ScaleValue = scale;
                        break;
                    case 20:
                        axGrpVGLdr1.DchY13ScaleValue = scale;
                        break;
                    case 21:
                        axGrpVGLdr1.DchY14ScaleValue = scale;
                        break;
                    case 22:
                        axGrpVGLdr1.DchY15ScaleValue = scale;
                        break;
                    case 23:
                        axGrpVGLdr1.DchY16ScaleValue = scale;
                        break;
                    default:
                        break;
                }
            }
            // Positive (`PScale`) and negative (`NScale`) limits of the four Y axes; entry i is
            // read as the range for analog channel i in the loop below.
            float[] gridMax = new float[4];
            float[] gridMin = new float[4];

            gridMax[0] = axGrpVGLdr1.AxisY1PScale;
            gridMax[1] = axGrpVGLdr1.AxisY2PScale;
            gridMax[2] = axGrpVGLdr1.AxisY3PScale;
            gridMax[3] = axGrpVGLdr1.AxisY4PScale;
            gridMin[0] = axGrpVGLdr1.AxisY1NScale;
            gridMin[1] = axGrpVGLdr1.AxisY2NScale;
            gridMin[2] = axGrpVGLdr1.AxisY3NScale;
            gridMin[3] = axGrpVGLdr1.AxisY4NScale;

            // A new `SettingInfo` is loaded on each click: inverter info first, then the analog
            // source table for the current trace mode. The table is looked up by the kisyu and
            // generation codes of analog channel 0 of the current wave info.
            SettingInfo setting = new SettingInfo();
            setting.readInvInfo();
            setting.readAnalogSourceInfo(traceMode);
            ANALOGUEINF ana = setting.getAnalogSourceInfo(rtm.m_stRtmWaveInf.astAnalogCh[0].byKisyuCode, rtm.m_stRtmWaveInf.astAnalogCh[0].byGenerationCode);
            // With no matching source info a warning is shown and the method returns. By then
            // bias, zoom and scale have already been written to `graphPos` and the control above,
            // but no redraw has been issued.
            if (null == ana) {
                Common.dispWarning(Properties.Resources.WarnMsg_TraceInvSettingErr);
                return;
            }

            // For each analog channel, the configured trigger maximum and minimum are found by
            // function code kind, number and sign. When nothing matches, `GetTrgValue` leaves both
            // at 0.
            for (int index = 0; index < ANALOG_CH_MAX; index++) {
                float setMax = 0;
                float setMin = 0;
                GetTrgValue(ana, analog[index].byFuncCodeKind,
                            analog[index].byFuncCodeNo, analog[index].nSign,
                            out setMax, out setMin);

                // Ratio of the axis range to the configured limit; a limit of 0 (no match) leaves
                // the ratio at 0 instead of dividing by zero. For example, an axis maximum of
                // 131070 against a limit of 65535 gives 2.
                float max = 0.0f;
                if (0.0f != setMax) {
                    max = gridMax[index] / setMax;
                }
                float min = 0.0f;
                if (0.0f != setMin) {
                    min = gridMin[index] / setMin;
                }

                // 16bit最大値(KF-3:65535)を超えた場合はSCALE値を上げる
                float setGrdValue = 0;
                
                // If either ratio exceeds 1 while the configured maximum is exactly 65535, the
                // scale is pinned at 65535 and zoom is forced to 0.25 instead of rounding the axis
                // range. Both ratios at 0 satisfy `min <= max` and fall to the positive-axis
                // rounding.
                if (((1.0f < max) || (1.0f < min)) && (65535.0f == setMax)) {
                    setGrdValue = 65535.0f;
                    graphPos.nChZoom[index] = 0.25f;
                } else if (min <= max) {
                    // Rounds the positive range up to the next multiple of `GRID_SIZE`: a maximum
                    // of 3·GRID_SIZE + r (0 < r < GRID_SIZE) becomes 3·GRID_SIZE + r + (GRID_SIZE
                    // − r) = 4·GRID_SIZE. An exact multiple is kept as is.
                    if (gridMax[index] % GRID_SIZE != 0) {
                        setGrdValue = gridMax[index] + (GRID_SIZE - (gridMax[index] % GRID_SIZE));
                    } else {
                        setGrdValue = gridMax[index];
                    }
                } else {
                    // Here the negative limit drives the scale. C# `%` keeps the dividend's sign,
                    // so for a minimum of −(3·GRID_SIZE + r) the remainder is −r. The result is
                    // then (3·GRID_SIZE + r) + (GRID_SIZE − r) = 4·GRID_SIZE, a positive magnitude
                    // rounded up. This is why the sign is `+` here and `−` in the branch above.
                    if (gridMin[index] % GRID_SIZE != 0) {
                        setGrdValue = gridMin[index] * (-1) + (GRID_SIZE + (gridMin[index] % GRID_SIZE));
                    } else {
                        setGrdValue = gridMin[index] * (-1);
                    }
                }

                // The stored scale is truncated to a whole `ushort`, while the control below
                // receives the untruncated float `setGrdValue`.
                graphPos.fChScale[index] = (ushort)setGrdValue;

                //値を画面に反映
                Key_flg = true;

                // The spinners are refreshed on every pass from the currently selected channel,
                // not from `index`, so after the loop they show that channel's final bias, zoom
                // and scale.
                int num = getSelectedChIndex();

                numericUpDown_YPos.Value = graphPos.nChYBias[num];
                numericUpDown_zoom.Value = (decimal)graphPos.nChZoom[num];
                numericUpDown_scale.Value = (decimal)graphPos.fChScale[num];
                // Sends the rounded full scale directly as the control's scale value, replacing
                // the scale/zoom quotient set earlier for this channel.
                switch (index) {
                    case 0:
                        axGrpVGLdr1.AchY1ScaleValue = setGrdValue;
                        break;
                    case 1:
                        axGrpVGLdr1.AchY2ScaleValue = setGrdValue;
                        break;
                    case 2:
                        axGrpVGLdr1.AchY3ScaleValue = setGrdValue;
                        break;
                    case 3:
                        axGrpVGLdr1.AchY4ScaleValue = setGrdValue;
                        break;
                    case 4:
                        axGrpVGLdr1.AchY5ScaleValue = setGrdValue;
                        break;
                    case 5:
                        axGrpVGLdr1.AchY6ScaleValue = setGrdValue;
                        break;
                    case 6:
                        axGrpVGLdr1.AchY7ScaleValue = setGrdValue;
                        break;
                    case 7:
                        axGrpVGLdr1.AchY8ScaleValue = setGrdValue;
                        break;
                    case 8:
                        axGrpVGLdr1.DchY1ScaleValue = setGrdValue;
                        break;
                    case 9:
                        axGrpVGLdr1.DchY2ScaleValue = setGrdValue;
                        break;
                    case 10:
                        axGrpVGLdr1.DchY3ScaleValue = setGrdValue;
                        break;
                    case 11:
                        axGrpVGLdr1.DchY4ScaleValue = setGrdValue;
                        break;
                    case 12:
                        axGrpVGLdr1.DchY5ScaleValue = setGrdValue;
                        break;
                    case 13:
                        axGrpVGLdr1.DchY6ScaleValue = setGrdValue;
                        break;
                    case 14:
                        axGrpVGLdr1.DchY7ScaleValue = setGrdValue;
                        break;
                    case 15:
                        axGrpVGLdr1.DchY8ScaleValue = setGrdValue;
                        break;
                    case 16:
                        axGrpVGLdr1.DchY9ScaleValue = setGrdValue;
                        break;
                    case 17:
                        axGrpVGLdr1.DchY10ScaleValue = setGrdValue;
                        break;
                    case 18:
                        axGrpVGLdr1.DchY11ScaleValue = setGrdValue;
                        break;
                    case 19:
                        axGrpVGLdr1.DchY12ScaleValue = setGrdValue;
                        break;
                    case 20:
                        axGrpVGLdr1.DchY13ScaleValue = setGrdValue;
                        break;
                    case 21:
                        axGrpVGLdr1.DchY14ScaleValue = setGrdValue;
                        break;
                    case 22:
                        axGrpVGLdr1.DchY15ScaleValue = setGrdValue;
                        break;
                    case 23:
                        axGrpVGLdr1.DchY16ScaleValue = setGrdValue;
                        break;
                }

                //ズームをグラフに反映
                switch (index) {
                    // Sends the zoom, which is 0.25 for channels that took the 65535 branch and
                    // otherwise the amplitude read back after `FuncGrpYGraphAdjust`.
                    case 0:
                        axGrpVGLdr1.AchY1Amplitude = graphPos.nChZoom[index];
                        break;
                    case 1:
                        axGrpVGLdr1.AchY2Amplitude = graphPos.nChZoom[index];
                        break;
                    case 2:
                        axGrpVGLdr1.AchY3Amplitude = graphPos.nChZoom[index];
                        break;
                    case 3:
                        axGrpVGLdr1.AchY4Amplitude = graphPos.nChZoom[index];
                        break;
                    case 4:
                        axGrpVGLdr1.AchY5Amplitude = graphPos.nChZoom[index];
                        break;
                    case 5:
                        axGrpVGLdr1.AchY6Amplitude = graphPos.nChZoom[index];
                        break;
                    case 6:
                        axGrpVGLdr1.AchY7Amplitude = graphPos.nChZoom[index];
                        break;
                    case 7:
                        axGrpVGLdr1.AchY8Amplitude = graphPos.nChZoom[index];
                        break;
                    case 8:
                        axGrpVGLdr1.DchY1Amplitude = graphPos.nChZoom[index];
                        break;
                    case 9:
                        axGrpVGLdr1.DchY2Amplitude = graphPos.nChZoom[index];
                        break;
                    case 10:
                        axGrpVGLdr1.DchY3Amplitude = graphPos.nChZoom[index];
                        break;
                    case 11:
                        axGrpVGLdr1.DchY4Amplitude = graphPos.nChZoom[index];
                        break;
                    case 12:
                        axGrpVGLdr1.DchY5Amplitude = graphPos.nChZoom[index];
                        break;
                    case 13:
                        axGrpVGLdr1.DchY6Amplitude = graphPos.nChZoom[index];
                        break;
                    case 14:
                        axGrpVGLdr1.DchY7Amplitude = graphPos.nChZoom[index];
                        break;
                    case 15:
                        axGrpVGLdr1.DchY8Amplitude = graphPos.nChZoom[index];
                        break;
                    case 16:
                        axGrpVGLdr1.DchY9Amplitude = graphPos.nChZoom[index];
                        break;
                    case 17:
                        axGrpVGLdr1.DchY10Amplitude = graphPos.nChZoom[index];
                        break;
                    case 18:
                        axGrpVGLdr1.DchY11Amplitude = graphPos.nChZoom[index];
                        break;
                    case 19:
                        axGrpVGLdr1.DchY12Amplitude = graphPos.nChZoom[index];
                        break;
                    case 20:
                        axGrpVGLdr1.DchY13Amplitude = graphPos.nChZoom[index];
                        break;
                    case 21:
                        axGrpVGLdr1.DchY14Amplitude = graphPos.nChZoom[index];
                        break;
                    case 22:
                        axGrpVGLdr1.DchY15Amplitude = graphPos.nChZoom[index];
                        break;
                    case 23:
                        axGrpVGLdr1.DchY16Amplitude = graphPos.nChZoom[index];
                        break;
                }
            }
            // While tracing, no redraw is issued from here; otherwise only the analog lines are
            // redrawn with the new scale and zoom.
            if (false == isTracing) {
                axGrpVGLdr1.FuncGrpDraw((int)GRPDRAWMODE.DRAW_ANALOG_LINE);
            }
        }

        /// <summary>
        /// 最大値/最小値を取得する
        /// </summary>
        /// <param name="ana">トリガ値情報</param>
        /// <param name="byFuncCodeKind">機能コード種別</param>
        /// <param name="byFuncCodeNumber">機能コード番号</param>
        /// <param name="nSign">符号</param>
        /// <param name="max">最大値再セット</param>
        /// <param name="min">最小値再セット</param>
        /// <returns></returns>
        private bool GetTrgValue(ANALOGUEINF ana, byte byFuncCodeKind,
                                    byte byFuncCodeNumber, short nSign,
                                    out float max, out float min) {
            // Both outputs start at 0 and the result at `false`, so a caller that ignores the
            // return value, as the Y-adjust handler does, sees zero limits when no item matches.
            bool ret = false;
            max = 0;
            min = 0;

            // Only the first `nNumofItem` entries are scanned. The first entry whose kind, number
            // and sign all equal the arguments supplies both limits and ends the search, so any
            // later duplicate entries are never used.
            for (int index = 0; index < ana.nNumofItem; index++) {
                if ((ana.astAnalogItem[index].byFuncCodeKind == byFuncCodeKind)
                    && (ana.astAnalogItem[index].byFuncCodeNo == byFuncCodeNumber)
                    && (ana.astAnalogItem[index].nSign == nSign)) {
                    max = ana.astAnalogItem[index].fMaxTrgData;
                    min = ana.astAnalogItem[index].fMinTrgData;
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        #endregion
    }

}
