using System;
namespace ALRIRIO
{
    partial class ScheduleForm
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Schdule = new System.Windows.Forms.TabPage();
            this.panel_Schedule = new System.Windows.Forms.Panel();
            this.label_Stop = new System.Windows.Forms.Label();
            this.label_SunStride = new System.Windows.Forms.Label();
            this.label_Start = new System.Windows.Forms.Label();
            this.button_ScheduleClear = new System.Windows.Forms.Button();
            this.dotLine43 = new ALRIRIO.DotLine();
            this.dotLine44 = new ALRIRIO.DotLine();
            this.dotLine45 = new ALRIRIO.DotLine();
            this.dotLine46 = new ALRIRIO.DotLine();
            this.dotLine47 = new ALRIRIO.DotLine();
            this.dotLine48 = new ALRIRIO.DotLine();
            this.dotLine49 = new ALRIRIO.DotLine();
            this.dotLine36 = new ALRIRIO.DotLine();
            this.dotLine37 = new ALRIRIO.DotLine();
            this.dotLine38 = new ALRIRIO.DotLine();
            this.dotLine39 = new ALRIRIO.DotLine();
            this.dotLine40 = new ALRIRIO.DotLine();
            this.dotLine41 = new ALRIRIO.DotLine();
            this.dotLine42 = new ALRIRIO.DotLine();
            this.dotLine29 = new ALRIRIO.DotLine();
            this.dotLine22 = new ALRIRIO.DotLine();
            this.dotLine32 = new ALRIRIO.DotLine();
            this.dotLine30 = new ALRIRIO.DotLine();
            this.dotLine23 = new ALRIRIO.DotLine();
            this.dotLine35 = new ALRIRIO.DotLine();
            this.dotLine24 = new ALRIRIO.DotLine();
            this.dotLine31 = new ALRIRIO.DotLine();
            this.dotLine25 = new ALRIRIO.DotLine();
            this.dotLine34 = new ALRIRIO.DotLine();
            this.dotLine26 = new ALRIRIO.DotLine();
            this.dotLine33 = new ALRIRIO.DotLine();
            this.dotLine27 = new ALRIRIO.DotLine();
            this.dotLine28 = new ALRIRIO.DotLine();
            this.dotLine15 = new ALRIRIO.DotLine();
            this.dotLine16 = new ALRIRIO.DotLine();
            this.dotLine17 = new ALRIRIO.DotLine();
            this.dotLine18 = new ALRIRIO.DotLine();
            this.dotLine19 = new ALRIRIO.DotLine();
            this.dotLine20 = new ALRIRIO.DotLine();
            this.dotLine21 = new ALRIRIO.DotLine();
            this.dotLine8 = new ALRIRIO.DotLine();
            this.dotLine7 = new ALRIRIO.DotLine();
            this.dotLine11 = new ALRIRIO.DotLine();
            this.dotLine6 = new ALRIRIO.DotLine();
            this.dotLine9 = new ALRIRIO.DotLine();
            this.dotLine5 = new ALRIRIO.DotLine();
            this.dotLine14 = new ALRIRIO.DotLine();
            this.dotLine4 = new ALRIRIO.DotLine();
            this.dotLine10 = new ALRIRIO.DotLine();
            this.dotLine13 = new ALRIRIO.DotLine();
            this.dotLine3 = new ALRIRIO.DotLine();
            this.dotLine12 = new ALRIRIO.DotLine();
            this.dotLine2 = new ALRIRIO.DotLine();
            this.dotLine1 = new ALRIRIO.DotLine();
            this.label_24 = new System.Windows.Forms.Label();
            this.label_21 = new System.Windows.Forms.Label();
            this.label_18 = new System.Windows.Forms.Label();
            this.label_15 = new System.Windows.Forms.Label();
            this.label_12 = new System.Windows.Forms.Label();
            this.label_09 = new System.Windows.Forms.Label();
            this.label_06 = new System.Windows.Forms.Label();
            this.label_03 = new System.Windows.Forms.Label();
            this.label_00 = new System.Windows.Forms.Label();
            this.panel_Sun_Schedule = new System.Windows.Forms.Panel();
            this.panel_Sat_Schedule = new System.Windows.Forms.Panel();
            this.panel_Fri_Schedule = new System.Windows.Forms.Panel();
            this.panel_Thu_Schedule = new System.Windows.Forms.Panel();
            this.panel_Wed_Schedule = new System.Windows.Forms.Panel();
            this.panel_Tue_Schedule = new System.Windows.Forms.Panel();
            this.panel_Sun = new System.Windows.Forms.Panel();
            this.label_Sun = new System.Windows.Forms.Label();
            this.panel_Sat = new System.Windows.Forms.Panel();
            this.label_Sat = new System.Windows.Forms.Label();
            this.panel_Fri = new System.Windows.Forms.Panel();
            this.label_Fri = new System.Windows.Forms.Label();
            this.panel_Thu = new System.Windows.Forms.Panel();
            this.label_Thu = new System.Windows.Forms.Label();
            this.panel_Wed = new System.Windows.Forms.Panel();
            this.label_Wed = new System.Windows.Forms.Label();
            this.panel_Tue = new System.Windows.Forms.Panel();
            this.label_Tue = new System.Windows.Forms.Label();
            this.panel_Mon = new System.Windows.Forms.Panel();
            this.label_Mon = new System.Windows.Forms.Label();
            this.panel_Mon_Schedule = new System.Windows.Forms.Panel();
            this.button_Timer4 = new System.Windows.Forms.Button();
            this.button_Timer3 = new System.Windows.Forms.Button();
            this.button_Timer2 = new System.Windows.Forms.Button();
            this.button_Timer1 = new System.Windows.Forms.Button();
            this.label_DisplaySelect = new System.Windows.Forms.Label();
            this.comboBox_DisplaySelect = new System.Windows.Forms.ComboBox();
            this.tabPage_Holiday = new System.Windows.Forms.TabPage();
            this.panel_Holiday = new System.Windows.Forms.Panel();
            this.button_HolidayClear = new System.Windows.Forms.Button();
            this.dataGridView_Holiday = new System.Windows.Forms.DataGridView();
            this.Col_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Col_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Day = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Week = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_Inverter = new System.Windows.Forms.Label();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Load = new System.Windows.Forms.Button();
            this.button_ReadInverter = new System.Windows.Forms.Button();
            this.WriteInverterWorker = new System.ComponentModel.BackgroundWorker();
            this.ReadInverterWorker = new System.ComponentModel.BackgroundWorker();
            this.comboBox_Inverter = new ALRIRIO.INVTargetComboBox();
            this.tabControl.SuspendLayout();
            this.tabPage_Schdule.SuspendLayout();
            this.panel_Schedule.SuspendLayout();
            this.panel_Sun.SuspendLayout();
            this.panel_Sat.SuspendLayout();
            this.panel_Fri.SuspendLayout();
            this.panel_Thu.SuspendLayout();
            this.panel_Wed.SuspendLayout();
            this.panel_Tue.SuspendLayout();
            this.panel_Mon.SuspendLayout();
            this.tabPage_Holiday.SuspendLayout();
            this.panel_Holiday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Holiday)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPage_Schdule);
            this.tabControl.Controls.Add(this.tabPage_Holiday);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage_Schdule
            // 
            resources.ApplyResources(this.tabPage_Schdule, "tabPage_Schdule");
            this.tabPage_Schdule.Controls.Add(this.panel_Schedule);
            this.tabPage_Schdule.Name = "tabPage_Schdule";
            this.tabPage_Schdule.UseVisualStyleBackColor = true;
            // 
            // panel_Schedule
            // 
            resources.ApplyResources(this.panel_Schedule, "panel_Schedule");
            this.panel_Schedule.Controls.Add(this.label_Stop);
            this.panel_Schedule.Controls.Add(this.label_SunStride);
            this.panel_Schedule.Controls.Add(this.label_Start);
            this.panel_Schedule.Controls.Add(this.button_ScheduleClear);
            this.panel_Schedule.Controls.Add(this.dotLine43);
            this.panel_Schedule.Controls.Add(this.dotLine44);
            this.panel_Schedule.Controls.Add(this.dotLine45);
            this.panel_Schedule.Controls.Add(this.dotLine46);
            this.panel_Schedule.Controls.Add(this.dotLine47);
            this.panel_Schedule.Controls.Add(this.dotLine48);
            this.panel_Schedule.Controls.Add(this.dotLine49);
            this.panel_Schedule.Controls.Add(this.dotLine36);
            this.panel_Schedule.Controls.Add(this.dotLine37);
            this.panel_Schedule.Controls.Add(this.dotLine38);
            this.panel_Schedule.Controls.Add(this.dotLine39);
            this.panel_Schedule.Controls.Add(this.dotLine40);
            this.panel_Schedule.Controls.Add(this.dotLine41);
            this.panel_Schedule.Controls.Add(this.dotLine42);
            this.panel_Schedule.Controls.Add(this.dotLine29);
            this.panel_Schedule.Controls.Add(this.dotLine22);
            this.panel_Schedule.Controls.Add(this.dotLine32);
            this.panel_Schedule.Controls.Add(this.dotLine30);
            this.panel_Schedule.Controls.Add(this.dotLine23);
            this.panel_Schedule.Controls.Add(this.dotLine35);
            this.panel_Schedule.Controls.Add(this.dotLine24);
            this.panel_Schedule.Controls.Add(this.dotLine31);
            this.panel_Schedule.Controls.Add(this.dotLine25);
            this.panel_Schedule.Controls.Add(this.dotLine34);
            this.panel_Schedule.Controls.Add(this.dotLine26);
            this.panel_Schedule.Controls.Add(this.dotLine33);
            this.panel_Schedule.Controls.Add(this.dotLine27);
            this.panel_Schedule.Controls.Add(this.dotLine28);
            this.panel_Schedule.Controls.Add(this.dotLine15);
            this.panel_Schedule.Controls.Add(this.dotLine16);
            this.panel_Schedule.Controls.Add(this.dotLine17);
            this.panel_Schedule.Controls.Add(this.dotLine18);
            this.panel_Schedule.Controls.Add(this.dotLine19);
            this.panel_Schedule.Controls.Add(this.dotLine20);
            this.panel_Schedule.Controls.Add(this.dotLine21);
            this.panel_Schedule.Controls.Add(this.dotLine8);
            this.panel_Schedule.Controls.Add(this.dotLine7);
            this.panel_Schedule.Controls.Add(this.dotLine11);
            this.panel_Schedule.Controls.Add(this.dotLine6);
            this.panel_Schedule.Controls.Add(this.dotLine9);
            this.panel_Schedule.Controls.Add(this.dotLine5);
            this.panel_Schedule.Controls.Add(this.dotLine14);
            this.panel_Schedule.Controls.Add(this.dotLine4);
            this.panel_Schedule.Controls.Add(this.dotLine10);
            this.panel_Schedule.Controls.Add(this.dotLine13);
            this.panel_Schedule.Controls.Add(this.dotLine3);
            this.panel_Schedule.Controls.Add(this.dotLine12);
            this.panel_Schedule.Controls.Add(this.dotLine2);
            this.panel_Schedule.Controls.Add(this.dotLine1);
            this.panel_Schedule.Controls.Add(this.label_24);
            this.panel_Schedule.Controls.Add(this.label_21);
            this.panel_Schedule.Controls.Add(this.label_18);
            this.panel_Schedule.Controls.Add(this.label_15);
            this.panel_Schedule.Controls.Add(this.label_12);
            this.panel_Schedule.Controls.Add(this.label_09);
            this.panel_Schedule.Controls.Add(this.label_06);
            this.panel_Schedule.Controls.Add(this.label_03);
            this.panel_Schedule.Controls.Add(this.label_00);
            this.panel_Schedule.Controls.Add(this.panel_Sun_Schedule);
            this.panel_Schedule.Controls.Add(this.panel_Sat_Schedule);
            this.panel_Schedule.Controls.Add(this.panel_Fri_Schedule);
            this.panel_Schedule.Controls.Add(this.panel_Thu_Schedule);
            this.panel_Schedule.Controls.Add(this.panel_Wed_Schedule);
            this.panel_Schedule.Controls.Add(this.panel_Tue_Schedule);
            this.panel_Schedule.Controls.Add(this.panel_Sun);
            this.panel_Schedule.Controls.Add(this.panel_Sat);
            this.panel_Schedule.Controls.Add(this.panel_Fri);
            this.panel_Schedule.Controls.Add(this.panel_Thu);
            this.panel_Schedule.Controls.Add(this.panel_Wed);
            this.panel_Schedule.Controls.Add(this.panel_Tue);
            this.panel_Schedule.Controls.Add(this.panel_Mon);
            this.panel_Schedule.Controls.Add(this.panel_Mon_Schedule);
            this.panel_Schedule.Controls.Add(this.button_Timer4);
            this.panel_Schedule.Controls.Add(this.button_Timer3);
            this.panel_Schedule.Controls.Add(this.button_Timer2);
            this.panel_Schedule.Controls.Add(this.button_Timer1);
            this.panel_Schedule.Controls.Add(this.label_DisplaySelect);
            this.panel_Schedule.Controls.Add(this.comboBox_DisplaySelect);
            this.panel_Schedule.Name = "panel_Schedule";
            // 
            // label_Stop
            // 
            resources.ApplyResources(this.label_Stop, "label_Stop");
            this.label_Stop.Name = "label_Stop";
            // 
            // label_SunStride
            // 
            resources.ApplyResources(this.label_SunStride, "label_SunStride");
            this.label_SunStride.Name = "label_SunStride";
            // 
            // label_Start
            // 
            resources.ApplyResources(this.label_Start, "label_Start");
            this.label_Start.Name = "label_Start";
            // 
            // button_ScheduleClear
            // 
            resources.ApplyResources(this.button_ScheduleClear, "button_ScheduleClear");
            this.button_ScheduleClear.Name = "button_ScheduleClear";
            this.button_ScheduleClear.UseVisualStyleBackColor = true;
            this.button_ScheduleClear.Click += new System.EventHandler(this.button_ScheduleClear_Click);
            // 
            // label_24
            // 
            resources.ApplyResources(this.label_24, "label_24");
            this.label_24.Name = "label_24";
            // 
            // label_21
            // 
            resources.ApplyResources(this.label_21, "label_21");
            this.label_21.Name = "label_21";
            // 
            // label_18
            // 
            resources.ApplyResources(this.label_18, "label_18");
            this.label_18.Name = "label_18";
            // 
            // label_15
            // 
            resources.ApplyResources(this.label_15, "label_15");
            this.label_15.Name = "label_15";
            // 
            // label_12
            // 
            resources.ApplyResources(this.label_12, "label_12");
            this.label_12.Name = "label_12";
            // 
            // label_09
            // 
            resources.ApplyResources(this.label_09, "label_09");
            this.label_09.Name = "label_09";
            // 
            // label_06
            // 
            resources.ApplyResources(this.label_06, "label_06");
            this.label_06.Name = "label_06";
            // 
            // label_03
            // 
            resources.ApplyResources(this.label_03, "label_03");
            this.label_03.Name = "label_03";
            // 
            // label_00
            // 
            resources.ApplyResources(this.label_00, "label_00");
            this.label_00.Name = "label_00";
            // 
            // panel_Sun_Schedule
            // 
            this.panel_Sun_Schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Sun_Schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Sun_Schedule, "panel_Sun_Schedule");
            this.panel_Sun_Schedule.Name = "panel_Sun_Schedule";
            // 
            // panel_Sat_Schedule
            // 
            this.panel_Sat_Schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Sat_Schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Sat_Schedule, "panel_Sat_Schedule");
            this.panel_Sat_Schedule.Name = "panel_Sat_Schedule";
            // 
            // panel_Fri_Schedule
            // 
            this.panel_Fri_Schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Fri_Schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Fri_Schedule, "panel_Fri_Schedule");
            this.panel_Fri_Schedule.Name = "panel_Fri_Schedule";
            // 
            // panel_Thu_Schedule
            // 
            this.panel_Thu_Schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Thu_Schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Thu_Schedule, "panel_Thu_Schedule");
            this.panel_Thu_Schedule.Name = "panel_Thu_Schedule";
            // 
            // panel_Wed_Schedule
            // 
            this.panel_Wed_Schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Wed_Schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Wed_Schedule, "panel_Wed_Schedule");
            this.panel_Wed_Schedule.Name = "panel_Wed_Schedule";
            // 
            // panel_Tue_Schedule
            // 
            this.panel_Tue_Schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Tue_Schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Tue_Schedule, "panel_Tue_Schedule");
            this.panel_Tue_Schedule.Name = "panel_Tue_Schedule";
            // 
            // panel_Sun
            // 
            this.panel_Sun.BackColor = System.Drawing.Color.Transparent;
            this.panel_Sun.Controls.Add(this.label_Sun);
            resources.ApplyResources(this.panel_Sun, "panel_Sun");
            this.panel_Sun.Name = "panel_Sun";
            // 
            // label_Sun
            // 
            resources.ApplyResources(this.label_Sun, "label_Sun");
            this.label_Sun.Name = "label_Sun";
            // 
            // panel_Sat
            // 
            this.panel_Sat.BackColor = System.Drawing.Color.Transparent;
            this.panel_Sat.Controls.Add(this.label_Sat);
            resources.ApplyResources(this.panel_Sat, "panel_Sat");
            this.panel_Sat.Name = "panel_Sat";
            // 
            // label_Sat
            // 
            resources.ApplyResources(this.label_Sat, "label_Sat");
            this.label_Sat.Name = "label_Sat";
            // 
            // panel_Fri
            // 
            this.panel_Fri.BackColor = System.Drawing.Color.Transparent;
            this.panel_Fri.Controls.Add(this.label_Fri);
            resources.ApplyResources(this.panel_Fri, "panel_Fri");
            this.panel_Fri.Name = "panel_Fri";
            // 
            // label_Fri
            // 
            resources.ApplyResources(this.label_Fri, "label_Fri");
            this.label_Fri.Name = "label_Fri";
            // 
            // panel_Thu
            // 
            this.panel_Thu.BackColor = System.Drawing.Color.Transparent;
            this.panel_Thu.Controls.Add(this.label_Thu);
            resources.ApplyResources(this.panel_Thu, "panel_Thu");
            this.panel_Thu.Name = "panel_Thu";
            // 
            // label_Thu
            // 
            resources.ApplyResources(this.label_Thu, "label_Thu");
            this.label_Thu.Name = "label_Thu";
            // 
            // panel_Wed
            // 
            this.panel_Wed.BackColor = System.Drawing.Color.Transparent;
            this.panel_Wed.Controls.Add(this.label_Wed);
            resources.ApplyResources(this.panel_Wed, "panel_Wed");
            this.panel_Wed.Name = "panel_Wed";
            // 
            // label_Wed
            // 
            resources.ApplyResources(this.label_Wed, "label_Wed");
            this.label_Wed.Name = "label_Wed";
            // 
            // panel_Tue
            // 
            this.panel_Tue.BackColor = System.Drawing.Color.Transparent;
            this.panel_Tue.Controls.Add(this.label_Tue);
            resources.ApplyResources(this.panel_Tue, "panel_Tue");
            this.panel_Tue.Name = "panel_Tue";
            // 
            // label_Tue
            // 
            resources.ApplyResources(this.label_Tue, "label_Tue");
            this.label_Tue.Name = "label_Tue";
            // 
            // panel_Mon
            // 
            this.panel_Mon.BackColor = System.Drawing.Color.Transparent;
            this.panel_Mon.Controls.Add(this.label_Mon);
            resources.ApplyResources(this.panel_Mon, "panel_Mon");
            this.panel_Mon.Name = "panel_Mon";
            // 
            // label_Mon
            // 
            resources.ApplyResources(this.label_Mon, "label_Mon");
            this.label_Mon.Name = "label_Mon";
            // 
            // panel_Mon_Schedule
            // 
            this.panel_Mon_Schedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Mon_Schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Mon_Schedule, "panel_Mon_Schedule");
            this.panel_Mon_Schedule.Name = "panel_Mon_Schedule";
            // 
            // button_Timer4
            // 
            resources.ApplyResources(this.button_Timer4, "button_Timer4");
            this.button_Timer4.Name = "button_Timer4";
            this.button_Timer4.Tag = "3";
            this.button_Timer4.UseVisualStyleBackColor = true;
            this.button_Timer4.Click += new System.EventHandler(this.button_Timer_Click);
            // 
            // button_Timer3
            // 
            resources.ApplyResources(this.button_Timer3, "button_Timer3");
            this.button_Timer3.Name = "button_Timer3";
            this.button_Timer3.Tag = "2";
            this.button_Timer3.UseVisualStyleBackColor = true;
            this.button_Timer3.Click += new System.EventHandler(this.button_Timer_Click);
            // 
            // button_Timer2
            // 
            resources.ApplyResources(this.button_Timer2, "button_Timer2");
            this.button_Timer2.Name = "button_Timer2";
            this.button_Timer2.Tag = "1";
            this.button_Timer2.UseVisualStyleBackColor = true;
            this.button_Timer2.Click += new System.EventHandler(this.button_Timer_Click);
            // 
            // button_Timer1
            // 
            resources.ApplyResources(this.button_Timer1, "button_Timer1");
            this.button_Timer1.Name = "button_Timer1";
            this.button_Timer1.Tag = "0";
            this.button_Timer1.UseVisualStyleBackColor = true;
            this.button_Timer1.Click += new System.EventHandler(this.button_Timer_Click);
            // 
            // label_DisplaySelect
            // 
            resources.ApplyResources(this.label_DisplaySelect, "label_DisplaySelect");
            this.label_DisplaySelect.Name = "label_DisplaySelect";
            // 
            // comboBox_DisplaySelect
            // 
            this.comboBox_DisplaySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplaySelect.FormattingEnabled = true;
            this.comboBox_DisplaySelect.Items.AddRange(new object[] {
            resources.GetString("comboBox_DisplaySelect.Items"),
            resources.GetString("comboBox_DisplaySelect.Items1"),
            resources.GetString("comboBox_DisplaySelect.Items2")});
            resources.ApplyResources(this.comboBox_DisplaySelect, "comboBox_DisplaySelect");
            this.comboBox_DisplaySelect.Name = "comboBox_DisplaySelect";
            // 
            // tabPage_Holiday
            // 
            resources.ApplyResources(this.tabPage_Holiday, "tabPage_Holiday");
            this.tabPage_Holiday.Controls.Add(this.panel_Holiday);
            this.tabPage_Holiday.Name = "tabPage_Holiday";
            this.tabPage_Holiday.UseVisualStyleBackColor = true;
            // 
            // panel_Holiday
            // 
            resources.ApplyResources(this.panel_Holiday, "panel_Holiday");
            this.panel_Holiday.Controls.Add(this.button_HolidayClear);
            this.panel_Holiday.Controls.Add(this.dataGridView_Holiday);
            this.panel_Holiday.Name = "panel_Holiday";
            // 
            // button_HolidayClear
            // 
            resources.ApplyResources(this.button_HolidayClear, "button_HolidayClear");
            this.button_HolidayClear.Name = "button_HolidayClear";
            this.button_HolidayClear.UseVisualStyleBackColor = true;
            this.button_HolidayClear.Click += new System.EventHandler(this.button_HolidayClear_Click);
            // 
            // dataGridView_Holiday
            // 
            this.dataGridView_Holiday.AllowUserToAddRows = false;
            this.dataGridView_Holiday.AllowUserToDeleteRows = false;
            this.dataGridView_Holiday.AllowUserToResizeColumns = false;
            this.dataGridView_Holiday.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Holiday.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Holiday.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Holiday.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_No,
            this.Col_Chk,
            this.Col_Month,
            this.Col_Day,
            this.Col_Week});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Holiday.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridView_Holiday, "dataGridView_Holiday");
            this.dataGridView_Holiday.Name = "dataGridView_Holiday";
            this.dataGridView_Holiday.RowHeadersVisible = false;
            this.dataGridView_Holiday.RowTemplate.Height = 21;
            this.dataGridView_Holiday.StandardTab = true;
            this.dataGridView_Holiday.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Holiday_CellClick);
            // 
            // Col_No
            // 
            resources.ApplyResources(this.Col_No, "Col_No");
            this.Col_No.Name = "Col_No";
            this.Col_No.ReadOnly = true;
            // 
            // Col_Chk
            // 
            this.Col_Chk.FalseValue = "0";
            resources.ApplyResources(this.Col_Chk, "Col_Chk");
            this.Col_Chk.Name = "Col_Chk";
            this.Col_Chk.ReadOnly = true;
            this.Col_Chk.TrueValue = "1";
            // 
            // Col_Month
            // 
            resources.ApplyResources(this.Col_Month, "Col_Month");
            this.Col_Month.Name = "Col_Month";
            this.Col_Month.ReadOnly = true;
            // 
            // Col_Day
            // 
            resources.ApplyResources(this.Col_Day, "Col_Day");
            this.Col_Day.Name = "Col_Day";
            this.Col_Day.ReadOnly = true;
            // 
            // Col_Week
            // 
            resources.ApplyResources(this.Col_Week, "Col_Week");
            this.Col_Week.Name = "Col_Week";
            this.Col_Week.ReadOnly = true;
            // 
            // label_Inverter
            // 
            resources.ApplyResources(this.label_Inverter, "label_Inverter");
            this.label_Inverter.Name = "label_Inverter";
            // 
            // button_Write
            // 
            resources.ApplyResources(this.button_Write, "button_Write");
            this.button_Write.Name = "button_Write";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // button_Save
            // 
            resources.ApplyResources(this.button_Save, "button_Save");
            this.button_Save.Name = "button_Save";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Load
            // 
            resources.ApplyResources(this.button_Load, "button_Load");
            this.button_Load.Name = "button_Load";
            this.button_Load.UseVisualStyleBackColor = true;
            this.button_Load.Click += new System.EventHandler(this.button_Load_Click);
            // 
            // button_ReadInverter
            // 
            resources.ApplyResources(this.button_ReadInverter, "button_ReadInverter");
            this.button_ReadInverter.Name = "button_ReadInverter";
            this.button_ReadInverter.UseVisualStyleBackColor = true;
            this.button_ReadInverter.Click += new System.EventHandler(this.button_ReadInverter_Click);
            // 
            // WriteInverterWorker
            // 
            this.WriteInverterWorker.WorkerReportsProgress = true;
            this.WriteInverterWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WriteInverterWorker_DoWork);
            this.WriteInverterWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WriteInverterWorker_RunWorkerCompleted);
            this.WriteInverterWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.WriteInverterWorker_ProgressChanged);
            // 
            // ReadInverterWorker
            // 
            this.ReadInverterWorker.WorkerReportsProgress = true;
            this.ReadInverterWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ReadInverterWorker_DoWork);
            this.ReadInverterWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ReadInverterWorker_RunWorkerCompleted);
            this.ReadInverterWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ReadInverterWorker_ProgressChanged);
            // 
            // comboBox_Inverter
            // 
            resources.ApplyResources(this.comboBox_Inverter, "comboBox_Inverter");
            this.comboBox_Inverter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Inverter.FormattingEnabled = true;
            this.comboBox_Inverter.Name = "comboBox_Inverter";
            // 
            // dotLine43
            // 
            this.dotLine43.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine43, "dotLine43");
            this.dotLine43.Name = "dotLine43";
            this.dotLine43.TabStop = false;
            // 
            // dotLine44
            // 
            this.dotLine44.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine44, "dotLine44");
            this.dotLine44.Name = "dotLine44";
            this.dotLine44.TabStop = false;
            // 
            // dotLine45
            // 
            this.dotLine45.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine45, "dotLine45");
            this.dotLine45.Name = "dotLine45";
            this.dotLine45.TabStop = false;
            // 
            // dotLine46
            // 
            this.dotLine46.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine46, "dotLine46");
            this.dotLine46.Name = "dotLine46";
            this.dotLine46.TabStop = false;
            // 
            // dotLine47
            // 
            this.dotLine47.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine47, "dotLine47");
            this.dotLine47.Name = "dotLine47";
            this.dotLine47.TabStop = false;
            // 
            // dotLine48
            // 
            this.dotLine48.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine48, "dotLine48");
            this.dotLine48.Name = "dotLine48";
            this.dotLine48.TabStop = false;
            // 
            // dotLine49
            // 
            this.dotLine49.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine49, "dotLine49");
            this.dotLine49.Name = "dotLine49";
            this.dotLine49.TabStop = false;
            // 
            // dotLine36
            // 
            this.dotLine36.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine36, "dotLine36");
            this.dotLine36.Name = "dotLine36";
            this.dotLine36.TabStop = false;
            // 
            // dotLine37
            // 
            this.dotLine37.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine37, "dotLine37");
            this.dotLine37.Name = "dotLine37";
            this.dotLine37.TabStop = false;
            // 
            // dotLine38
            // 
            this.dotLine38.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine38, "dotLine38");
            this.dotLine38.Name = "dotLine38";
            this.dotLine38.TabStop = false;
            // 
            // dotLine39
            // 
            this.dotLine39.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine39, "dotLine39");
            this.dotLine39.Name = "dotLine39";
            this.dotLine39.TabStop = false;
            // 
            // dotLine40
            // 
            this.dotLine40.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine40, "dotLine40");
            this.dotLine40.Name = "dotLine40";
            this.dotLine40.TabStop = false;
            // 
            // dotLine41
            // 
            this.dotLine41.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine41, "dotLine41");
            this.dotLine41.Name = "dotLine41";
            this.dotLine41.TabStop = false;
            // 
            // dotLine42
            // 
            this.dotLine42.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine42, "dotLine42");
            this.dotLine42.Name = "dotLine42";
            this.dotLine42.TabStop = false;
            // 
            // dotLine29
            // 
            this.dotLine29.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine29, "dotLine29");
            this.dotLine29.Name = "dotLine29";
            this.dotLine29.TabStop = false;
            // 
            // dotLine22
            // 
            this.dotLine22.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine22, "dotLine22");
            this.dotLine22.Name = "dotLine22";
            this.dotLine22.TabStop = false;
            // 
            // dotLine32
            // 
            this.dotLine32.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine32, "dotLine32");
            this.dotLine32.Name = "dotLine32";
            this.dotLine32.TabStop = false;
            // 
            // dotLine30
            // 
            this.dotLine30.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine30, "dotLine30");
            this.dotLine30.Name = "dotLine30";
            this.dotLine30.TabStop = false;
            // 
            // dotLine23
            // 
            this.dotLine23.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine23, "dotLine23");
            this.dotLine23.Name = "dotLine23";
            this.dotLine23.TabStop = false;
            // 
            // dotLine35
            // 
            this.dotLine35.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine35, "dotLine35");
            this.dotLine35.Name = "dotLine35";
            this.dotLine35.TabStop = false;
            // 
            // dotLine24
            // 
            this.dotLine24.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine24, "dotLine24");
            this.dotLine24.Name = "dotLine24";
            this.dotLine24.TabStop = false;
            // 
            // dotLine31
            // 
            this.dotLine31.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine31, "dotLine31");
            this.dotLine31.Name = "dotLine31";
            this.dotLine31.TabStop = false;
            // 
            // dotLine25
            // 
            this.dotLine25.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine25, "dotLine25");
            this.dotLine25.Name = "dotLine25";
            this.dotLine25.TabStop = false;
            // 
            // dotLine34
            // 
            this.dotLine34.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine34, "dotLine34");
            this.dotLine34.Name = "dotLine34";
            this.dotLine34.TabStop = false;
            // 
            // dotLine26
            // 
            this.dotLine26.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine26, "dotLine26");
            this.dotLine26.Name = "dotLine26";
            this.dotLine26.TabStop = false;
            // 
            // dotLine33
            // 
            this.dotLine33.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine33, "dotLine33");
            this.dotLine33.Name = "dotLine33";
            this.dotLine33.TabStop = false;
            // 
            // dotLine27
            // 
            this.dotLine27.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine27, "dotLine27");
            this.dotLine27.Name = "dotLine27";
            this.dotLine27.TabStop = false;
            // 
            // dotLine28
            // 
            this.dotLine28.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine28, "dotLine28");
            this.dotLine28.Name = "dotLine28";
            this.dotLine28.TabStop = false;
            // 
            // dotLine15
            // 
            this.dotLine15.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine15, "dotLine15");
            this.dotLine15.Name = "dotLine15";
            this.dotLine15.TabStop = false;
            // 
            // dotLine16
            // 
            this.dotLine16.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine16, "dotLine16");
            this.dotLine16.Name = "dotLine16";
            this.dotLine16.TabStop = false;
            // 
            // dotLine17
            // 
            this.dotLine17.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine17, "dotLine17");
            this.dotLine17.Name = "dotLine17";
            this.dotLine17.TabStop = false;
            // 
            // dotLine18
            // 
            this.dotLine18.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine18, "dotLine18");
            this.dotLine18.Name = "dotLine18";
            this.dotLine18.TabStop = false;
            // 
            // dotLine19
            // 
            this.dotLine19.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine19, "dotLine19");
            this.dotLine19.Name = "dotLine19";
            this.dotLine19.TabStop = false;
            // 
            // dotLine20
            // 
            this.dotLine20.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine20, "dotLine20");
            this.dotLine20.Name = "dotLine20";
            this.dotLine20.TabStop = false;
            // 
            // dotLine21
            // 
            this.dotLine21.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine21, "dotLine21");
            this.dotLine21.Name = "dotLine21";
            this.dotLine21.TabStop = false;
            // 
            // dotLine8
            // 
            this.dotLine8.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine8, "dotLine8");
            this.dotLine8.Name = "dotLine8";
            this.dotLine8.TabStop = false;
            // 
            // dotLine7
            // 
            this.dotLine7.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine7, "dotLine7");
            this.dotLine7.Name = "dotLine7";
            this.dotLine7.TabStop = false;
            // 
            // dotLine11
            // 
            this.dotLine11.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine11, "dotLine11");
            this.dotLine11.Name = "dotLine11";
            this.dotLine11.TabStop = false;
            // 
            // dotLine6
            // 
            this.dotLine6.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine6, "dotLine6");
            this.dotLine6.Name = "dotLine6";
            this.dotLine6.TabStop = false;
            // 
            // dotLine9
            // 
            this.dotLine9.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine9, "dotLine9");
            this.dotLine9.Name = "dotLine9";
            this.dotLine9.TabStop = false;
            // 
            // dotLine5
            // 
            this.dotLine5.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine5, "dotLine5");
            this.dotLine5.Name = "dotLine5";
            this.dotLine5.TabStop = false;
            // 
            // dotLine14
            // 
            this.dotLine14.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine14, "dotLine14");
            this.dotLine14.Name = "dotLine14";
            this.dotLine14.TabStop = false;
            // 
            // dotLine4
            // 
            this.dotLine4.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine4, "dotLine4");
            this.dotLine4.Name = "dotLine4";
            this.dotLine4.TabStop = false;
            // 
            // dotLine10
            // 
            this.dotLine10.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine10, "dotLine10");
            this.dotLine10.Name = "dotLine10";
            this.dotLine10.TabStop = false;
            // 
            // dotLine13
            // 
            this.dotLine13.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine13, "dotLine13");
            this.dotLine13.Name = "dotLine13";
            this.dotLine13.TabStop = false;
            // 
            // dotLine3
            // 
            this.dotLine3.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine3, "dotLine3");
            this.dotLine3.Name = "dotLine3";
            this.dotLine3.TabStop = false;
            // 
            // dotLine12
            // 
            this.dotLine12.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine12, "dotLine12");
            this.dotLine12.Name = "dotLine12";
            this.dotLine12.TabStop = false;
            // 
            // dotLine2
            // 
            this.dotLine2.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine2, "dotLine2");
            this.dotLine2.Name = "dotLine2";
            this.dotLine2.TabStop = false;
            // 
            // dotLine1
            // 
            this.dotLine1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dotLine1, "dotLine1");
            this.dotLine1.Name = "dotLine1";
            this.dotLine1.TabStop = false;
            // 
            // ScheduleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ReadInverter);
            this.Controls.Add(this.button_Load);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.comboBox_Inverter);
            this.Controls.Add(this.button_Write);
            this.Controls.Add(this.label_Inverter);
            this.Controls.Add(this.tabControl);
            this.Name = "ScheduleForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Shown += new System.EventHandler(this.ScheduleForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Schdule.ResumeLayout(false);
            this.panel_Schedule.ResumeLayout(false);
            this.panel_Schedule.PerformLayout();
            this.panel_Sun.ResumeLayout(false);
            this.panel_Sun.PerformLayout();
            this.panel_Sat.ResumeLayout(false);
            this.panel_Sat.PerformLayout();
            this.panel_Fri.ResumeLayout(false);
            this.panel_Fri.PerformLayout();
            this.panel_Thu.ResumeLayout(false);
            this.panel_Thu.PerformLayout();
            this.panel_Wed.ResumeLayout(false);
            this.panel_Wed.PerformLayout();
            this.panel_Tue.ResumeLayout(false);
            this.panel_Tue.PerformLayout();
            this.panel_Mon.ResumeLayout(false);
            this.panel_Mon.PerformLayout();
            this.tabPage_Holiday.ResumeLayout(false);
            this.panel_Holiday.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Holiday)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region 定数

        private System.DateTime FIRSTTIME = System.DateTime.Parse("00:00");

        private System.DateTime LASTTIME = System.DateTime.Parse("23:59");

        private const string INIFILEPATH = "XLoader.ini";

        private const int MONDAY = 0;
        private const int TUESDAY = 1;
        private const int WEDNESDAY = 2;
        private const int THURSDAY = 3;
        private const int FRIDAY = 4;
        private const int SATURDAY = 5;
        private const int SUNDAY = 6;

        private const int TIMER_COUNT = 4;

        private const int LABEL_STRIDE_COUNT = 2;

        private const int LABELDATE_COUNT = 5;
        private int TOMMOROWLABEL = 4;

        private const int ALONG = 0;
        private const int ACROSS = 1;
        private const int HOLIDAYS = 20;

        private const int NO = 0;
        private const int CHK = 1;
        private const int MONTH = 2;
        private const int DAY = 3;
        private const int WEEK = 4;

        private const int SHIFT_HOUR = 8;
        private const int SHIFT_MINUTE = 0;

        private const int SHIFT_MONDAY = 0;
        private const int SHIFT_TUESDAY = 1;
        private const int SHIFT_WEDNESDAY = 2;
        private const int SHIFT_THURSDAY = 3;
        private const int SHIFT_FRIDAY = 4;
        private const int SHIFT_SATURDAY = 5;
        private const int SHIFT_SUNDAY = 6;
        private const int SHIFT_VALID = 15;
        private const int SHIFT_SETTING = 13;
        private const int SHIFT_MONTH = 9;
        private const int SHIFT_DAYORWEEK = 4;
        private const int SHIFT_WEEK = 0;

        private const int BIT_RUNNING = 9;
        private const int MASK_RUNNING = 0x0001 << BIT_RUNNING;
        private const int STR2_RUNNING = 5;
        #endregion 定数

        #region メンバ変数
        // スケジュール用
        private ScheduleTimer[] m_ScheduleTimer = new ScheduleTimer[TIMER_COUNT];
        private ScheduleLabel[,] m_MonLabel = new ScheduleLabel[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private System.Windows.Forms.ToolTip[,] m_MonToolTip = new System.Windows.Forms.ToolTip[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private ScheduleLabel[,] m_TueLabel = new ScheduleLabel[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private System.Windows.Forms.ToolTip[,] m_TueToolTip = new System.Windows.Forms.ToolTip[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private ScheduleLabel[,] m_WedLabel = new ScheduleLabel[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private System.Windows.Forms.ToolTip[,] m_WedToolTip = new System.Windows.Forms.ToolTip[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private ScheduleLabel[,] m_ThuLabel = new ScheduleLabel[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private System.Windows.Forms.ToolTip[,] m_ThuToolTip = new System.Windows.Forms.ToolTip[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private ScheduleLabel[,] m_FriLabel = new ScheduleLabel[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private System.Windows.Forms.ToolTip[,] m_FriToolTip = new System.Windows.Forms.ToolTip[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private ScheduleLabel[,] m_SatLabel = new ScheduleLabel[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private System.Windows.Forms.ToolTip[,] m_SatToolTip = new System.Windows.Forms.ToolTip[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private ScheduleLabel[,] m_SunLabel = new ScheduleLabel[LABEL_STRIDE_COUNT, TIMER_COUNT];
        private System.Windows.Forms.ToolTip[,] m_SunToolTip = new System.Windows.Forms.ToolTip[LABEL_STRIDE_COUNT, TIMER_COUNT];

        private System.Drawing.Color m_Timer1Color;
        private System.Drawing.Color m_Timer1Color_Bar;
        private System.Drawing.Color m_Timer2Color;
        private System.Drawing.Color m_Timer2Color_Bar;
        private System.Drawing.Color m_Timer3Color;
        private System.Drawing.Color m_Timer3Color_Bar;
        private System.Drawing.Color m_Timer4Color;
        private System.Drawing.Color m_Timer4Color_Bar;
        private System.Drawing.Color m_BaseColor;
        private System.Drawing.Color m_SettingColor;
        private int m_TimerGrabWidth = 2;


        // 時間が翌日になる可能性を含んでいる曜日があったらラベル追加をオンにする
        private System.Windows.Forms.Label[] m_MonDateLabel = new System.Windows.Forms.Label[LABELDATE_COUNT];
        private System.Windows.Forms.Label[] m_TueDateLabel = new System.Windows.Forms.Label[LABELDATE_COUNT];
        private System.Windows.Forms.Label[] m_WedDateLabel = new System.Windows.Forms.Label[LABELDATE_COUNT];
        private System.Windows.Forms.Label[] m_ThuDateLabel = new System.Windows.Forms.Label[LABELDATE_COUNT];
        private System.Windows.Forms.Label[] m_FriDateLabel = new System.Windows.Forms.Label[LABELDATE_COUNT];
        private System.Windows.Forms.Label[] m_SatDateLabel = new System.Windows.Forms.Label[LABELDATE_COUNT];
        private System.Windows.Forms.Label[] m_SunDateLabel = new System.Windows.Forms.Label[LABELDATE_COUNT];

        // カレンダー用
        private HolidaySettingRow[] m_HolidaySetting = new HolidaySettingRow[HOLIDAYS];

        //インバーター通信用
        private ALRIRIO.FormSource.CustomizedLogic.InverterWrite.InverterWritingForm m_InvWritingForm;
        private ALRIRIO.FormSource.CustomizedLogic.InverterWrite.InverterWritingForm m_InvReadingForm;
        private bool m_bINVWriteStopReq;
        private bool m_bINVReadStopReq;
        private bool m_bReadConvert;
        public int m_InvWriteResult;
        public int m_InvReadResult;

        //csv用
        private bool m_SettingChanged = false;
        private string m_DefaultFilePath = "Data\\";

        private string m_strNowReadFile = string.Empty;

        //Handleは起動した順
        static public int m_StaticFileNo;
        private int m_MyFileNo = 0;
        #endregion メンバ変数

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Label label_Inverter;
        private System.Windows.Forms.Button button_Write;
        private INVTargetComboBox comboBox_Inverter;
        private System.Windows.Forms.TabPage tabPage_Schdule;
        private System.Windows.Forms.TabPage tabPage_Holiday;
        private System.Windows.Forms.Panel panel_Schedule;
        private System.Windows.Forms.Panel panel_Holiday;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Load;
        private System.Windows.Forms.Button button_Timer4;
        private System.Windows.Forms.Button button_Timer3;
        private System.Windows.Forms.Button button_Timer2;
        private System.Windows.Forms.Button button_Timer1;
        private System.Windows.Forms.Label label_DisplaySelect;
        private System.Windows.Forms.ComboBox comboBox_DisplaySelect;
        private System.Windows.Forms.Panel panel_Mon_Schedule;
        private System.Windows.Forms.Label label_Mon;
        private System.Windows.Forms.Panel panel_Mon;
        private System.Windows.Forms.Panel panel_Wed;
        private System.Windows.Forms.Label label_Wed;
        private System.Windows.Forms.Panel panel_Tue;
        private System.Windows.Forms.Label label_Tue;
        private System.Windows.Forms.Panel panel_Thu;
        private System.Windows.Forms.Label label_Thu;
        private System.Windows.Forms.Panel panel_Fri;
        private System.Windows.Forms.Label label_Fri;
        private System.Windows.Forms.Panel panel_Sun;
        private System.Windows.Forms.Label label_Sun;
        private System.Windows.Forms.Panel panel_Sat;
        private System.Windows.Forms.Label label_Sat;
        private System.Windows.Forms.Label label_21;
        private System.Windows.Forms.Label label_18;
        private System.Windows.Forms.Label label_15;
        private System.Windows.Forms.Label label_12;
        private System.Windows.Forms.Label label_09;
        private System.Windows.Forms.Label label_06;
        private System.Windows.Forms.Label label_03;
        private System.Windows.Forms.Label label_00;
        private System.Windows.Forms.Panel panel_Sun_Schedule;
        private System.Windows.Forms.Panel panel_Sat_Schedule;
        private System.Windows.Forms.Panel panel_Fri_Schedule;
        private System.Windows.Forms.Panel panel_Thu_Schedule;
        private System.Windows.Forms.Panel panel_Wed_Schedule;
        private System.Windows.Forms.Panel panel_Tue_Schedule;
        private System.Windows.Forms.Label label_24;
        private System.Windows.Forms.Button button_ReadInverter;
        private System.Windows.Forms.DataGridView dataGridView_Holiday;
        private System.ComponentModel.BackgroundWorker WriteInverterWorker;
        private System.ComponentModel.BackgroundWorker ReadInverterWorker;
        private DotLine dotLine7;
        private DotLine dotLine6;
        private DotLine dotLine5;
        private DotLine dotLine4;
        private DotLine dotLine3;
        private DotLine dotLine2;
        private DotLine dotLine1;
        private DotLine dotLine8;
        private DotLine dotLine11;
        private DotLine dotLine9;
        private DotLine dotLine14;
        private DotLine dotLine10;
        private DotLine dotLine13;
        private DotLine dotLine12;
        private DotLine dotLine15;
        private DotLine dotLine16;
        private DotLine dotLine17;
        private DotLine dotLine18;
        private DotLine dotLine19;
        private DotLine dotLine20;
        private DotLine dotLine21;
        private DotLine dotLine22;
        private DotLine dotLine23;
        private DotLine dotLine24;
        private DotLine dotLine25;
        private DotLine dotLine26;
        private DotLine dotLine27;
        private DotLine dotLine28;
        private DotLine dotLine29;
        private DotLine dotLine30;
        private DotLine dotLine31;
        private DotLine dotLine32;
        private DotLine dotLine33;
        private DotLine dotLine34;
        private DotLine dotLine35;
        private DotLine dotLine36;
        private DotLine dotLine37;
        private DotLine dotLine38;
        private DotLine dotLine39;
        private DotLine dotLine40;
        private DotLine dotLine41;
        private DotLine dotLine42;
        private DotLine dotLine43;
        private DotLine dotLine44;
        private DotLine dotLine45;
        private DotLine dotLine46;
        private DotLine dotLine47;
        private DotLine dotLine48;
        private DotLine dotLine49;
        private System.Windows.Forms.Button button_ScheduleClear;
        private System.Windows.Forms.Button button_HolidayClear;
        private System.Windows.Forms.Label label_SunStride;
        private System.Windows.Forms.Label label_Stop;
        private System.Windows.Forms.Label label_Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_No;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Col_Chk;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Month;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Day;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Week;

    }
}
