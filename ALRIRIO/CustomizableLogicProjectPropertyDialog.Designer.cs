namespace ALRIRIO
{
    partial class CustomizableLogicProjectPropertyDialog
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicProjectPropertyDialog));
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_FileName = new System.Windows.Forms.Label();
            this.label_StepNum = new System.Windows.Forms.Label();
            this.label_Region = new System.Windows.Forms.Label();
            this.label_Model = new System.Windows.Forms.Label();
            this.label_Capacity = new System.Windows.Forms.Label();
            this.label_Voltage = new System.Windows.Forms.Label();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.textBox_Model = new System.Windows.Forms.TextBox();
            this.textBox_Region = new System.Windows.Forms.TextBox();
            this.textBox_Voltage = new System.Windows.Forms.TextBox();
            this.textBox_Capacity = new System.Windows.Forms.TextBox();
            this.textBox_StepNum = new System.Windows.Forms.TextBox();
            this.textBox_Explanation = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Edit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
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
            // label_FileName
            // 
            resources.ApplyResources(this.label_FileName, "label_FileName");
            this.label_FileName.Name = "label_FileName";
            // 
            // label_StepNum
            // 
            resources.ApplyResources(this.label_StepNum, "label_StepNum");
            this.label_StepNum.Name = "label_StepNum";
            // 
            // label_Region
            // 
            resources.ApplyResources(this.label_Region, "label_Region");
            this.label_Region.Name = "label_Region";
            // 
            // label_Model
            // 
            resources.ApplyResources(this.label_Model, "label_Model");
            this.label_Model.Name = "label_Model";
            // 
            // label_Capacity
            // 
            resources.ApplyResources(this.label_Capacity, "label_Capacity");
            this.label_Capacity.Name = "label_Capacity";
            // 
            // label_Voltage
            // 
            resources.ApplyResources(this.label_Voltage, "label_Voltage");
            this.label_Voltage.Name = "label_Voltage";
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_FileName, "textBox_FileName");
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.ReadOnly = true;
            // 
            // textBox_Model
            // 
            this.textBox_Model.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Model, "textBox_Model");
            this.textBox_Model.Name = "textBox_Model";
            this.textBox_Model.ReadOnly = true;
            // 
            // textBox_Region
            // 
            this.textBox_Region.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Region, "textBox_Region");
            this.textBox_Region.Name = "textBox_Region";
            this.textBox_Region.ReadOnly = true;
            // 
            // textBox_Voltage
            // 
            this.textBox_Voltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Voltage, "textBox_Voltage");
            this.textBox_Voltage.Name = "textBox_Voltage";
            this.textBox_Voltage.ReadOnly = true;
            // 
            // textBox_Capacity
            // 
            this.textBox_Capacity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Capacity, "textBox_Capacity");
            this.textBox_Capacity.Name = "textBox_Capacity";
            this.textBox_Capacity.ReadOnly = true;
            // 
            // textBox_StepNum
            // 
            this.textBox_StepNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_StepNum, "textBox_StepNum");
            this.textBox_StepNum.Name = "textBox_StepNum";
            this.textBox_StepNum.ReadOnly = true;
            // 
            // textBox_Explanation
            // 
            this.textBox_Explanation.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_Explanation, "textBox_Explanation");
            this.textBox_Explanation.Name = "textBox_Explanation";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Explanation);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_Edit
            // 
            resources.ApplyResources(this.button_Edit, "button_Edit");
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.UseVisualStyleBackColor = true;
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // CustomizableLogicProjectPropertyDialog
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_Edit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_StepNum);
            this.Controls.Add(this.textBox_Capacity);
            this.Controls.Add(this.textBox_Voltage);
            this.Controls.Add(this.textBox_Region);
            this.Controls.Add(this.textBox_Model);
            this.Controls.Add(this.textBox_FileName);
            this.Controls.Add(this.label_StepNum);
            this.Controls.Add(this.label_Region);
            this.Controls.Add(this.label_Model);
            this.Controls.Add(this.label_Capacity);
            this.Controls.Add(this.label_Voltage);
            this.Controls.Add(this.label_FileName);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicProjectPropertyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.Label label_StepNum;
        private System.Windows.Forms.Label label_Region;
        private System.Windows.Forms.Label label_Model;
        private System.Windows.Forms.Label label_Capacity;
        private System.Windows.Forms.Label label_Voltage;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.TextBox textBox_Model;
        private System.Windows.Forms.TextBox textBox_Region;
        private System.Windows.Forms.TextBox textBox_Voltage;
        private System.Windows.Forms.TextBox textBox_Capacity;
        private System.Windows.Forms.TextBox textBox_StepNum;
        private System.Windows.Forms.TextBox textBox_Explanation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Edit;
    }
}
