/*
 * Event handlers that take the user's edits to how the trace graph looks, store them per channel
 * in graphLine and graphPos, and copy them onto the matching properties of the graph control
 * axGrpVGLdr1. getSelectedChIndex picks one of 24 channel slots: slots 0–7 map to the AchY/AchX
 * properties and slots 8–23 to the DchY/DchX properties. The Y-offset handler uses oldValue and
 * Key_flg to decide how a spin step is applied. The zoom and scale handlers share the zoomChanged
 * flag, so a scale change caused by a zoom edit does not overwrite the stored base scale. Most
 * handlers redraw with FuncGrpDraw(1) only while isTracing is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
	public partial class RealTimeTraceForm : Form
	{
		/// <summary>
		/// Edits the line style of the selected channel with a line dialog and pushes the result to
		/// that channel's graph line properties.
		/// </summary>
		private void SettingCHLine()
		{
			int index = getSelectedChIndex();
			// A negative index means no channel is selected, so no dialog is shown.
			if (index < 0)
				return;

			// The dialog starts with the channel's stored color (a Win32 color value), line kind
			// and thickness, so cancelling leaves what the user saw unchanged.
			PriroLin.Dialog_LineSet form
				= new PriroLin.Dialog_LineSet(
				graphLine.dwChLineColor[index]
				, graphLine.nChLineKind[index]
				, graphLine.nChLineThickness[index]);

			DialogResult dr = form.ShowDialog();
			if (dr == DialogResult.OK)
			{
				// The out arguments write straight into the graphLine arrays, so the stored
				// settings are updated before any control property is set.
				form.getLineData(
					out graphLine.dwChLineColor[index]
					, out graphLine.nChLineKind[index]
					, out graphLine.nChLineThickness[index]);

				// Slots 0–7 go to the AchY1–AchY8 line properties and slots 8–23 to DchY1–DchY16.
				// For example, index 10 sets DchY3. FromWin32 turns the stored color value back
				// into a Color for the control.
				switch (index)
				{
					case 0:
						axGrpVGLdr1.AchY1LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY1Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY1LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 1:
						axGrpVGLdr1.AchY2LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY2Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY2LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 2:
						axGrpVGLdr1.AchY3LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY3Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY3LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 3:
						axGrpVGLdr1.AchY4LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY4Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY4LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 4:
						axGrpVGLdr1.AchY5LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY5Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY5LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 5:
						axGrpVGLdr1.AchY6LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY6Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY6LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 6:
						axGrpVGLdr1.AchY7LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY7Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY7LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 7:
						axGrpVGLdr1.AchY8LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.AchY8Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.AchY8LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 8:
						axGrpVGLdr1.DchY1LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY1Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY1LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 9:
						axGrpVGLdr1.DchY2LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY2Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY2LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 10:
						axGrpVGLdr1.DchY3LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY3Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY3LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 11:
						axGrpVGLdr1.DchY4LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY4Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY4LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 12:
						axGrpVGLdr1.DchY5LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY5Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY5LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 13:
						axGrpVGLdr1.DchY6LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY6Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY6LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 14:
						axGrpVGLdr1.DchY7LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY7Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY7LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 15:
						axGrpVGLdr1.DchY8LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY8Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY8LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 16:
						axGrpVGLdr1.DchY9LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY9Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY9LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 17:
						axGrpVGLdr1.DchY10LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY10Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY10LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 18:
						axGrpVGLdr1.DchY11LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY11Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY11LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 19:
						axGrpVGLdr1.DchY12LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY12Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY12LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 20:
						axGrpVGLdr1.DchY13LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY13Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY13LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 21:
						axGrpVGLdr1.DchY14LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY14Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY14LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 22:
						axGrpVGLdr1.DchY15LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY15Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY15LnBor = (int)graphLine.nChLineThickness[index];
						break;
					case 23:
						axGrpVGLdr1.DchY16LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[index]);
						axGrpVGLdr1.DchY16Line = (int)graphLine.nChLineKind[index];
						axGrpVGLdr1.DchY16LnBor = (int)graphLine.nChLineThickness[index];
						break;
					// An index above 23 still gets its stored arrays updated by getLineData, but
					// no graph property changes.
					default:
						break;
				}
			}

			// The dialog is disposed whether or not the user pressed OK.
			form.Dispose();
			form = null;
		}

		/// <summary>
		/// Lets the user pick the graph background color and stores it in graphLine as a Win32
		/// color value.
		/// </summary>
		private void SettingGraphBkColor()
		{
			Color clr = ColorTranslator.FromWin32((int)graphLine.dwGrpBackColor);
			ColorDialog cd = new ColorDialog();
			cd.Color = clr;

			// The dialog result is not checked. On Cancel, Color keeps the value assigned above,
			// so the same color is written back.
			cd.ShowDialog();
			// The color is kept as a uint Win32 value, the same form the line colors use, and
			// converted back with FromWin32 when read.
			graphLine.dwGrpBackColor = (uint)ColorTranslator.ToWin32(cd.Color);
			axGrpVGLdr1.GrpBackColor = cd.Color;

			cd.Dispose();
			cd = null;
		}

		/// <summary>
		/// Edits the grid line style. Unlike the channel lines, it is not tied to a selected
		/// channel and has no index guard.
		/// </summary>
		private void SettingGridLine()
		{
			PriroLin.Dialog_LineSet form
				= new PriroLin.Dialog_LineSet(
				graphLine.dwGridLineColor
				, graphLine.nGridLineKind
				, graphLine.nGridLineThickness);

			DialogResult dr = form.ShowDialog();
			if (dr == DialogResult.OK)
			{
				form.getLineData(
					out graphLine.dwGridLineColor
					, out graphLine.nGridLineKind
					, out graphLine.nGridLineThickness);

				// The grid settings go to the control's SubXAxis color, thickness and line-kind
				// properties.
				axGrpVGLdr1.SubXAxisCl = ColorTranslator.FromWin32((int)graphLine.dwGridLineColor);
				axGrpVGLdr1.SubXAxisBo = (int)graphLine.nGridLineThickness;
				axGrpVGLdr1.SubXAxisLn = (int)graphLine.nGridLineKind;
			}

			form.Dispose();
			form = null;
		}

		/// <summary>
		/// Applies the Y offset spin box to the selected channel's Y bias, then redraws if no trace
		/// is running.
		/// </summary>
		private void numericUpDown_YPos_ValueChanged(object sender, EventArgs e)
		{
			int index = getSelectedChIndex();
			// sub is the old value minus the new one, so an up step of one gives -1 and a down
			// step gives +1.
			decimal sub = oldValue - numericUpDown_YPos.Value;

			// For a one-step change with Key_flg false, oldValue moves by sub, away from the new
			// value. For example, old 10 and new 11 give sub -1, so oldValue becomes 9 and the box
			// is set back to 9.
			if (sub == -1 || sub == 1)
			{
				if (Key_flg == false)
				{
					oldValue += sub;
			}
				else
				{
					// With Key_flg set, the new value is taken as it is.
					oldValue = numericUpDown_YPos.Value;
			}
			}
			else
			{
				// A jump bigger than one step, such as 10 to 15, is taken directly as 15.
				oldValue = numericUpDown_YPos.Value;
			}

			// The value is kept one inside the box's limits. For example, with a Minimum of -100
			// the lowest stored bias is -99.
			if (oldValue < numericUpDown_YPos.Minimum + 1)
			{
				oldValue = numericUpDown_YPos.Minimum + 1;
				}
			else if (oldValue > numericUpDown_YPos.Maximum-1)
				{
				oldValue = numericUpDown_YPos.Maximum - 1;
				}

			// Assigning a different Value raises this handler again. In that nested call sub is 0,
			// so it takes the value as it is, stores the same bias and clears Key_flg.
			numericUpDown_YPos.Value = oldValue;
			// Converting the decimal to short truncates any fraction, and the bias array keeps
			// this short value.
			graphPos.nChYBias[index] = (short)numericUpDown_YPos.Value;
			oldValue = numericUpDown_YPos.Value;

			// Same slot mapping as the line settings: 0–7 go to AchY1–8Bias and 8–23 to
			// DchY1–16Bias.
			switch (index)
			{
				case 0:
					axGrpVGLdr1.AchY1Bias = graphPos.nChYBias[index];
					break;
				case 1:
					axGrpVGLdr1.AchY2Bias = graphPos.nChYBias[index];
					break;
				case 2:
					axGrpVGLdr1.AchY3Bias = graphPos.nChYBias[index];
					break;
				case 3:
					axGrpVGLdr1.AchY4Bias = graphPos.nChYBias[index];
					break;
				case 4:
					axGrpVGLdr1.AchY5Bias = graphPos.nChYBias[index];
					break;
				case 5:
					axGrpVGLdr1.AchY6Bias = graphPos.nChYBias[index];
					break;
				case 6:
					axGrpVGLdr1.AchY7Bias = graphPos.nChYBias[index];
					break;
				case 7:
					axGrpVGLdr1.AchY8Bias = graphPos.nChYBias[index];
					break;
				case 8:
					axGrpVGLdr1.DchY1Bias = graphPos.nChYBias[index];
					break;
				case 9:
					axGrpVGLdr1.DchY2Bias = graphPos.nChYBias[index];
					break;
				case 10:
					axGrpVGLdr1.DchY3Bias = graphPos.nChYBias[index];
					break;
				case 11:
					axGrpVGLdr1.DchY4Bias = graphPos.nChYBias[index];
					break;
				case 12:
					axGrpVGLdr1.DchY5Bias = graphPos.nChYBias[index];
					break;
				case 13:
					axGrpVGLdr1.DchY6Bias = graphPos.nChYBias[index];
					break;
				case 14:
					axGrpVGLdr1.DchY7Bias = graphPos.nChYBias[index];
					break;
				case 15:
					axGrpVGLdr1.DchY8Bias = graphPos.nChYBias[index];
					break;
				case 16:
					axGrpVGLdr1.DchY9Bias = graphPos.nChYBias[index];
					break;
				case 17:
					axGrpVGLdr1.DchY10Bias = graphPos.nChYBias[index];
					break;
				case 18:
					axGrpVGLdr1.DchY11Bias = graphPos.nChYBias[index];
					break;
				case 19:
					axGrpVGLdr1.DchY12Bias = graphPos.nChYBias[index];
					break;
				case 20:
					axGrpVGLdr1.DchY13Bias = graphPos.nChYBias[index];
					break;
				case 21:
					axGrpVGLdr1.DchY14Bias = graphPos.nChYBias[index];
					break;
				case 22:
					axGrpVGLdr1.DchY15Bias = graphPos.nChYBias[index];
					break;
				case 23:
					axGrpVGLdr1.DchY16Bias = graphPos.nChYBias[index];
					break;
			}

			// While tracing, the redraw is left to the trace itself. Otherwise the graph is
			// redrawn here so the shift shows at once.
			if (isTracing == false)
			{
				axGrpVGLdr1.FuncGrpDraw(1);
			}

			// Key_flg applies to one change only and is cleared after each one.
			Key_flg = false;
		}

		/// <summary>
		/// Applies the X shift spin box to the selected channel. There is no oldValue step logic
		/// and no limit handling, unlike the Y offset.
		/// </summary>
		private void numericUpDown_XPos_ValueChanged(object sender, EventArgs e)
		{
			int index = getSelectedChIndex();

			// The decimal Value is converted to ushort, truncating any fraction, and stored as the
			// channel's X bias.
			graphPos.nChXBias[index] = (ushort)numericUpDown_XPos.Value;
			switch (index)
			{
				case 0:
					axGrpVGLdr1.AchX1Shift = graphPos.nChXBias[index];
					break;
				case 1:
					axGrpVGLdr1.AchX2Shift = graphPos.nChXBias[index];
					break;
				case 2:
					axGrpVGLdr1.AchX3Shift = graphPos.nChXBias[index];
					break;
				case 3:
					axGrpVGLdr1.AchX4Shift = graphPos.nChXBias[index];
					break;
				case 4:
					axGrpVGLdr1.AchX5Shift = graphPos.nChXBias[index];
					break;
				case 5:
					axGrpVGLdr1.AchX6Shift = graphPos.nChXBias[index];
					break;
				case 6:
					axGrpVGLdr1.AchX7Shift = graphPos.nChXBias[index];
					break;
				case 7:
					axGrpVGLdr1.AchX8Shift = graphPos.nChXBias[index];
					break;
				case 8:
					axGrpVGLdr1.DchX1Shift = graphPos.nChXBias[index];
					break;
				case 9:
					axGrpVGLdr1.DchX2Shift = graphPos.nChXBias[index];
					break;
				case 10:
					axGrpVGLdr1.DchX3Shift = graphPos.nChXBias[index];
					break;
				case 11:
					axGrpVGLdr1.DchX4Shift = graphPos.nChXBias[index];
					break;
				case 12:
					axGrpVGLdr1.DchX5Shift = graphPos.nChXBias[index];
					break;
				case 13:
					axGrpVGLdr1.DchX6Shift = graphPos.nChXBias[index];
					break;
				case 14:
					axGrpVGLdr1.DchX7Shift = graphPos.nChXBias[index];
					break;
				case 15:
					axGrpVGLdr1.DchX8Shift = graphPos.nChXBias[index];
					break;
				case 16:
					axGrpVGLdr1.DchX9Shift = graphPos.nChXBias[index];
					break;
				case 17:
					axGrpVGLdr1.DchX10Shift = graphPos.nChXBias[index];
					break;
				case 18:
					axGrpVGLdr1.DchX11Shift = graphPos.nChXBias[index];
					break;
				case 19:
					axGrpVGLdr1.DchX12Shift = graphPos.nChXBias[index];
					break;
				case 20:
					axGrpVGLdr1.DchX13Shift = graphPos.nChXBias[index];
					break;
				case 21:
					axGrpVGLdr1.DchX14Shift = graphPos.nChXBias[index];
					break;
				case 22:
					axGrpVGLdr1.DchX15Shift = graphPos.nChXBias[index];
					break;
				case 23:
					axGrpVGLdr1.DchX16Shift = graphPos.nChXBias[index];
					break;
			}

			if (isTracing == false)
			{
				axGrpVGLdr1.FuncGrpDraw(1);
			}
		}

		/// <summary>
		/// Applies a new zoom factor to the selected channel and derives the displayed scale from
		/// the stored base scale, so both controls stay consistent.
		/// </summary>
		private void numericUpDown_zoom_ValueChanged(object sender, EventArgs e)
		{
			int index = getSelectedChIndex();
			graphPos.nChZoom[index] = (float)numericUpDown_zoom.Value;
			// The flag tells numericUpDown_scale_ValueChanged that the coming scale change comes
			// from zoom, so it must not replace fChScale with the derived value.
			zoomChanged = true;

			// The displayed scale is the base scale divided by the zoom. For example, base 100 and
			// zoom 2 give 50. A zoom of 0 with a nonzero base gives infinity, which the Maximum
			// clamp below catches.
			float tempZoom = (graphPos.fChScale[index] / graphPos.nChZoom[index]);
			if (tempZoom > (float)numericUpDown_scale.Maximum)
			{
				tempZoom = (float)numericUpDown_scale.Maximum;
			}
			// Adding 0.5 and truncating rounds the current scale box value half up for positive
			// values. For example, 49.6 becomes 50.
			int roundValue = (int)((float)numericUpDown_scale.Value + 0.5);

			// If the derived scale differs from the rounded current value, setting Value fires the
			// scale handler through the event. If they are equal, Value would not change and no
			// event would fire.
			if (tempZoom.Equals((float)roundValue) == false)
			{
				numericUpDown_scale.Value = (decimal)((float)tempZoom);
			}
			else
			{
				// Calling the handler directly makes sure zoomChanged is cleared and the scale is
				// pushed to the control even when the box value stays the same.
				numericUpDown_scale_ValueChanged(null, null);
			}

			// The zoom is pushed as the amplitude of AchY1–8 (slots 0–7) or DchY1–16 (slots 8–23).
			// This happens after the scale handler has already redrawn once.
			switch (index)
			{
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

			if (isTracing == false)
			{
				axGrpVGLdr1.FuncGrpDraw(1);
			}
		}

		/// <summary>
		/// Stores and applies the Y scale of the selected channel. It is reached from the scale box
		/// and from numericUpDown_zoom_ValueChanged.
		/// </summary>
		private void numericUpDown_scale_ValueChanged(object sender, EventArgs e)
		{
			int index = getSelectedChIndex();
			// Only a direct user edit updates the stored base scale. A zoom-driven change keeps
			// the base and consumes the flag.
			if (zoomChanged == false)
			{
				// The value is rounded half up and stored as a whole number. For example, 49.6 is
				// stored as 50.
				graphPos.fChScale[index] = (ushort)((float)numericUpDown_scale.Value + 0.5);
			}
			else
			{
				zoomChanged = false;
			}

			// The control always gets the rounded box value, even when the base scale was left
			// alone.
			int roundValue = (int)((float)numericUpDown_scale.Value + 0.5);
			switch (index)
			{
				case 0:
					axGrpVGLdr1.AchY1ScaleValue = (float)roundValue;
					break;
				case 1:
					axGrpVGLdr1.AchY2ScaleValue = (float)roundValue;
					break;
				case 2:
					axGrpVGLdr1.AchY3ScaleValue = (float)roundValue;
					break;
				case 3:
					axGrpVGLdr1.AchY4ScaleValue = (float)roundValue;
					break;
				case 4:
					axGrpVGLdr1.AchY5ScaleValue = (float)roundValue;
					break;
				case 5:
					axGrpVGLdr1.AchY6ScaleValue = (float)roundValue;
					break;
				case 6:
					axGrpVGLdr1.AchY7ScaleValue = (float)roundValue;
					break;
				case 7:
					axGrpVGLdr1.AchY8ScaleValue = (float)roundValue;
					break;
				case 8:
					axGrpVGLdr1.DchY1ScaleValue = (float)roundValue;
					break;
				case 9:
					axGrpVGLdr1.DchY2ScaleValue = (float)roundValue;
					break;
				case 10:
					axGrpVGLdr1.DchY3ScaleValue = (float)roundValue;
					break;
				case 11:
					axGrpVGLdr1.DchY4ScaleValue = (float)roundValue;
					break;
				case 12:
					axGrpVGLdr1.DchY5ScaleValue = (float)roundValue;
					break;
				case 13:
					axGrpVGLdr1.DchY6ScaleValue = (float)roundValue;
					break;
				case 14:
					axGrpVGLdr1.DchY7ScaleValue = (float)roundValue;
					break;
				case 15:
					axGrpVGLdr1.DchY8ScaleValue = (float)roundValue;
					break;
				case 16:
					axGrpVGLdr1.DchY9ScaleValue = (float)roundValue;
					break;
				case 17:
					axGrpVGLdr1.DchY10ScaleValue = (float)roundValue;
					break;
				case 18:
					axGrpVGLdr1.DchY11ScaleValue = (float)roundValue;
					break;
				case 19:
					axGrpVGLdr1.DchY12ScaleValue = (float)roundValue;
					break;
				case 20:
					axGrpVGLdr1.DchY13ScaleValue = (float)roundValue;
					break;
				case 21:
					axGrpVGLdr1.DchY14ScaleValue = (float)roundValue;
					break;
				case 22:
					axGrpVGLdr1.DchY15ScaleValue = (float)roundValue;
					break;
				case 23:
					axGrpVGLdr1.DchY16ScaleValue = (float)roundValue;
					break;
			}

			// This redraw runs even while tracing, unlike the offset, shift and zoom handlers.
			axGrpVGLdr1.FuncGrpDraw(1);
		}

		/// <summary>
		/// Changes the time shown on one screen to the chosen range entry, rejecting ranges shorter
		/// than the sampling period.
		/// </summary>
		private void comboBox_range_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The previous index is kept so a rejected choice can be rolled back.
			byte BackIndex = graphPos.byGraphTime;

			// byGraphTime is updated first because getViewGraphTime reads it.
			graphPos.byGraphTime = (byte)comboBox_range.SelectedIndex;

			int currentViewTime = getViewGraphTime();//1画面の時間
			// The sampling time is compared in the same units as the values getViewGraphTime
			// returns.
			int Tperiod = (int)this.getSamplingTime();

			// During initialisation, a too-short range is silently replaced by entry 1. Setting
			// SelectedIndex raises this handler again with the new entry before the code below
			// runs.
			if (currentViewTime < Tperiod && init_flg == true)
			{
				comboBox_range.SelectedIndex = 1;
			}
			else if (currentViewTime < Tperiod)
			{
				// After initialisation, the user is warned and the previous entry is restored. The
				// restore also re-enters this handler, which applies the old range.
				Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_DIV);

				comboBox_range.SelectedIndex = BackIndex;
				return;
			}

			// The grid spacing equals one screen's time, and the control's screen time is ten
			// times that. For example, entry 0 gives 100 and then 1000.
			axGrpVGLdr1.GridTime = getViewGraphTime();
			axGrpVGLdr1.ScreenTime = getViewGraphTime();
			axGrpVGLdr1.ScreenTime = axGrpVGLdr1.ScreenTime * 10;

			axGrpVGLdr1.FuncGrpDraw(1);

			// The label shows the display start and end times the control reports after the
			// redraw, so it must come after FuncGrpDraw.
			label_TraceTime.Text = axGrpVGLdr1.DispStartTime + " - " + axGrpVGLdr1.DispEndTime;
			// m_nGraphTime is refreshed from getXTime after the new range is in place.
			m_nGraphTime = this.getXTime();
		}

		/// <summary>
		/// Maps the range combo index in graphPos.byGraphTime to a screen time taken from a fixed
		/// table, with the offset described below.
		/// </summary>
		private int getViewGraphTime()
		{
			int time = 0;
			int index = 0;

			// the list InitGraphTub fills starts at 100ms (index 5 here) in every trace mode
			index = graphPos.byGraphTime + 5;

			// byGraphTime 0 gives 100 and 3 gives 1000. Any byGraphTime above 14 gives an index
			// past 19 and returns 0.
			switch (index)
			{
				case 0:
					time = 1;//1ms
					break;
				case 1:
					time = 5;//5ms
					break;
				case 2:
					time = 10;//10ms
					break;
				case 3:
					time = 20;//20ms
					break;
				case 4:
					time = 50;//50ms
					break;
				case 5:
					time = 100;//0.1s
					break;
				case 6:
					time = 200;//0.2s
					break;
				case 7:
					time = 500;//0.5s
					break;
				case 8:
					time = 1000;//1s
					break;
				case 9:
					time = 2000;//2s
					break;
				case 10:
					time = 5000;//5s
					break;
				case 11:
					time = 10000;//10s
					break;
				case 12:
					time = 20000;//20s
					break;
				case 13:
					time = 30000;//30s
					break;
				case 14:
					time = 60000;//60s
					break;
				case 15:
					time = 300000;
					break;
				case 16:
					time = 600000;
					break;
				case 17:
					time = 1200000;
					break;
				case 18:
					time = 1800000;
					break;
				case 19:
					time = 3600000;
					break;
			}
			// time stays 0 when no case matches.
			return time;
		}

		/// <summary>
		/// A radio group raises CheckedChanged on both the button being cleared and the one being
		/// checked. Returning on the cleared one makes SetSelectChItem run once per channel switch.
		/// </summary>
		private void radioButton10_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton11_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton12_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton13_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		/// <summary>
		/// Same pattern as the other channel radio buttons: only the newly checked button updates
		/// the selection.
		/// </summary>
		private void radioButton_A_CH_5_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton_A_CH_6_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton_A_CH_7_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton_A_CH_8_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		/// <summary>
		/// The cast assumes the handler is wired only to RadioButton controls. Any other sender
		/// throws InvalidCastException.
		/// </summary>
		private void radioButton14_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton15_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton16_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton17_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton18_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton19_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton20_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		/// <summary>
		/// Same pattern for this channel button: the cleared button's event is ignored, and the
		/// checked one calls SetSelectChItem.
		/// </summary>
		private void radioButton_D_CH_8_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton_D_CH_9_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton_D_CH_10_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton_D_CH_11_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		private void radioButton_D_CH_12_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}

		/// <summary>
		/// Last channel button handler, working the same way as the ones above.
		/// </summary>
		private void radioButton_D_CH_13_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			if (rd.Checked == false)
				return;
			SetSelectChItem();
		}
	}
}
