namespace ALRIRIO
{
    partial class CustomizableLogicInverterSelectDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicInverterSelectDialog));
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.comboBox_Region = new System.Windows.Forms.ComboBox();
            this.label_Region = new System.Windows.Forms.Label();
            this.comboBox_Model = new System.Windows.Forms.ComboBox();
            this.label_Model = new System.Windows.Forms.Label();
            this.comboBox_Capacity = new System.Windows.Forms.ComboBox();
            this.label_Capacity = new System.Windows.Forms.Label();
            this.comboBox_Voltage = new System.Windows.Forms.ComboBox();
            this.label_Voltage = new System.Windows.Forms.Label();
            this.comboBox_StepNum = new System.Windows.Forms.ComboBox();
            this.label_StepNum = new System.Windows.Forms.Label();
            this.splitterLine1 = new CustomControl.SplitterLine();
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
            // comboBox_Region
            // 
            this.comboBox_Region.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Region.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Region, "comboBox_Region");
            this.comboBox_Region.Name = "comboBox_Region";
            this.comboBox_Region.SelectedIndexChanged += new System.EventHandler(this.comboBox_Region_SelectedIndexChanged);
            // 
            // label_Region
            // 
            resources.ApplyResources(this.label_Region, "label_Region");
            this.label_Region.Name = "label_Region";
            // 
            // comboBox_Model
            // 
            this.comboBox_Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Model.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Model, "comboBox_Model");
            this.comboBox_Model.Name = "comboBox_Model";
            this.comboBox_Model.SelectedIndexChanged += new System.EventHandler(this.comboBox_Model_SelectedIndexChanged);
            // 
            // label_Model
            // 
            resources.ApplyResources(this.label_Model, "label_Model");
            this.label_Model.Name = "label_Model";
            // 
            // comboBox_Capacity
            // 
            this.comboBox_Capacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Capacity.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Capacity, "comboBox_Capacity");
            this.comboBox_Capacity.Name = "comboBox_Capacity";
            this.comboBox_Capacity.SelectedIndexChanged += new System.EventHandler(this.comboBox_Capacity_SelectedIndexChanged);
            // 
            // label_Capacity
            // 
            resources.ApplyResources(this.label_Capacity, "label_Capacity");
            this.label_Capacity.Name = "label_Capacity";
            // 
            // comboBox_Voltage
            // 
            this.comboBox_Voltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Voltage.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Voltage, "comboBox_Voltage");
            this.comboBox_Voltage.Name = "comboBox_Voltage";
            this.comboBox_Voltage.SelectedIndexChanged += new System.EventHandler(this.comboBox_Voltage_SelectedIndexChanged);
            // 
            // label_Voltage
            // 
            resources.ApplyResources(this.label_Voltage, "label_Voltage");
            this.label_Voltage.Name = "label_Voltage";
            // 
            // comboBox_StepNum
            // 
            this.comboBox_StepNum.DisplayMember = "StepNum";
            this.comboBox_StepNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StepNum.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_StepNum, "comboBox_StepNum");
            this.comboBox_StepNum.Name = "comboBox_StepNum";
            this.comboBox_StepNum.ValueMember = "StepNum";
            this.comboBox_StepNum.SelectedIndexChanged += new System.EventHandler(this.comboBox_StepNum_SelectedIndexChanged);
            // 
            // label_StepNum
            // 
            resources.ApplyResources(this.label_StepNum, "label_StepNum");
            this.label_StepNum.Name = "label_StepNum";
            // 
            // splitterLine1
            // 
            this.splitterLine1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.splitterLine1, "splitterLine1");
            this.splitterLine1.MinimumSize = new System.Drawing.Size(6, 6);
            this.splitterLine1.Name = "splitterLine1";
            // 
            // CustomizableLogicInvererSelectDialog
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.splitterLine1);
            this.Controls.Add(this.label_StepNum);
            this.Controls.Add(this.comboBox_StepNum);
            this.Controls.Add(this.comboBox_Region);
            this.Controls.Add(this.label_Region);
            this.Controls.Add(this.comboBox_Model);
            this.Controls.Add(this.label_Model);
            this.Controls.Add(this.comboBox_Capacity);
            this.Controls.Add(this.label_Capacity);
            this.Controls.Add(this.comboBox_Voltage);
            this.Controls.Add(this.label_Voltage);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicInvererSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.ComboBox comboBox_Region;
        private System.Windows.Forms.Label label_Region;
        private System.Windows.Forms.ComboBox comboBox_Model;
        private System.Windows.Forms.Label label_Model;
        private System.Windows.Forms.ComboBox comboBox_Capacity;
        private System.Windows.Forms.Label label_Capacity;
        private System.Windows.Forms.ComboBox comboBox_Voltage;
        private System.Windows.Forms.Label label_Voltage;
        private System.Windows.Forms.ComboBox comboBox_StepNum;
        private System.Windows.Forms.Label label_StepNum;
        private CustomControl.SplitterLine splitterLine1;
    }
}
