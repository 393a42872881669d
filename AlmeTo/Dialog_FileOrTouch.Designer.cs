namespace AlmeTo
{
    partial class Dialog_FileOrTouch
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FileOrTouch));
            this.Icon_imgBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_INV_Target = new System.Windows.Forms.ComboBox();
            this.button_New = new System.Windows.Forms.Button();
            this.button_File = new System.Windows.Forms.Button();
            this.button_Touch = new System.Windows.Forms.Button();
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
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // comboBox_INV_Target
            // 
            this.comboBox_INV_Target.AccessibleDescription = null;
            this.comboBox_INV_Target.AccessibleName = null;
            resources.ApplyResources(this.comboBox_INV_Target, "comboBox_INV_Target");
            this.comboBox_INV_Target.BackgroundImage = null;
            this.comboBox_INV_Target.Font = null;
            this.comboBox_INV_Target.FormattingEnabled = true;
            this.comboBox_INV_Target.Name = "comboBox_INV_Target";
            // 
            // button_New
            // 
            this.button_New.AccessibleDescription = null;
            this.button_New.AccessibleName = null;
            resources.ApplyResources(this.button_New, "button_New");
            this.button_New.BackgroundImage = null;
            this.button_New.Font = null;
            this.button_New.Name = "button_New";
            this.button_New.UseVisualStyleBackColor = true;
            this.button_New.Click += new System.EventHandler(this.button_New_Click);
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
            // button_Touch
            // 
            this.button_Touch.AccessibleDescription = null;
            this.button_Touch.AccessibleName = null;
            resources.ApplyResources(this.button_Touch, "button_Touch");
            this.button_Touch.BackgroundImage = null;
            this.button_Touch.Font = null;
            this.button_Touch.Name = "button_Touch";
            this.button_Touch.UseVisualStyleBackColor = true;
            this.button_Touch.Click += new System.EventHandler(this.button_Touch_Click);
            // 
            // Dialog_FileOrTouch
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.button_Touch);
            this.Controls.Add(this.button_File);
            this.Controls.Add(this.button_New);
            this.Controls.Add(this.comboBox_INV_Target);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Icon_imgBox);
            this.Font = null;
            this.Icon = null;
            this.Name = "Dialog_FileOrTouch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.Icon_imgBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox Icon_imgBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_INV_Target;
        private System.Windows.Forms.Button button_New;
        private System.Windows.Forms.Button button_File;
        private System.Windows.Forms.Button button_Touch;
    }
}
