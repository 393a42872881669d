using ALRIRIO.Properties;
namespace ALRIRIO
{
    partial class CustomizableLogicFunctionCodeProrertyDialog
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicFunctionCodeProrertyDialog));
            this.textBox_Explanation = new System.Windows.Forms.TextBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Explanation = new System.Windows.Forms.Label();
            this.label_FunctionCodeNo = new System.Windows.Forms.Label();
            this.label_FunctionCodeType = new System.Windows.Forms.Label();
            this.label_FunctionCodeName = new System.Windows.Forms.Label();
            this.textBox_FunctionName = new System.Windows.Forms.TextBox();
            this.comboBox_FunctionCodeType = new CustomizableLogicFunctionCodeTypeComboBox();
            this.logicProperty = new CustomizableLogicLogicPropertyControl();
            this.comboBox_FunctionNo = new System.Windows.Forms.ComboBox();
            this.logicSelectControl = new ALRIRIO.CustomizableLogicLogicSelectControl();
            this.SuspendLayout();
            // 
            // textBox_Explanation
            // 
            this.textBox_Explanation.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_Explanation, "textBox_Explanation");
            this.textBox_Explanation.Name = "textBox_Explanation";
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
            // label_Explanation
            // 
            resources.ApplyResources(this.label_Explanation, "label_Explanation");
            this.label_Explanation.Name = "label_Explanation";
            // 
            // label_FunctionCodeNo
            // 
            resources.ApplyResources(this.label_FunctionCodeNo, "label_FunctionCodeNo");
            this.label_FunctionCodeNo.Name = "label_FunctionCodeNo";
            // 
            // label_FunctionCodeType
            // 
            resources.ApplyResources(this.label_FunctionCodeType, "label_FunctionCodeType");
            this.label_FunctionCodeType.Name = "label_FunctionCodeType";
            // 
            // label_FunctionCodeName
            // 
            resources.ApplyResources(this.label_FunctionCodeName, "label_FunctionCodeName");
            this.label_FunctionCodeName.Name = "label_FunctionCodeName";
            // 
            // textBox_FunctionName
            // 
            resources.ApplyResources(this.textBox_FunctionName, "textBox_FunctionName");
            this.textBox_FunctionName.Name = "textBox_FunctionName";
            this.textBox_FunctionName.ReadOnly = true;
            // 
            // comboBox_FunctionCodeType
            // 
            this.comboBox_FunctionCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FunctionCodeType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_FunctionCodeType, "comboBox_FunctionCodeType");
            this.comboBox_FunctionCodeType.Name = "comboBox_FunctionCodeType";
            this.comboBox_FunctionCodeType.SelectedIndexChanged += new System.EventHandler(this.comboBox_FunctionCodeType_SelectedIndexChanged);
            // 
            // logicProperty
            // 
            this.logicProperty.FunctionCode = Resources.String1;
            this.logicProperty.FunctionName = "";
            resources.ApplyResources(this.logicProperty, "logicProperty");
            this.logicProperty.Name = "logicProperty";
            this.logicProperty.StepNo = -1;
            // 
            // comboBox_FunctionNo
            // 
            this.comboBox_FunctionNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FunctionNo.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_FunctionNo, "comboBox_FunctionNo");
            this.comboBox_FunctionNo.Name = "comboBox_FunctionNo";
            this.comboBox_FunctionNo.SelectedIndexChanged += new System.EventHandler(this.comboBox_FunctionNo_SelectedIndexChanged);
            // 
            // logicSelectControl
            // 
            resources.ApplyResources(this.logicSelectControl, "logicSelectControl");
            this.logicSelectControl.Name = "logicSelectControl";
            // 
            // CustomizableLogicFunctionCodeProrertyDialog
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.logicSelectControl);
            this.Controls.Add(this.comboBox_FunctionNo);
            this.Controls.Add(this.comboBox_FunctionCodeType);
            this.Controls.Add(this.textBox_FunctionName);
            this.Controls.Add(this.textBox_Explanation);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Explanation);
            this.Controls.Add(this.label_FunctionCodeName);
            this.Controls.Add(this.label_FunctionCodeNo);
            this.Controls.Add(this.label_FunctionCodeType);
            this.Controls.Add(this.logicProperty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicFunctionCodeProrertyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Explanation;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_Explanation;
        private System.Windows.Forms.Label label_FunctionCodeNo;
        private System.Windows.Forms.Label label_FunctionCodeType;
        private CustomizableLogicLogicPropertyControl logicProperty;
        private System.Windows.Forms.Label label_FunctionCodeName;
        private System.Windows.Forms.TextBox textBox_FunctionName;
        private CustomizableLogicFunctionCodeTypeComboBox comboBox_FunctionCodeType;
        private System.Windows.Forms.ComboBox comboBox_FunctionNo;
        private CustomizableLogicLogicSelectControl logicSelectControl;
    }
}
