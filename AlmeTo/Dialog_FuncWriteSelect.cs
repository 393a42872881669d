using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
    /// <summary>
    /// Dialog choosing what to write to the device
    /// </summary>
    public class Dialog_FuncWriteSelect : Form
    {
        private RadioButton[] radioButtons;
        private CheckBox checkBox_ReadBack;

        /// <summary>
        /// 0: changed codes 1: codes differing from default 2: user defined 3: all codes
        /// </summary>
        public int GetRadioButton
        {
            get
            {
                for (int i = 0; i < radioButtons.Length; i++)
                {
                    if (radioButtons[i].Checked) return i;
                }
                return -1;
            }
        }

        /// <summary>
        /// Whether to read back after writing
        /// </summary>
        public bool GetCheckBox
        {
            get { return checkBox_ReadBack.Checked; }
        }

        /// <param name="TPFlg">0: inverter 1: touch panel</param>
        public Dialog_FuncWriteSelect(int TPFlg)
        {
            string[] texts = { ALRIRIO.Properties.Resources.Str_WriteChangedCodes, ALRIRIO.Properties.Resources.Str_WriteFactoryDiffCodes,
                ALRIRIO.Properties.Resources.Str_WriteUserGroupCodes, ALRIRIO.Properties.Resources.Str_INVWriteAllCode };
            radioButtons = new RadioButton[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                radioButtons[i] = new RadioButton();
                radioButtons[i].Text = texts[i];
                radioButtons[i].Location = new Point(16, 12 + i * 26);
                radioButtons[i].Size = new Size(300, 24);
                this.Controls.Add(radioButtons[i]);
            }
            radioButtons[0].Checked = true;
            checkBox_ReadBack = new CheckBox();
            checkBox_ReadBack.Text = TPFlg == 0 ? ALRIRIO.Properties.Resources.Str_ReadBackDrive : ALRIRIO.Properties.Resources.Str_ReadBackTouchPanel;
            checkBox_ReadBack.Location = new Point(16, 124);
            checkBox_ReadBack.Size = new Size(300, 24);
            this.Controls.Add(checkBox_ReadBack);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(150, 160);
            Button cancel = new Button();
            cancel.Text = ALRIRIO.Properties.Resources.Str_Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(235, 160);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Text = ALRIRIO.Properties.Resources.Str_WriteToDrive;
            this.ClientSize = new Size(330, 196);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }
    }
}
