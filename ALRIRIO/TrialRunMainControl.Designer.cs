namespace ALRIRIO
{
    partial class TrialRunMainControl
    {
        /// <summary>
        /// 必要なデザイナ変数です
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialRunMainControl));
            this.checkBox_Fwd = new ALRIRIO.TrialRunDriveCheckBox();
            this.checkBox_Rev = new ALRIRIO.TrialRunDriveCheckBox();
            this.comboBox_InstructionSwitch = new ALRIRIO.InstructionSwitchComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.upDown_FrequencyInstruction = new ALRIRIO.FrequencyInstructionUpDown();
            this.comboBox_INV_Target = new ALRIRIO.INVTargetComboBox();
            this.button_UpdateInverter = new System.Windows.Forms.Button();
            this.button_FrequencyInstruction = new ALRIRIO.TrialRunUpdateButton();
            this.button_InstructionSwitch = new ALRIRIO.TrialRunUpdateButton();
            this.checkBox_Stp = new ALRIRIO.TrialRunDriveCheckBox();
            this.checkBox_Rst = new ALRIRIO.TrialRunDriveCheckBox();
            this.backgroundWorker = new ALRIRIO.TrialRunMonitorWorker();
            this.timer_MonitorRestart = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.upDown_FrequencyInstruction)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_Fwd
            // 
            resources.ApplyResources(this.checkBox_Fwd, "checkBox_Fwd");
            this.checkBox_Fwd.BackColor = System.Drawing.Color.Green;
            this.checkBox_Fwd.CheckedBackColor = System.Drawing.Color.FromArgb(0, 240, 0);
            this.checkBox_Fwd.CheckedBoldFont = true;
            this.checkBox_Fwd.CheckedForeColor = System.Drawing.Color.White;
            this.checkBox_Fwd.DisabledBackColor = System.Drawing.Color.FromArgb(0, 90, 0);
            this.checkBox_Fwd.DisabledCheckedBackColor = System.Drawing.Color.FromArgb(0, 190, 0);
            this.checkBox_Fwd.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBox_Fwd.InstructionName = "FWD";
            this.checkBox_Fwd.Name = "checkBox_Fwd";
            this.checkBox_Fwd.NormalBackColor = System.Drawing.Color.FromArgb(0, 140, 0);
            this.checkBox_Fwd.NormalForeColor = System.Drawing.Color.Gainsboro;
            this.checkBox_Fwd.Tag = "";
            this.checkBox_Fwd.UseVisualStyleBackColor = false;
            this.checkBox_Fwd.Click += new System.EventHandler(this.checkBox_Drive_Click);
            // 
            // checkBox_Rev
            // 
            resources.ApplyResources(this.checkBox_Rev, "checkBox_Rev");
            this.checkBox_Rev.BackColor = System.Drawing.Color.Green;
            this.checkBox_Rev.CheckedBackColor = System.Drawing.Color.FromArgb(0, 240, 0);
            this.checkBox_Rev.CheckedBoldFont = true;
            this.checkBox_Rev.CheckedForeColor = System.Drawing.Color.White;
            this.checkBox_Rev.DisabledBackColor = System.Drawing.Color.FromArgb(0, 90, 0);
            this.checkBox_Rev.DisabledCheckedBackColor = System.Drawing.Color.FromArgb(0, 190, 0);
            this.checkBox_Rev.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBox_Rev.InstructionName = "REV";
            this.checkBox_Rev.Name = "checkBox_Rev";
            this.checkBox_Rev.NormalBackColor = System.Drawing.Color.FromArgb(0, 140, 0);
            this.checkBox_Rev.NormalForeColor = System.Drawing.Color.Gainsboro;
            this.checkBox_Rev.Tag = "";
            this.checkBox_Rev.UseVisualStyleBackColor = false;
            this.checkBox_Rev.Click += new System.EventHandler(this.checkBox_Drive_Click);
            // 
            // comboBox_InstructionSwitch
            // 
            this.comboBox_InstructionSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InstructionSwitch.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_InstructionSwitch, "comboBox_InstructionSwitch");
            this.comboBox_InstructionSwitch.Name = "comboBox_InstructionSwitch";
            this.comboBox_InstructionSwitch.TargetFunction = null;
            this.toolTip.SetToolTip(this.comboBox_InstructionSwitch, resources.GetString("comboBox_InstructionSwitch.ToolTip"));
            this.comboBox_InstructionSwitch.SelectedIndexChanged += new System.EventHandler(this.comboBox_InstructionSwitch_SelectedIndexChanged);
            // 
            // upDown_FrequencyInstruction
            // 
            this.upDown_FrequencyInstruction.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            resources.ApplyResources(this.upDown_FrequencyInstruction, "upDown_FrequencyInstruction");
            this.upDown_FrequencyInstruction.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.upDown_FrequencyInstruction.Minimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.upDown_FrequencyInstruction.Name = "upDown_FrequencyInstruction";
            this.toolTip.SetToolTip(this.upDown_FrequencyInstruction, resources.GetString("upDown_FrequencyInstruction.ToolTip"));
            this.upDown_FrequencyInstruction.UpDownMaximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.upDown_FrequencyInstruction.UpDownMinimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
            // 
            // comboBox_INV_Target
            // 
            this.comboBox_INV_Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INV_Target.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_INV_Target, "comboBox_INV_Target");
            this.comboBox_INV_Target.Name = "comboBox_INV_Target";
            this.toolTip.SetToolTip(this.comboBox_INV_Target, resources.GetString("comboBox_INV_Target.ToolTip"));
            this.comboBox_INV_Target.SelectedIndexChanged += new System.EventHandler(this.comboBox_INV_Target_SelectedIndexChanged);
            // 
            // button_UpdateInverter
            // 
            this.button_UpdateInverter.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_UpdateInverter, "button_UpdateInverter");
            this.button_UpdateInverter.Name = "button_UpdateInverter";
            this.toolTip.SetToolTip(this.button_UpdateInverter, resources.GetString("button_UpdateInverter.ToolTip"));
            this.button_UpdateInverter.UseVisualStyleBackColor = true;
            this.button_UpdateInverter.Click += new System.EventHandler(this.button_UpdateInverter_Click);
            // 
            // button_FrequencyInstruction
            // 
            this.button_FrequencyInstruction.ForeColor = System.Drawing.Color.Black;
            this.button_FrequencyInstruction.HighlightForeColor = System.Drawing.Color.Blue;
            this.button_FrequencyInstruction.IsHighlight = false;
            resources.ApplyResources(this.button_FrequencyInstruction, "button_FrequencyInstruction");
            this.button_FrequencyInstruction.Name = "button_FrequencyInstruction";
            this.button_FrequencyInstruction.NormalForeColor = System.Drawing.Color.Black;
            this.toolTip.SetToolTip(this.button_FrequencyInstruction, resources.GetString("button_FrequencyInstruction.ToolTip"));
            this.button_FrequencyInstruction.UseVisualStyleBackColor = true;
            this.button_FrequencyInstruction.Click += new System.EventHandler(this.button_FrequencyInstruction_Click);
            // 
            // button_InstructionSwitch
            // 
            this.button_InstructionSwitch.ForeColor = System.Drawing.Color.Black;
            this.button_InstructionSwitch.HighlightForeColor = System.Drawing.Color.Blue;
            this.button_InstructionSwitch.IsHighlight = false;
            resources.ApplyResources(this.button_InstructionSwitch, "button_InstructionSwitch");
            this.button_InstructionSwitch.Name = "button_InstructionSwitch";
            this.button_InstructionSwitch.NormalForeColor = System.Drawing.Color.Black;
            this.toolTip.SetToolTip(this.button_InstructionSwitch, resources.GetString("button_InstructionSwitch.ToolTip"));
            this.button_InstructionSwitch.UseVisualStyleBackColor = true;
            this.button_InstructionSwitch.Click += new System.EventHandler(this.button_InstructionSwitch_Click);
            // 
            // checkBox_Stp
            // 
            resources.ApplyResources(this.checkBox_Stp, "checkBox_Stp");
            this.checkBox_Stp.BackColor = System.Drawing.Color.Red;
            this.checkBox_Stp.CheckedBackColor = System.Drawing.Color.Empty;
            this.checkBox_Stp.CheckedBoldFont = false;
            this.checkBox_Stp.CheckedForeColor = System.Drawing.Color.Empty;
            this.checkBox_Stp.DisabledBackColor = System.Drawing.Color.Brown;
            this.checkBox_Stp.DisabledCheckedBackColor = System.Drawing.Color.Empty;
            this.checkBox_Stp.ForeColor = System.Drawing.Color.White;
            this.checkBox_Stp.InstructionName = "STOP";
            this.checkBox_Stp.Name = "checkBox_Stp";
            this.checkBox_Stp.NormalBackColor = System.Drawing.Color.Red;
            this.checkBox_Stp.NormalForeColor = System.Drawing.Color.White;
            this.checkBox_Stp.Tag = "";
            this.checkBox_Stp.UseVisualStyleBackColor = false;
            this.checkBox_Stp.Click += new System.EventHandler(this.checkBox_Stp_Click);
            // 
            // checkBox_Rst
            // 
            resources.ApplyResources(this.checkBox_Rst, "checkBox_Rst");
            this.checkBox_Rst.BackColor = System.Drawing.Color.CornflowerBlue;
            this.checkBox_Rst.CheckedBackColor = System.Drawing.Color.Empty;
            this.checkBox_Rst.CheckedBoldFont = false;
            this.checkBox_Rst.CheckedForeColor = System.Drawing.Color.Empty;
            this.checkBox_Rst.DisabledBackColor = System.Drawing.Color.RoyalBlue;
            this.checkBox_Rst.DisabledCheckedBackColor = System.Drawing.Color.Empty;
            this.checkBox_Rst.ForeColor = System.Drawing.Color.White;
            this.checkBox_Rst.InstructionName = "RESET";
            this.checkBox_Rst.Name = "checkBox_Rst";
            this.checkBox_Rst.NormalBackColor = System.Drawing.Color.CornflowerBlue;
            this.checkBox_Rst.NormalForeColor = System.Drawing.Color.White;
            this.checkBox_Rst.UseVisualStyleBackColor = false;
            this.checkBox_Rst.Click += new System.EventHandler(this.checkBox_Rst_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // timer_MonitorRestart
            // 
            this.timer_MonitorRestart.Interval = 1000;
            this.timer_MonitorRestart.Tick += new System.EventHandler(this.timer_MonitorRestart_Tick);
            // 
            // TrialRunMainControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox_INV_Target);
            this.Controls.Add(this.upDown_FrequencyInstruction);
            this.Controls.Add(this.button_UpdateInverter);
            this.Controls.Add(this.button_InstructionSwitch);
            this.Controls.Add(this.button_FrequencyInstruction);
            this.Controls.Add(this.comboBox_InstructionSwitch);
            this.Controls.Add(this.checkBox_Rst);
            this.Controls.Add(this.checkBox_Stp);
            this.Controls.Add(this.checkBox_Rev);
            this.Controls.Add(this.checkBox_Fwd);
            this.Name = "TrialRunMainControl";
            ((System.ComponentModel.ISupportInitialize)(this.upDown_FrequencyInstruction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TrialRunDriveCheckBox checkBox_Fwd;
        private TrialRunDriveCheckBox checkBox_Rev;
        private InstructionSwitchComboBox comboBox_InstructionSwitch;
        private System.Windows.Forms.ToolTip toolTip;
        private TrialRunUpdateButton button_FrequencyInstruction;
        private TrialRunDriveCheckBox checkBox_Stp;
        private TrialRunDriveCheckBox checkBox_Rst;
        private FrequencyInstructionUpDown upDown_FrequencyInstruction;
        private TrialRunUpdateButton button_InstructionSwitch;
        private INVTargetComboBox comboBox_INV_Target;
        private System.Windows.Forms.Button button_UpdateInverter;
        private TrialRunMonitorWorker backgroundWorker;
        private System.Windows.Forms.Timer timer_MonitorRestart;
    }
}
