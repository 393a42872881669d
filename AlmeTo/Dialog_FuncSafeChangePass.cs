using System;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO;

namespace AlmeTo
{
    /// <summary>
    /// Functional safety password change dialog (8 hex digits)
    /// </summary>
    public class Dialog_FuncSafeChangePass : Form
    {
        private const int PASSWORD_LENGTH = 8;

        private WrapFuncCodeCollection funcCodeCollection;
        private TextBox textBox_Old;
        private TextBox textBox_New;
        private TextBox textBox_Confirm;

        public Dialog_FuncSafeChangePass(WrapFuncCodeCollection collection)
        {
            funcCodeCollection = collection;
            textBox_Old = AddRow(ALRIRIO.Properties.Resources.Str_PresentPassword, 12);
            textBox_New = AddRow(ALRIRIO.Properties.Resources.Str_NewPassword, 44);
            textBox_Confirm = AddRow(ALRIRIO.Properties.Resources.Str_NewPasswordAgain, 76);
            Button ok = new Button();
            ok.Text = "OK";
            ok.Location = new Point(150, 114);
            ok.Click += button_OK_Click;
            Button cancel = new Button();
            cancel.Text = ALRIRIO.Properties.Resources.Str_Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(231, 114);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Text = ALRIRIO.Properties.Resources.Str_ChangeSafetyPassword;
            this.ClientSize = new Size(320, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        private TextBox AddRow(string caption, int y)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(12, y + 3);
            label.Size = new Size(140, 20);
            TextBox box = new TextBox();
            box.PasswordChar = '*';
            box.MaxLength = PASSWORD_LENGTH;
            box.Location = new Point(160, y);
            box.Size = new Size(146, 22);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (textBox_New.Text.Length != PASSWORD_LENGTH || textBox_New.Text != textBox_Confirm.Text)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.InfoMsg_PasswordError);
                return;
            }
            if (funcCodeCollection.changeFuncSafePassword(textBox_Old.Text.PadLeft(PASSWORD_LENGTH, '0'), textBox_New.Text) != 0)
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.InfoMsg_PasswordError);
                return;
            }
            Common.dispInfoOK(ALRIRIO.Properties.Resources.InfoMsg_PasswordChanged);
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
