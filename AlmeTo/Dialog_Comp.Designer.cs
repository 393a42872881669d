namespace AlmeTo
{
    partial class Dialog_Comp
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Comp));
            this.Icon_imgBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Inv = new System.Windows.Forms.Button();
            this.button_File = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.checkBox_ReadOnly = new System.Windows.Forms.CheckBox();
            this.checkBox_CommCode = new System.Windows.Forms.CheckBox();
            this.checkBox_HWAdjustment = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_imgBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Icon_imgBox
            // 
            this.Icon_imgBox.AccessibleDescription = null;
            this.Icon_imgBox.AccessibleName = null;
            resources.ApplyResources(this.Icon_imgBox, "Icon_imgBox");
            this.Icon_imgBox.BackgroundImage = null;
            this.Icon_imgBox.Font = null;
            this.Icon_imgBox.ImageLocation = null;
            this.Icon_imgBox.Name = "Icon_imgBox";
            this.Icon_imgBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // button_Inv
            // 
            this.button_Inv.AccessibleDescription = null;
            this.button_Inv.AccessibleName = null;
            resources.ApplyResources(this.button_Inv, "button_Inv");
            this.button_Inv.BackgroundImage = null;
            this.button_Inv.Font = null;
            this.button_Inv.Name = "button_Inv";
            this.button_Inv.UseVisualStyleBackColor = true;
            this.button_Inv.Click += new System.EventHandler(this.button_Inv_Click);
            // 
            // button_File
            // 
            this.button_File.AccessibleDescription = null;
            this.button_File.AccessibleName = null;
            resources.ApplyResources(this.button_File, "button_File");
            this.button_File.BackgroundImage = null;
            this.button_File.Font = null;
            this.button_File.Name = "button_File";
            this.button_File.UseVisualStyleBackColor = true;
            this.button_File.Click += new System.EventHandler(this.button_File_Click);
            // 
            // button_Close
            // 
            this.button_Close.AccessibleDescription = null;
            this.button_Close.AccessibleName = null;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.BackgroundImage = null;
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Font = null;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // checkBox_ReadOnly
            // 
            this.checkBox_ReadOnly.AccessibleDescription = null;
            this.checkBox_ReadOnly.AccessibleName = null;
            resources.ApplyResources(this.checkBox_ReadOnly, "checkBox_ReadOnly");
            this.checkBox_ReadOnly.BackgroundImage = null;
            this.checkBox_ReadOnly.Font = null;
            this.checkBox_ReadOnly.Name = "checkBox_ReadOnly";
            // 
            // checkBox_CommCode
            // 
            this.checkBox_CommCode.AccessibleDescription = null;
            this.checkBox_CommCode.AccessibleName = null;
            resources.ApplyResources(this.checkBox_CommCode, "checkBox_CommCode");
            this.checkBox_CommCode.BackgroundImage = null;
            this.checkBox_CommCode.Font = null;
            this.checkBox_CommCode.Name = "checkBox_CommCode";
            // 
            // checkBox_HWAdjustment
            // 
            this.checkBox_HWAdjustment.AccessibleDescription = null;
            this.checkBox_HWAdjustment.AccessibleName = null;
            resources.ApplyResources(this.checkBox_HWAdjustment, "checkBox_HWAdjustment");
            this.checkBox_HWAdjustment.BackgroundImage = null;
            this.checkBox_HWAdjustment.Font = null;
            this.checkBox_HWAdjustment.Name = "checkBox_HWAdjustment";
            // 
            // Dialog_Comp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Close;
            this.Controls.Add(this.checkBox_HWAdjustment);
            this.Controls.Add(this.checkBox_CommCode);
            this.Controls.Add(this.checkBox_ReadOnly);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_File);
            this.Controls.Add(this.button_Inv);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Icon_imgBox);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Comp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.Icon_imgBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox Icon_imgBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Inv;
        private System.Windows.Forms.Button button_File;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.CheckBox checkBox_ReadOnly;
        private System.Windows.Forms.CheckBox checkBox_CommCode;
        private System.Windows.Forms.CheckBox checkBox_HWAdjustment;

    }
}
