/*
 * Form that edits one connection: it shows the connection's number, lets the user change its name
 * and pick a code from a spinner, and reports the result through isOK, getName and getCode. A name
 * containing a comma is rejected with a warning and the form stays open. In TP mode the code range
 * shrinks to 1 to 2, and the spinner shows its maximum as SIM.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ALRIRIO;
using ALRIRIO.Properties;

namespace ALRIRIO.FormSource.ConnectionForm
{
    public class ConnectInputDialog : Form
    {
        /// <summary>
        /// Upper limit of the code spinner when the dialog is opened in TP mode, replacing the
        /// designer maximum of 256.
        /// </summary>
        private const int TP_MAX_CONNECT = 2;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelNo;
        private System.Windows.Forms.TextBox textName;
        private ConnectInputDialog.ExtendedNumericUpDown spinCode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// True only after OK was clicked with a valid name; Cancel, or closing the form any other
        /// way, leaves it false.
        /// </summary>
        public bool isOK;
        public bool isTP;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectInputDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelNo = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.spinCode = new ALRIRIO.FormSource.ConnectionForm.ConnectInputDialog.ExtendedNumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.spinCode)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // labelNo
            // 
            this.labelNo.AccessibleDescription = null;
            this.labelNo.AccessibleName = null;
            resources.ApplyResources(this.labelNo, "labelNo");
            this.labelNo.Font = null;
            this.labelNo.Name = "labelNo";
            // 
            // textName
            // 
            this.textName.AccessibleDescription = null;
            this.textName.AccessibleName = null;
            resources.ApplyResources(this.textName, "textName");
            this.textName.BackgroundImage = null;
            this.textName.Font = null;
            this.textName.Name = "textName";
            // 
            // spinCode
            // 
            this.spinCode.AccessibleDescription = null;
            this.spinCode.AccessibleName = null;
            resources.ApplyResources(this.spinCode, "spinCode");
            this.spinCode.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinCode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCode.Name = "spinCode";
            this.spinCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ConnectInputDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.spinCode);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectInputDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.spinCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public ConnectInputDialog()
        {
            InitializeComponent();
        }

        public ConnectInputDialog(string no, string name, int code, bool isTp)
        {
            InitializeComponent();
            labelNo.Text = "No." + no;
            textName.Text = name;
            this.isTP = isTp;

            // Maximum is lowered before Value is set, so the code is checked against the TP range.
            // A code outside 1 to Maximum makes the NumericUpDown Value setter throw.
            if(isTP)
            {
                spinCode.Maximum = TP_MAX_CONNECT;
            }

            spinCode.Value = (decimal)code;
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.isOK = false;
            this.Close();
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            // A name containing a comma is refused; isOK stays false and the form stays open for
            // another try.
            if (textName.Text.Contains(","))
            {
                Common.dispWarning(Properties.Resources.WarnMsg_INVName);
                this.isOK = false;
                return;
            }
            this.isOK = true;
            this.Close();
        }

        public string getName()
        {
            return this.textName.Text;
        }

        public int getCode()
        {
            // Reads the numeric Value rather than the displayed text, so a maximum shown as SIM
            // still returns its number, for example 2 in TP mode.
            return int.Parse(this.spinCode.Value.ToString());
        }

        //最大値の表示を「SIM」にするためにNumericUpDownを拡張
        public class ExtendedNumericUpDown : NumericUpDown
        {
            public override string Text
            {
                get { return base.Text; }
                set
                {
                    // The displayed text is replaced by SIM whenever it equals the current
                    // Maximum, so in TP mode a value of 2 shows SIM, and otherwise 256 does.
                    if(value == this.Maximum.ToString())
                    {
                        base.Text = "SIM";
                    }
                    else
                    {
                        base.Text = value;
                    }
                }
            }
        }
    }
}
