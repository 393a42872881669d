namespace PriroLin
{
    partial class CHSetting
    {
        /// <summary>
        /// デザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// リソースを破棄する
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

        #region Component Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHSetting));
            this.groupBox_CH = new System.Windows.Forms.GroupBox();
            this.label_ViewState = new System.Windows.Forms.Label();
            this.label_InvNo = new System.Windows.Forms.Label();
            this.label_Trigger = new System.Windows.Forms.Label();
            this.label_AnalogFilter = new System.Windows.Forms.Label();
            this.label_LineName = new System.Windows.Forms.Label();
            this.label_ChName = new System.Windows.Forms.Label();
            this.groupBox_CH.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_CH
            // 
            resources.ApplyResources(this.groupBox_CH, "groupBox_CH");
            this.groupBox_CH.Controls.Add(this.label_ViewState);
            this.groupBox_CH.Controls.Add(this.label_InvNo);
            this.groupBox_CH.Controls.Add(this.label_Trigger);
            this.groupBox_CH.Controls.Add(this.label_AnalogFilter);
            this.groupBox_CH.Controls.Add(this.label_LineName);
            this.groupBox_CH.Controls.Add(this.label_ChName);
            this.groupBox_CH.Name = "groupBox_CH";
            this.groupBox_CH.TabStop = false;
            // 
            // label_ViewState
            // 
            resources.ApplyResources(this.label_ViewState, "label_ViewState");
            this.label_ViewState.Name = "label_ViewState";
            // 
            // label_InvNo
            // 
            resources.ApplyResources(this.label_InvNo, "label_InvNo");
            this.label_InvNo.Name = "label_InvNo";
            // 
            // label_Trigger
            // 
            resources.ApplyResources(this.label_Trigger, "label_Trigger");
            this.label_Trigger.Name = "label_Trigger";
            // 
            // label_AnalogFilter
            // 
            resources.ApplyResources(this.label_AnalogFilter, "label_AnalogFilter");
            this.label_AnalogFilter.Name = "label_AnalogFilter";
            // 
            // label_LineName
            // 
            resources.ApplyResources(this.label_LineName, "label_LineName");
            this.label_LineName.AutoEllipsis = true;
            this.label_LineName.Name = "label_LineName";
            // 
            // label_ChName
            // 
            resources.ApplyResources(this.label_ChName, "label_ChName");
            this.label_ChName.Name = "label_ChName";
            // 
            // CHSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_CH);
            this.Name = "CHSetting";
            this.groupBox_CH.ResumeLayout(false);
            this.groupBox_CH.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_CH;
        private System.Windows.Forms.Label label_ViewState;
        private System.Windows.Forms.Label label_InvNo;
        private System.Windows.Forms.Label label_Trigger;
        private System.Windows.Forms.Label label_AnalogFilter;
        private System.Windows.Forms.Label label_LineName;
        private System.Windows.Forms.Label label_ChName;
    }
}
