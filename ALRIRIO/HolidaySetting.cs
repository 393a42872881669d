/*
 * A modal dialog that edits one HolidaySettingRow, either as a fixed month and day picked in a
 * date picker or as month, week of the month and weekday picked in three combo boxes. The caller
 * assigns the row before showing the form, and the controls are filled from it when the form is
 * first shown. OK writes the choice back into that row and returns DialogResult.OK. The two radio
 * buttons each enable their own group of controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// 休日設定を行うフォームに関わる処理
    /// </summary>
	public class HolidaySetting : Form
	{
        /// <summary>
        /// 休日の設定情報を保持する変数
        /// </summary>
        private HolidaySettingRow m_HolidaySettingRow = new HolidaySettingRow();

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox comboBox_Day;
		private System.Windows.Forms.ComboBox comboBox_Week;
		private System.Windows.Forms.ComboBox comboBox_Month;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.RadioButton radioButton_Day;
		private System.Windows.Forms.RadioButton radioButton_Week;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Month;

        /// <summary>
        /// 休日の設定情報を取得 ・ 設定する
        /// </summary>
        public HolidaySettingRow HolidaySettingRow
        {
            // Must be set before the form is shown, because the Shown handler is where
            // defaultSetting reads it.
            get { return m_HolidaySettingRow; }
            set { m_HolidaySettingRow = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public HolidaySetting()
		{
			InitializeComponent();
		}

        /// <summary>
        /// 終了時の後処理
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here; base.Dispose takes care of the child
			// controls.
			if(disposing && components != null)
			{
				components.Dispose();
			}
            
            base.Dispose(disposing);
		}

        /// <summary>
        /// ウィンドウの初期化
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolidaySetting));
			this.comboBox_Month = new System.Windows.Forms.ComboBox();
			this.comboBox_Week = new System.Windows.Forms.ComboBox();
			this.comboBox_Day = new System.Windows.Forms.ComboBox();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.radioButton_Day = new System.Windows.Forms.RadioButton();
			this.radioButton_Week = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dateTimePicker_Month = new System.Windows.Forms.DateTimePicker();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBox_Month
			// 
			this.comboBox_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_Month, "comboBox_Month");
			this.comboBox_Month.FormattingEnabled = true;
			this.comboBox_Month.Name = "comboBox_Month";
			// 
			// comboBox_Week
			// 
			this.comboBox_Week.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_Week, "comboBox_Week");
			this.comboBox_Week.FormattingEnabled = true;
			this.comboBox_Week.Name = "comboBox_Week";
			// 
			// comboBox_Day
			// 
			this.comboBox_Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_Day, "comboBox_Day");
			this.comboBox_Day.FormattingEnabled = true;
			this.comboBox_Day.Name = "comboBox_Day";
			// 
			// button_Cancel
			// 
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_OK
			// 
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// radioButton_Day
			// 
			resources.ApplyResources(this.radioButton_Day, "radioButton_Day");
			this.radioButton_Day.Name = "radioButton_Day";
			this.radioButton_Day.TabStop = true;
			this.radioButton_Day.UseVisualStyleBackColor = true;
			this.radioButton_Day.CheckedChanged += new System.EventHandler(this.radioButton_Day_CheckedChanged);
			// 
			// radioButton_Week
			// 
			resources.ApplyResources(this.radioButton_Week, "radioButton_Week");
			this.radioButton_Week.Name = "radioButton_Week";
			this.radioButton_Week.TabStop = true;
			this.radioButton_Week.UseVisualStyleBackColor = true;
			this.radioButton_Week.CheckedChanged += new System.EventHandler(this.radioButton_Week_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.dateTimePicker_Month);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// dateTimePicker_Month
			// 
			resources.ApplyResources(this.dateTimePicker_Month, "dateTimePicker_Month");
			this.dateTimePicker_Month.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_Month.Name = "dateTimePicker_Month";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.comboBox_Month);
			this.panel2.Controls.Add(this.comboBox_Day);
			this.panel2.Controls.Add(this.comboBox_Week);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// HolidaySetting
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.radioButton_Week);
			this.Controls.Add(this.radioButton_Day);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HolidaySetting";
			this.ShowIcon = false;
			this.Shown += new System.EventHandler(this.HolidaySetting_Shown);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        /// <summary>
        /// 画面の初期値を設定する
        /// </summary>
        private void defaultSetting()
        {
            // Any type other than Day or Week falls back to date mode.
            if (m_HolidaySettingRow.HolidayType == HolidayType.Day)
            {
                this.radioButton_Day.Checked = true;
            }
            else if (m_HolidaySettingRow.HolidayType == HolidayType.Week)
            {
                this.radioButton_Week.Checked = true;
            }
            else
            {
                this.radioButton_Day.Checked = true;
            }

            this.radioButton_Day_CheckedChanged(this.radioButton_Day, EventArgs.Empty);
            this.radioButton_Week_CheckedChanged(this.radioButton_Week, EventArgs.Empty);

            // A stored date is used only for the Day type with a valid month and a DayOrWeek other
            // than -1. Otherwise the picker shows 1 January of the current year.
            if (m_HolidaySettingRow.HolidayType == HolidayType.Day &&
                m_HolidaySettingRow.Month != MonthName.Invalid &&
                m_HolidaySettingRow.DayOrWeek != -1)
            {
                DateTime d = new DateTime();
                d = DateTime.Now;

                //うるう年の処理
                if (m_HolidaySettingRow.Month == MonthName.February && m_HolidaySettingRow.DayOrWeek == 29)
                {
                    // February 29 can only be shown in a leap year. The year is stepped back from
                    // the current one until it is divisible by 4 and, when divisible by 100, also
                    // by 400.
                    int year = d.Year;
                    while (!((year % 4 == 0) && ((year % 100 != 0) || (year % 400 == 0))))
                    {
                        year--;
                    }

                    // Only the year of this value is used; the next line rebuilds the date from
                    // it.
                    d = DateTime.Parse(year.ToString() + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day);
                }
                // Combines the chosen year with the stored month and day. For example, month 3 and
                // day 15 give 15 March of the current year unless the leap-year step changed the
                // year.
                d = DateTime.Parse(d.Year.ToString() + "/" + ((int)m_HolidaySettingRow.Month).ToString() + "/" + m_HolidaySettingRow.DayOrWeek.ToString());
                this.dateTimePicker_Month.Value = d;
            }
            else
            {
                DateTime d = new DateTime();
                d = DateTime.Now;
                d = DateTime.Parse(DateTime.Now.Year.ToString() + "/" + 1.ToString() + "/" + 1.ToString());
                this.dateTimePicker_Month.Value = d;
            }


            //月のコンボの内容を追加
            for (int i = 1; i <= 12; i++)
            {
                // Items are the MonthName values 1 to 12, so month m sits at index m-1. That is
                // why both the selection here and the OK handler shift by one.
                this.comboBox_Month.Items.Add((MonthName)i);
            }
            if (m_HolidaySettingRow.HolidayType == HolidayType.Week &&
                m_HolidaySettingRow.Month != MonthName.Invalid)
            {
                this.comboBox_Month.SelectedIndex = (int)m_HolidaySettingRow.Month - 1;
            }
            else
            {
                this.comboBox_Month.SelectedIndex = 0;
            }

            //第何週のコンボの内容を追加
            for (int i = 0; i < 5; i++)
            {
                // Adds five entries for week indexes 0 to 4, each the WeekOfMonth name without its
                // first character.
                this.comboBox_Week.Items.Add(((WeekOfMonth)i).ToString().Substring(1));
            }
            if (m_HolidaySettingRow.HolidayType == HolidayType.Week &&
                m_HolidaySettingRow.DayOrWeek != -1)
            {
                // For the Week type, DayOrWeek holds the zero-based week index and is used
                // directly as the combo index. For the Day type the same field holds the day of
                // the month.
                this.comboBox_Week.SelectedIndex = m_HolidaySettingRow.DayOrWeek;
            }
            else
            {
                this.comboBox_Week.SelectedIndex = 0;
            }

            //曜日のコンボを追加
            for (int i = 0; i < 7; i++)
            {
                // Seven weekday items at indexes 0 to 6, matching the WeekName values that the OK
                // handler casts back.
                this.comboBox_Day.Items.Add((WeekName)i);
            }


            if (m_HolidaySettingRow.HolidayType == HolidayType.Week &&
                m_HolidaySettingRow.Week != WeekName.Invalid)
            {
                this.comboBox_Day.SelectedIndex = (int)m_HolidaySettingRow.Week;
            }
            else
            {
                this.comboBox_Day.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// フォームの呼び出し
        /// </summary>
        private void HolidaySetting_Shown(object sender, EventArgs e)
        {
            //初期表示の設定
            this.defaultSetting();
        }

        /// <summary>
        /// ラジオボタン チェックの有無による状態の変化
        /// </summary>
        private void radioButton_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                // Each radio button controls only its own group. Because the pair is exclusive,
                // both handlers fire when the choice changes, and exactly one group ends up
                // enabled.
                this.dateTimePicker_Month.Enabled = (sender as RadioButton).Checked;
            }
        }

        /// <summary>
        /// ラジオボタン チェックの有無による状態の変化
        /// </summary>
        private void radioButton_Week_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                this.comboBox_Week.Enabled = (sender as RadioButton).Checked;
                this.comboBox_Month.Enabled = (sender as RadioButton).Checked;
                this.comboBox_Day.Enabled = (sender as RadioButton).Checked;
            }
        }

        /// <summary>
        /// OK ボタンを押下した時の処理
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            //日付の入力


            if (this.radioButton_Day.Checked)
            {
                // Date mode stores the month and day from the picker and leaves Week untouched, so
                // the row keeps its previous weekday.
                m_HolidaySettingRow.HolidayType = HolidayType.Day;
                m_HolidaySettingRow.Month = (MonthName)dateTimePicker_Month.Value.Month;
                m_HolidaySettingRow.DayOrWeek = dateTimePicker_Month.Value.Day;
            }
            else if (this.radioButton_Week.Checked)
            {
                m_HolidaySettingRow.HolidayType = HolidayType.Week;
                // Combo indexes are converted back, so month index 0 becomes month 1. The week and
                // weekday indexes are stored as they are.
                m_HolidaySettingRow.Month = (MonthName)(this.comboBox_Month.SelectedIndex + 1);
                m_HolidaySettingRow.DayOrWeek = this.comboBox_Week.SelectedIndex;
                m_HolidaySettingRow.Week = (WeekName)this.comboBox_Day.SelectedIndex;
            }
            else
            {
                // ここには来ない

                m_HolidaySettingRow.HolidayType = HolidayType.Day;
            }

            // Setting DialogResult before Close makes ShowDialog return OK. Cancel only closes the
            // form, which yields Cancel and leaves the row unchanged.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセル ボタンを押下した時の処理
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
