namespace ALRIRIO
{
    partial class ScheduleSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleSetting));
            this.groupBox_Timer = new System.Windows.Forms.GroupBox();
            this.label_ALL = new System.Windows.Forms.Label();
            this.checkBox_ALL = new System.Windows.Forms.CheckBox();
            this.label_Sun = new System.Windows.Forms.Label();
            this.dateTimePicker_Stop = new System.Windows.Forms.DateTimePicker();
            this.label_Mon = new System.Windows.Forms.Label();
            this.label_Stop = new System.Windows.Forms.Label();
            this.label_Wed = new System.Windows.Forms.Label();
            this.label_Start = new System.Windows.Forms.Label();
            this.checkBox_Sun = new System.Windows.Forms.CheckBox();
            this.dateTimePicker_Start = new System.Windows.Forms.DateTimePicker();
            this.label_48 = new System.Windows.Forms.Label();
            this.checkBox_Thu = new System.Windows.Forms.CheckBox();
            this.label_Output = new System.Windows.Forms.Label();
            this.label_Sat = new System.Windows.Forms.Label();
            this.label_Tomorrow = new System.Windows.Forms.Label();
            this.checkBox_Wed = new System.Windows.Forms.CheckBox();
            this.label_Run = new System.Windows.Forms.Label();
            this.label_Fri = new System.Windows.Forms.Label();
            this.checkBox_Run = new System.Windows.Forms.CheckBox();
            this.checkBox_Mon = new System.Windows.Forms.CheckBox();
            this.label_24 = new System.Windows.Forms.Label();
            this.label_Thu = new System.Windows.Forms.Label();
            this.checkBox_Output = new System.Windows.Forms.CheckBox();
            this.checkBox_Fri = new System.Windows.Forms.CheckBox();
            this.label_Today = new System.Windows.Forms.Label();
            this.label_Tue = new System.Windows.Forms.Label();
            this.label_00 = new System.Windows.Forms.Label();
            this.checkBox_Sat = new System.Windows.Forms.CheckBox();
            this.panel_Timer = new System.Windows.Forms.Panel();
            this.checkBox_Tue = new System.Windows.Forms.CheckBox();
            this.checkBox_Valid = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Clear = new System.Windows.Forms.Button();
            this.dotLine1 = new DotLine();
            this.groupBox_Timer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Timer
            // 
            this.groupBox_Timer.Controls.Add(this.label_ALL);
            this.groupBox_Timer.Controls.Add(this.checkBox_ALL);
            this.groupBox_Timer.Controls.Add(this.label_Sun);
            this.groupBox_Timer.Controls.Add(this.dotLine1);
            this.groupBox_Timer.Controls.Add(this.dateTimePicker_Stop);
            this.groupBox_Timer.Controls.Add(this.label_Mon);
            this.groupBox_Timer.Controls.Add(this.label_Stop);
            this.groupBox_Timer.Controls.Add(this.label_Wed);
            this.groupBox_Timer.Controls.Add(this.label_Start);
            this.groupBox_Timer.Controls.Add(this.checkBox_Sun);
            this.groupBox_Timer.Controls.Add(this.dateTimePicker_Start);
            this.groupBox_Timer.Controls.Add(this.label_48);
            this.groupBox_Timer.Controls.Add(this.checkBox_Thu);
            this.groupBox_Timer.Controls.Add(this.label_Output);
            this.groupBox_Timer.Controls.Add(this.label_Sat);
            this.groupBox_Timer.Controls.Add(this.label_Tomorrow);
            this.groupBox_Timer.Controls.Add(this.checkBox_Wed);
            this.groupBox_Timer.Controls.Add(this.label_Run);
            this.groupBox_Timer.Controls.Add(this.label_Fri);
            this.groupBox_Timer.Controls.Add(this.checkBox_Run);
            this.groupBox_Timer.Controls.Add(this.checkBox_Mon);
            this.groupBox_Timer.Controls.Add(this.label_24);
            this.groupBox_Timer.Controls.Add(this.label_Thu);
            this.groupBox_Timer.Controls.Add(this.checkBox_Output);
            this.groupBox_Timer.Controls.Add(this.checkBox_Fri);
            this.groupBox_Timer.Controls.Add(this.label_Today);
            this.groupBox_Timer.Controls.Add(this.label_Tue);
            this.groupBox_Timer.Controls.Add(this.label_00);
            this.groupBox_Timer.Controls.Add(this.checkBox_Sat);
            this.groupBox_Timer.Controls.Add(this.panel_Timer);
            this.groupBox_Timer.Controls.Add(this.checkBox_Tue);
            this.groupBox_Timer.Controls.Add(this.checkBox_Valid);
            resources.ApplyResources(this.groupBox_Timer, "groupBox_Timer");
            this.groupBox_Timer.Name = "groupBox_Timer";
            this.groupBox_Timer.TabStop = false;
            // 
            // label_ALL
            // 
            resources.ApplyResources(this.label_ALL, "label_ALL");
            this.label_ALL.Name = "label_ALL";
            // 
            // checkBox_ALL
            // 
            resources.ApplyResources(this.checkBox_ALL, "checkBox_ALL");
            this.checkBox_ALL.Name = "checkBox_ALL";
            this.checkBox_ALL.UseVisualStyleBackColor = true;
            this.checkBox_ALL.CheckedChanged += new System.EventHandler(this.checkBox_ALL_CheckedChanged);
            // 
            // label_Sun
            // 
            resources.ApplyResources(this.label_Sun, "label_Sun");
            this.label_Sun.Name = "label_Sun";
            // 
            // dateTimePicker_Stop
            // 
            resources.ApplyResources(this.dateTimePicker_Stop, "dateTimePicker_Stop");
            this.dateTimePicker_Stop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_Stop.Name = "dateTimePicker_Stop";
            this.dateTimePicker_Stop.ShowUpDown = true;
            this.dateTimePicker_Stop.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // label_Mon
            // 
            resources.ApplyResources(this.label_Mon, "label_Mon");
            this.label_Mon.Name = "label_Mon";
            // 
            // label_Stop
            // 
            resources.ApplyResources(this.label_Stop, "label_Stop");
            this.label_Stop.Name = "label_Stop";
            // 
            // label_Wed
            // 
            resources.ApplyResources(this.label_Wed, "label_Wed");
            this.label_Wed.Name = "label_Wed";
            // 
            // label_Start
            // 
            resources.ApplyResources(this.label_Start, "label_Start");
            this.label_Start.Name = "label_Start";
            // 
            // checkBox_Sun
            // 
            resources.ApplyResources(this.checkBox_Sun, "checkBox_Sun");
            this.checkBox_Sun.Name = "checkBox_Sun";
            this.checkBox_Sun.UseVisualStyleBackColor = true;
            this.checkBox_Sun.CheckedChanged += new System.EventHandler(this.checkBox_Week_CheckedChanged);
            // 
            // dateTimePicker_Start
            // 
            resources.ApplyResources(this.dateTimePicker_Start, "dateTimePicker_Start");
            this.dateTimePicker_Start.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_Start.Name = "dateTimePicker_Start";
            this.dateTimePicker_Start.ShowUpDown = true;
            this.dateTimePicker_Start.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // label_48
            // 
            resources.ApplyResources(this.label_48, "label_48");
            this.label_48.Name = "label_48";
            // 
            // checkBox_Thu
            // 
            resources.ApplyResources(this.checkBox_Thu, "checkBox_Thu");
            this.checkBox_Thu.Name = "checkBox_Thu";
            this.checkBox_Thu.UseVisualStyleBackColor = true;
            this.checkBox_Thu.CheckedChanged += new System.EventHandler(this.checkBox_Week_CheckedChanged);
            // 
            // label_Output
            // 
            resources.ApplyResources(this.label_Output, "label_Output");
            this.label_Output.Name = "label_Output";
            // 
            // label_Sat
            // 
            resources.ApplyResources(this.label_Sat, "label_Sat");
            this.label_Sat.Name = "label_Sat";
            // 
            // label_Tomorrow
            // 
            resources.ApplyResources(this.label_Tomorrow, "label_Tomorrow");
            this.label_Tomorrow.Name = "label_Tomorrow";
            // 
            // checkBox_Wed
            // 
            resources.ApplyResources(this.checkBox_Wed, "checkBox_Wed");
            this.checkBox_Wed.Name = "checkBox_Wed";
            this.checkBox_Wed.UseVisualStyleBackColor = true;
            this.checkBox_Wed.CheckedChanged += new System.EventHandler(this.checkBox_Week_CheckedChanged);
            // 
            // label_Run
            // 
            resources.ApplyResources(this.label_Run, "label_Run");
            this.label_Run.Name = "label_Run";
            // 
            // label_Fri
            // 
            resources.ApplyResources(this.label_Fri, "label_Fri");
            this.label_Fri.Name = "label_Fri";
            // 
            // checkBox_Run
            // 
            resources.ApplyResources(this.checkBox_Run, "checkBox_Run");
            this.checkBox_Run.Name = "checkBox_Run";
            this.checkBox_Run.UseVisualStyleBackColor = true;
            // 
            // checkBox_Mon
            // 
            resources.ApplyResources(this.checkBox_Mon, "checkBox_Mon");
            this.checkBox_Mon.Name = "checkBox_Mon";
            this.checkBox_Mon.UseVisualStyleBackColor = true;
            this.checkBox_Mon.CheckedChanged += new System.EventHandler(this.checkBox_Week_CheckedChanged);
            // 
            // label_24
            // 
            resources.ApplyResources(this.label_24, "label_24");
            this.label_24.Name = "label_24";
            // 
            // label_Thu
            // 
            resources.ApplyResources(this.label_Thu, "label_Thu");
            this.label_Thu.Name = "label_Thu";
            // 
            // checkBox_Output
            // 
            resources.ApplyResources(this.checkBox_Output, "checkBox_Output");
            this.checkBox_Output.Name = "checkBox_Output";
            this.checkBox_Output.UseVisualStyleBackColor = true;
            // 
            // checkBox_Fri
            // 
            resources.ApplyResources(this.checkBox_Fri, "checkBox_Fri");
            this.checkBox_Fri.Name = "checkBox_Fri";
            this.checkBox_Fri.UseVisualStyleBackColor = true;
            this.checkBox_Fri.CheckedChanged += new System.EventHandler(this.checkBox_Week_CheckedChanged);
            // 
            // label_Today
            // 
            resources.ApplyResources(this.label_Today, "label_Today");
            this.label_Today.Name = "label_Today";
            // 
            // label_Tue
            // 
            resources.ApplyResources(this.label_Tue, "label_Tue");
            this.label_Tue.Name = "label_Tue";
            // 
            // label_00
            // 
            resources.ApplyResources(this.label_00, "label_00");
            this.label_00.Name = "label_00";
            // 
            // checkBox_Sat
            // 
            resources.ApplyResources(this.checkBox_Sat, "checkBox_Sat");
            this.checkBox_Sat.Name = "checkBox_Sat";
            this.checkBox_Sat.UseVisualStyleBackColor = true;
            this.checkBox_Sat.CheckedChanged += new System.EventHandler(this.checkBox_Week_CheckedChanged);
            // 
            // panel_Timer
            // 
            this.panel_Timer.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.panel_Timer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Timer, "panel_Timer");
            this.panel_Timer.Name = "panel_Timer";
            // 
            // checkBox_Tue
            // 
            resources.ApplyResources(this.checkBox_Tue, "checkBox_Tue");
            this.checkBox_Tue.Name = "checkBox_Tue";
            this.checkBox_Tue.UseVisualStyleBackColor = true;
            this.checkBox_Tue.CheckedChanged += new System.EventHandler(this.checkBox_Week_CheckedChanged);
            // 
            // checkBox_Valid
            // 
            resources.ApplyResources(this.checkBox_Valid, "checkBox_Valid");
            this.checkBox_Valid.Name = "checkBox_Valid";
            this.checkBox_Valid.UseVisualStyleBackColor = true;
            this.checkBox_Valid.CheckedChanged += new System.EventHandler(this.checkBox_Valid_CheckedChanged);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Clear
            // 
            resources.ApplyResources(this.button_Clear, "button_Clear");
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // dotLine1
            // 
            this.dotLine1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine1, "dotLine1");
            this.dotLine1.Name = "dotLine1";
            this.dotLine1.TabStop = false;
            // 
            // ScheduleSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Timer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleSetting";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.ScheduleSetting_Shown);
            this.groupBox_Timer.ResumeLayout(false);
            this.groupBox_Timer.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_Timer;
        private System.Windows.Forms.CheckBox checkBox_Run;
        private System.Windows.Forms.CheckBox checkBox_Valid;
        private System.Windows.Forms.Label label_Output;
        private System.Windows.Forms.Label label_Run;
        private System.Windows.Forms.CheckBox checkBox_Output;
        private System.Windows.Forms.Panel panel_Timer;
        private System.Windows.Forms.Label label_48;
        private System.Windows.Forms.Label label_Tomorrow;
        private System.Windows.Forms.Label label_24;
        private System.Windows.Forms.Label label_Today;
        private System.Windows.Forms.Label label_00;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Start;
        private System.Windows.Forms.Label label_Start;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Stop;
        private System.Windows.Forms.Label label_Stop;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private DotLine dotLine1;
        private System.Windows.Forms.Label label_Fri;
        private System.Windows.Forms.CheckBox checkBox_Mon;
        private System.Windows.Forms.CheckBox checkBox_Fri;
        private System.Windows.Forms.CheckBox checkBox_Sat;
        private System.Windows.Forms.CheckBox checkBox_Tue;
        private System.Windows.Forms.Label label_Tue;
        private System.Windows.Forms.Label label_Thu;
        private System.Windows.Forms.Label label_Sat;
        private System.Windows.Forms.CheckBox checkBox_Wed;
        private System.Windows.Forms.CheckBox checkBox_Thu;
        private System.Windows.Forms.CheckBox checkBox_Sun;
        private System.Windows.Forms.Label label_Wed;
        private System.Windows.Forms.Label label_Mon;
        private System.Windows.Forms.Label label_Sun;
        private System.Windows.Forms.Label label_ALL;
        private System.Windows.Forms.CheckBox checkBox_ALL;
        private System.Windows.Forms.Button button_Clear;
    }
}
