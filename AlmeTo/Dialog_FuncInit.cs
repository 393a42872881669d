using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
    /// <summary>
    /// Dialog choosing the kind of device initialization
    /// </summary>
    public class Dialog_FuncInit : Form
    {
        private ComboBox comboBox_Init;

        /// <summary>Index of the chosen initialization</summary>
        public int GetComboIndex
        {
            get { return comboBox_Init.SelectedIndex; }
        }

        /// <summary>String of the chosen initialization ("code=value text")</summary>
        public string GetComboTex
        {
            get { return comboBox_Init.Text; }
        }

        public Dialog_FuncInit()
        {
            Label label = new Label();
            label.Text = ALRIRIO.Properties.Resources.Str_Initialization;
            label.Location = new Point(12, 16);
            label.AutoSize = true;
            comboBox_Init = new ComboBox();
            comboBox_Init.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Init.Location = new Point(12, 38);
            comboBox_Init.Size = new Size(300, 24);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(156, 76);
            Button cancel = new Button();
            cancel.Text = ALRIRIO.Properties.Resources.Str_Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(237, 76);
            this.Controls.Add(label);
            this.Controls.Add(comboBox_Init);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Text = ALRIRIO.Properties.Resources.Str_InitializeDrive;
            this.ClientSize = new Size(326, 112);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Sets the initialization list (comma separated) in the combo box
        /// </summary>
        public void SetIniComboBox(string initLists)
        {
            comboBox_Init.Items.Clear();
            foreach (string item in initLists.Split(','))
            {
                if (item.Trim() != "")
                {
                    comboBox_Init.Items.Add(item.Trim());
                }
            }
            if (comboBox_Init.Items.Count > 0)
            {
                comboBox_Init.SelectedIndex = 0;
            }
        }
    }
}
