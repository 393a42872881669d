namespace AlmeTo
{
    partial class Dialog_SelectWriteUserDef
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_SelectWriteUserDef));
            this.checkBox_User1 = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.checkBox_User2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_User3 = new System.Windows.Forms.CheckBox();
            this.checkBox_User4 = new System.Windows.Forms.CheckBox();
            this.checkBox_User5 = new System.Windows.Forms.CheckBox();
            this.groupBox_UserSelect = new System.Windows.Forms.GroupBox();
            this.groupBox_UserSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_User1
            // 
            this.checkBox_User1.AccessibleDescription = null;
            this.checkBox_User1.AccessibleName = null;
            resources.ApplyResources(this.checkBox_User1, "checkBox_User1");
            this.checkBox_User1.BackgroundImage = null;
            this.checkBox_User1.Font = null;
            this.checkBox_User1.Name = "checkBox_User1";
            this.checkBox_User1.UseVisualStyleBackColor = true;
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
            // checkBox_User2
            // 
            this.checkBox_User2.AccessibleDescription = null;
            this.checkBox_User2.AccessibleName = null;
            resources.ApplyResources(this.checkBox_User2, "checkBox_User2");
            this.checkBox_User2.BackgroundImage = null;
            this.checkBox_User2.Font = null;
            this.checkBox_User2.Name = "checkBox_User2";
            this.checkBox_User2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // checkBox_User3
            // 
            this.checkBox_User3.AccessibleDescription = null;
            this.checkBox_User3.AccessibleName = null;
            resources.ApplyResources(this.checkBox_User3, "checkBox_User3");
            this.checkBox_User3.BackgroundImage = null;
            this.checkBox_User3.Font = null;
            this.checkBox_User3.Name = "checkBox_User3";
            this.checkBox_User3.UseVisualStyleBackColor = true;
            // 
            // checkBox_User4
            // 
            this.checkBox_User4.AccessibleDescription = null;
            this.checkBox_User4.AccessibleName = null;
            resources.ApplyResources(this.checkBox_User4, "checkBox_User4");
            this.checkBox_User4.BackgroundImage = null;
            this.checkBox_User4.Font = null;
            this.checkBox_User4.Name = "checkBox_User4";
            this.checkBox_User4.UseVisualStyleBackColor = true;
            // 
            // checkBox_User5
            // 
            this.checkBox_User5.AccessibleDescription = null;
            this.checkBox_User5.AccessibleName = null;
            resources.ApplyResources(this.checkBox_User5, "checkBox_User5");
            this.checkBox_User5.BackgroundImage = null;
            this.checkBox_User5.Font = null;
            this.checkBox_User5.Name = "checkBox_User5";
            this.checkBox_User5.UseVisualStyleBackColor = true;
            // 
            // groupBox_UserSelect
            // 
            this.groupBox_UserSelect.AccessibleDescription = null;
            this.groupBox_UserSelect.AccessibleName = null;
            resources.ApplyResources(this.groupBox_UserSelect, "groupBox_UserSelect");
            this.groupBox_UserSelect.BackgroundImage = null;
            this.groupBox_UserSelect.Controls.Add(this.checkBox_User1);
            this.groupBox_UserSelect.Controls.Add(this.checkBox_User2);
            this.groupBox_UserSelect.Controls.Add(this.checkBox_User5);
            this.groupBox_UserSelect.Controls.Add(this.checkBox_User3);
            this.groupBox_UserSelect.Controls.Add(this.checkBox_User4);
            this.groupBox_UserSelect.Font = null;
            this.groupBox_UserSelect.Name = "groupBox_UserSelect";
            this.groupBox_UserSelect.TabStop = false;
            // 
            // Dialog_SelectWriteUserDef
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.groupBox_UserSelect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_SelectWriteUserDef";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox_UserSelect.ResumeLayout(false);
            this.groupBox_UserSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_User1;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.CheckBox checkBox_User2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_User3;
        private System.Windows.Forms.CheckBox checkBox_User4;
        private System.Windows.Forms.CheckBox checkBox_User5;
        private System.Windows.Forms.GroupBox groupBox_UserSelect;
    }
}
