using System;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO.FormSource.FuncCodeForm.SettingFile;

namespace AlmeTo
{
    /// <summary>
    /// Dialog setting the function code grid's shown columns and print format
    /// </summary>
    public class Dialog_DetailsSet : Form
    {
        /// <summary>First column whose display can be toggled</summary>
        private const int FIRST_OPTION_COLUMN = 6;
        /// <summary>Last column whose display can be toggled</summary>
        private const int LAST_OPTION_COLUMN = 17;

        private DataGridView grid;
        private CheckBox[] checkBox_Columns;
        private CheckBox checkBox_Print;

        /// <summary>The clear error display button was pressed</summary>
        public event EventHandler ClickClearErrorButton;

        /// <summary>1: print only the set values in a row</summary>
        public byte PrintFlg
        {
            get { return checkBox_Print.Checked ? (byte)1 : (byte)0; }
            set { checkBox_Print.Checked = value != 0; }
        }

        public Dialog_DetailsSet(ref DataGridView dataGridView)
        {
            grid = dataGridView;
            int count = LAST_OPTION_COLUMN - FIRST_OPTION_COLUMN + 1;
            checkBox_Columns = new CheckBox[count];
            int flags = DataGridViewSetting.Default.DispListFlg;
            for (int i = 0; i < count; i++)
            {
                CheckBox box = new CheckBox();
                int col = FIRST_OPTION_COLUMN + i;
                box.Text = col < grid.Columns.Count ? grid.Columns[col].HeaderText : "Column " + col;
                box.Checked = (flags & (1 << i)) != 0;
                box.Location = new Point(16 + (i / 6) * 170, 12 + (i % 6) * 24);
                box.Size = new Size(165, 22);
                checkBox_Columns[i] = box;
                this.Controls.Add(box);
            }
            checkBox_Print = new CheckBox();
            checkBox_Print.Text = ALRIRIO.Properties.Resources.Str_PrintSetValuesOnly;
            checkBox_Print.Location = new Point(16, 162);
            checkBox_Print.Size = new Size(330, 22);
            this.Controls.Add(checkBox_Print);
            Button clear = new Button();
            clear.Text = ALRIRIO.Properties.Resources.Str_ClearErrors;
            clear.Location = new Point(16, 196);
            clear.Size = new Size(100, 24);
            clear.Click += delegate
            {
                if (ClickClearErrorButton != null) ClickClearErrorButton(this, EventArgs.Empty);
            };
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(186, 196);
            ok.Click += button_OK_Click;
            Button cancel = new Button();
            cancel.Text = ALRIRIO.Properties.Resources.Str_Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(267, 196);
            this.Controls.Add(clear);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Text = ALRIRIO.Properties.Resources.Str_DetailInfo;
            this.ClientSize = new Size(360, 232);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Saves the column display to the settings and applies it to the grid
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            int flags = 0;
            for (int i = 0; i < checkBox_Columns.Length; i++)
            {
                if (checkBox_Columns[i].Checked) flags |= 1 << i;
                int col = FIRST_OPTION_COLUMN + i;
                if (col < grid.Columns.Count) grid.Columns[col].Visible = checkBox_Columns[i].Checked;
            }
            DataGridViewSetting.Default.DispListFlg = flags;
            DataGridViewSetting.Default.Flg_Print = checkBox_Print.Checked;
            DataGridViewSetting.Default.Save();
        }
    }
}
