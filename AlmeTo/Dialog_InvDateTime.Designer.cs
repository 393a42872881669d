namespace AlmeTo
{
    partial class Dialog_InvDateTime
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_InvDateTime));
            this.label_Date = new System.Windows.Forms.Label();
            this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_Time = new System.Windows.Forms.DateTimePicker();
            this.label_Time = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.checkBox_OSTime = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label_Date
            // 
            this.label_Date.AccessibleDescription = null;
            this.label_Date.AccessibleName = null;
            resources.ApplyResources(this.label_Date, "label_Date");
            this.label_Date.Font = null;
            this.label_Date.Name = "label_Date";
            // 
            // dateTimePicker_Date
            // 
            this.dateTimePicker_Date.AccessibleDescription = null;
            this.dateTimePicker_Date.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker_Date, "dateTimePicker_Date");
            this.dateTimePicker_Date.BackgroundImage = null;
            this.dateTimePicker_Date.CalendarFont = null;
            this.dateTimePicker_Date.CustomFormat = null;
            this.dateTimePicker_Date.Font = null;
            this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_Date.MaxDate = new System.DateTime(2255, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker_Date.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_Date.Name = "dateTimePicker_Date";
            // 
            // dateTimePicker_Time
            // 
            this.dateTimePicker_Time.AccessibleDescription = null;
            this.dateTimePicker_Time.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker_Time, "dateTimePicker_Time");
            this.dateTimePicker_Time.BackgroundImage = null;
            this.dateTimePicker_Time.CalendarFont = null;
            this.dateTimePicker_Time.CustomFormat = null;
            this.dateTimePicker_Time.Font = null;
            this.dateTimePicker_Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_Time.Name = "dateTimePicker_Time";
            this.dateTimePicker_Time.ShowUpDown = true;
            // 
            // label_Time
            // 
            this.label_Time.AccessibleDescription = null;
            this.label_Time.AccessibleName = null;
            resources.ApplyResources(this.label_Time, "label_Time");
            this.label_Time.Font = null;
            this.label_Time.Name = "label_Time";
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // checkBox_OSTime
            // 
            this.checkBox_OSTime.AccessibleDescription = null;
            this.checkBox_OSTime.AccessibleName = null;
            resources.ApplyResources(this.checkBox_OSTime, "checkBox_OSTime");
            this.checkBox_OSTime.BackgroundImage = null;
            this.checkBox_OSTime.Checked = true;
            this.checkBox_OSTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_OSTime.Font = null;
            this.checkBox_OSTime.Name = "checkBox_OSTime";
            this.checkBox_OSTime.UseVisualStyleBackColor = true;
            this.checkBox_OSTime.CheckedChanged += new System.EventHandler(this.checkBox_OSTime_CheckedChanged);
            // 
            // Dialog_InvDateTime
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBox_OSTime);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.dateTimePicker_Time);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.dateTimePicker_Date);
            this.Controls.Add(this.label_Date);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_InvDateTime";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Date;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Date;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Time;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.CheckBox checkBox_OSTime;
    }
}
