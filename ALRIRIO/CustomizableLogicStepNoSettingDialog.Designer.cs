namespace ALRIRIO
{
    partial class CustomizableLogicStepNoSettingDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicStepNoSettingDialog));
            this.label_Explanation = new System.Windows.Forms.Label();
            this.button_AutoAssign = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_StepStatus = new System.Windows.Forms.TextBox();
            this.dataGridView_StepPrioritySetting = new System.Windows.Forms.DataGridView();
            this.button_LayoutReadIn = new System.Windows.Forms.Button();
            this.button_AllFixCancel = new System.Windows.Forms.Button();
            this.contextMenuStrip_StepNo = new CustomizableLogicStepNoContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_StepPrioritySetting)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Explanation
            // 
            resources.ApplyResources(this.label_Explanation, "label_Explanation");
            this.label_Explanation.Name = "label_Explanation";
            // 
            // button_AutoAssign
            // 
            resources.ApplyResources(this.button_AutoAssign, "button_AutoAssign");
            this.button_AutoAssign.Name = "button_AutoAssign";
            this.button_AutoAssign.UseVisualStyleBackColor = true;
            this.button_AutoAssign.Click += new System.EventHandler(this.button_AutoAssign_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // textBox_StepStatus
            // 
            resources.ApplyResources(this.textBox_StepStatus, "textBox_StepStatus");
            this.textBox_StepStatus.Name = "textBox_StepStatus";
            this.textBox_StepStatus.ReadOnly = true;
            this.textBox_StepStatus.TabStop = false;
            // 
            // dataGridView_StepPrioritySetting
            // 
            this.dataGridView_StepPrioritySetting.AllowUserToAddRows = false;
            this.dataGridView_StepPrioritySetting.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridView_StepPrioritySetting, "dataGridView_StepPrioritySetting");
            this.dataGridView_StepPrioritySetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_StepPrioritySetting.Name = "dataGridView_StepPrioritySetting";
            this.dataGridView_StepPrioritySetting.RowTemplate.Height = 21;
            this.dataGridView_StepPrioritySetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_StepPrioritySetting_CellValueChanged);
            this.dataGridView_StepPrioritySetting.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_StepPrioritySetting_CellBeginEdit);
            this.dataGridView_StepPrioritySetting.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_StepPrioritySetting_CellValidated);
            this.dataGridView_StepPrioritySetting.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridView_StepPrioritySetting_CellContextMenuStripNeeded);
            this.dataGridView_StepPrioritySetting.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_StepPrioritySetting_CellValidating);
            this.dataGridView_StepPrioritySetting.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_StepPrioritySetting_CellPainting);
            this.dataGridView_StepPrioritySetting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_StepPrioritySetting_CurrentCellDirtyStateChanged);
            this.dataGridView_StepPrioritySetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_StepPrioritySetting_KeyDown);
            this.dataGridView_StepPrioritySetting.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_StepPrioritySetting_DataBindingComplete);
            // 
            // button_LayoutReadIn
            // 
            resources.ApplyResources(this.button_LayoutReadIn, "button_LayoutReadIn");
            this.button_LayoutReadIn.Name = "button_LayoutReadIn";
            this.button_LayoutReadIn.UseVisualStyleBackColor = true;
            this.button_LayoutReadIn.Click += new System.EventHandler(this.button_LayoutReadIn_Click);
            // 
            // button_AllFixCancel
            // 
            resources.ApplyResources(this.button_AllFixCancel, "button_AllFixCancel");
            this.button_AllFixCancel.Name = "button_AllFixCancel";
            this.button_AllFixCancel.UseVisualStyleBackColor = true;
            this.button_AllFixCancel.Click += new System.EventHandler(this.button_AllFixCancel_Click);
            // 
            // contextMenuStrip_StepNo
            // 
            this.contextMenuStrip_StepNo.Name = "contextMenuStrip_StepNo";
            resources.ApplyResources(this.contextMenuStrip_StepNo, "contextMenuStrip_StepNo");
            this.contextMenuStrip_StepNo.MenuItemClick += new CustomizableLogicStepNoContextMenuStrip.MenuItemEventHandler(this.contextMenuStrip_StepNo_MenuItemClick);
            // 
            // CustomizableLogicStepNoSettingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_AllFixCancel);
            this.Controls.Add(this.dataGridView_StepPrioritySetting);
            this.Controls.Add(this.textBox_StepStatus);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_LayoutReadIn);
            this.Controls.Add(this.label_Explanation);
            this.Controls.Add(this.button_AutoAssign);
            this.Name = "CustomizableLogicStepNoSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomizableLogicStepNoSettingDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_StepPrioritySetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Explanation;
        private System.Windows.Forms.Button button_AutoAssign;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_StepStatus;
        private System.Windows.Forms.DataGridView dataGridView_StepPrioritySetting;
        private System.Windows.Forms.Button button_LayoutReadIn;
        private CustomizableLogicStepNoContextMenuStrip contextMenuStrip_StepNo;
        private System.Windows.Forms.Button button_AllFixCancel;
    }
}
