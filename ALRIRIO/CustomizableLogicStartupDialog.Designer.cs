namespace ALRIRIO
{
    partial class CustomizableLogicStartupDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicStartupDialog));
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_CreateNew = new System.Windows.Forms.Button();
            this.button_ReadFile = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.AccessibleDescription = null;
            this.pictureBox_Icon.AccessibleName = null;
            resources.ApplyResources(this.pictureBox_Icon, "pictureBox_Icon");
            this.pictureBox_Icon.BackgroundImage = null;
            this.pictureBox_Icon.Font = null;
            this.pictureBox_Icon.ImageLocation = null;
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // button_CreateNew
            // 
            this.button_CreateNew.AccessibleDescription = null;
            this.button_CreateNew.AccessibleName = null;
            resources.ApplyResources(this.button_CreateNew, "button_CreateNew");
            this.button_CreateNew.BackgroundImage = null;
            this.button_CreateNew.Font = null;
            this.button_CreateNew.Name = "button_CreateNew";
            this.button_CreateNew.UseVisualStyleBackColor = true;
            this.button_CreateNew.Click += new System.EventHandler(this.button_CreateNew_Click);
            // 
            // button_ReadFile
            // 
            this.button_ReadFile.AccessibleDescription = null;
            this.button_ReadFile.AccessibleName = null;
            resources.ApplyResources(this.button_ReadFile, "button_ReadFile");
            this.button_ReadFile.BackgroundImage = null;
            this.button_ReadFile.Font = null;
            this.button_ReadFile.Name = "button_ReadFile";
            this.button_ReadFile.UseVisualStyleBackColor = true;
            this.button_ReadFile.Click += new System.EventHandler(this.button_ReadFile_Click);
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
            // 
            // CustomizableLogicStartupDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_ReadFile);
            this.Controls.Add(this.button_CreateNew);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox_Icon);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicStartupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_Icon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_CreateNew;
        private System.Windows.Forms.Button button_ReadFile;
        private System.Windows.Forms.Button button_Cancel;
    }
}
