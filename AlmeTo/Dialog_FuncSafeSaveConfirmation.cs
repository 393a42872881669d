using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
    /// <summary>
    /// Save confirmation when closing with functional safety unlocked (saves to the device EEPROM)
    /// </summary>
    public class Dialog_FuncSafeSaveConfirmation : Form
    {
        private CheckBox checkBox_Inv;

        /// <summary>Save to the device EEPROM</summary>
        public bool CheckBox_Inv
        {
            get { return checkBox_Inv.Checked; }
            set { checkBox_Inv.Checked = value; }
        }

        public Dialog_FuncSafeSaveConfirmation(string title)
        {
            Label label = new Label();
            label.Text = string.Format(ALRIRIO.Properties.Resources.InfoMsg_FuncSafeSaveUnlocked, title);
            label.Location = new Point(12, 12);
            label.Size = new Size(330, 36);
            checkBox_Inv = new CheckBox();
            checkBox_Inv.Text = ALRIRIO.Properties.Resources.Str_FuncSafeSaveInDrive;
            checkBox_Inv.Checked = true;
            checkBox_Inv.Location = new Point(20, 54);
            checkBox_Inv.Size = new Size(320, 22);
            Button yes = new Button();
            yes.Text = ALRIRIO.Properties.Resources.Str_Yes;
            yes.DialogResult = DialogResult.Yes;
            yes.Location = new Point(95, 88);
            Button no = new Button();
            no.Text = ALRIRIO.Properties.Resources.Str_No;
            no.DialogResult = DialogResult.No;
            no.Location = new Point(176, 88);
            Button cancel = new Button();
            cancel.Text = ALRIRIO.Properties.Resources.Str_Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(257, 88);
            this.Controls.AddRange(new Control[] { label, checkBox_Inv, yes, no, cancel });
            this.AcceptButton = yes;
            this.CancelButton = cancel;
            this.Text = ALRIRIO.Properties.Resources.Str_Save;
            this.ClientSize = new Size(348, 124);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }
    }
}
