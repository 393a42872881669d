/*
 * Shows and moves the A/B measurement cursors on the trace graph hosted in axGrpVGLdr1, and
 * converts between cursor positions, sample indexes, times and scroll positions. dspGageData fills
 * the cursor time boxes and the per-channel A, B and A-B labels. It reads analog samples through
 * getMonitorGageData and digital bits through getDigitalDataStrings, both of which shift the index
 * by a per-channel X bias before reading gstSTraceTbl or gstDigitalData. dspGagePosition and the
 * two MoveScrollBar methods move cursors and scroll the graph from a new index. getSamplingTime
 * supplies the time per sample that every index-to-time conversion here depends on.
 */
using System;
using System.Windows.Forms;
using AxGRPVGLDRLib;
using ALRIRIO.Properties;

namespace ALRIRIO
{
	public partial class RealTimeTraceForm : Form
	{
		/// <summary>
		/// Returns false when the trace table is empty or the index is out of range, and true
		/// otherwise. In VERTICAL mode lXIndex is the sample index of the cursor chosen by cursl,
		/// and the other cursor is read back from the control. When bDsp is false the channel
		/// labels are not written, but they are still cleared and the time boxes are still filled.
		/// </summary>
		private bool dspGageData(int lXIndex, bool bDsp, bool tracestop)
		{
			// With an empty table the gauge position is reset to 0 and the channel labels keep
			// their old text.
			if (this.gstSTraceTbl.Count <= 0u)
			{
				this.dspGagePositionEdit(0.0);
				return false;
			}
			// The labels are cleared before the index is range-checked, so an out-of-range index
			// leaves them blank.
			for (int j = 0; j < ANALOG_CH_MAX; j++)
			{
				this.A_ChMonSetting[j].GraphDataA.Text = "";
				this.A_ChMonSetting[j].GraphDataB.Text = "";
				this.A_ChMonSetting[j].GraphDataAB.Text = "";
			}
			for (int k = 0; k < DIGITAL_CH_MAX; k++)
			{
				this.D_ChMonSetting[k].GraphDataA.Text = "";
				this.D_ChMonSetting[k].GraphDataB.Text = "";
				this.D_ChMonSetting[k].GraphDataAB.Text = "";
			}
			if (this.dest == RealTimeTraceForm.GRP_DEST.VERTICAL)
			{
				if (lXIndex < 0 || lXIndex >= this.gstSTraceTbl.Count)
				{
					return false;
				}
				// In TBM mode times are measured from the trigger, so the pre-trigger samples get
				// negative times. Example: nNumOfPreTrig = 101 and a sampling time of 0.5 give
				// nPreTrig = 100 and fPreTrigTime = 50, so index 120 reads (120 - 100) * 0.5 = 10.
				int nPreTrig = 0;
				float fPreTrigTime = 0f;
				if (this.traceMode == RealTimeTraceForm.TRACE_MODE.TBM)
				{
					nPreTrig = this.rtm.m_stRtmWaveInf.nNumOfPreTrig - 1;
					// Uses the high-sampling pre-trigger count under the same condition
					// getSamplingTime uses to pick the high sampling time: any analog channel with
					// isHighSampling equal to 0.
					for (int l = 0; l < this.rtm.m_stRtmWaveInf.nNumOfAnalogCh; l++)
					{
						if (this.rtm.m_stRtmWaveInf.astAnalogCh[l].isHighSampling == 0)
						{
							nPreTrig = this.rtm.m_stRtmWaveInf.nNumOfHighPreTrig - 1;
							break;
						}
					}
					fPreTrigTime = (float)(nPreTrig * this.getSamplingTime());
				}
				else
				{
					nPreTrig = 0;
					fPreTrigTime = 0f;
				}
				double value = 0.0;
				value = (double)(lXIndex - nPreTrig) * this.getSamplingTime();
				// The moved cursor's time comes from lXIndex and the other cursor's from the
				// control. In the AB case both come from the control, and the pre-trigger offset
				// cancels in the B minus A difference.
				switch (this.cursl)
				{
				case RealTimeTraceForm.GRP_CURSOR.A:
					this.textBox_Time_A.Text = this.ToRoundDown(value, 3).ToString();
					this.textBox_Time_B.Text = this.ToRoundDown((double)this.axGrpVGLdr1.CursolXdatB * this.getSamplingTime() - fPreTrigTime, 3).ToString();
					this.textBox_Time_AB.Text = this.ToRoundDown((double)this.axGrpVGLdr1.CursolXdatB * this.getSamplingTime() - fPreTrigTime - value, 3).ToString();
					break;
				case RealTimeTraceForm.GRP_CURSOR.B:
					this.textBox_Time_B.Text = this.ToRoundDown(value, 3).ToString();
					this.textBox_Time_A.Text = this.ToRoundDown((double)this.axGrpVGLdr1.CursolXdat * this.getSamplingTime() - fPreTrigTime, 3).ToString();
					this.textBox_Time_AB.Text = this.ToRoundDown(value - (double)this.axGrpVGLdr1.CursolXdat * this.getSamplingTime() + fPreTrigTime, 3).ToString();
					break;
				case RealTimeTraceForm.GRP_CURSOR.AB:
					this.textBox_Time_A.Text = this.ToRoundDown((double)this.axGrpVGLdr1.CursolXdat * this.getSamplingTime() - fPreTrigTime, 3).ToString();
					this.textBox_Time_B.Text = this.ToRoundDown((double)this.axGrpVGLdr1.CursolXdatB * this.getSamplingTime() - fPreTrigTime, 3).ToString();
					this.textBox_Time_AB.Text = this.ToRoundDown((double)this.axGrpVGLdr1.CursolXdatB * this.getSamplingTime() - (double)this.axGrpVGLdr1.CursolXdat * this.getSamplingTime(), 3).ToString();
					break;
				}
				// Only channels whose bDispFlg is nonzero are filled. A read that fails, for
				// example because the index falls before the channel's X bias, leaves that label
				// blank.
				for (short nAnaCh = 0; nAnaCh < ANALOG_CH_MAX; nAnaCh += 1)
				{
					if (this.analog[nAnaCh].bDispFlg != 0)
					{
						string szValA = "";
						string szValB = "";
						switch (this.cursl)
						{
						case RealTimeTraceForm.GRP_CURSOR.A:
							if (this.getMonitorGageData(nAnaCh, lXIndex, out szValA) && bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataA.Text = szValA;
							}
							if (this.getMonitorGageData(nAnaCh, this.axGrpVGLdr1.CursolXdatB, out szValB) && bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataB.Text = szValB;
							}
							break;
						case RealTimeTraceForm.GRP_CURSOR.B:
							if (this.getMonitorGageData(nAnaCh, lXIndex, out szValB) && bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataB.Text = szValB;
							}
							if (this.getMonitorGageData(nAnaCh, this.axGrpVGLdr1.CursolXdat, out szValA) && bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataA.Text = szValA;
							}
							break;
						case RealTimeTraceForm.GRP_CURSOR.AB:
							if (this.getMonitorGageData(nAnaCh, this.axGrpVGLdr1.CursolXdat, out szValA) && bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataA.Text = szValA;
							}
							if (this.getMonitorGageData(nAnaCh, this.axGrpVGLdr1.CursolXdatB, out szValB) && bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataB.Text = szValB;
							}
							break;
						}
						float fValB = 0f;
						float fValA = 0f;
						// The single & makes both TryParse calls run. The difference is computed
						// from the display strings, so the AB label appears only when both ToDisp
						// results parse as floats in the current culture.
						bool bParsed = float.TryParse(szValB, out fValB) & float.TryParse(szValA, out fValA);
						float fValAB = fValB - fValA;
						string szValAB = fValAB.ToString();
						if (bParsed && bDsp)
						{
							this.A_ChMonSetting[nAnaCh].GraphDataAB.Text = szValAB;
						}
					}
				}
				// Digital channels fill only the A and B labels. An ON/OFF state has no difference
				// to show.
				for (short nDigCh = 0; nDigCh < DIGITAL_CH_MAX; nDigCh += 1)
				{
					if (this.digital[nDigCh].bDispFlg != 0)
					{
						switch (this.cursl)
						{
						case RealTimeTraceForm.GRP_CURSOR.A:
						{
							string szVal;
							if (this.getDigitalDataStrings(nDigCh, lXIndex, out szVal) && bDsp)
							{
								this.D_ChMonSetting[nDigCh].GraphDataA.Text = szVal;
							}
							if (this.getDigitalDataStrings(nDigCh, this.axGrpVGLdr1.CursolXdatB, out szVal) && bDsp)
							{
								this.D_ChMonSetting[nDigCh].GraphDataB.Text = szVal;
							}
							break;
						}
						case RealTimeTraceForm.GRP_CURSOR.B:
						{
							string szVal;
							if (this.getDigitalDataStrings(nDigCh, lXIndex, out szVal) && bDsp)
							{
								this.D_ChMonSetting[nDigCh].GraphDataB.Text = szVal;
							}
							if (this.getDigitalDataStrings(nDigCh, this.axGrpVGLdr1.CursolXdat, out szVal) && bDsp)
							{
								this.D_ChMonSetting[nDigCh].GraphDataA.Text = szVal;
							}
							break;
						}
						case RealTimeTraceForm.GRP_CURSOR.AB:
						{
							string szVal;
							if (this.getDigitalDataStrings(nDigCh, this.axGrpVGLdr1.CursolXdat, out szVal) && bDsp)
							{
								this.D_ChMonSetting[nDigCh].GraphDataA.Text = szVal;
							}
							if (this.getDigitalDataStrings(nDigCh, this.axGrpVGLdr1.CursolXdatB, out szVal) && bDsp)
							{
								this.D_ChMonSetting[nDigCh].GraphDataB.Text = szVal;
							}
							break;
						}
						}
					}
				}
				// VERTICAL mode passes the moved cursor's time in the trigger-relative units
				// above, while HORIZONTAL mode passes the raw index.
				this.dspGagePositionEdit(value);
			}
			else if (this.dest == RealTimeTraceForm.GRP_DEST.HORIZONTAL)
			{
				// In HORIZONTAL mode the index is a Y position, so it is checked against the gauge
				// scroll bar range rather than the sample count.
				if (lXIndex < 0 || lXIndex >= this.vScrollBar_GageH.Maximum)
				{
					return false;
				}
				this.textBox_Time_A.Text = "";
				this.textBox_Time_B.Text = "";
				this.textBox_Time_AB.Text = "";
				for (short nAnaCh = 0; nAnaCh < ANALOG_CH_MAX; nAnaCh += 1)
				{
					if (this.analog[nAnaCh].bDispFlg != 0)
					{
						float fCursorA;
						float fCursorB;
						float fDataMax;
						float fDataMin;
						// Maps channel 0..7 to the control's per-channel Y cursor and data-range
						// properties. Any other index gets zeros.
						switch (nAnaCh)
						{
						case 0:
							fCursorA = this.axGrpVGLdr1.YkY1CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY1CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch1DataMax;
							fDataMin = this.axGrpVGLdr1.Ch1DataMin;
							break;
						case 1:
							fCursorA = this.axGrpVGLdr1.YkY2CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY2CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch2DataMax;
							fDataMin = this.axGrpVGLdr1.Ch2DataMin;
							break;
						case 2:
							fCursorA = this.axGrpVGLdr1.YkY3CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY3CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch3DataMax;
							fDataMin = this.axGrpVGLdr1.Ch3DataMin;
							break;
						case 3:
							fCursorA = this.axGrpVGLdr1.YkY4CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY4CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch4DataMax;
							fDataMin = this.axGrpVGLdr1.Ch4DataMin;
							break;
						case 4:
							fCursorA = this.axGrpVGLdr1.YkY5CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY5CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch5DataMax;
							fDataMin = this.axGrpVGLdr1.Ch5DataMin;
							break;
						case 5:
							fCursorA = this.axGrpVGLdr1.YkY6CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY6CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch6DataMax;
							fDataMin = this.axGrpVGLdr1.Ch6DataMin;
							break;
						case 6:
							fCursorA = this.axGrpVGLdr1.YkY7CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY7CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch7DataMax;
							fDataMin = this.axGrpVGLdr1.Ch7DataMin;
							break;
						case 7:
							fCursorA = this.axGrpVGLdr1.YkY8CsYDat;
							fCursorB = this.axGrpVGLdr1.YkY8CsYDatB;
							fDataMax = this.axGrpVGLdr1.Ch8DataMax;
							fDataMin = this.axGrpVGLdr1.Ch8DataMin;
							break;
						default:
							fCursorA = 0f;
							fCursorB = 0f;
							fDataMax = 0f;
							fDataMin = 0f;
							break;
						}
						string szVal;
						// getYMonitorGageData always returns true, so the range check decides
						// between the converted value and "over".
						if (this.getYMonitorGageData(nAnaCh, fCursorA, out szVal))
						{
							if (fDataMin <= fCursorA && fCursorA <= fDataMax)
							{
								if (bDsp)
								{
									this.A_ChMonSetting[nAnaCh].GraphDataA.Text = szVal;
								}
							}
							else if (bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataA.Text = "over";
							}
						}
						if (this.getYMonitorGageData(nAnaCh, fCursorB, out szVal))
						{
							if (fDataMin <= fCursorB && fCursorB <= fDataMax)
							{
								if (bDsp)
								{
									this.A_ChMonSetting[nAnaCh].GraphDataB.Text = szVal;
								}
							}
							else if (bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataB.Text = "over";
							}
						}
						// The A-B label converts the raw difference fCursorB - fCursorA through
						// the channel's formula. It shows "over" if either cursor lies outside the
						// channel's data range.
						if (this.getYMonitorGageData(nAnaCh, fCursorB - fCursorA, out szVal))
						{
							if (fDataMin <= fCursorA && fCursorA <= fDataMax && fDataMin <= fCursorB && fCursorB <= fDataMax)
							{
								if (bDsp)
								{
									this.A_ChMonSetting[nAnaCh].GraphDataAB.Text = szVal;
								}
							}
							else if (bDsp)
							{
								this.A_ChMonSetting[nAnaCh].GraphDataAB.Text = "over";
							}
						}
					}
				}
				this.dspGagePositionEdit((double)lXIndex);
			}
			return true;
		}
		/// <summary>
		/// Subtracts the channel's X bias from the index and accepts the result only when it lies
		/// in 0..Count-1. Example: with bias 5, index 3 becomes -2 and fails, while index 12 reads
		/// sample 7. The raw sample is then passed through the channel's conversionFormula for
		/// display.
		/// </summary>
		private bool getMonitorGageData(short nCh, int ulXindex, out string pszDspVal)
		{
			pszDspVal = "";
			ulXindex -= (int)this.graphPos.nChXBias[(int)nCh];
			if (ulXindex < 0)
			{
				return false;
			}
			if (ulXindex >= (long)((ulong)this.gstSTraceTbl.Count))
			{
				return false;
			}
			int value = 0;
			switch (nCh)
			{
			case 0:
				value = this.gstSTraceTbl.get_Ch1ViewData(ulXindex);
				break;
			case 1:
				value = this.gstSTraceTbl.get_Ch2ViewData(ulXindex);
				break;
			case 2:
				value = this.gstSTraceTbl.get_Ch3ViewData(ulXindex);
				break;
			case 3:
				value = this.gstSTraceTbl.get_Ch4ViewData(ulXindex);
				break;
			case 4:
				value = this.gstSTraceTbl.get_Ch5ViewData(ulXindex);
				break;
			case 5:
				value = this.gstSTraceTbl.get_Ch6ViewData(ulXindex);
				break;
			case 6:
				value = this.gstSTraceTbl.get_Ch7ViewData(ulXindex);
				break;
			case 7:
				value = this.gstSTraceTbl.get_Ch8ViewData(ulXindex);
				break;
			// Only analog channels 0..7 have getters, so any other channel reports failure.
			default:
				return false;
			}
			pszDspVal = this.analog[(int)nCh].conversionFormula.ToDisp((double)value);
			return true;
		}
		/// <summary>
		/// Converts a Y cursor value rather than a stored sample, so there is no index check and it
		/// always succeeds.
		/// </summary>
		private bool getYMonitorGageData(short nCh, float fData, out string pszDspVal)
		{
			pszDspVal = this.analog[(int)nCh].conversionFormula.ToDisp((double)fData);
			return true;
		}
		private bool getDigitalDataStrings(short nCh, int ulXIndex, out string pszDspVal)
		{
			pszDspVal = "";
			// Digital X biases follow the eight analog entries in nChXBias, so digital channel 0
			// uses nChXBias[8].
			ulXIndex -= (int)this.graphPos.nChXBias[8 + (int)nCh];
			if (ulXIndex < 0 || (long)((ulong)ulXIndex) > (long)((ulong)this.gstSTraceTbl.Count))
			{
				return false;
			}
			// b stays -1 when the channel's Reference is 0, and that is reported as failure. A bit
			// value of 1 shows the ON string, and any other read value shows OFF.
			sbyte b = -1;
			switch (nCh)
			{
			case 0:
				if (this.gstDigitalData.Ch1Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch1ViewBitData(ulXIndex);
				}
				break;
			case 1:
				if (this.gstDigitalData.Ch2Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch2ViewBitData(ulXIndex);
				}
				break;
			case 2:
				if (this.gstDigitalData.Ch3Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch3ViewBitData(ulXIndex);
				}
				break;
			case 3:
				if (this.gstDigitalData.Ch4Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch4ViewBitData(ulXIndex);
				}
				break;
			case 4:
				if (this.gstDigitalData.Ch5Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch5ViewBitData(ulXIndex);
				}
				break;
			case 5:
				if (this.gstDigitalData.Ch6Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch6ViewBitData(ulXIndex);
				}
				break;
			case 6:
				if (this.gstDigitalData.Ch7Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch7ViewBitData(ulXIndex);
				}
				break;
			case 7:
				if (this.gstDigitalData.Ch8Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch8ViewBitData(ulXIndex);
				}
				break;
			case 8:
				if (this.gstDigitalData.Ch9Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch9ViewBitData(ulXIndex);
				}
				break;
			case 9:
				if (this.gstDigitalData.Ch10Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch10ViewBitData(ulXIndex);
				}
				break;
			case 10:
				if (this.gstDigitalData.Ch11Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch11ViewBitData(ulXIndex);
				}
				break;
			case 11:
				if (this.gstDigitalData.Ch12Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch12ViewBitData(ulXIndex);
				}
				break;
			case 12:
				if (this.gstDigitalData.Ch13Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch13ViewBitData(ulXIndex);
				}
				break;
			case 13:
				if (this.gstDigitalData.Ch14Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch14ViewBitData(ulXIndex);
				}
				break;
			case 14:
				if (this.gstDigitalData.Ch15Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch15ViewBitData(ulXIndex);
				}
				break;
			case 15:
				if (this.gstDigitalData.Ch16Reference != 0)
				{
					b = (sbyte)this.gstDigitalData.get_Ch16ViewBitData(ulXIndex);
				}
				break;
			default:
				return false;
			}
			if (b == -1)
			{
				return false;
			}
			if ((int)b == 1)
			{
				pszDspVal = Resources.Str_ILM_MNT_DIGITAL_ON;
			}
			else
			{
				pszDspVal = Resources.Str_ILM_MNT_DIGITAL_OFF;
			}
			return true;
		}
		/// <summary>
		/// Nothing happens unless nBase lies in the visible range unScPos..unRight. The scroll
		/// handler is called directly with a ThumbPosition event and a null sender.
		/// </summary>
		private void MoveScrollBar(uint nBase, uint nPos, uint unScPos, uint unRight)
		{
			if (nBase > unRight || nBase < unScPos)
			{
				return;
			}
			// nPos == 0 is tested separately because nPos - 1u wraps to uint.MaxValue when nPos is
			// 0. Example: unScPos = 100 and nPos = 100 give 99 < 100, so the view scrolls to start
			// at 99.
			if (nPos - 1u < unScPos || nPos == 0u)
			{
				int scrollPos;
				if (nPos == 0u)
				{
					scrollPos = 0;
				}
				else
				{
					scrollPos = (int)(nPos - 1u);
				}
				ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.ThumbPosition, scrollPos);
				this.hScrollBar_GrphMove_Scroll(null, e);
				return;
			}
			// Past the right edge, the view scrolls so that nPos becomes the last visible index,
			// using getGrpRightIndex for the current font. It does nothing if that would exceed
			// the scroll bar maximum.
			if (nPos + 1u > unRight)
			{
				int nScrollPos = (int)(nPos - this.getGrpRightIndex(this.logfont));
				if (nScrollPos + 1 > this.hScrollBar_GrphMove.Maximum)
				{
					return;
				}
				ScrollEventArgs e2 = new ScrollEventArgs(ScrollEventType.ThumbPosition, nScrollPos + 1);
				this.hScrollBar_GrphMove_Scroll(null, e2);
			}
		}
		/// <summary>
		/// Vertical counterpart of MoveScrollBar, working in steps of 50 scroll units.
		/// </summary>
		private void MoveVScrollBar(uint nBase, uint nPos, uint unScPos, uint unBottom)
		{
			if (nBase > unBottom || nBase < unScPos)
			{
				return;
			}
			if (nPos - 1u < unScPos || nPos == 0u)
			{
				int nScrollPos;
				if (nPos == 0u)
				{
					nScrollPos = 0;
				}
				else
				{
					// For nPos below 50 the unsigned subtraction wraps, and the int cast turns it
					// back into a negative number that the check below clamps. Example: nPos = 30
					// gives -20, so the scroll position becomes 0.
					nScrollPos = (int)(nPos - 50u);
				}
				if (nScrollPos < 0)
				{
					nScrollPos = 0;
				}
				ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.ThumbPosition, nScrollPos);
				this.vScrollBar_GrphMove_Scroll(null, e);
				return;
			}
			if (nPos + 1u > unBottom)
			{
				// The visible height is the control height minus the font height minus 9, and the
				// result is rounded down to a multiple of 50 before one more step is added.
				// Example: a height of 400 with lfHeight -12 gives 379, and nPos = 500 gives (121
				// / 50) * 50 = 100, so the scroll position becomes 150.
				int nScrollPos = (int)(((long)nPos - ((long)this.axGrpVGLdr1.Height - (long)Math.Abs(this.logfont.lfHeight) - 9L)) / 50L) * 50;
				if (nScrollPos + 1 > this.vScrollBar_GrphMove.Maximum)
				{
					return;
				}
				ScrollEventArgs e2 = new ScrollEventArgs(ScrollEventType.ThumbPosition, nScrollPos + 50);
				this.vScrollBar_GrphMove_Scroll(null, e2);
			}
		}
		/// <summary>
		/// Converts the control's X axis offset into a sample index by dividing by the sampling
		/// time, which is also cached in nSampleTime. It keeps only the side effects of
		/// getGrpLeftPosition: m_unScPos and the trace time label.
		/// </summary>
		private void setGraphLeftPosition()
		{
			uint unAxisXOffset = (uint)this.axGrpVGLdr1.AxisXOffset;
			this.nSampleTime = this.getSamplingTime();
			this.getGrpLeftPosition((uint)((double)unAxisXOffset / this.nSampleTime), 0);
		}
		/// <summary>
		/// Clamps uNow + lMove to 0..Count-1 and stores the result in m_unScPos. Both branches
		/// compute the same last index.
		/// </summary>
		private uint getGrpLeftPosition(uint uNow, int lMove)
		{
			uint unLastIndex;
			if (this.rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
			{
				unLastIndex = this.gstSTraceTbl.Count - 1u;
			}
			else
			{
				unLastIndex = this.gstSTraceTbl.Count - 1u;
			}
			int nPos = (int)(uNow + lMove);
			if (nPos < 0)
			{
				nPos = 0;
			}
			else if (nPos > (int)unLastIndex)
			{
				nPos = (int)unLastIndex;
			}
			this.m_unScPos = (uint)nPos;
			this.label_TraceTime.Text = this.axGrpVGLdr1.DispStartTime + " - " + this.axGrpVGLdr1.DispEndTime;
			return (uint)nPos;
		}
		/// <summary>
		/// ScrollBar.Value throws when it is set outside Minimum..Maximum, so the position is
		/// clamped first. GageSetScrollPos does the same for the horizontal gauge bar.
		/// </summary>
		private void GageYkSetScrollPos(int nPos)
		{
			if (this.vScrollBar_GageH.Maximum < nPos)
			{
				nPos = this.vScrollBar_GageH.Maximum;
			}
			else if (this.vScrollBar_GageH.Minimum > nPos)
			{
				nPos = this.vScrollBar_GageH.Minimum;
			}
			this.vScrollBar_GageH.Value = nPos;
		}
		private void GageSetScrollPos(int nPos)
		{
			if (this.hScrollBar_GageG.Maximum < nPos)
			{
				nPos = this.hScrollBar_GageG.Maximum;
			}
			else if (this.hScrollBar_GageG.Minimum > nPos)
			{
				nPos = this.hScrollBar_GageG.Minimum;
			}
			this.hScrollBar_GageG.Value = nPos;
		}
		/// <summary>
		/// Call this before the gauge scroll bar takes its new value, because the move distance is
		/// the new index minus the bar's current Value. A single A or B cursor is simply set to the
		/// index.
		/// </summary>
		private void dspGagePosition(int ulXIndex)
		{
			int nMove = 0;
			int value = 0;
			if (this.dest == RealTimeTraceForm.GRP_DEST.VERTICAL)
			{
				value = this.hScrollBar_GageG.Value;
				nMove = ulXIndex - value;
				if (this.cursl == RealTimeTraceForm.GRP_CURSOR.A)
				{
					this.axGrpVGLdr1.CursolXdat = ulXIndex;
					return;
				}
				if (this.cursl == RealTimeTraceForm.GRP_CURSOR.B)
				{
					this.axGrpVGLdr1.CursolXdatB = ulXIndex;
					return;
				}
				// For AB both cursors move by nMove, keeping their spacing. If one of them would
				// leave 0..Count-1, that cursor is pinned to the edge and the other is shifted by
				// the same amount. Example: with A = 10, B = 30 and nMove = -15, A would reach -5,
				// so B becomes 20 and A becomes 0, keeping the gap of 20.
				if (this.cursl == RealTimeTraceForm.GRP_CURSOR.AB)
				{
					int nCount;
					if (this.rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
					{
						nCount = (int)this.gstSTraceTbl.Count;
					}
					else
					{
						nCount = (int)this.gstSTraceTbl.Count;
					}
					if (nMove + this.axGrpVGLdr1.CursolXdat < 0)
					{
						this.axGrpVGLdr1.CursolXdatB -= this.axGrpVGLdr1.CursolXdat;
						this.axGrpVGLdr1.CursolXdat = 0;
						return;
					}
					if (nMove + this.axGrpVGLdr1.CursolXdatB < 0)
					{
						this.axGrpVGLdr1.CursolXdat -= this.axGrpVGLdr1.CursolXdatB;
						this.axGrpVGLdr1.CursolXdatB = 0;
						return;
					}
					if (nMove + this.axGrpVGLdr1.CursolXdat >= nCount)
					{
						this.axGrpVGLdr1.CursolXdatB = nCount - 1 + this.axGrpVGLdr1.CursolXdatB - this.axGrpVGLdr1.CursolXdat;
						this.axGrpVGLdr1.CursolXdat = nCount - 1;
						return;
					}
					if (nMove + this.axGrpVGLdr1.CursolXdatB >= nCount)
					{
						this.axGrpVGLdr1.CursolXdat = nCount + this.axGrpVGLdr1.CursolXdat - this.axGrpVGLdr1.CursolXdatB - 1;
						this.axGrpVGLdr1.CursolXdatB = nCount - 1;
						return;
					}
					this.axGrpVGLdr1.CursolXdat += nMove;
					this.axGrpVGLdr1.CursolXdatB += nMove;
				}
				return;
			}
			// Same scheme for the Y cursors, with vScrollBar_GageH.Maximum as the upper bound.
			if (this.dest == RealTimeTraceForm.GRP_DEST.HORIZONTAL)
			{
				value = this.vScrollBar_GageH.Value;
				nMove = ulXIndex - value;
				int maximum = this.vScrollBar_GageH.Maximum;
				if (this.cursl == RealTimeTraceForm.GRP_CURSOR.A)
				{
					this.axGrpVGLdr1.YkCursolYDat = (float)ulXIndex;
					this.axGrpVGLdr1.YkCursolYDatB = this.axGrpVGLdr1.YkCursolYDatB;
					return;
				}
				if (this.cursl == RealTimeTraceForm.GRP_CURSOR.B)
				{
					this.axGrpVGLdr1.YkCursolYDat = this.axGrpVGLdr1.YkCursolYDat;
					this.axGrpVGLdr1.YkCursolYDatB = (float)ulXIndex;
					return;
				}
				if (this.cursl == RealTimeTraceForm.GRP_CURSOR.AB)
				{
					if ((float)nMove + this.axGrpVGLdr1.YkCursolYDat < 0f)
					{
						this.axGrpVGLdr1.YkCursolYDatB -= this.axGrpVGLdr1.YkCursolYDat;
						this.axGrpVGLdr1.YkCursolYDat = 0f;
						return;
					}
					if ((float)nMove + this.axGrpVGLdr1.YkCursolYDatB < 0f)
					{
						this.axGrpVGLdr1.YkCursolYDat -= this.axGrpVGLdr1.YkCursolYDatB;
						this.axGrpVGLdr1.YkCursolYDatB = 0f;
						return;
					}
					if ((float)nMove + this.axGrpVGLdr1.YkCursolYDat >= (float)maximum)
					{
						this.axGrpVGLdr1.YkCursolYDatB = maximum - 1 + this.axGrpVGLdr1.YkCursolYDatB - this.axGrpVGLdr1.YkCursolYDat;
						this.axGrpVGLdr1.YkCursolYDat = (float)(maximum - 1);
						return;
					}
					if ((float)nMove + this.axGrpVGLdr1.YkCursolYDatB >= (float)maximum)
					{
						this.axGrpVGLdr1.YkCursolYDat = maximum - 1 + this.axGrpVGLdr1.YkCursolYDat - this.axGrpVGLdr1.YkCursolYDatB;
						this.axGrpVGLdr1.YkCursolYDatB = (float)(maximum - 1);
						return;
					}
					this.axGrpVGLdr1.YkCursolYDat = (float)nMove + this.axGrpVGLdr1.YkCursolYDat;
					this.axGrpVGLdr1.YkCursolYDatB = (float)nMove + this.axGrpVGLdr1.YkCursolYDatB;
				}
			}
		}
		/// <summary>
		/// Returns the displayed time span in milliseconds, truncated to an int.
		/// </summary>
		private int getXTime()
		{
			double dEndTime = 0.0;
			double dStartTime = 0.0;
			dEndTime = this.GetDoubleTime(this.axGrpVGLdr1.DispEndTime);
			dStartTime = this.GetDoubleTime(this.axGrpVGLdr1.DispStartTime);
			return (int)(dEndTime - dStartTime);
		}
		/// <summary>
		/// Converts a time string with an ms, s or min suffix to milliseconds, and returns 0 for
		/// any other suffix. Examples: "1.5s" gives 1500 and "2min" gives 120000. "ms" must be
		/// tested before "s" because it also ends in s. A string shorter than two characters makes
		/// Substring throw.
		/// </summary>
		private double GetDoubleTime(string sTime)
		{
			double dTime = 0.0;
			int length = sTime.Length;
			if (sTime.Substring(length - "s".Length - 1, "ms".Length) == "ms")
			{
				dTime = double.Parse(sTime.Substring(0, length - "ms".Length));
			}
			else if (sTime.Substring(length - "s".Length, "s".Length) == "s")
			{
				dTime = double.Parse(sTime.Substring(0, length - "s".Length));
				dTime *= 1000.0;
			}
			else if (sTime.Substring(length - "min".Length, "min".Length) == "min")
			{
				dTime = double.Parse(sTime.Substring(0, length - "min".Length));
				dTime = dTime * 1000.0 * 60.0;
			}
			return dTime;
		}
		/// <summary>
		/// Returns 0 when there is no rtm. The first analog channel with isHighSampling equal to 0
		/// selects nHighSamplingTime, unless that time is 0, in which case the normal nSamplingTime
		/// is used.
		/// </summary>
		private double getSamplingTime()
		{
			if (this.rtm == null)
			{
				return 0.0;
			}
			for (int i = 0; i < this.rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
			{
				if (this.rtm.m_stRtmWaveInf.astAnalogCh[i].isHighSampling == 0)
				{
					if (this.rtm.m_stRtmWaveInf.nHighSamplingTime.Equals(0.0))
					{
						break;
					}
					return this.rtm.m_stRtmWaveInf.nHighSamplingTime;
				}
			}
			return this.rtm.m_stRtmWaveInf.nSamplingTime;
		}
		/// <summary>
		/// Radio buttons 0..7 are the analog channels and 8..23 the digital ones. Their texts start
		/// empty.
		/// </summary>
		private void InitGraphTub()
		{
			this.oldValue = this.numericUpDown_YPos.Value;
			this.vScrollBar_GraphTab.Visible = false;
			this.radioCh = new RadioButton[24];
			this.radioCh[0] = this.radioButton_A_CH_1;
			this.radioCh[1] = this.radioButton_A_CH_2;
			this.radioCh[2] = this.radioButton_A_CH_3;
			this.radioCh[3] = this.radioButton_A_CH_4;
			this.radioCh[4] = this.radioButton_A_CH_5;
			this.radioCh[5] = this.radioButton_A_CH_6;
			this.radioCh[6] = this.radioButton_A_CH_7;
			this.radioCh[7] = this.radioButton_A_CH_8;
			this.radioCh[8] = this.radioButton_D_CH_1;
			this.radioCh[9] = this.radioButton_D_CH_2;
			this.radioCh[10] = this.radioButton_D_CH_3;
			this.radioCh[11] = this.radioButton_D_CH_4;
			this.radioCh[12] = this.radioButton_D_CH_5;
			this.radioCh[13] = this.radioButton_D_CH_6;
			this.radioCh[14] = this.radioButton_D_CH_7;
			this.radioCh[15] = this.radioButton_D_CH_8;
			this.radioCh[16] = this.radioButton_D_CH_9;
			this.radioCh[17] = this.radioButton_D_CH_10;
			this.radioCh[18] = this.radioButton_D_CH_11;
			this.radioCh[19] = this.radioButton_D_CH_12;
			this.radioCh[20] = this.radioButton_D_CH_13;
			this.radioCh[21] = this.radioButton_D_CH_14;
			this.radioCh[22] = this.radioButton_D_CH_15;
			this.radioCh[23] = this.radioButton_D_CH_16;
			for (int i = 0; i < 24; i++)
			{
				this.radioCh[i].Text = "";
			}
			this.radioButton_5Part.Checked = true;
			// The hidden scroll bar's range equals the height by which the inner tab panel
			// overflows its backing panel.
			this.vScrollBar_GraphTab.Maximum = this.panel_GraphTab.Height - this.panel_GraphTabBack.Height;
			this.comboBox_range.Items.Add("100ms");
			this.comboBox_range.Items.Add("200ms");
			this.comboBox_range.Items.Add("500ms");
			this.comboBox_range.Items.Add("1s");
			this.comboBox_range.Items.Add("2s");
			this.comboBox_range.Items.Add("5s");
			this.comboBox_range.Items.Add("10s");
			this.comboBox_range.Items.Add("20s");
			this.comboBox_range.Items.Add("30s");
			this.comboBox_range.Items.Add("1min");
			this.comboBox_range.Items.Add("5min");
			this.comboBox_range.Items.Add("10min");
			// The 20, 30 and 60 minute display ranges are offered only in TBM mode.
			if (this.TraceMode == RealTimeTraceForm.TRACE_MODE.TBM)
			{
				this.comboBox_range.Items.Add("20min");
				this.comboBox_range.Items.Add("30min");
				this.comboBox_range.Items.Add("60min");
			}
		}
	}
}
