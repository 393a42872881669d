namespace ALRIRIO
{
    partial class CustomizableLogicLogicPropertyControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicLogicPropertyControl));
            this.groupBox_Step = new System.Windows.Forms.GroupBox();
            this.textBox_Output = new System.Windows.Forms.TextBox();
            this.label_Output = new System.Windows.Forms.Label();
            this.textBox_StepNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Logic = new System.Windows.Forms.Label();
            this.textBox_FunctionCode = new System.Windows.Forms.TextBox();
            this.textBox_FunctionName = new System.Windows.Forms.TextBox();
            this.label_FunctionCode = new System.Windows.Forms.Label();
            this.label_FunctionName = new System.Windows.Forms.Label();
            this.groupBox_Step.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Step
            // 
            this.groupBox_Step.Controls.Add(this.textBox_Output);
            this.groupBox_Step.Controls.Add(this.label_Output);
            this.groupBox_Step.Controls.Add(this.textBox_StepNo);
            this.groupBox_Step.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox_Step, "groupBox_Step");
            this.groupBox_Step.Name = "groupBox_Step";
            this.groupBox_Step.TabStop = false;
            // 
            // textBox_Output
            // 
            resources.ApplyResources(this.textBox_Output, "textBox_Output");
            this.textBox_Output.Name = "textBox_Output";
            this.textBox_Output.ReadOnly = true;
            // 
            // label_Output
            // 
            resources.ApplyResources(this.label_Output, "label_Output");
            this.label_Output.Name = "label_Output";
            // 
            // textBox_StepNo
            // 
            resources.ApplyResources(this.textBox_StepNo, "textBox_StepNo");
            this.textBox_StepNo.Name = "textBox_StepNo";
            this.textBox_StepNo.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_Logic
            // 
            resources.ApplyResources(this.label_Logic, "label_Logic");
            this.label_Logic.Name = "label_Logic";
            // 
            // textBox_FunctionCode
            // 
            resources.ApplyResources(this.textBox_FunctionCode, "textBox_FunctionCode");
            this.textBox_FunctionCode.Name = "textBox_FunctionCode";
            this.textBox_FunctionCode.ReadOnly = true;
            // 
            // textBox_FunctionName
            // 
            resources.ApplyResources(this.textBox_FunctionName, "textBox_FunctionName");
            this.textBox_FunctionName.Name = "textBox_FunctionName";
            this.textBox_FunctionName.ReadOnly = true;
            // 
            // label_FunctionCode
            // 
            resources.ApplyResources(this.label_FunctionCode, "label_FunctionCode");
            this.label_FunctionCode.Name = "label_FunctionCode";
            // 
            // label_FunctionName
            // 
            resources.ApplyResources(this.label_FunctionName, "label_FunctionName");
            this.label_FunctionName.Name = "label_FunctionName";
            // 
            // CustomizableLogicLogicPropertyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_FunctionName);
            this.Controls.Add(this.textBox_FunctionName);
            this.Controls.Add(this.label_FunctionCode);
            this.Controls.Add(this.groupBox_Step);
            this.Controls.Add(this.textBox_FunctionCode);
            this.Controls.Add(this.label_Logic);
            this.Name = "CustomizableLogicLogicPropertyControl";
            this.groupBox_Step.ResumeLayout(false);
            this.groupBox_Step.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Step;
        private System.Windows.Forms.TextBox textBox_StepNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Logic;
        private System.Windows.Forms.TextBox textBox_FunctionCode;
        private System.Windows.Forms.TextBox textBox_FunctionName;
        private System.Windows.Forms.Label label_FunctionCode;
        private System.Windows.Forms.Label label_FunctionName;
        private System.Windows.Forms.TextBox textBox_Output;
        private System.Windows.Forms.Label label_Output;
    }
}
