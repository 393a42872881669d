using System;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO;

namespace PriroLin
{
    /// <summary>
    /// Asks which line's look to change: the selected channel's line, the grid, a cursor
    /// (A, B or the trigger line) or the graph background.
    /// </summary>
    public class Dialog_CursorSelect : Form
    {
        public enum SETTING_TYPE
        {
            CH_LINE,
            GRID_LINE,
            CURSOR_LINE,
            GRAPH_BACK_COLOR,
        }

        private readonly RadioButton radioButton_ChLine;
        private readonly RadioButton radioButton_GridLine;
        private readonly RadioButton radioButton_CursorA;
        private readonly RadioButton radioButton_CursorB;
        private readonly RadioButton radioButton_Trigger;
        private readonly RadioButton radioButton_BackColor;

        public Dialog_CursorSelect()
        {
            Text = ALRIRIO.Properties.Resources.Str_LineColour;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(230, 215);

            radioButton_ChLine = NewRadio(ALRIRIO.Properties.Resources.Str_ChannelLine, 12, true);
            radioButton_GridLine = NewRadio(ALRIRIO.Properties.Resources.Str_GridLine, 37, false);
            radioButton_CursorA = NewRadio(ALRIRIO.Properties.Resources.Str_CursorA, 62, false);
            radioButton_CursorB = NewRadio(ALRIRIO.Properties.Resources.Str_CursorB, 87, false);
            radioButton_Trigger = NewRadio(ALRIRIO.Properties.Resources.Str_TriggerLine, 112, false);
            radioButton_BackColor = NewRadio(ALRIRIO.Properties.Resources.Str_GraphBackground, 137, false);

            Button button_OK = new Button() { Text = "OK", Location = new Point(62, 180), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            Button button_Cancel = new Button() { Text = ALRIRIO.Properties.Resources.Str_Cancel, Location = new Point(143, 180), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            AcceptButton = button_OK;
            CancelButton = button_Cancel;

            Controls.AddRange(new Control[] { radioButton_ChLine, radioButton_GridLine, radioButton_CursorA, radioButton_CursorB, radioButton_Trigger, radioButton_BackColor, button_OK, button_Cancel });
        }

        private static RadioButton NewRadio(string text, int y, bool check)
        {
            return new RadioButton() { Text = text, Location = new Point(15, y), AutoSize = true, Checked = check };
        }

        /// <summary>Which kind of line was chosen.</summary>
        public SETTING_TYPE GetSettingType()
        {
            if (radioButton_GridLine.Checked) return SETTING_TYPE.GRID_LINE;
            if (radioButton_CursorA.Checked || radioButton_CursorB.Checked || radioButton_Trigger.Checked) return SETTING_TYPE.CURSOR_LINE;
            if (radioButton_BackColor.Checked) return SETTING_TYPE.GRAPH_BACK_COLOR;
            return SETTING_TYPE.CH_LINE;
        }

        /// <summary>Which cursor was chosen when GetSettingType() is CURSOR_LINE.</summary>
        public RealTimeTraceForm.GRP_CURSOR GetSelectedCurType()
        {
            if (radioButton_CursorA.Checked) return RealTimeTraceForm.GRP_CURSOR.A;
            if (radioButton_CursorB.Checked) return RealTimeTraceForm.GRP_CURSOR.B;
            if (radioButton_Trigger.Checked) return RealTimeTraceForm.GRP_CURSOR.Trigger;
            return RealTimeTraceForm.GRP_CURSOR.NOTHING;
        }
    }
}
