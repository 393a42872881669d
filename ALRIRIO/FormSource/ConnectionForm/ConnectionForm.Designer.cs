namespace ALRIRIO.FormSource.ConnectionForm
{
    partial class ConnectionForm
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle_HeaderNO = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle_DispKinnd = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridConnect = new System.Windows.Forms.DataGridView();
            this.Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HeaderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderKisyu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonConnectCheck = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridConnect
            // 
            this.dataGridConnect.AllowUserToAddRows = false;
            this.dataGridConnect.AllowUserToDeleteRows = false;
            this.dataGridConnect.AllowUserToResizeRows = false;
            this.dataGridConnect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridConnect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check,
            this.HeaderNo,
            this.HeaderState,
            this.HeaderKisyu,
            this.HeaderName,
            this.HeaderCode});
            resources.ApplyResources(this.dataGridConnect, "dataGridConnect");
            this.dataGridConnect.MultiSelect = false;
            this.dataGridConnect.Name = "dataGridConnect";
            this.dataGridConnect.RowHeadersVisible = false;
            this.dataGridConnect.RowTemplate.Height = 21;
            this.dataGridConnect.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridConnect_CellDoubleClick);
            this.dataGridConnect.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridConnect_CellContentClick);
            // 
            // Check
            // 
            this.Check.FalseValue = "False";
            this.Check.Frozen = true;
            resources.ApplyResources(this.Check, "Check");
            this.Check.IndeterminateValue = "";
            this.Check.Name = "Check";
            this.Check.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Check.TrueValue = "True";
            // 
            // HeaderNo
            // 
            this.HeaderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle_HeaderNO.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.HeaderNo.DefaultCellStyle = dataGridViewCellStyle_HeaderNO;
            this.HeaderNo.Frozen = true;
            resources.ApplyResources(this.HeaderNo, "HeaderNo");
            this.HeaderNo.Name = "HeaderNo";
            this.HeaderNo.ReadOnly = true;
            this.HeaderNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HeaderNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HeaderState
            // 
            resources.ApplyResources(this.HeaderState, "HeaderState");
            this.HeaderState.Name = "HeaderState";
            this.HeaderState.ReadOnly = true;
            // 
            // HeaderKisyu
            // 
            resources.ApplyResources(this.HeaderKisyu, "HeaderKisyu");
            this.HeaderKisyu.Name = "HeaderKisyu";
            this.HeaderKisyu.ReadOnly = true;
            // 
            // HeaderName
            // 
            resources.ApplyResources(this.HeaderName, "HeaderName");
            this.HeaderName.Name = "HeaderName";
            this.HeaderName.ReadOnly = true;
            // 
            // HeaderCode
            // 
            dataGridViewCellStyle_DispKinnd.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.HeaderCode.DefaultCellStyle = dataGridViewCellStyle_DispKinnd;
            resources.ApplyResources(this.HeaderCode, "HeaderCode");
            this.HeaderCode.Name = "HeaderCode";
            this.HeaderCode.ReadOnly = true;
            // 
            // buttonConnectCheck
            // 
            resources.ApplyResources(this.buttonConnectCheck, "buttonConnectCheck");
            this.buttonConnectCheck.Name = "buttonConnectCheck";
            this.buttonConnectCheck.UseVisualStyleBackColor = true;
            this.buttonConnectCheck.Click += new System.EventHandler(this.buttonConnectCheck_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSetting
            // 
            resources.ApplyResources(this.buttonSetting, "buttonSetting");
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.UseVisualStyleBackColor = true;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // ConnectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonSetting);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonConnectCheck);
            this.Controls.Add(this.dataGridConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ConnectionForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectionForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridConnect)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonConnectCheck;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.DataGridView dataGridConnect;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderState;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderKisyu;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderCode;
    }
}
