using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
    public class Dialog_CsvFileSave : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_CSVFileName = new System.Windows.Forms.TextBox();
            this.button_ReferFileName = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名称";

            // textBox_CSVFileName
            this.textBox_CSVFileName.Location = new System.Drawing.Point(88, 16);
            this.textBox_CSVFileName.Name = "textBox_CSVFileName";
            this.textBox_CSVFileName.Size = new System.Drawing.Size(385, 19);
            this.textBox_CSVFileName.TabIndex = 1;
            
            // button_ReferFileName
            this.button_ReferFileName.Location = new System.Drawing.Point(94, 58);
            this.button_ReferFileName.Name = "button_ReferFileName";
            this.button_ReferFileName.Size = new System.Drawing.Size(75, 23);
            this.button_ReferFileName.TabIndex = 2;
            this.button_ReferFileName.Text = "参照";
            this.button_ReferFileName.UseVisualStyleBackColor = true;
            this.button_ReferFileName.Click += new System.EventHandler(this.button_ReferFileName_Click);

            // button_OK
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(209, 58);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);

            // button_Cancel
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(324, 58);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);

            // Dialog_CsvFileSave
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(493, 102);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_ReferFileName);
            this.Controls.Add(this.textBox_CSVFileName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_CsvFileSave";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSVファイル保存";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox textBox_CSVFileName;
        private Button button_ReferFileName;
        private Button button_OK;
        private Button button_Cancel;

        public string FileName
        {
            get
            {
                return this.textBox_CSVFileName.Text;
            }
            set
            {
                this.textBox_CSVFileName.Text = value;
            }
        }

        public Dialog_CsvFileSave()
        {
            InitializeComponent();
        }

        private void button_ReferFileName_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = ALRIRIO.Properties.Resources.SaveDlg_Filter_CSVFile + "|*.CSV";
            dlg.FileName = this.textBox_CSVFileName.Text;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBox_CSVFileName.Text = dlg.FileName;
            }
           
            dlg.Dispose();
            dlg = null;
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
