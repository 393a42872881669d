namespace ALRIRIO
{
    partial class CustomizableLogicConversionPropertyDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicConversionPropertyDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.textBox_Explanation = new System.Windows.Forms.TextBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Explanation = new System.Windows.Forms.Label();
            this.logicProperty = new ALRIRIO.CustomizableLogicLogicPropertyControl();
            this.radioButton_ConversionManual = new System.Windows.Forms.RadioButton();
            this.groupBox_ConversionFactor = new System.Windows.Forms.GroupBox();
            this.dataGridView_ConversionFactor = new ALRIRIO.CustomizableLogicLogConversionDataGridView();
            this.groupBox_ConversionReferencePoint = new System.Windows.Forms.GroupBox();
            this.dataGridView_ConversionReferencePoint = new ALRIRIO.CustomizableLogicLogConversionDataGridView();
            this.radioButton_ConversionAutoCalculation = new System.Windows.Forms.RadioButton();
            this.label_Parameter2Name = new System.Windows.Forms.Label();
            this.label_Parameter1Name = new System.Windows.Forms.Label();
            this.numericUpDown_Parameter2 = new ALRIRIO.CustomizableLogicParameterNumericUpDown();
            this.numericUpDown_Parameter1 = new ALRIRIO.CustomizableLogicParameterNumericUpDown();
            this.label_Parameter2 = new System.Windows.Forms.Label();
            this.label_Parameter1 = new System.Windows.Forms.Label();
            this.groupBox_ConversionFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConversionFactor)).BeginInit();
            this.groupBox_ConversionReferencePoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConversionReferencePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_Explanation
            // 
            resources.ApplyResources(this.textBox_Explanation, "textBox_Explanation");
            this.textBox_Explanation.AcceptsReturn = true;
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
            // logicProperty
            // 
            resources.ApplyResources(this.logicProperty, "logicProperty");
            this.logicProperty.FunctionCode = global::ALRIRIO.Properties.Resources.String1;
            this.logicProperty.FunctionName = "";
            this.logicProperty.Name = "logicProperty";
            this.logicProperty.StepNo = -1;
            // 
            // radioButton_ConversionManual
            // 
            resources.ApplyResources(this.radioButton_ConversionManual, "radioButton_ConversionManual");
            this.radioButton_ConversionManual.Name = "radioButton_ConversionManual";
            this.radioButton_ConversionManual.UseVisualStyleBackColor = true;
            this.radioButton_ConversionManual.CheckedChanged += new System.EventHandler(this.radioButton_ConversionManual_CheckedChanged);
            // 
            // groupBox_ConversionFactor
            // 
            resources.ApplyResources(this.groupBox_ConversionFactor, "groupBox_ConversionFactor");
            this.groupBox_ConversionFactor.Controls.Add(this.dataGridView_ConversionFactor);
            this.groupBox_ConversionFactor.Name = "groupBox_ConversionFactor";
            this.groupBox_ConversionFactor.TabStop = false;
            // 
            // dataGridView_ConversionFactor
            // 
            this.dataGridView_ConversionFactor.AllowUserToAddRows = false;
            this.dataGridView_ConversionFactor.AllowUserToResizeColumns = false;
            this.dataGridView_ConversionFactor.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_ConversionFactor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_ConversionFactor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView_ConversionFactor, "dataGridView_ConversionFactor");
            this.dataGridView_ConversionFactor.Name = "dataGridView_ConversionFactor";
            this.dataGridView_ConversionFactor.RowHeadersVisible = false;
            this.dataGridView_ConversionFactor.RowTemplate.Height = 21;
            this.dataGridView_ConversionFactor.TabStop = false;
            // 
            // groupBox_ConversionReferencePoint
            // 
            resources.ApplyResources(this.groupBox_ConversionReferencePoint, "groupBox_ConversionReferencePoint");
            this.groupBox_ConversionReferencePoint.Controls.Add(this.dataGridView_ConversionReferencePoint);
            this.groupBox_ConversionReferencePoint.Name = "groupBox_ConversionReferencePoint";
            this.groupBox_ConversionReferencePoint.TabStop = false;
            // 
            // dataGridView_ConversionReferencePoint
            // 
            this.dataGridView_ConversionReferencePoint.AllowUserToAddRows = false;
            this.dataGridView_ConversionReferencePoint.AllowUserToResizeColumns = false;
            this.dataGridView_ConversionReferencePoint.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_ConversionReferencePoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_ConversionReferencePoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView_ConversionReferencePoint, "dataGridView_ConversionReferencePoint");
            this.dataGridView_ConversionReferencePoint.Name = "dataGridView_ConversionReferencePoint";
            this.dataGridView_ConversionReferencePoint.RowHeadersVisible = false;
            this.dataGridView_ConversionReferencePoint.RowTemplate.Height = 21;
            this.dataGridView_ConversionReferencePoint.TabStop = false;
            // 
            // radioButton_ConversionAutoCalculation
            // 
            resources.ApplyResources(this.radioButton_ConversionAutoCalculation, "radioButton_ConversionAutoCalculation");
            this.radioButton_ConversionAutoCalculation.Name = "radioButton_ConversionAutoCalculation";
            this.radioButton_ConversionAutoCalculation.UseVisualStyleBackColor = true;
            this.radioButton_ConversionAutoCalculation.CheckedChanged += new System.EventHandler(this.radioButton_ConversionAutoCalculation_CheckedChanged);
            // 
            // label_Parameter2Name
            // 
            resources.ApplyResources(this.label_Parameter2Name, "label_Parameter2Name");
            this.label_Parameter2Name.Name = "label_Parameter2Name";
            // 
            // label_Parameter1Name
            // 
            resources.ApplyResources(this.label_Parameter1Name, "label_Parameter1Name");
            this.label_Parameter1Name.Name = "label_Parameter1Name";
            // 
            // numericUpDown_Parameter2
            // 
            this.numericUpDown_Parameter2.DataFormat = ((ushort)(0));
            resources.ApplyResources(this.numericUpDown_Parameter2, "numericUpDown_Parameter2");
            this.numericUpDown_Parameter2.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.numericUpDown_Parameter2.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147352576});
            this.numericUpDown_Parameter2.Name = "numericUpDown_Parameter2";
            this.numericUpDown_Parameter2.UpDownMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_Parameter2.UpDownMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // numericUpDown_Parameter1
            // 
            this.numericUpDown_Parameter1.DataFormat = ((ushort)(0));
            resources.ApplyResources(this.numericUpDown_Parameter1, "numericUpDown_Parameter1");
            this.numericUpDown_Parameter1.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.numericUpDown_Parameter1.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147352576});
            this.numericUpDown_Parameter1.Name = "numericUpDown_Parameter1";
            this.numericUpDown_Parameter1.UpDownMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_Parameter1.UpDownMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label_Parameter2
            // 
            resources.ApplyResources(this.label_Parameter2, "label_Parameter2");
            this.label_Parameter2.Name = "label_Parameter2";
            // 
            // label_Parameter1
            // 
            resources.ApplyResources(this.label_Parameter1, "label_Parameter1");
            this.label_Parameter1.Name = "label_Parameter1";
            // 
            // CustomizableLogicConversionPropertyDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Parameter2Name);
            this.Controls.Add(this.label_Parameter1Name);
            this.Controls.Add(this.numericUpDown_Parameter2);
            this.Controls.Add(this.numericUpDown_Parameter1);
            this.Controls.Add(this.label_Parameter2);
            this.Controls.Add(this.label_Parameter1);
            this.Controls.Add(this.radioButton_ConversionAutoCalculation);
            this.Controls.Add(this.groupBox_ConversionReferencePoint);
            this.Controls.Add(this.groupBox_ConversionFactor);
            this.Controls.Add(this.radioButton_ConversionManual);
            this.Controls.Add(this.textBox_Explanation);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Explanation);
            this.Controls.Add(this.logicProperty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicConversionPropertyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CustomizableLogicConversionPropertyDialog_Load);
            this.groupBox_ConversionFactor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConversionFactor)).EndInit();
            this.groupBox_ConversionReferencePoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConversionReferencePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Explanation;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_Explanation;
        private CustomizableLogicLogicPropertyControl logicProperty;
        private System.Windows.Forms.RadioButton radioButton_ConversionManual;
        private System.Windows.Forms.GroupBox groupBox_ConversionFactor;
        private System.Windows.Forms.GroupBox groupBox_ConversionReferencePoint;
        private CustomizableLogicLogConversionDataGridView dataGridView_ConversionFactor;
        private CustomizableLogicLogConversionDataGridView dataGridView_ConversionReferencePoint;
        private System.Windows.Forms.RadioButton radioButton_ConversionAutoCalculation;
        private System.Windows.Forms.Label label_Parameter2Name;
        private System.Windows.Forms.Label label_Parameter1Name;
        private CustomizableLogicParameterNumericUpDown numericUpDown_Parameter2;
        private CustomizableLogicParameterNumericUpDown numericUpDown_Parameter1;
        private System.Windows.Forms.Label label_Parameter2;
        private System.Windows.Forms.Label label_Parameter1;
    }
}
