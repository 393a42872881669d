namespace ALRIRIO.FormSource.DriveMonitor.Dialog
{
    partial class Dialog_SelectOperationMonitor
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_SelectOperationMonitor));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.button_closeOpeForm = new System.Windows.Forms.Button();
            this.button_saveOpeFile = new System.Windows.Forms.Button();
            this.button_openOpeFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.selectDataGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.selectDataGridView, 0, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.button_closeOpeForm, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_saveOpeFile, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_openOpeFile, 0, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // button_closeOpeForm
            // 
            this.button_closeOpeForm.AccessibleDescription = null;
            this.button_closeOpeForm.AccessibleName = null;
            resources.ApplyResources(this.button_closeOpeForm, "button_closeOpeForm");
            this.button_closeOpeForm.BackgroundImage = null;
            this.button_closeOpeForm.Font = null;
            this.button_closeOpeForm.Name = "button_closeOpeForm";
            this.button_closeOpeForm.UseVisualStyleBackColor = true;
            this.button_closeOpeForm.Click += new System.EventHandler(this.button_closeOpeForm_Click);
            // 
            // button_saveOpeFile
            // 
            this.button_saveOpeFile.AccessibleDescription = null;
            this.button_saveOpeFile.AccessibleName = null;
            resources.ApplyResources(this.button_saveOpeFile, "button_saveOpeFile");
            this.button_saveOpeFile.BackgroundImage = null;
            this.button_saveOpeFile.Font = null;
            this.button_saveOpeFile.Name = "button_saveOpeFile";
            this.button_saveOpeFile.UseVisualStyleBackColor = true;
            this.button_saveOpeFile.Click += new System.EventHandler(this.button_saveOpeFile_Click);
            // 
            // button_openOpeFile
            // 
            this.button_openOpeFile.AccessibleDescription = null;
            this.button_openOpeFile.AccessibleName = null;
            resources.ApplyResources(this.button_openOpeFile, "button_openOpeFile");
            this.button_openOpeFile.BackgroundImage = null;
            this.button_openOpeFile.Font = null;
            this.button_openOpeFile.Name = "button_openOpeFile";
            this.button_openOpeFile.UseVisualStyleBackColor = true;
            this.button_openOpeFile.Click += new System.EventHandler(this.button_openOpeFile_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // selectDataGridView
            // 
            this.selectDataGridView.AccessibleDescription = null;
            this.selectDataGridView.AccessibleName = null;
            this.selectDataGridView.AllowUserToAddRows = false;
            this.selectDataGridView.AllowUserToDeleteRows = false;
            this.selectDataGridView.AllowUserToResizeColumns = false;
            this.selectDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.selectDataGridView, "selectDataGridView");
            this.selectDataGridView.BackgroundImage = null;
            this.selectDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.selectDataGridView.ColumnHeadersVisible = false;
            this.selectDataGridView.Font = null;
            this.selectDataGridView.Name = "selectDataGridView";
            this.selectDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.selectDataGridView.RowHeadersVisible = false;
            this.selectDataGridView.RowTemplate.Height = 21;
            this.selectDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.selectDataGridView_CellBeginEdit);
            this.selectDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.selectDataGridView_CellEndEdit);
            this.selectDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.selectDataGridView_EditingControlShowing);
            // 
            // Dialog_SelectOperationMonitor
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
            this.Name = "Dialog_SelectOperationMonitor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button button_openOpeFile;
        private System.Windows.Forms.Button button_closeOpeForm;
        private System.Windows.Forms.Button button_saveOpeFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView selectDataGridView;
    }
}
