using System;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO;

namespace AlmeTo
{
    /// <summary>
    /// Save confirmation when closing a changed function code window (write to device / save to file)
    /// </summary>
    public class Dialog_SaveConfirmation : Form
    {
        private CheckBox checkBox_Inv;
        private CheckBox checkBox_File;

        /// <summary>Write to the device</summary>
        public bool CheckBox_Inv
        {
            get { return checkBox_Inv.Checked; }
            set { checkBox_Inv.Checked = value; }
        }

        /// <summary>Save to a file</summary>
        public bool CheckBox_File
        {
            get { return checkBox_File.Checked; }
            set { checkBox_File.Checked = value; }
        }

        /// <param name="title">Window title</param>
        /// <param name="touchPanelFlg">0: inverter 1: touch panel</param>
        /// <param name="isTraceBack">Traceback view (cannot write to the device)</param>
        /// <param name="stateFuncSafe">Functional safety lock state</param>
        internal Dialog_SaveConfirmation(string title, int touchPanelFlg, bool isTraceBack, FuncCodeForm.SECRET_FUNCSAFE_STATE stateFuncSafe)
        {
            Label label = new Label();
            label.Text = string.Format(ALRIRIO.Properties.Resources.InfoMsg_SaveChanged, title);
            label.Location = new Point(12, 12);
            label.Size = new Size(330, 36);
            checkBox_Inv = new CheckBox();
            checkBox_Inv.Text = touchPanelFlg == 0 ? ALRIRIO.Properties.Resources.Str_WriteChangesDrive : ALRIRIO.Properties.Resources.Str_WriteChangesTouchPanel;
            checkBox_Inv.Location = new Point(20, 52);
            checkBox_Inv.Size = new Size(320, 22);
            checkBox_Inv.Enabled = !isTraceBack;
            checkBox_File = new CheckBox();
            checkBox_File.Text = ALRIRIO.Properties.Resources.Str_SaveToFile;
            checkBox_File.Location = new Point(20, 78);
            checkBox_File.Size = new Size(320, 22);
            Button yes = new Button();
            yes.Text = ALRIRIO.Properties.Resources.Str_Yes;
            yes.DialogResult = DialogResult.Yes;
            yes.Location = new Point(95, 112);
            Button no = new Button();
            no.Text = ALRIRIO.Properties.Resources.Str_No;
            no.DialogResult = DialogResult.No;
            no.Location = new Point(176, 112);
            Button cancel = new Button();
            cancel.Text = ALRIRIO.Properties.Resources.Str_Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(257, 112);
            this.Controls.AddRange(new Control[] { label, checkBox_Inv, checkBox_File, yes, no, cancel });
            this.AcceptButton = yes;
            this.CancelButton = cancel;
            this.Text = ALRIRIO.Properties.Resources.Str_Save;
            this.ClientSize = new Size(348, 148);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }
    }
}
