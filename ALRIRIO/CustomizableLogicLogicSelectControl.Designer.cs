namespace ALRIRIO
{
    partial class CustomizableLogicLogicSelectControl
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicLogicSelectControl));
            this.groupBox_LogicSelect = new System.Windows.Forms.GroupBox();
            this.label_Input1 = new System.Windows.Forms.Label();
            this.panel_Input3 = new System.Windows.Forms.Panel();
            this.radioButton_Input3Open = new System.Windows.Forms.RadioButton();
            this.radioButton_Input3Close = new System.Windows.Forms.RadioButton();
            this.label_Logic = new System.Windows.Forms.Label();
            this.panel_Input2 = new System.Windows.Forms.Panel();
            this.radioButton_Input2Open = new System.Windows.Forms.RadioButton();
            this.radioButton_Input2Close = new System.Windows.Forms.RadioButton();
            this.label_Input2 = new System.Windows.Forms.Label();
            this.panel_Input1 = new System.Windows.Forms.Panel();
            this.radioButton_Input1Open = new System.Windows.Forms.RadioButton();
            this.radioButton_Input1Close = new System.Windows.Forms.RadioButton();
            this.groupBox_LogicSelect.SuspendLayout();
            this.panel_Input3.SuspendLayout();
            this.panel_Input2.SuspendLayout();
            this.panel_Input1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_LogicSelect
            // 
            resources.ApplyResources(this.groupBox_LogicSelect, "groupBox_LogicSelect");
            this.groupBox_LogicSelect.Controls.Add(this.label_Input1);
            this.groupBox_LogicSelect.Controls.Add(this.panel_Input3);
            this.groupBox_LogicSelect.Controls.Add(this.label_Logic);
            this.groupBox_LogicSelect.Controls.Add(this.panel_Input2);
            this.groupBox_LogicSelect.Controls.Add(this.label_Input2);
            this.groupBox_LogicSelect.Controls.Add(this.panel_Input1);
            this.groupBox_LogicSelect.Name = "groupBox_LogicSelect";
            this.groupBox_LogicSelect.TabStop = false;
            // 
            // label_Input1
            // 
            resources.ApplyResources(this.label_Input1, "label_Input1");
            this.label_Input1.Name = "label_Input1";
            // 
            // panel_Input3
            // 
            this.panel_Input3.Controls.Add(this.radioButton_Input3Open);
            this.panel_Input3.Controls.Add(this.radioButton_Input3Close);
            resources.ApplyResources(this.panel_Input3, "panel_Input3");
            this.panel_Input3.Name = "panel_Input3";
            // 
            // radioButton_Input3Open
            // 
            resources.ApplyResources(this.radioButton_Input3Open, "radioButton_Input3Open");
            this.radioButton_Input3Open.Checked = true;
            this.radioButton_Input3Open.Name = "radioButton_Input3Open";
            this.radioButton_Input3Open.TabStop = true;
            this.radioButton_Input3Open.UseVisualStyleBackColor = true;
            // 
            // radioButton_Input3Close
            // 
            resources.ApplyResources(this.radioButton_Input3Close, "radioButton_Input3Close");
            this.radioButton_Input3Close.Name = "radioButton_Input3Close";
            this.radioButton_Input3Close.UseVisualStyleBackColor = true;
            // 
            // label_Logic
            // 
            resources.ApplyResources(this.label_Logic, "label_Logic");
            this.label_Logic.Name = "label_Logic";
            // 
            // panel_Input2
            // 
            this.panel_Input2.Controls.Add(this.radioButton_Input2Open);
            this.panel_Input2.Controls.Add(this.radioButton_Input2Close);
            resources.ApplyResources(this.panel_Input2, "panel_Input2");
            this.panel_Input2.Name = "panel_Input2";
            // 
            // radioButton_Input2Open
            // 
            resources.ApplyResources(this.radioButton_Input2Open, "radioButton_Input2Open");
            this.radioButton_Input2Open.Checked = true;
            this.radioButton_Input2Open.Name = "radioButton_Input2Open";
            this.radioButton_Input2Open.TabStop = true;
            this.radioButton_Input2Open.UseVisualStyleBackColor = true;
            // 
            // radioButton_Input2Close
            // 
            resources.ApplyResources(this.radioButton_Input2Close, "radioButton_Input2Close");
            this.radioButton_Input2Close.Name = "radioButton_Input2Close";
            this.radioButton_Input2Close.UseVisualStyleBackColor = true;
            // 
            // label_Input2
            // 
            resources.ApplyResources(this.label_Input2, "label_Input2");
            this.label_Input2.Name = "label_Input2";
            // 
            // panel_Input1
            // 
            this.panel_Input1.Controls.Add(this.radioButton_Input1Open);
            this.panel_Input1.Controls.Add(this.radioButton_Input1Close);
            resources.ApplyResources(this.panel_Input1, "panel_Input1");
            this.panel_Input1.Name = "panel_Input1";
            // 
            // radioButton_Input1Open
            // 
            resources.ApplyResources(this.radioButton_Input1Open, "radioButton_Input1Open");
            this.radioButton_Input1Open.Checked = true;
            this.radioButton_Input1Open.Name = "radioButton_Input1Open";
            this.radioButton_Input1Open.TabStop = true;
            this.radioButton_Input1Open.UseVisualStyleBackColor = true;
            // 
            // radioButton_Input1Close
            // 
            resources.ApplyResources(this.radioButton_Input1Close, "radioButton_Input1Close");
            this.radioButton_Input1Close.Name = "radioButton_Input1Close";
            this.radioButton_Input1Close.UseVisualStyleBackColor = true;
            // 
            // CustomizableLogicLogicSelectControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_LogicSelect);
            this.Name = "CustomizableLogicLogicLogicSelectControl";
            this.groupBox_LogicSelect.ResumeLayout(false);
            this.groupBox_LogicSelect.PerformLayout();
            this.panel_Input3.ResumeLayout(false);
            this.panel_Input3.PerformLayout();
            this.panel_Input2.ResumeLayout(false);
            this.panel_Input2.PerformLayout();
            this.panel_Input1.ResumeLayout(false);
            this.panel_Input1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_LogicSelect;
        private System.Windows.Forms.Label label_Input1;
        private System.Windows.Forms.Panel panel_Input3;
        private System.Windows.Forms.RadioButton radioButton_Input3Open;
        private System.Windows.Forms.RadioButton radioButton_Input3Close;
        private System.Windows.Forms.Label label_Logic;
        private System.Windows.Forms.Panel panel_Input2;
        private System.Windows.Forms.RadioButton radioButton_Input2Open;
        private System.Windows.Forms.RadioButton radioButton_Input2Close;
        private System.Windows.Forms.Label label_Input2;
        private System.Windows.Forms.Panel panel_Input1;
        private System.Windows.Forms.RadioButton radioButton_Input1Open;
        private System.Windows.Forms.RadioButton radioButton_Input1Close;
    }
}
