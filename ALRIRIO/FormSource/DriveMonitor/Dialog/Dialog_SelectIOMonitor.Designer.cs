namespace ALRIRIO.FormSource.DriveMonitor.Dialog
{
    partial class Dialog_SelectIOMonitor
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_SelectIOMonitor));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.inputDataGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.button_closeIOForm = new System.Windows.Forms.Button();
            this.button_saveIOFile = new System.Windows.Forms.Button();
            this.button_openIOFile = new System.Windows.Forms.Button();
            this.outputDataGridView = new System.Windows.Forms.DataGridView();
            this.inputAnalogDataGridView = new System.Windows.Forms.DataGridView();
            this.outputAnalogDataGridView = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDataGridView)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAnalogDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputAnalogDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.inputDataGridView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.outputDataGridView, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.inputAnalogDataGridView, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.outputAnalogDataGridView, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 6, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // inputDataGridView
            // 
            this.inputDataGridView.AccessibleDescription = null;
            this.inputDataGridView.AccessibleName = null;
            this.inputDataGridView.AllowUserToAddRows = false;
            this.inputDataGridView.AllowUserToDeleteRows = false;
            this.inputDataGridView.AllowUserToResizeColumns = false;
            this.inputDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.inputDataGridView, "inputDataGridView");
            this.inputDataGridView.BackgroundImage = null;
            this.inputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.inputDataGridView.ColumnHeadersVisible = false;
            this.inputDataGridView.Font = null;
            this.inputDataGridView.Name = "inputDataGridView";
            this.inputDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.inputDataGridView.RowHeadersVisible = false;
            this.inputDataGridView.RowTemplate.Height = 21;
            this.inputDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridView_CellBeginEdit);
            this.inputDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
            this.inputDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 3);
            this.tableLayoutPanel2.Controls.Add(this.button_closeIOForm, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_saveIOFile, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_openIOFile, 0, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // button_closeIOForm
            // 
            this.button_closeIOForm.AccessibleDescription = null;
            this.button_closeIOForm.AccessibleName = null;
            resources.ApplyResources(this.button_closeIOForm, "button_closeIOForm");
            this.button_closeIOForm.BackgroundImage = null;
            this.button_closeIOForm.Font = null;
            this.button_closeIOForm.Name = "button_closeIOForm";
            this.button_closeIOForm.UseVisualStyleBackColor = true;
            this.button_closeIOForm.Click += new System.EventHandler(this.button_closeIOForm_Click);
            // 
            // button_saveIOFile
            // 
            this.button_saveIOFile.AccessibleDescription = null;
            this.button_saveIOFile.AccessibleName = null;
            resources.ApplyResources(this.button_saveIOFile, "button_saveIOFile");
            this.button_saveIOFile.BackgroundImage = null;
            this.button_saveIOFile.Font = null;
            this.button_saveIOFile.Name = "button_saveIOFile";
            this.button_saveIOFile.UseVisualStyleBackColor = true;
            this.button_saveIOFile.Click += new System.EventHandler(this.button_saveIOFile_Click);
            // 
            // button_openIOFile
            // 
            this.button_openIOFile.AccessibleDescription = null;
            this.button_openIOFile.AccessibleName = null;
            resources.ApplyResources(this.button_openIOFile, "button_openIOFile");
            this.button_openIOFile.BackgroundImage = null;
            this.button_openIOFile.Font = null;
            this.button_openIOFile.Name = "button_openIOFile";
            this.button_openIOFile.UseVisualStyleBackColor = true;
            this.button_openIOFile.Click += new System.EventHandler(this.button_openIOFile_Click);
            // 
            // outputDataGridView
            // 
            this.outputDataGridView.AccessibleDescription = null;
            this.outputDataGridView.AccessibleName = null;
            this.outputDataGridView.AllowUserToAddRows = false;
            this.outputDataGridView.AllowUserToDeleteRows = false;
            this.outputDataGridView.AllowUserToResizeColumns = false;
            this.outputDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.outputDataGridView, "outputDataGridView");
            this.outputDataGridView.BackgroundImage = null;
            this.outputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.outputDataGridView.ColumnHeadersVisible = false;
            this.outputDataGridView.Font = null;
            this.outputDataGridView.Name = "outputDataGridView";
            this.outputDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.outputDataGridView.RowHeadersVisible = false;
            this.outputDataGridView.RowTemplate.Height = 21;
            this.outputDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridView_CellBeginEdit);
            this.outputDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
            this.outputDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            // 
            // inputAnalogDataGridView
            // 
            this.inputAnalogDataGridView.AccessibleDescription = null;
            this.inputAnalogDataGridView.AccessibleName = null;
            this.inputAnalogDataGridView.AllowUserToAddRows = false;
            this.inputAnalogDataGridView.AllowUserToDeleteRows = false;
            this.inputAnalogDataGridView.AllowUserToResizeColumns = false;
            this.inputAnalogDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.inputAnalogDataGridView, "inputAnalogDataGridView");
            this.inputAnalogDataGridView.BackgroundImage = null;
            this.inputAnalogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.inputAnalogDataGridView.ColumnHeadersVisible = false;
            this.inputAnalogDataGridView.Font = null;
            this.inputAnalogDataGridView.Name = "inputAnalogDataGridView";
            this.inputAnalogDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.inputAnalogDataGridView.RowHeadersVisible = false;
            this.inputAnalogDataGridView.RowTemplate.Height = 21;
            this.inputAnalogDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridView_CellBeginEdit);
            this.inputAnalogDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
            this.inputAnalogDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            // 
            // outputAnalogDataGridView
            // 
            this.outputAnalogDataGridView.AccessibleDescription = null;
            this.outputAnalogDataGridView.AccessibleName = null;
            this.outputAnalogDataGridView.AllowUserToAddRows = false;
            this.outputAnalogDataGridView.AllowUserToDeleteRows = false;
            this.outputAnalogDataGridView.AllowUserToResizeColumns = false;
            this.outputAnalogDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.outputAnalogDataGridView, "outputAnalogDataGridView");
            this.outputAnalogDataGridView.BackgroundImage = null;
            this.outputAnalogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.outputAnalogDataGridView.ColumnHeadersVisible = false;
            this.outputAnalogDataGridView.Font = null;
            this.outputAnalogDataGridView.Name = "outputAnalogDataGridView";
            this.outputAnalogDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.outputAnalogDataGridView.RowHeadersVisible = false;
            this.outputAnalogDataGridView.RowTemplate.Height = 21;
            this.outputAnalogDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridView_CellBeginEdit);
            this.outputAnalogDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
            this.outputAnalogDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // Dialog_SelectIOMonitor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_SelectIOMonitor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDataGridView)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.outputDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAnalogDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputAnalogDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button button_openIOFile;
        private System.Windows.Forms.Button button_closeIOForm;
        private System.Windows.Forms.Button button_saveIOFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView inputDataGridView;
        private System.Windows.Forms.DataGridView outputDataGridView;
        private System.Windows.Forms.DataGridView inputAnalogDataGridView;
        private System.Windows.Forms.DataGridView outputAnalogDataGridView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
