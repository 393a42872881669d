namespace ALRIRIO
{
    partial class CustomizableLogicStepPrioritySettingDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicStepPrioritySettingDialog));
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Select_StepNo = new System.Windows.Forms.Button();
            this.textBox_StepNoUser = new System.Windows.Forms.TextBox();
            this.textBox_StepNoAuto = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_StepNoUser = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_PriorityNo = new System.Windows.Forms.RadioButton();
            this.button_Select_PriorityNo = new System.Windows.Forms.Button();
            this.textBox_PriorityNo = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_StepNo = new CustomizableLogicStepNoContextMenuStrip(this.components);
            this.contextMenuStrip_PriorityNo = new CustomizableLogicStepNoContextMenuStrip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Select_StepNo
            // 
            resources.ApplyResources(this.button_Select_StepNo, "button_Select_StepNo");
            this.button_Select_StepNo.Name = "button_Select_StepNo";
            this.button_Select_StepNo.UseVisualStyleBackColor = true;
            this.button_Select_StepNo.Click += new System.EventHandler(this.button_Select_StepNo_Click);
            // 
            // textBox_StepNoUser
            // 
            this.textBox_StepNoUser.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_StepNoUser, "textBox_StepNoUser");
            this.textBox_StepNoUser.Name = "textBox_StepNoUser";
            this.textBox_StepNoUser.TextChanged += new System.EventHandler(this.textBox_StepNo_TextChanged);
            // 
            // textBox_StepNoAuto
            // 
            this.textBox_StepNoAuto.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_StepNoAuto, "textBox_StepNoAuto");
            this.textBox_StepNoAuto.Name = "textBox_StepNoAuto";
            this.textBox_StepNoAuto.ReadOnly = true;
            this.textBox_StepNoAuto.TabStop = false;
            this.textBox_StepNoAuto.TextChanged += new System.EventHandler(this.textBox_StepNo_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_StepNoUser);
            this.groupBox3.Controls.Add(this.button_Select_StepNo);
            this.groupBox3.Controls.Add(this.textBox_StepNoUser);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioButton_StepNoUser
            // 
            resources.ApplyResources(this.radioButton_StepNoUser, "radioButton_StepNoUser");
            this.radioButton_StepNoUser.Name = "radioButton_StepNoUser";
            this.radioButton_StepNoUser.UseVisualStyleBackColor = true;
            this.radioButton_StepNoUser.CheckedChanged += new System.EventHandler(this.radioButton_StepNoUser_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_PriorityNo);
            this.groupBox2.Controls.Add(this.button_Select_PriorityNo);
            this.groupBox2.Controls.Add(this.textBox_PriorityNo);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioButton_PriorityNo
            // 
            resources.ApplyResources(this.radioButton_PriorityNo, "radioButton_PriorityNo");
            this.radioButton_PriorityNo.Checked = true;
            this.radioButton_PriorityNo.Name = "radioButton_PriorityNo";
            this.radioButton_PriorityNo.TabStop = true;
            this.radioButton_PriorityNo.UseVisualStyleBackColor = true;
            this.radioButton_PriorityNo.CheckedChanged += new System.EventHandler(this.radioButton_PriorityNo_CheckedChanged);
            // 
            // button_Select_PriorityNo
            // 
            resources.ApplyResources(this.button_Select_PriorityNo, "button_Select_PriorityNo");
            this.button_Select_PriorityNo.Name = "button_Select_PriorityNo";
            this.button_Select_PriorityNo.UseVisualStyleBackColor = true;
            this.button_Select_PriorityNo.Click += new System.EventHandler(this.button_Select_PriorityNo_Click);
            // 
            // textBox_PriorityNo
            // 
            this.textBox_PriorityNo.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_PriorityNo, "textBox_PriorityNo");
            this.textBox_PriorityNo.Name = "textBox_PriorityNo";
            this.textBox_PriorityNo.TextChanged += new System.EventHandler(this.textBox_PriorityNo_TextChanged);
            // 
            // contextMenuStrip_StepNo
            // 
            this.contextMenuStrip_StepNo.Name = "contextMenuStrip_StepNo";
            resources.ApplyResources(this.contextMenuStrip_StepNo, "contextMenuStrip_StepNo");
            this.contextMenuStrip_StepNo.MenuItemClick += new CustomizableLogicStepNoContextMenuStrip.MenuItemEventHandler(this.contextMenuStrip_StepNo_MenuItemClick);
            // 
            // contextMenuStrip_PriorityNo
            // 
            this.contextMenuStrip_PriorityNo.Name = "contextMenuStrip_PriorityNo";
            resources.ApplyResources(this.contextMenuStrip_PriorityNo, "contextMenuStrip_PriorityNo");
            this.contextMenuStrip_PriorityNo.MenuItemClick += new CustomizableLogicStepNoContextMenuStrip.MenuItemEventHandler(this.contextMenuStrip_PriorityNo_MenuItemClick);
            // 
            // CustomizableLogicStepPrioritySettingDialog
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBox_StepNoAuto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicStepPrioritySettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Select_StepNo;
        private System.Windows.Forms.TextBox textBox_StepNoUser;
        private CustomizableLogicStepNoContextMenuStrip contextMenuStrip_StepNo;
        private CustomizableLogicStepNoContextMenuStrip contextMenuStrip_PriorityNo;
        private System.Windows.Forms.TextBox textBox_StepNoAuto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Select_PriorityNo;
        private System.Windows.Forms.TextBox textBox_PriorityNo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton_PriorityNo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_StepNoUser;
        private System.Windows.Forms.Label label1;
    }
}
