namespace AlmeTo
{
    using System.Resources;
    using System.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using ALRIRIO;
    using ALRIRIO.FormSource;
    using ALRIRIO.FormSource.MainForm.SettingFile;
    using CommonParts;

    public class Dialog_Retrieval : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Retrieval;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_Type;
        private System.Windows.Forms.CheckBox checkBox_Capital;
        private System.Windows.Forms.RadioButton radioButton_OR;
        private System.Windows.Forms.RadioButton radioButton_AND;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

        // コンストラクタ
        public Dialog_Retrieval()
        {
            this.InitializeComponent();

            if (MainSetting.Default.Language == "ja")
            {
                this.checkBox_Type.Enabled = true;
            }
            else
            {
                this.checkBox_Type.Enabled = false;
            }
        }



        public string TextBoxRetrieval
        {
            get
            {
                return this.textBox_Retrieval.Text;
            }
            set
            {
                this.textBox_Retrieval.Text = value;
            }
        }

        public bool RadioButtonAND
        {
            get
            {
                return this.radioButton_AND.Checked;
            }
            set
            {
                this.radioButton_AND.Checked = value;
            }
        }

        public bool RadioButtonOR
        {
            get
            {
                return this.radioButton_OR.Checked;
            }
            set
            {
                this.radioButton_OR.Checked = value;
            }
        }

        public bool CheckBoxCapital
        {
            get
            {
                return this.checkBox_Capital.Checked;
            }
            set
            {
                this.checkBox_Capital.Checked = value;
            }
        }

        public bool CheckBoxType
        {
            get
            {
                return this.checkBox_Type.Checked;
            }
            set
            {
                this.checkBox_Type.Checked = value;
            }
        }


        private void button_OK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 描画用コード
        /// </summary>
        private void InitializeComponent()
        {
            // 親ウィンドウの言語指定を引き継ぐためローカライズ処理が必要
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Retrieval));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Retrieval = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_Type = new System.Windows.Forms.CheckBox();
            this.checkBox_Capital = new System.Windows.Forms.CheckBox();
            this.radioButton_OR = new System.Windows.Forms.RadioButton();
            this.radioButton_AND = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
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
            // textBox_Retrieval
            // 
            this.textBox_Retrieval.AccessibleDescription = null;
            this.textBox_Retrieval.AccessibleName = null;
            resources.ApplyResources(this.textBox_Retrieval, "textBox_Retrieval");
            this.textBox_Retrieval.BackgroundImage = null;
            this.textBox_Retrieval.Font = null;
            this.textBox_Retrieval.Name = "textBox_Retrieval";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.checkBox_Type);
            this.groupBox1.Controls.Add(this.checkBox_Capital);
            this.groupBox1.Controls.Add(this.radioButton_OR);
            this.groupBox1.Controls.Add(this.radioButton_AND);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox_Type
            // 
            this.checkBox_Type.AccessibleDescription = null;
            this.checkBox_Type.AccessibleName = null;
            resources.ApplyResources(this.checkBox_Type, "checkBox_Type");
            this.checkBox_Type.BackgroundImage = null;
            this.checkBox_Type.Font = null;
            this.checkBox_Type.Name = "checkBox_Type";
            this.checkBox_Type.UseVisualStyleBackColor = true;
            // 
            // checkBox_Capital
            // 
            this.checkBox_Capital.AccessibleDescription = null;
            this.checkBox_Capital.AccessibleName = null;
            resources.ApplyResources(this.checkBox_Capital, "checkBox_Capital");
            this.checkBox_Capital.BackgroundImage = null;
            this.checkBox_Capital.Font = null;
            this.checkBox_Capital.Name = "checkBox_Capital";
            this.checkBox_Capital.UseVisualStyleBackColor = true;
            // 
            // radioButton_OR
            // 
            this.radioButton_OR.AccessibleDescription = null;
            this.radioButton_OR.AccessibleName = null;
            resources.ApplyResources(this.radioButton_OR, "radioButton_OR");
            this.radioButton_OR.BackgroundImage = null;
            this.radioButton_OR.Font = null;
            this.radioButton_OR.Name = "radioButton_OR";
            this.radioButton_OR.TabStop = true;
            this.radioButton_OR.UseVisualStyleBackColor = true;
            // 
            // radioButton_AND
            // 
            this.radioButton_AND.AccessibleDescription = null;
            this.radioButton_AND.AccessibleName = null;
            resources.ApplyResources(this.radioButton_AND, "radioButton_AND");
            this.radioButton_AND.BackgroundImage = null;
            this.radioButton_AND.Font = null;
            this.radioButton_AND.Name = "radioButton_AND";
            this.radioButton_AND.TabStop = true;
            this.radioButton_AND.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Dialog_Retrieval
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_Retrieval);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Retrieval";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
