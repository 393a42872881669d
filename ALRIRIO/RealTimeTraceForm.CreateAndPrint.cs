/*
 * Sets up a trace window in real-time, historical or traceback mode, loads a saved trace file into
 * its graph and channel panels, tears the window down on close, and prints a paginated report. The
 * constructor builds the document object (doc), the wave info (rtm) and the graph adaptor that the
 * other methods rely on. Closing runs through RealTimeTraceForm_FormClosing, which may cancel or
 * save, then RealTimeTraceForm_FormClosed and FinalizeForm. Printing is line-based: pd_PrintPage
 * runs once per page and keeps _currentLine, _currentPage and _isTriggerInfoDrawing in fields
 * across calls. GetMaxPage repeats the same row layout to compute the footer's page total.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ALRIRIO;
using ALRIRIO.FormSource.MainForm.SettingFile;
using ALRIRIO.Properties;
using PriroLin;

namespace ALRIRIO
{
	public partial class RealTimeTraceForm : Form
	{
		private int nOldX = -1;

		private GRP_DEST dest = GRP_DEST.NOTHING;

		private GRP_CURSOR cursl = GRP_CURSOR.NOTHING;

		/// <summary>
		/// Label texts for the printed report, read from resources once when the form is created;
		/// _samplingTime and _comment are wrapped in square brackets.
		/// </summary>
		private string _traceType = Resources.Str_Tracetype;

		private string _traceTypeRealTime = Resources.Str_RealTimeTrace;

		private string _traceTypeHistorical = Resources.Str_HistoricalTrace;

		private string _traceTypeTraceBack = Resources.Str_Traceback;

		private string _fileName = Resources.Str_Filename;

		private string _InvModel = Resources.Str_Invmodel;

		private string _printTime = Resources.Str_Printtime;

		private string _startTime = Resources.Str_StartTime;

		private string _triggerTime = Resources.Str_TriggerTime;

		private string _alarmTime = Resources.Str_Alarmtime;

		private string _samplingTime = "[" + Resources.Str_sampling + "]";

		private string _timePerDiv = Resources.Str_Timeperdiv;

		private string _channel = Resources.Str_Channel;

		private string _filter = Resources.Str_Filter;

		private string _triggerCondition = Resources.Str_Triggercondition;

		private string _orAnd = Resources.Str_Orand;

		private string _lineColor = Resources.Str_Linecolor;

		private string _monitorName = Resources.Str_Monitorname;

		private string _cursorA = Resources.Str_CursorA;

		private string _cursorB = Resources.Str_CursorB;

		private string _cursorAB = Resources.Str_CursorAB;

		private string _invNo = Resources.Str_Inv_No;

		private string _comment = "[" + Resources.Str_Comment + "]";

		/// <summary>
		/// Replaced by the result of doc.OpenFile in TraceOpenFile; in traceback mode entries 7 and
		/// 8 are parsed as the pre-trigger sample counts.
		/// </summary>
		private string[] data = new string[11];

		private int SPLITTER_MAX_WIDTH = 313;

		/// <summary>
		/// Set to the path of the last opened file; the window title shows only its file name.
		/// </summary>
		private string saveFilePath = "";

		private bool isDrawSave = true;

		private uint nSaveCount = 1u;

		/// <summary>
		/// Does no setup at all, so any usable instance comes from the mode-taking constructor.
		/// </summary>
		private RealTimeTraceForm()
		{
		}

		public RealTimeTraceForm(TRACE_MODE mode)
		{
			InitializeComponent();
			traceMode = mode;
			// doc must exist before rtm, because the wave info is read from it.
			doc = new RtmDoc(traceMode);
			rtm = doc.getRtmWaveInfo();
			// A mode value other than these three gets no mode-specific title, icon or tab setup.
			switch (mode)
			{
			case TRACE_MODE.RTM:
				InitRealTraceMode();
				break;
			case TRACE_MODE.HIM:
				InitHistricalTraceMode();
				break;
			case TRACE_MODE.TBM:
				InitTraceBackMode();
				break;
			}
			// The window is sized before the graph and tabs are initialized.
			base.Width = 1023;
			base.Height = 768;
			InitializeGraph();
			InitGraphTub();
			InitMonitorTub();
			InitCHViewTab();
			gstDigitalData = doc.Access.DigitalData;
			gstSTraceTbl = doc.Access.Data;
			m_stTraceComandPrm = doc.Access.TraceCommand;
			// The adaptor draws into axGrpVGLdr1 using the wave info and mode.
			adaptor = new GraphAdaptor(axGrpVGLdr1, doc.getRtmWaveInfo(), traceMode);
			InitData();
			SetSampling_Labe();
			connect = new ConnectInfo();
			connect_type = connect.getConnectType();
			adaptor.Set();
			bool bDsp = true;
			// The dialog may set bDsp to false through the ref argument; then the timer and the
			// global trace-enable flags are left as they are.
			Dialog_WaveDetailsSetting dialog_WaveDetailsSetting = new Dialog_WaveDetailsSetting(rtm, setting, isTracing, traceMode, false, ref bDsp);
			if (bDsp)
			{
				dialog_WaveDetailsSetting.SaveRtmInfo();
				timer_RTM.Interval = 50;
				timer_RTM.Enabled = true;
				// A Windows Forms Timer that is stopped has Enabled set back to false, so the net
				// effect is a stopped timer with a 50 ms interval.
				timer_RTM.Stop();
				// All three trace kinds are disabled while this window is open; FinalizeForm sets
				// them back to true.
				MainSetting.Default.RealTraceEnable = false;
				MainSetting.Default.HistTraceEnable = false;
				MainSetting.Default.TraceBackEnable = false;
			}
		}

		/// <summary>
		/// Removes the bank tab and keeps the title colour in titleColor so changeTitleColor can
		/// restore it after blinking.
		/// </summary>
		private void InitRealTraceMode()
		{
			base.Text = Resources.Str_RealTimeTrace;
			base.Icon = Resources.idr_real;
			tabPage_Bank.Dispose();
			tabPage_Bank = null;
			titleColor = Color.Yellow;
			textBox_Title.BackColor = titleColor;
			textBox_Title.Text = "Real-time trace";
		}

		/// <summary>
		/// Same as real-time setup but lime, and it also enables the start/stop and reload buttons.
		/// </summary>
		private void InitHistricalTraceMode()
		{
			base.Text = Resources.Str_HistoricalTrace;
			base.Icon = Resources.idr_hist;
			tabPage_Bank.Dispose();
			tabPage_Bank = null;
			titleColor = Color.Lime;
			textBox_Title.BackColor = titleColor;
			textBox_Title.Text = "Historical trace";
			button_Start_Stop.Enabled = true;
			button_ReLoad.Enabled = true;
		}

		public bool GetTraceRunning()
		{
			return isTracing;
		}

		/// <summary>
		/// Returns false while tracing or when loading throws. It returns true without loading
		/// anything if the user declines to clear the current view, so true does not always mean a
		/// file was read.
		/// </summary>
		public bool TraceOpenFile(string filePath)
		{
			if (isTracing)
			{
				return false;
			}
			bool result = false;
			if (isDrawView)
			{
				DialogResult dialogResult = Common.dispInfoOKCancel(Resources.InfoMsg_TraceClearConfirmation);
				if (dialogResult != DialogResult.OK)
				{
					return true;
				}
			}
			// Counters and graph state are reset, and the current wave info is pushed to the data
			// access, before the file is read.
			m_nNumOfData = 0u;
			m_bGraphFirstFlg = false;
			adaptor.Set();
			doc.Access.SetWaveData(rtm.m_stRtmWaveInf, traceMode);
			try
			{
				bool bDsp = true;
				data = doc.OpenFile(filePath, traceMode);
				ReadBank(data);
				new Dialog_WaveDetailsSetting(rtm, setting, isTracing, traceMode, true, ref bDsp).SaveRtmInfo();
				// short.Parse throws on a bad entry; the catch below then makes the method return
				// false, with the earlier steps already applied.
				if (traceMode == TRACE_MODE.TBM)
				{
					rtm.m_stRtmWaveInf.nNumOfHighPreTrig = short.Parse(data[7]);
					rtm.m_stRtmWaveInf.nNumOfPreTrig = short.Parse(data[8]);
					button_ReadTraceBackWaveInfo.Enabled = false;
				}
				// Applied again because the dialog and file load above may have changed rtm.
				adaptor.Set();
				doc.Access.SetWaveData(rtm.m_stRtmWaveInf, traceMode);
				// If parsing fails the field keeps default(DateTime); pd_PrintPage prints an empty
				// trigger time in that case.
				DateTime.TryParse(rtm.m_stRtmWaveInf.Starttime, out StartTime);
				DateTime.TryParse(rtm.m_stRtmWaveInf.Triggertime, out TriggerTime);
				richTextBox_fileinfo.Text = rtm.m_stRtmWaveInf.Fileinfo;
				file_info_update();
				ResetGraphScroll();
				ResetCursolScroll();
				// Both scrollbars range over the number of samples in the trace table.
				hScrollBar_GrphMove.Maximum = (int)gstSTraceTbl.Count;
				hScrollBar_GageG.Maximum = (int)gstSTraceTbl.Count;
				doc.Access.UpdateDigitalData();
				doc.Access.MakeVisibleWaveData();
				doc.RelocateWaveData();
				adaptor.SetDataReference(doc.Access);
				adaptor.SetTraceBackTrgPoint(doc.Access);
				DisplayGraphDataSet(false, false);
				OnUpdate(this, null);
				// A synthetic ThumbTrack event at position 0 moves the gauge to the start of the
				// loaded data.
				ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.ThumbTrack, 0);
				hScrollBar_GageG_Scroll(null, e);
				saveFilePath = filePath;
				base.Text = Path.GetFileName(saveFilePath);
				// The shown data now matches a file on disk, so closing does not ask to save;
				// isDrawView makes the next open ask before clearing.
				isSaved = true;
				result = true;
				isDrawView = true;
				OnUpdate(this, null);
				dspGageData(0, true, false);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// A running historical trace asks OK/Cancel; any other running trace refuses to close with
		/// a warning. Idle with unsaved data asks Yes/No/Cancel, and Cancel from the save step also
		/// keeps the window open.
		/// </summary>
		private void RealTimeTraceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (traceMode == TRACE_MODE.HIM && timer_RTM.Enabled)
			{
				if (Common.dispInfoOKCancel(Resources.InfoMsg_TraceCloseConfirmation) == DialogResult.OK)
				{
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else if (timer_RTM.Enabled)
			{
				Common.dispWarning(Resources.WarnMsg_TraceRunningEnd);
				e.Cancel = true;
			}
			else if (gstSTraceTbl.Count > 0 && !isSaved)
			{
				string text = string.Format(Resources.SaveDlg_RealTimeTrace_Confirmation, base.Text);
				DialogResult dialogResult = MessageBox.Show(text, Resources.SaveDlg_RealTimeTrace_Title, MessageBoxButtons.YesNoCancel);
				if (dialogResult == DialogResult.Yes)
				{
					if (TraceSaveOverWrite() == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			// The timer and worker thread are stopped before FinalizeForm disposes doc, which they
			// use.
			if (!e.Cancel)
			{
				isTracing = false;
				timer_RTM.Stop();
				timer_RTM.Dispose();
				timer_RTM = null;
				doc.ThreadStop();
				RealTimeTraceForm_FormClosed();
			}
		}

		/// <summary>
		/// Called directly from the closing handler, not as an event. An MDI parent of a type other
		/// than MainForm gives an error message instead of restarting the connection check.
		/// </summary>
		private void RealTimeTraceForm_FormClosed()
		{
			FinalizeForm();
			if (base.MdiParent is MainForm)
			{
				((MainForm)base.MdiParent).StartConnectionCheck();
			}
			else
			{
				Common.dispError(Resources.WarnMsg_ForcedEnding);
			}
			PrdAdaptor.EndCommunication(this);
			Dispose();
		}

		/// <summary>
		/// Removes and disposes every per-channel control from the monitor and graph panels,
		/// releases doc, and re-enables all trace kinds that the constructor disabled.
		/// </summary>
		private void FinalizeForm()
		{
			for (int i = 0; i < ANALOG_CH_MAX; i++)
			{
				panel_MonTab.Controls.Remove(A_ChMonSetting[i]);
				A_ChMonSetting[i].Dispose();
				A_ChMonSetting[i] = null;
			}
			A_ChMonSetting = null;
			for (int j = 0; j < DIGITAL_CH_MAX; j++)
			{
				panel_MonTab.Controls.Remove(D_ChMonSetting[j]);
				D_ChMonSetting[j].Dispose();
				D_ChMonSetting[j] = null;
			}
			D_ChMonSetting = null;
			for (int k = 0; k < ANALOG_CH_MAX; k++)
			{
				panel_GraphTab.Controls.Remove(A_ChSetting[k]);
				A_ChSetting[k].Dispose();
				A_ChSetting[k] = null;
			}
			A_ChSetting = null;
			for (int l = 0; l < DIGITAL_CH_MAX; l++)
			{
				panel_GraphTab.Controls.Remove(D_ChSetting[l]);
				D_ChSetting[l].Dispose();
				D_ChSetting[l] = null;
			}
			D_ChSetting = null;
			doc.Dispose();
			doc = null;
			MainSetting.Default.RealTraceEnable = true;
			MainSetting.Default.HistTraceEnable = true;
			MainSetting.Default.TraceBackEnable = true;
		}

		/// <summary>
		/// With false, counts calls and toggles the title between gray and titleColor on every
		/// tenth call, so ten calls per colour phase. With true, restores titleColor at once and
		/// resets the toggle.
		/// </summary>
		private void changeTitleColor(bool bType)
		{
			bool resetValue = true;
			bool isReset = bType;
			if (!isReset)
			{
				m_nChgCnt++;
				if (m_nChgCnt == 10)
				{
					if (!m_nColorType)
					{
						textBox_Title.BackColor = Color.Gray;
						m_nColorType = true;
					}
					else
					{
						textBox_Title.BackColor = titleColor;
						m_nColorType = false;
					}
					m_nChgCnt = 0;
				}
			}
			else if (isReset == resetValue)
			{
				textBox_Title.BackColor = titleColor;
				m_nColorType = false;
			}
		}

		/// <summary>
		/// Rows are counted in _lineHeight units. Example: margin height 900 and line height 20
		/// give 45 rows, minus one for the footer gives 44; the graph takes 22. Rows 0 to 7 are
		/// header fields and row 8 is blank. Then the graph runs from row 9, the trigger header is
		/// at row 32 and the analog rows start at 33. With 3 analog and 2 digital channels, digital
		/// rows start at 36, the comment is at 38 and the file info at 39.
		/// </summary>
		private void pd_PrintPage(object sender, PrintPageEventArgs e)
		{
			int left = e.MarginBounds.Left;
			int top = e.MarginBounds.Top;
			// One percent of the printable width; column positions below are given as percentages,
			// e.g. a 700-pixel width puts the filter column 70 pixels from the left.
			float unit = (float)e.MarginBounds.Width / 100f;
			string text = "";
			_pagePerLine = e.MarginBounds.Height / _lineHeight;
			_pagePerLine--;
			_graphLine = _pagePerLine / 2;
			int graphStartLine = 9;
			int triggerHeaderLine = graphStartLine + _graphLine + 1;
			int analogStartLine = triggerHeaderLine + 1;
			int digitalStartLine = analogStartLine + _validAnalogCh.Count;
			int commentLine = digitalStartLine + _validDigitalCh.Count;
			int fileInfoLine = commentLine + 1;
			int labelX = left;
			int valueX = left + 200;
			int chX = left;
			int filterX = left + (int)(unit * 10f);
			int triggerX = left + (int)(unit * 20f);
			int orAndX = left + (int)(unit * 40f);
			int lineColorX = left + (int)(unit * 10f);
			int monitorNameX = left + (int)(unit * 16f);
			int cursorAX = left + (int)(unit * 52f);
			int cursorBX = left + (int)(unit * 65f);
			int cursorABX = left + (int)(unit * 77f);
			int invNoX = left + (int)(unit * 90f);
			for (int i = 0; i < _pagePerLine; i++)
			{
				int y = top + i * _lineHeight;
				// GetMaxPage runs on the first row so the footer can show the page total.
				if (_currentLine == 0)
				{
					_maxPage = GetMaxPage(e);
					switch (traceMode)
					{
					case TRACE_MODE.RTM:
						text = _traceTypeRealTime;
						break;
					case TRACE_MODE.HIM:
						text = _traceTypeHistorical;
						break;
					default:
						text = _traceTypeTraceBack;
						break;
					}
					e.Graphics.DrawString(_traceType, _font, Brushes.Black, labelX, y);
					e.Graphics.DrawString(text, _font, Brushes.Black, valueX, y);
				}
				else if (_currentLine == 1)
				{
					e.Graphics.DrawString(_fileName, _font, Brushes.Black, labelX, y);
					e.Graphics.DrawString(base.Text, _font, Brushes.Black, valueX, y);
				}
				else if (_currentLine == 2)
				{
					e.Graphics.DrawString(_InvModel, _font, Brushes.Black, labelX, y);
					text = doc.GetInvModel();
					e.Graphics.DrawString(text, _font, Brushes.Black, valueX, y);
				}
				else if (_currentLine == 3)
				{
					e.Graphics.DrawString(_printTime, _font, Brushes.Black, labelX, y);
					e.Graphics.DrawString(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), _font, Brushes.Black, valueX, y);
				}
				else if (_currentLine == 4)
				{
					e.Graphics.DrawString(_startTime, _font, Brushes.Black, labelX, y);
					text = StartTime.ToString("yyyy/MM/dd HH:mm:ss");
					e.Graphics.DrawString(text, _font, Brushes.Black, valueX, y);
				}
				else if (_currentLine == 5)
				{
					e.Graphics.DrawString(_triggerTime, _font, Brushes.Black, labelX, y);
					if (TriggerTime.CompareTo(default(DateTime)) == 0)
					{
						text = "";
					}
					else
					{
						text = TriggerTime.ToString("yyyy/MM/dd HH:mm:ss");
					}
					e.Graphics.DrawString(text, _font, Brushes.Black, valueX, y);
				}
				else if (_currentLine == 6)
				{
					e.Graphics.DrawString(_samplingTime, _font, Brushes.Black, labelX, y);
					text = rtm.m_stRtmWaveInf.nSamplingTime + Resources.Str_sampling_unit_ms;
					e.Graphics.DrawString(text, _font, Brushes.Black, valueX, y);
				}
				else if (_currentLine == 7)
				{
					e.Graphics.DrawString(_timePerDiv, _font, Brushes.Black, labelX, y);
					e.Graphics.DrawString(comboBox_range.Text + "/DIV", _font, Brushes.Black, valueX, y);
					y += _lineHeight;
				}
				else if (_currentLine == graphStartLine)
				{
					Image graphImage = adaptor.GetGraphImage();
					float graphHeight = (float)_graphLine * (float)_lineHeight;
					double scale = (double)graphHeight / (double)graphImage.Height;
					double imageWidth = (double)graphImage.Width * scale;
					double imageHeight = (double)graphImage.Height * scale;
					double offsetY = 0.0;
					if (e.MarginBounds.Width < imageWidth)
					{
						scale = (double)e.MarginBounds.Width / (double)graphImage.Width;
						imageWidth = (double)graphImage.Width * scale;
						imageHeight = (double)graphImage.Height * scale;
						offsetY = ((double)graphHeight - imageHeight) / 2.0;
					}
					e.Graphics.DrawImage(graphImage, left, y + (int)offsetY, (int)imageWidth, (int)imageHeight);
					graphImage.Dispose();
					// The graph block skips _graphLine rows; together with the increment at the
					// end of the loop the next row is exactly triggerHeaderLine.
					i += _graphLine;
					_currentLine += _graphLine;
				}
				else if (_currentLine == triggerHeaderLine || (i == 0 && _isTriggerInfoDrawing && _currentLine < commentLine))
				{
					if (_isTriggerInfoDrawing)
					{
						_isTriggerInfoDrawing = false;
						_currentLine--;
					}
					DrawTriggerInfoHeader(e, y, labelX, filterX, triggerX, orAndX);
					DrawChannelInfoHeader(e, y, chX, lineColorX, monitorNameX, cursorAX, cursorBX, cursorABX, invNoX);
					// Left columns get a 5-pixel indent. The right columns move to the right edge
					// of their heading text, less 5 pixels, and serve as right-align anchors for
					// the values.
					labelX += 5;
					filterX += 5;
					triggerX += 5;
					orAndX += 5;
					cursorAX += (int)e.Graphics.MeasureString(_cursorA, _font).Width - 5;
					cursorBX += (int)e.Graphics.MeasureString(_cursorB, _font).Width - 5;
					cursorABX += (int)e.Graphics.MeasureString(_cursorAB, _font).Width - 5;
					invNoX += (int)e.Graphics.MeasureString(_invNo, _font).Width - 5;
					_isTriggerInfoDrawing = true;
				}
				else if (_currentLine >= analogStartLine && _currentLine < digitalStartLine)
				{
					int analogCh = _validAnalogCh[_currentLine - analogStartLine];
					text = A_WaveDetailsSetting.GetChStr(analogCh + 1);
					e.Graphics.DrawString(text, _font, Brushes.Black, labelX, y);
					// The filter is printed only when byFunc is non-zero.
					text = ((rtm.getAnalogWaveInf(analogCh).byFunc != 0) ? A_WaveDetailsSetting.GetFilterStr(rtm.getAnalogWaveInf(analogCh).fLpf) : A_WaveDetailsSetting.GetFilterNothingStr());
					e.Graphics.DrawString(text, _font, Brushes.Black, filterX, y);
					byte byTrgEdge = rtm.getAnalogWaveInf(analogCh).byTrgEdge;
					switch (byTrgEdge)
					{
					case 1:
						text = A_WaveDetailsSetting.GetTriggerHighEdgeStr();
						break;
					case 2:
						text = A_WaveDetailsSetting.GetTriggerLowEdgeStr();
						break;
					default:
						text = A_WaveDetailsSetting.GetTriggerNoUseStr();
						break;
					}
					e.Graphics.DrawString(text, _font, Brushes.Black, triggerX, y);
					// A non-zero byTrgCondition means all trigger conditions must hold (AND); zero
					// means any (OR).
					text = ((rtm.m_stRtmWaveInf.byTrgCondition != 0) ? "AND" : "OR");
					e.Graphics.DrawString(text, _font, Brushes.Black, orAndX, y);
					text = A_ChMonSetting[analogCh].GraphDataA.Text;
					// Values are right-aligned by drawing at the anchor minus the measured text
					// width.
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)cursorAX - e.Graphics.MeasureString(text, _font).Width, y);
					text = A_ChMonSetting[analogCh].GraphDataB.Text;
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)cursorBX - e.Graphics.MeasureString(text, _font).Width, y);
					text = A_ChMonSetting[analogCh].GraphDataAB.Text;
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)cursorABX - e.Graphics.MeasureString(text, _font).Width, y);
					text = rtm.m_stRtmWaveInf.astAnalogCh[analogCh].nConnectNo.ToString();
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)invNoX - e.Graphics.MeasureString(text, _font).Width, y);
				}
				else if (_currentLine >= digitalStartLine && _currentLine < commentLine)
				{
					int digitalCh = _validDigitalCh[_currentLine - digitalStartLine];
					text = D_WaveDetailsSetting.GetChStr(digitalCh + 1);
					e.Graphics.DrawString(text, _font, Brushes.Black, labelX, y);
					text = "";
					e.Graphics.DrawString(text, _font, Brushes.Black, filterX, y);
					byte byTrgEdge = rtm.getDigitalWaveInf(digitalCh).byTrgEdge;
					// Digital channels also have level triggers: codes 4 and 3 map to high and low
					// level, besides the edge codes 1 and 2.
					switch (byTrgEdge)
					{
					case 1:
						text = D_WaveDetailsSetting.GetTriggerHighEdgeStr();
						break;
					case 2:
						text = D_WaveDetailsSetting.GetTriggerLowEdgeStr();
						break;
					case 4:
						text = D_WaveDetailsSetting.GetTriggerHighStr();
						break;
					case 3:
						text = D_WaveDetailsSetting.GetTriggerLowStr();
						break;
					default:
						text = D_WaveDetailsSetting.GetTriggerNoUseStr();
						break;
					}
					e.Graphics.DrawString(text, _font, Brushes.Black, triggerX, y);
					text = ((rtm.m_stRtmWaveInf.byTrgCondition != 0) ? "AND" : "OR");
					e.Graphics.DrawString(text, _font, Brushes.Black, orAndX, y);
					text = D_ChMonSetting[digitalCh].GraphDataA.Text;
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)cursorAX - e.Graphics.MeasureString(text, _font).Width, y);
					text = D_ChMonSetting[digitalCh].GraphDataB.Text;
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)cursorBX - e.Graphics.MeasureString(text, _font).Width, y);
					text = "";
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)cursorABX - e.Graphics.MeasureString(text, _font).Width, y);
					text = rtm.m_stRtmWaveInf.astDigitalCh[digitalCh].nConnectNo.ToString();
					e.Graphics.DrawString(text, _font, Brushes.Black, (float)invNoX - e.Graphics.MeasureString(text, _font).Width, y);
					if (digitalCh == _validDigitalCh[_validDigitalCh.Count - 1])
					{
						_isChannelInfoDrawing = false;
					}
				}
				else if (_currentLine == commentLine)
				{
					// Clearing the flag stops the column headings from repeating on later pages.
					_isTriggerInfoDrawing = false;
					e.Graphics.DrawString(_comment, _font, Brushes.Black, labelX - 5, y);
				}
				else if (_currentLine == fileInfoLine)
				{
					text = richTextBox_fileinfo.Text;
					e.Graphics.DrawString(text, _font, Brushes.Black, labelX, y);
				}
				_currentLine++;
			}
			DrawFooter(e);
			// Another page is requested while _currentLine is still below fileInfoLine;
			// _currentPage is then the number shown in the next page's footer.
			if (_currentLine < fileInfoLine)
			{
				_currentPage++;
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		}

		/// <summary>
		/// Prints "page/total", e.g. "2/3", centred on the last row of the margin area.
		/// </summary>
		private void DrawFooter(PrintPageEventArgs e)
		{
			string text = _currentPage + "/" + _maxPage;
			int x = e.MarginBounds.Left;
			x += (e.MarginBounds.Width - (int)e.Graphics.MeasureString(text, _font).Width) / 2;
			int y = e.MarginBounds.Bottom - _lineHeight;
			e.Graphics.DrawString(text, _font, Brushes.Black, x, y);
		}

		private void DrawTriggerInfoHeader(PrintPageEventArgs e, int y, int chX, int flX, int tcX, int oaX)
		{
			e.Graphics.DrawString(_channel, _font, Brushes.Black, chX, y);
			e.Graphics.DrawString(_filter, _font, Brushes.Black, flX, y);
			e.Graphics.DrawString(_triggerCondition, _font, Brushes.Black, tcX, y);
			e.Graphics.DrawString(_orAnd, _font, Brushes.Black, oaX, y);
		}

		/// <summary>
		/// Draws only the cursor A, B, A-B and number headings, each at the x it is given.
		/// </summary>
		private void DrawChannelInfoHeader(PrintPageEventArgs e, int y, int chX, int lcX, int mnX, int caX, int cbX, int cabX, int inX)
		{
			e.Graphics.DrawString(_cursorA, _font, Brushes.Black, caX, y);
			e.Graphics.DrawString(_cursorB, _font, Brushes.Black, cbX, y);
			e.Graphics.DrawString(_cursorAB, _font, Brushes.Black, cabX, y);
			e.Graphics.DrawString(_invNo, _font, Brushes.Black, inX, y);
		}

		/// <summary>
		/// Repeats pd_PrintPage's layout without drawing: 9 header rows, the graph plus its heading
		/// row, the channel rows plus their heading, the comment and the file info. A filled page
		/// starts a new one, and in the channel section a new page also spends a row on the
		/// repeated heading. Example with 44 rows, a 22-row graph and 5 channels: 9, 23, 6, 1 and 1
		/// rows leave 4, giving one page.
		/// </summary>
		private int GetMaxPage(PrintPageEventArgs e)
		{
			int remaining = _pagePerLine;
			int pageCount = 1;
			int count;
			// count starts at 8 and is bumped to 9, one for each of rows 0 through 8.
			for (count = 8, count++; count > 0; count--)
			{
				remaining--;
				if (remaining <= 0)
				{
					pageCount++;
					remaining = _pagePerLine;
				}
			}
			for (count = _graphLine, count++; count > 0; count--)
			{
				remaining--;
				if (remaining <= 0)
				{
					pageCount++;
					remaining = _pagePerLine;
				}
			}
			for (count = _validAnalogCh.Count + _validDigitalCh.Count, count++; count > 0; count--)
			{
				remaining--;
				if (remaining <= 0)
				{
					pageCount++;
					remaining = _pagePerLine;
					remaining--;
				}
			}
			for (count = 1; count > 0; count--)
			{
				remaining--;
				if (remaining <= 0)
				{
					pageCount++;
					remaining = _pagePerLine;
				}
			}
			for (count = 1; count > 0; count--)
			{
				remaining--;
				if (remaining <= 0)
				{
					pageCount++;
					remaining = _pagePerLine;
				}
			}
			// A last page that got at most one row is not counted.
			if (remaining >= _pagePerLine - 1)
			{
				pageCount--;
			}
			return pageCount;
		}

		private void PrintPreviewDialog_MouseWheel(object sender, MouseEventArgs e)
		{
			PrintPreviewDialog printPreviewDialog = (PrintPreviewDialog)sender;
			// One wheel notch (Delta 120) away from the user moves back one page and a notch
			// toward the user moves forward; deltas under 120 give 0. A step that would go below
			// the first page is dropped.
			int pageStep = e.Delta / -120;
			if (printPreviewDialog.PrintPreviewControl.StartPage + pageStep < 0)
			{
				pageStep = 0;
			}
			printPreviewDialog.PrintPreviewControl.StartPage += pageStep;
		}
	}
}
