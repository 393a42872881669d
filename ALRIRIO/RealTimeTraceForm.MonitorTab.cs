/*
 * Fills the real-time trace form's monitor tab and sets up its graph control axGrpVGLdr1 from the
 * analog and digital channel settings. Both OnUpdateMonitorTub and initRealTimeTraceGraph first
 * call initGraphLineStatus to put every graph line back to a hidden default, then turn on the
 * lines they need. initRealTimeTraceGraph draws the first frame through setTraceGraphPrp with
 * m_bGraphFirstFlg raised; later calls of setTraceGraphPrp refresh and scroll the graph instead.
 * DisplayGraphDataSet loads the sampling time into the control before a full draw or a wrapped
 * redraw. The remaining handlers scroll the tab's panel, send each cursor picture box's paint
 * event to LineDrawCursorTub with a fixed index, and release the designer components.
 */
using System;
namespace ALRIRIO
{
	public partial class RealTimeTraceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the monitor tab labels and the graph's per-channel settings from analog[] and
		/// digital[]: clears everything, resets the graph lines, then fills in only the channels
		/// whose bDispFlg is nonzero.
		/// </summary>
		private void OnUpdateMonitorTub()
		{
			// Layout is suspended while dozens of label texts change, so the form lays out once at
			// ResumeLayout rather than after each change.
			this.SuspendLayout();
			for (int i = 0; i < ANALOG_CH_MAX; i++)
			{
				this.A_ChMonSetting[i].CHName.Text = "";
				this.A_ChMonSetting[i].LineName.Text = "";
				this.A_ChMonSetting[i].UnitName.Text = "";
			}
			// Labels are blanked first, so a channel that was shown before and is now hidden keeps
			// no stale name or unit.
			for (int i = 0; i < DIGITAL_CH_MAX; i++)
			{
				this.D_ChMonSetting[i].CHName.Text = "";
				this.D_ChMonSetting[i].LineName.Text = "";
				this.D_ChMonSetting[i].UnitName.Text = "";
			}
			// Resetting here hides every line and restores the default wave types and unit texts,
			// so the loops below only need to switch on the channels that are displayed.
			this.initGraphLineStatus(this.axGrpVGLdr1);
			for (int i = 0; i < ANALOG_CH_MAX; i++)
			{
				if (this.analog[i].bDispFlg != 0)
				{
					// Channel labels are 1-based, so index 0 is shown as "A-CH1".
					this.A_ChMonSetting[i].CHName.Text = "A-CH" + (i + 1).ToString();
					this.A_ChMonSetting[i].LineName.Text = this.analog[i].szWaveName;
					this.A_ChMonSetting[i].UnitName.Text = this.analog[i].szUnitName;
					// Only indexes 0 to 7 have a case; an index outside that range changes the
					// labels but sets nothing on the graph.
					switch (i)
					{
					case 0:
						this.axGrpVGLdr1.AchY1Show = true;
						this.axGrpVGLdr1.AchY1WaveType = 0;
						// The unit is wrapped as a per-division label, e.g. a unit name "V" gives
						// "[V/div]"; an empty unit gives "[/div]", the same text
						// initGraphLineStatus sets.
						this.axGrpVGLdr1.AchY1UnitText = "[" + this.analog[i].szUnitName + "/div]";
						// The graph's line name and wave name are copied from the labels just set,
						// so the graph takes the raw szWaveName before the label is rewritten
						// below.
						this.axGrpVGLdr1.AchY1LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY1WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					case 1:
						this.axGrpVGLdr1.AchY2Show = true;
						this.axGrpVGLdr1.AchY2WaveType = 0;
						this.axGrpVGLdr1.AchY2UnitText = "[" + this.analog[i].szUnitName + "/div]";
						this.axGrpVGLdr1.AchY2LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY2WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					case 2:
						this.axGrpVGLdr1.AchY3Show = true;
						this.axGrpVGLdr1.AchY3WaveType = 0;
						this.axGrpVGLdr1.AchY3UnitText = "[" + this.analog[i].szUnitName + "/div]";
						this.axGrpVGLdr1.AchY3LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY3WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					case 3:
						this.axGrpVGLdr1.AchY4Show = true;
						this.axGrpVGLdr1.AchY4WaveType = 0;
						this.axGrpVGLdr1.AchY4UnitText = "[" + this.analog[i].szUnitName + "/div]";
						this.axGrpVGLdr1.AchY4LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY4WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					case 4:
						this.axGrpVGLdr1.AchY5Show = true;
						this.axGrpVGLdr1.AchY5WaveType = 0;
						this.axGrpVGLdr1.AchY5UnitText = "[" + this.analog[i].szUnitName + "/div]";
						this.axGrpVGLdr1.AchY5LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY5WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					case 5:
						this.axGrpVGLdr1.AchY6Show = true;
						this.axGrpVGLdr1.AchY6WaveType = 0;
						this.axGrpVGLdr1.AchY6UnitText = "[" + this.analog[i].szUnitName + "/div]";
						this.axGrpVGLdr1.AchY6LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY6WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					case 6:
						this.axGrpVGLdr1.AchY7Show = true;
						this.axGrpVGLdr1.AchY7WaveType = 0;
						this.axGrpVGLdr1.AchY7UnitText = "[" + this.analog[i].szUnitName + "/div]";
						this.axGrpVGLdr1.AchY7LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY7WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					case 7:
						this.axGrpVGLdr1.AchY8Show = true;
						this.axGrpVGLdr1.AchY8WaveType = 0;
						this.axGrpVGLdr1.AchY8UnitText = "[" + this.analog[i].szUnitName + "/div]";
						this.axGrpVGLdr1.AchY8LnName = this.A_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.AchY8WaveName = this.A_ChMonSetting[i].LineName.Text;
						break;
					}
					// Runs after the switch, so only the label's text is rewritten; the wave name
					// already given to the graph keeps any literal backslash-n sequence.
					try
					{
						// Any exception from the settings chain or from Replace is swallowed by
						// the empty catch, leaving the label with the unmodified wave name set
						// above.
						if (FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
						{
							// "\\n" is the two characters backslash and n, not a newline; with
							// "ja" it is removed, e.g. "Speed\nRef" becomes "SpeedRef".
							string text = this.analog[i].szWaveName.Replace("\\n", "");
							this.A_ChMonSetting[i].LineName.Text = text;
						}
						else
						{
							// For every other language the same sequence becomes a space, e.g.
							// "Speed\nRef" becomes "Speed Ref".
							string text2 = this.analog[i].szWaveName.Replace("\\n", " ");
							this.A_ChMonSetting[i].LineName.Text = text2;
						}
					}
					catch
					{
					}
				}
				else
				{
					// Hidden channels have their three data readouts blanked; displayed channels
					// keep whatever values they hold.
					this.A_ChMonSetting[i].GraphDataA.Text = "";
					this.A_ChMonSetting[i].GraphDataB.Text = "";
					this.A_ChMonSetting[i].GraphDataAB.Text = "";
				}
				// Enable is set for every index 0 to 7 whether or not the channel is displayed, so
				// the only graph setting that differs between shown and hidden analog channels is
				// the Y-axis Show flag and its texts.
				switch (i)
				{
				case 0:
					this.axGrpVGLdr1.ACh1Enable = true;
					break;
				case 1:
					this.axGrpVGLdr1.ACh2Enable = true;
					break;
				case 2:
					this.axGrpVGLdr1.ACh3Enable = true;
					break;
				case 3:
					this.axGrpVGLdr1.ACh4Enable = true;
					break;
				case 4:
					this.axGrpVGLdr1.ACh5Enable = true;
					break;
				case 5:
					this.axGrpVGLdr1.ACh6Enable = true;
					break;
				case 6:
					this.axGrpVGLdr1.ACh7Enable = true;
					break;
				case 7:
					this.axGrpVGLdr1.ACh8Enable = true;
					break;
				}
			}
			// Digital channels follow the analog pattern with 16 cases, but use wave type 1, no
			// unit name and no language-dependent rewrite of the wave name.
			for (int i = 0; i < DIGITAL_CH_MAX; i++)
			{
				if (this.digital[i].bDispFlg != 0)
				{
					// Labels are 1-based, so index 0 is shown as "D-CH1".
					this.D_ChMonSetting[i].CHName.Text = "D-CH" + (i + 1).ToString();
					this.D_ChMonSetting[i].LineName.Text = this.digital[i].szWaveName;
					// The unit label is left empty, and no DchY UnitText is assigned here, so the
					// graph keeps "[/div]" from initGraphLineStatus.
					this.D_ChMonSetting[i].UnitName.Text = "";
					switch (i)
					{
					case 0:
						this.axGrpVGLdr1.DchY1Show = true;
						this.axGrpVGLdr1.DchY1WaveType = 1;
						this.axGrpVGLdr1.DchY1LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY1WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 1:
						this.axGrpVGLdr1.DchY2Show = true;
						this.axGrpVGLdr1.DchY2WaveType = 1;
						this.axGrpVGLdr1.DchY2LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY2WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 2:
						this.axGrpVGLdr1.DchY3Show = true;
						this.axGrpVGLdr1.DchY3WaveType = 1;
						this.axGrpVGLdr1.DchY3LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY3WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 3:
						this.axGrpVGLdr1.DchY4Show = true;
						this.axGrpVGLdr1.DchY4WaveType = 1;
						this.axGrpVGLdr1.DchY4LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY4WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 4:
						this.axGrpVGLdr1.DchY5Show = true;
						this.axGrpVGLdr1.DchY5WaveType = 1;
						this.axGrpVGLdr1.DchY5LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY5WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 5:
						this.axGrpVGLdr1.DchY6Show = true;
						this.axGrpVGLdr1.DchY6WaveType = 1;
						this.axGrpVGLdr1.DchY6LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY6WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 6:
						this.axGrpVGLdr1.DchY7Show = true;
						this.axGrpVGLdr1.DchY7WaveType = 1;
						this.axGrpVGLdr1.DchY7LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY7WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 7:
						this.axGrpVGLdr1.DchY8Show = true;
						this.axGrpVGLdr1.DchY8WaveType = 1;
						this.axGrpVGLdr1.DchY8LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY8WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 8:
						this.axGrpVGLdr1.DchY9Show = true;
						this.axGrpVGLdr1.DchY9WaveType = 1;
						this.axGrpVGLdr1.DchY9LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY9WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 9:
						this.axGrpVGLdr1.DchY10Show = true;
						this.axGrpVGLdr1.DchY10WaveType = 1;
						this.axGrpVGLdr1.DchY10LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY10WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 10:
						this.axGrpVGLdr1.DchY11Show = true;
						this.axGrpVGLdr1.DchY11WaveType = 1;
						this.axGrpVGLdr1.DchY11LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY11WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 11:
						this.axGrpVGLdr1.DchY12Show = true;
						this.axGrpVGLdr1.DchY12WaveType = 1;
						this.axGrpVGLdr1.DchY12LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY12WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 12:
						this.axGrpVGLdr1.DchY13Show = true;
						this.axGrpVGLdr1.DchY13WaveType = 1;
						this.axGrpVGLdr1.DchY13LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY13WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 13:
						this.axGrpVGLdr1.DchY14Show = true;
						this.axGrpVGLdr1.DchY14WaveType = 1;
						this.axGrpVGLdr1.DchY14LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY14WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 14:
						this.axGrpVGLdr1.DchY15Show = true;
						this.axGrpVGLdr1.DchY15WaveType = 1;
						this.axGrpVGLdr1.DchY15LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY15WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					case 15:
						this.axGrpVGLdr1.DchY16Show = true;
						this.axGrpVGLdr1.DchY16WaveType = 1;
						this.axGrpVGLdr1.DchY16LnName = this.D_ChMonSetting[i].CHName.Text;
						this.axGrpVGLdr1.DchY16WaveName = this.D_ChMonSetting[i].LineName.Text;
						break;
					}
				}
				else
				{
					// As for analog channels, only hidden digital channels get their readouts
					// blanked.
					this.D_ChMonSetting[i].GraphDataA.Text = "";
					this.D_ChMonSetting[i].GraphDataB.Text = "";
					this.D_ChMonSetting[i].GraphDataAB.Text = "";
				}
				// Enable is set for each index 0 to 15 regardless of bDispFlg; visibility is
				// carried by the DchY Show flags set above.
				switch (i)
				{
				case 0:
					this.axGrpVGLdr1.DCh1Enable = true;
					break;
				case 1:
					this.axGrpVGLdr1.DCh2Enable = true;
					break;
				case 2:
					this.axGrpVGLdr1.DCh3Enable = true;
					break;
				case 3:
					this.axGrpVGLdr1.DCh4Enable = true;
					break;
				case 4:
					this.axGrpVGLdr1.DCh5Enable = true;
					break;
				case 5:
					this.axGrpVGLdr1.DCh6Enable = true;
					break;
				case 6:
					this.axGrpVGLdr1.DCh7Enable = true;
					break;
				case 7:
					this.axGrpVGLdr1.DCh8Enable = true;
					break;
				case 8:
					this.axGrpVGLdr1.DCh9Enable = true;
					break;
				case 9:
					this.axGrpVGLdr1.DCh10Enable = true;
					break;
				case 10:
					this.axGrpVGLdr1.DCh11Enable = true;
					break;
				case 11:
					this.axGrpVGLdr1.DCh12Enable = true;
					break;
				case 12:
					this.axGrpVGLdr1.DCh13Enable = true;
					break;
				case 13:
					this.axGrpVGLdr1.DCh14Enable = true;
					break;
				case 14:
					this.axGrpVGLdr1.DCh15Enable = true;
					break;
				case 15:
					this.axGrpVGLdr1.DCh16Enable = true;
					break;
				}
			}
			this.ResumeLayout();
		}
		/// <summary>
		/// One-time graph setup: resets lines, sizes the control's Haba and Takasa to its current
		/// pixel size, sets the axis font, draws the first frame and builds logfont from that font.
		/// </summary>
		private void initRealTimeTraceGraph()
		{
			this.initGraphLineStatus(this.axGrpVGLdr1);
			this.axGrpVGLdr1.Haba = this.axGrpVGLdr1.Size.Width;
			this.axGrpVGLdr1.Takasa = this.axGrpVGLdr1.Size.Height;
			this.axGrpVGLdr1.XYTxtFont = "ＭＳ Ｐゴシック";
			this.axGrpVGLdr1.XYTxtFontSize = 90;
			this.axGrpVGLdr1.MainShow = true;
			// Raising m_bGraphFirstFlg makes setTraceGraphPrp take its full erase-and-draw path;
			// that path already lowers the flag, and it is lowered again here so later calls
			// always take the refresh path.
			this.m_bGraphFirstFlg = true;
			this.setTraceGraphPrp(0);
			this.m_bGraphFirstFlg = false;
			this.logfont = new RealTimeTraceForm.LOGFONT();
			// The font is created at size 90 from the control's font settings only to fill
			// logfont, then disposed at once.
			System.Drawing.Font font = new System.Drawing.Font(this.axGrpVGLdr1.XYTxtFont, (float)this.axGrpVGLdr1.XYTxtFontSize);
			font.ToLogFont(this.logfont);
			font.Dispose();
			// The LOGFONT height is divided by 10 with integer division, which truncates toward
			// zero, e.g. -120 becomes -12 and -125 becomes -12.
			this.logfont.lfHeight = this.logfont.lfHeight / 10;
			// In TBM mode the trigger point is made movable, wave mixing is turned off and the
			// trigger point X is set to 1000; other modes leave these control properties
			// untouched.
			if (this.traceMode == RealTimeTraceForm.TRACE_MODE.TBM)
			{
				this.axGrpVGLdr1.TrgPointMove = true;
				this.axGrpVGLdr1.WaveMixture = false;
				this.axGrpVGLdr1.TrgPntX = 1000;
			}
			// Set after setTraceGraphPrp, so the X offset ends at 0 whatever the first draw left.
			this.axGrpVGLdr1.AxisXOffset = 0;
		}
		/// <summary>
		/// Chooses one of three redraw paths from the first-draw flag and the status word.
		/// </summary>
		private void setTraceGraphPrp(short m_wTrgStatus)
		{
			if (this.m_bGraphFirstFlg)
			{
				this.m_bGraphFirstFlg = false;
				// First draw: erase, load the sampling time, draw, then update the gauges at the
				// last sample index. m_nNumOfData is unsigned, so when it is 0 the subtraction
				// wraps and the cast gives -1 in an unchecked context.
				this.axGrpVGLdr1.FuncGrpErase(0);
				this.DisplayGraphDataSet(false, false);
				this.axGrpVGLdr1.FuncGrpDraw(0);
				this.dspGageData((int)(this.m_nNumOfData - 1U), false, false);
				return;
			}
			// Tests bit 0x2000 of the status word, e.g. a status of 0x2001 takes this path and
			// 0x0001 does not.
			if ((m_wTrgStatus & 8192) > 0)
			{
				this.DisplayGraphDataSet(false, false);
				this.axGrpVGLdr1.FuncGrpRealRflash();
				// After the refresh the X position moves to the last sample index, then the
				// document's status is reset with ResetOffRingBuffSts, so the next call with the
				// bit clear falls through to the plain refresh.
				this.axGrpVGLdr1.FuncGrpXMove((int)(this.m_nNumOfData - 1U), 1);
				this.doc.ResetOffRingBuffSts();
				return;
			}
			// Default path: refresh and move X to position 0, with no sampling-time reload.
			this.axGrpVGLdr1.FuncGrpRealRflash();
			this.axGrpVGLdr1.FuncGrpXMove(0, 1);
		}
		/// <summary>
		/// Loads the sampling time into both nSampleTime and the control, narrowing it to float for
		/// the control, resets the X offset and stores getXTime() in m_nGraphTime.
		/// </summary>
		private void DisplayGraphDataSet(bool bReplayFlg, bool bInitCheck)
		{
			double samplingTime = this.getSamplingTime();
			this.nSampleTime = samplingTime;
			this.axGrpVGLdr1.SampleTime = (float)samplingTime;
			this.axGrpVGLdr1.AxisXOffset = 0;
			this.m_nGraphTime = this.getXTime();
		}
		/// <summary>
		/// Puts all 8 analog and 16 digital lines of the given graph into one default state:
		/// disabled, Y axis hidden, analog wave type 0, digital wave type 1 and unit text "[/div]".
		/// Callers then switch on only the lines they need.
		/// </summary>
		private void initGraphLineStatus(AxGRPVGLDRLib.AxGrpVGLdr grph)
		{
			grph.ACh1Enable = false;
			grph.ACh2Enable = false;
			grph.ACh3Enable = false;
			grph.ACh4Enable = false;
			grph.ACh5Enable = false;
			grph.ACh6Enable = false;
			grph.ACh7Enable = false;
			grph.ACh8Enable = false;
			grph.DCh1Enable = false;
			grph.DCh2Enable = false;
			grph.DCh3Enable = false;
			grph.DCh4Enable = false;
			grph.DCh5Enable = false;
			grph.DCh6Enable = false;
			grph.DCh7Enable = false;
			grph.DCh8Enable = false;
			grph.DCh9Enable = false;
			grph.DCh10Enable = false;
			grph.DCh11Enable = false;
			grph.DCh12Enable = false;
			grph.DCh13Enable = false;
			grph.DCh14Enable = false;
			grph.DCh15Enable = false;
			grph.DCh16Enable = false;
			grph.AchY1Show = false;
			grph.AchY2Show = false;
			grph.AchY3Show = false;
			grph.AchY4Show = false;
			grph.AchY5Show = false;
			grph.AchY6Show = false;
			grph.AchY7Show = false;
			grph.AchY8Show = false;
			grph.DchY1Show = false;
			grph.DchY2Show = false;
			grph.DchY3Show = false;
			grph.DchY4Show = false;
			grph.DchY5Show = false;
			grph.DchY6Show = false;
			grph.DchY7Show = false;
			grph.DchY8Show = false;
			grph.DchY9Show = false;
			grph.DchY10Show = false;
			grph.DchY11Show = false;
			grph.DchY12Show = false;
			grph.DchY13Show = false;
			grph.DchY14Show = false;
			grph.DchY15Show = false;
			grph.DchY16Show = false;
			grph.AchY1WaveType = 0;
			grph.AchY2WaveType = 0;
			grph.AchY3WaveType = 0;
			grph.AchY4WaveType = 0;
			grph.AchY5WaveType = 0;
			grph.AchY6WaveType = 0;
			grph.AchY7WaveType = 0;
			grph.AchY8WaveType = 0;
			grph.DchY1WaveType = 1;
			grph.DchY2WaveType = 1;
			grph.DchY3WaveType = 1;
			grph.DchY4WaveType = 1;
			grph.DchY5WaveType = 1;
			grph.DchY6WaveType = 1;
			grph.DchY7WaveType = 1;
			grph.DchY8WaveType = 1;
			grph.DchY9WaveType = 1;
			grph.DchY10WaveType = 1;
			grph.DchY11WaveType = 1;
			grph.DchY12WaveType = 1;
			grph.DchY13WaveType = 1;
			grph.DchY14WaveType = 1;
			grph.DchY15WaveType = 1;
			grph.DchY16WaveType = 1;
			grph.AchY1UnitText = "[/div]";
			grph.AchY2UnitText = "[/div]";
			grph.AchY3UnitText = "[/div]";
			grph.AchY4UnitText = "[/div]";
			grph.AchY5UnitText = "[/div]";
			grph.AchY6UnitText = "[/div]";
			grph.AchY7UnitText = "[/div]";
			grph.AchY8UnitText = "[/div]";
			grph.DchY1UnitText = "[/div]";
			grph.DchY2UnitText = "[/div]";
			grph.DchY3UnitText = "[/div]";
			grph.DchY4UnitText = "[/div]";
			grph.DchY5UnitText = "[/div]";
			grph.DchY6UnitText = "[/div]";
			grph.DchY7UnitText = "[/div]";
			grph.DchY8UnitText = "[/div]";
			grph.DchY9UnitText = "[/div]";
			grph.DchY10UnitText = "[/div]";
			grph.DchY11UnitText = "[/div]";
			grph.DchY12UnitText = "[/div]";
			grph.DchY13UnitText = "[/div]";
			grph.DchY14UnitText = "[/div]";
			grph.DchY15UnitText = "[/div]";
			grph.DchY16UnitText = "[/div]";
		}
		/// <summary>
		/// Scrolls the tab's content by moving the panel up by the scroll value, e.g. NewValue 120
		/// puts its top at -120 inside its container.
		/// </summary>
		private void vScrollBar_MonTab_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.panel_MonTab.Top = -e.NewValue;
		}
		/// <summary>
		/// Each cursor picture box paints through LineDrawCursorTub with a fixed index: analog
		/// boxes CH1 to CH4 use 0 to 3.
		/// </summary>
		private void pictureBox_C_ANA_CH1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 0);
		}
		private void pictureBox_C_ANA_CH2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 1);
		}
		private void pictureBox_C_ANA_CH3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 2);
		}
		private void pictureBox_C_ANA_CH4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 3);
		}
		/// <summary>
		/// Digital boxes CH1 to CH8 continue the sequence at indexes 4 to 11, so the index is not
		/// the digital channel number.
		/// </summary>
		private void pictureBox_C_DIG_CH1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 4);
		}
		private void pictureBox_C_DIG_CH2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 5);
		}
		private void pictureBox_C_DIG_CH3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 6);
		}
		private void pictureBox_C_DIG_CH4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 7);
		}
		private void pictureBox_C_DIG_CH5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 8);
		}
		private void pictureBox_C_DIG_CH6_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 9);
		}
		private void pictureBox_C_DIG_CH7_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 10);
		}
		private void pictureBox_C_DIG_CH8_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.LineDrawCursorTub(e.Graphics, 11);
		}
		/// <summary>
		/// Disposes the designer's component container only when called from Dispose() rather than
		/// a finalizer, then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
