/*
 * Edits four weekly timers and 20 holiday entries, draws them as bars over seven day rows, saves
 * and loads them as CSV, and transfers them to and from an inverter. m_ScheduleTimer and
 * m_HolidaySetting hold the data. Dialogs, file loads and inverter reads change them, then
 * scheduleWeekWrite redraws the bars and dataGridViewDataInsert refreshes the grid. For the
 * inverter, each timer becomes four 16-bit words at codes T01, T06, T11 and T16, and each holiday
 * one word from T51 on, moved by background workers. m_SettingChanged tracks unsaved edits and
 * drives the save prompts before loading, reading or closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ALRIRIO.Class.CINIread;
using ALRIRIO.FormSource.CustomizedLogic.InverterWrite;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using System.Threading;
using System.IO;

namespace ALRIRIO
{
    public partial class ScheduleForm : Form
    {
        /// <summary>
        /// The setup steps depend on each other in this order. INI colours must be loaded before
        /// scheduleSetting copies them into the timers and buttons. scheduleSetting, through
        /// sizeCorrect, fixes the day panels at 52 pixels before LabelSetting reads their size. The
        /// display combo gets index 0 before comboBoxSetting attaches its change handler, so no
        /// redraw runs while the bar labels do not exist yet.
        /// </summary>
        public ScheduleForm()
        {
            // The designer controls must exist before any of the steps below touch them.
            InitializeComponent();

            // 表示の初期化

            comboBox_DisplaySelect.SelectedIndex = 0;

            // 設定用iniファイルの読み込み
            readIniFile();

            // スケジュール関連の設定
            scheduleSetting();

            // 休日カレンダー関連の設定
            holidaySetting();

            // ラベルの設定
            LabelSetting();

            // コンボボックスの設定
            comboBoxSetting();

        }

        #region Initialize
        /// <summary>
        /// スケジュール関連の設定
        /// </summary>
        private void scheduleSetting()
        {
            // Every timer is rebuilt from a new ScheduleTimer. This is the initial setup and also
            // the reset used by the clear button and by an inverter read, so whatever defaults
            // ScheduleTimer sets become the cleared state.
            for (int timer = 0; timer < m_ScheduleTimer.Length; timer++)
            {
                // 構造体の初期化
                m_ScheduleTimer[timer] = new ScheduleTimer();
                // TimerNo equals the array index, 0 to 3. The label arrays, the button Tags and
                // sortLabelList all index or order by this number.
                m_ScheduleTimer[timer].TimerNo = timer;

                // The case value is the one-based timer number, so index 0 takes the Timer1
                // colours and button_Timer1, and index 3 takes Timer4.
                switch (timer + 1)
                {
                    case 1:
                        // BarColor is the fill that scheduleBarWrite gives each of the timer's
                        // bars.
                        m_ScheduleTimer[timer].BarColor = m_Timer1Color;
                        // GrabColor takes the colour from the TimerNGrabColor INI entry, which is
                        // black unless configured.
                        m_ScheduleTimer[timer].GrabColor = m_Timer1Color_Bar;
                        // The button gets the same colour as the timer's bars, so each button
                        // matches what it edits on the chart.
                        button_Timer1.BackColor = m_Timer1Color;
                        break;
                    case 2:
                        m_ScheduleTimer[timer].BarColor = m_Timer2Color;
                        m_ScheduleTimer[timer].GrabColor = m_Timer2Color_Bar;
                        button_Timer2.BackColor = m_Timer2Color;
                        break;
                    case 3:
                        m_ScheduleTimer[timer].BarColor = m_Timer3Color;
                        m_ScheduleTimer[timer].GrabColor = m_Timer3Color_Bar;
                        button_Timer3.BackColor = m_Timer3Color;
                        break;
                    case 4:
                        m_ScheduleTimer[timer].BarColor = m_Timer4Color;
                        m_ScheduleTimer[timer].GrabColor = m_Timer4Color_Bar;
                        button_Timer4.BackColor = m_Timer4Color;
                        break;
                }
            }
            // This runs on every reset and puts the day panels and dividers back to 52 pixels.
            // setTopHeight splits that same height among stacked bars.
            sizeCorrect();
        }

        /// <summary>
        /// 休日カレンダー関連の設定
        /// </summary>
        private void holidaySetting()
        {
            // This accumulates the total row height used below to size the grid.
            int nHeight = 0;

            //ソートを不可に
            foreach (DataGridViewColumn column in dataGridView_Holiday.Columns)
            {
                // Sorting is off because grid row i is tied to m_HolidaySetting[i]. A re-ordered
                // grid would make the click handler and dataGridViewDataInsert read or update the
                // wrong entry.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            //データ挿入
            for (int i = 0; i < HOLIDAYS; i++)
            {
                // One row is added for each of the HOLIDAYS (20) entries. The grid does not let
                // users add or delete rows, so the count stays fixed.
                dataGridView_Holiday.Rows.Add();
                // The No column shows the one-based entry number, 1 to 20.
                dataGridView_Holiday[NO, i].Value = i + 1;
                // The check cell holds the strings "0" and "1". These match the column's
                // FalseValue and TrueValue and the string test in dataGridView_Holiday_CellClick.
                dataGridView_Holiday[CHK, i].Value = "0";

                nHeight += dataGridView_Holiday.Rows[i].Height;
            }

            // The grid is sized to show all 20 rows without scrolling. With the 21-pixel row
            // template that is 420 pixels plus the header height.
            dataGridView_Holiday.Height = nHeight + dataGridView_Holiday.ColumnHeadersHeight;

            // 休日カレンダー設定構造体
            for (int i = 0; i < m_HolidaySetting.Length; i++)
            {
                // Each entry starts as a fresh HolidaySettingRow. The grid text is filled from
                // these later, in ScheduleForm_Shown.
                m_HolidaySetting[i] = new HolidaySettingRow();
            }
        }

        /// <summary>
        /// ラベルの設定
        /// </summary>
        private void LabelSetting()
        {
            // For every day and every timer, scheduleLabelAdd creates two bars. Row 0 is for a
            // span that starts on that day. Row 1 is for the part of the previous day's span that
            // runs past midnight into this day.
            for (int cTimer = 0; cTimer < m_ScheduleTimer.Length; cTimer++)
            {
                // The loop gives 7 days × 4 timers × 2 rows = 56 bar labels in all, each added to
                // its day's schedule panel.
                scheduleLabelAdd(m_MonLabel, m_MonToolTip, this.panel_Mon_Schedule, cTimer);
                scheduleLabelAdd(m_TueLabel, m_TueToolTip, this.panel_Tue_Schedule, cTimer);
                scheduleLabelAdd(m_WedLabel, m_WedToolTip, this.panel_Wed_Schedule, cTimer);
                scheduleLabelAdd(m_ThuLabel, m_ThuToolTip, this.panel_Thu_Schedule, cTimer);
                scheduleLabelAdd(m_FriLabel, m_FriToolTip, this.panel_Fri_Schedule, cTimer);
                scheduleLabelAdd(m_SatLabel, m_SatToolTip, this.panel_Sat_Schedule, cTimer);
                scheduleLabelAdd(m_SunLabel, m_SunToolTip, this.panel_Sun_Schedule, cTimer);
            }

            // Each day heading panel gets five text labels for the times of that day's spans.
            // dateLabelSet decides which ones are shown and what they say.
            dateLabelSetting(panel_Mon, m_MonDateLabel);
            dateLabelSetting(panel_Tue, m_TueDateLabel);
            dateLabelSetting(panel_Wed, m_WedDateLabel);
            dateLabelSetting(panel_Thu, m_ThuDateLabel);
            dateLabelSetting(panel_Fri, m_FriDateLabel);
            dateLabelSetting(panel_Sat, m_SatDateLabel);
            dateLabelSetting(panel_Sun, m_SunDateLabel);

            // 日曜日の00：00のラベル位置をここで決める
            System.Drawing.Point point = new System.Drawing.Point(panel_Mon.Left
                + m_MonDateLabel[0].Location.X
                + m_MonDateLabel[0].Width
                - this.label_SunStride.Width,
                this.label_SunStride.Location.Y);

            // The Sunday stride label lives on the schedule panel, not inside a day panel. Adding
            // panel_Mon.Left lines its right edge up with the right edge of Monday's first time
            // label. dateLabelSet uses it when a Sunday span ends on Monday.
            this.label_SunStride.Location = point;
            // It stays hidden until dateLabelSet finds a span running from Sunday into Monday.
            this.label_SunStride.Visible = false;
        }

        /// <summary>
        /// 曜日ラベルの初期化
        /// </summary>
        /// <param name="settingPanel"></param>
        /// <param name="setLabel"></param>
        private void dateLabelSetting(System.Windows.Forms.Panel settingPanel, System.Windows.Forms.Label[] setLabel)
        {
            // The loop creates setLabel.Length labels (LABELDATE_COUNT, 5) stacked 13 pixels
            // apart, at tops 0, 13, 26, 39 and 52.
            for (int count = 0; count < setLabel.Length; count++)
            {
                // Each label is added to the panel first and kept in the array, so the array can
                // position and show it later.
                Label getLabel = new System.Windows.Forms.Label();

                settingPanel.Controls.Add(getLabel);
                // AutoSize is on, so the 75 by 13 size is replaced once the text is measured. The
                // placeholder texts therefore set the widths used for positioning.
                getLabel.AutoSize = true;
                getLabel.Size = new System.Drawing.Size(75, 13);
                // The slot at TOMMOROWLABEL (index 4) shows only the end time of a span that
                // continued into the next day. It gets short text and is right-aligned under the
                // first slot.
                if (count == TOMMOROWLABEL)
                {
                    getLabel.Text = "00:00";
                    // Right alignment works as x = slot 0's left + slot 0's width - this label's
                    // width. Slot 0 already exists here because the loop fills indexes in order.
                    getLabel.Location = new System.Drawing.Point(setLabel[0].Location.X + setLabel[0].Width - getLabel.Width, (count * 13));
                }
                else
                {
                    getLabel.Text = "00:00 to 00:00";
                    // The other slots start at the left edge and hold a whole "start to stop"
                    // range.
                    getLabel.Location = new System.Drawing.Point(0, (count * 13));
                }
                // All slots start hidden. scheduleRepetation hides them again and dateLabelSet
                // shows only the ones in use on each redraw.
                getLabel.Visible = false;

                // Storing the label lets insertDateLabel and dateLabelSet reach a slot by day and
                // index.
                setLabel[count] = getLabel;
            }
        }

        /// <summary>
        /// The display filter handler is attached only here, after the constructor set its first
        /// index, so that first selection does not call scheduleWeekWrite before the bars exist.
        /// </summary>
        private void comboBoxSetting()
        {
            // コンボボックスのアイテム設定
            // インバーター通信設定
            try
            {
                // A failure while filling the inverter list is swallowed, so the form still opens
                // and can edit, save and load files.
                comboBox_Inverter.setInverterItems();
            }
            catch
            {
            }
            // イベントハンドラ登録
            comboBox_DisplaySelect.SelectedIndexChanged += new EventHandler(comboBox_DisplaySelect_SelectedIndexChanged);
        }

        #endregion

        #region 汎用関数
        /// <summary>
        /// Panelの高さによって、パネルを区切る罫線の高さを調整する
        /// </summary>
        private void sizeCorrect()
        {
            // 52 is the same height that setTopHeight splits among overlapping bars. For example,
            // two bars get 26 pixels each.
            this.panel_Mon_Schedule.Height = 52;
            this.panel_Tue_Schedule.Height = 52;
            this.panel_Wed_Schedule.Height = 52;
            this.panel_Thu_Schedule.Height = 52;
            this.panel_Fri_Schedule.Height = 52;
            this.panel_Sat_Schedule.Height = 52;
            this.panel_Sun_Schedule.Height = 52;

            // Each dotted divider gets the height of a day row, so the dividers run the full
            // height of the row they sit in.
            this.dotLine1.Height = 52;
            this.dotLine2.Height = 52;
            this.dotLine3.Height = 52;
            this.dotLine4.Height = 52;
            this.dotLine5.Height = 52;
            this.dotLine6.Height = 52;
            this.dotLine7.Height = 52;
            this.dotLine8.Height = 52;
            this.dotLine9.Height = 52;
            this.dotLine10.Height = 52;
            this.dotLine11.Height = 52;
            this.dotLine12.Height = 52;
            this.dotLine13.Height = 52;
            this.dotLine14.Height = 52;
            this.dotLine15.Height = 52;
            this.dotLine16.Height = 52;
            this.dotLine17.Height = 52;
            this.dotLine18.Height = 52;
            this.dotLine19.Height = 52;
            this.dotLine20.Height = 52;
            this.dotLine21.Height = 52;
            this.dotLine22.Height = 52;
            this.dotLine23.Height = 52;
            this.dotLine24.Height = 52;
            this.dotLine25.Height = 52;
            this.dotLine26.Height = 52;
            this.dotLine27.Height = 52;
            this.dotLine28.Height = 52;
            this.dotLine29.Height = 52;
            this.dotLine30.Height = 52;
            this.dotLine31.Height = 52;
            this.dotLine32.Height = 52;
            this.dotLine33.Height = 52;
            this.dotLine34.Height = 52;
            this.dotLine35.Height = 52;
            this.dotLine36.Height = 52;
            this.dotLine37.Height = 52;
            this.dotLine38.Height = 52;
            this.dotLine39.Height = 52;
            this.dotLine40.Height = 52;
            this.dotLine41.Height = 52;
            this.dotLine42.Height = 52;
            this.dotLine43.Height = 52;
            this.dotLine44.Height = 52;
            this.dotLine45.Height = 52;
            this.dotLine46.Height = 52;
            this.dotLine47.Height = 52;
            this.dotLine48.Height = 52;
            this.dotLine49.Height = 52;
        }

        /// <summary>
        /// 設定用のINIファイルを読み込む
        /// </summary>
        private void readIniFile()
        {
            // The INI file is looked up in the executable's folder, not in the current working
            // directory.
            string iniPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, INIFILEPATH);
            // The reader object is built before the try block. Entry reads inside use readEntry,
            // which turns a failed read into the given default.
            cIni getIniInf = new cIni(iniPath);

            // An exception here ends the remaining reads silently. Fields not yet assigned keep
            // their field initial values, such as a grab width of 2 and the built-in default file
            // path.
            try
            {
                // スケジュール画面に表示するバーの色
                byte[] colorRGB;
                // Each colour entry is "R,G,B". The text passed in is used only if reading the
                // entry throws. A value that is read but does not parse becomes black through
                // getRGBSetting.
                colorRGB = getRGBSetting(readEntry(getIniInf, "255,255,0", "SCHINF", "Timer1Color"));
                // Alpha is fixed at 255, so colours from the INI file are always opaque.
                m_Timer1Color = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                // Grab colours default to "0,0,0". They end up in ScheduleTimer.GrabColor, not in
                // the bar fill.
                colorRGB = getRGBSetting(readEntry(getIniInf, "0,0,0", "SCHINF", "Timer1GrabColor"));
                m_Timer1Color_Bar = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                // Timer 2 defaults to pure green and timer 3 to pure blue, each with a black grab
                // colour.
                colorRGB = getRGBSetting(readEntry(getIniInf, "0,255,0", "SCHINF", "Timer2Color"));
                m_Timer2Color = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                colorRGB = getRGBSetting(readEntry(getIniInf, "0,0,0", "SCHINF", "Timer2GrabColor"));
                m_Timer2Color_Bar = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                colorRGB = getRGBSetting(readEntry(getIniInf, "0,0,255", "SCHINF", "Timer3Color"));
                m_Timer3Color = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                colorRGB = getRGBSetting(readEntry(getIniInf, "0,0,0", "SCHINF", "Timer3GrabColor"));
                m_Timer3Color_Bar = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                // Timer 4 defaults to "255,0,255". As with every entry, a missing key only falls
                // back if the reader throws.
                colorRGB = getRGBSetting(readEntry(getIniInf, "255,0,255", "SCHINF", "Timer4Color"));
                m_Timer4Color = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                colorRGB = getRGBSetting(readEntry(getIniInf, "0,0,0", "SCHINF", "Timer4GrabColor"));
                m_Timer4Color_Bar = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);

                // スケジュール画面の背景色
                colorRGB = getRGBSetting(readEntry(getIniInf, "255,255,255", "SCHINF", "BaseColor"));
                
                // スケジュールバーの掴みシロ
                m_TimerGrabWidth = readEntry(getIniInf, m_TimerGrabWidth, "SCHINF", "TimerGrabWidth");

                // colorRGB still holds the BaseColor entry here, because the grab-width read in
                // between does not touch it.
                m_BaseColor = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);
                
                // 変更時のスケジュール画面背景色
                colorRGB = getRGBSetting(readEntry(getIniInf, "255,255,255", "SCHINF", "SettingColor"));

                // SettingColor is not used on this form itself. button_Timer_Click passes it to
                // the timer dialog.
                m_SettingColor = System.Drawing.Color.FromArgb(255, colorRGB[0], colorRGB[1], colorRGB[2]);
                // 読み込み、保存のデフォルトファイルパス
                m_DefaultFilePath = readEntry(getIniInf, m_DefaultFilePath, "SCHINF", "DefaultFilePath");
            }
            catch
            {
                // 何もしない
            }
        }

        /// <summary>
        /// 読み込んだエントリの返却
        /// </summary>
        /// <param name="iniReader"></param>
        /// <param name="defaultValue"></param>
        /// <param name="section"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        private int readEntry(cIni iniReader, int defaultValue, string section, string entry)
        {
            // This overload serves numeric entries such as TimerGrabWidth.
            try
            {
                // Convert.ToInt32 throws on text such as "abc" or on a number outside the int
                // range, and either case returns defaultValue. For example, TimerGrabWidth=3 gives
                // 3, and TimerGrabWidth=x keeps 2.
                return Convert.ToInt32(iniReader.GetIniString(section, entry));
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 読み込んだエントリの返却
        /// </summary>
        /// <param name="iniReader"></param>
        /// <param name="defaultValue"></param>
        /// <param name="section"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        private string readEntry(cIni iniReader, string defaultValue, string section, string entry)
        {
            // This overload returns the entry text as read. It falls back only when GetIniString
            // throws, so checking the content is left to callers such as getRGBSetting.
            try
            {
                return iniReader.GetIniString(section, entry);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Parses "R,G,B" into three bytes. Only the first three fields are used, so "255,128,0,9"
        /// gives 255, 128 and 0. Too few fields, non-numbers, or values above 255 throw and produce
        /// black.
        /// </summary>
        private byte[] getRGBSetting(string iniText)
        {
            byte[] rgb = new byte[3];
            try
            {
                // A null text throws on Split and also ends in black.
                string[] colorStr = iniText.Split(new char[] { ',' });
                for (int count = 0; count < rgb.Length; count++)
                {
                    // byte.Parse accepts 0 to 255. "256" raises an overflow that falls into the
                    // catch below.
                    rgb[count] = byte.Parse(colorStr[count]);
                }

                return rgb;
            }
            catch
            {
                // Bytes parsed before the failure are overwritten, so a half-valid value such as
                // "255,x,0" never yields a partial colour.
                for (int count = 0; count < rgb.Length; count++)
                {
                    rgb[count] = 0;
                }
                return rgb;
            }
        }

        /// <summary>
        /// Creates the two bar labels and two tooltips for one timer on one day. Index 0 is the bar
        /// for a span starting on this day; index 1 is the continuation of the previous day's span
        /// after midnight.
        /// </summary>
        private void scheduleLabelAdd(ScheduleLabel[,] schLabel, System.Windows.Forms.ToolTip[,] schToolTip, System.Windows.Forms.Panel addPanel, int timerNo)
        {
            
            // Row 0 bar: scheduleBarWrite sets its times and colour, and scheduleRepetation sets
            // its top and height.
            schLabel[0, timerNo] = new ScheduleLabel();
            schLabel[0, timerNo].TimerNo = timerNo;
            // MaxWidth and MaxHeight take the panel's size at this moment. sizeCorrect has already
            // set the height to 52.
            schLabel[0, timerNo].MaxWidth = addPanel.Width;
            schLabel[0, timerNo].MaxHeight = addPanel.Height;
            // The bar stays hidden until scheduleBarWrite finds the timer active on this day and
            // passing the display filter.
            schLabel[0, timerNo].Visible = false;
            addPanel.Controls.Add(schLabel[0, timerNo]);

            // Row 1 bar: the same setup, later filled only when the previous day's span runs past
            // midnight.
            schLabel[1, timerNo] = new ScheduleLabel();
            schLabel[1, timerNo].TimerNo = timerNo;
            schLabel[1, timerNo].MaxWidth = addPanel.Width;
            schLabel[1, timerNo].MaxHeight = addPanel.Height;
            schLabel[1, timerNo].Visible = false;
            addPanel.Controls.Add(schLabel[1, timerNo]);

            // All tooltip delays are set to zero. ShowAlways lets the tip appear even when the
            // form is not the active window.
            schToolTip[0, timerNo] = new System.Windows.Forms.ToolTip();
            schToolTip[0, timerNo].AutoPopDelay = 0;
            schToolTip[0, timerNo].AutomaticDelay = 0;
            schToolTip[0, timerNo].InitialDelay = 0;
            schToolTip[0, timerNo].Active = true;
            schToolTip[0, timerNo].ShowAlways = true;

            schToolTip[1, timerNo] = new System.Windows.Forms.ToolTip();
            schToolTip[1, timerNo].AutoPopDelay = 0;
            schToolTip[1, timerNo].AutomaticDelay = 0;
            schToolTip[1, timerNo].InitialDelay = 0;
            schToolTip[1, timerNo].Active = true;
            schToolTip[1, timerNo].ShowAlways = true;

            // The panel background gets the INI base colour. Because this runs once per timer, the
            // same assignment is repeated four times per panel.
            addPanel.BackColor = m_BaseColor;
        }
        #endregion

        #region スケジュール関数
        /// <summary>
        /// Redraws the whole week from m_ScheduleTimer in three passes: place each timer's bars,
        /// arrange overlapping bars per day, then fill in the time text. Every editing path calls
        /// it after changing the model: the timer dialog, clear, filter change, tab change, file
        /// load and inverter read.
        /// </summary>
        private void scheduleWeekWrite()
        {
            // Each call also resets the next day's row-1 bars. All seven calls must therefore
            // finish before any scheduleRepetation pass reads both rows.
            scheduleBarWrite(MONDAY, m_MonLabel, m_TueLabel, m_MonToolTip, m_TueToolTip);
            scheduleBarWrite(TUESDAY, m_TueLabel, m_WedLabel, m_TueToolTip, m_WedToolTip);
            scheduleBarWrite(WEDNESDAY, m_WedLabel, m_ThuLabel, m_WedToolTip, m_ThuToolTip);
            scheduleBarWrite(THURSDAY, m_ThuLabel, m_FriLabel, m_ThuToolTip, m_FriToolTip);
            scheduleBarWrite(FRIDAY, m_FriLabel, m_SatLabel, m_FriToolTip, m_SatToolTip);
            scheduleBarWrite(SATURDAY, m_SatLabel, m_SunLabel, m_SatToolTip, m_SunToolTip);
            // Sunday passes Monday as its next day, so a Sunday span past midnight continues at
            // the start of Monday's row.
            scheduleBarWrite(SUNDAY, m_SunLabel, m_MonLabel, m_SunToolTip, m_MonToolTip);

            // scheduleRepetation appends each day's merged spans to this one list in
            // Monday-to-Sunday order. dateLabelSet and checkNextSchedule rely on that order when
            // joining a span with the next day's span.
            List<ScheduleStartStop> listStartStop = new List<ScheduleStartStop>();
            scheduleRepetation(MONDAY, m_MonLabel, m_MonDateLabel, listStartStop);
            scheduleRepetation(TUESDAY, m_TueLabel, m_TueDateLabel, listStartStop);
            scheduleRepetation(WEDNESDAY, m_WedLabel, m_WedDateLabel, listStartStop);
            scheduleRepetation(THURSDAY, m_ThuLabel, m_ThuDateLabel, listStartStop);
            scheduleRepetation(FRIDAY, m_FriLabel, m_FriDateLabel, listStartStop);
            scheduleRepetation(SATURDAY, m_SatLabel, m_SatDateLabel, listStartStop);
            scheduleRepetation(SUNDAY, m_SunLabel, m_SunDateLabel, listStartStop);

            // dateLabelSet empties the list as it turns spans into time text.
            dateLabelSet(listStartStop);
        }

        /// <summary>
        /// Places the bars of every timer active on week (0 = Monday to 6 = Sunday) into weekLabel
        /// row 0. For spans past midnight it also fills nextLabel row 1, which belongs to the
        /// following day.
        /// </summary>
        private void scheduleBarWrite(int week,
            ScheduleLabel[,] weekLabel,
            ScheduleLabel[,] nextLabel,
            System.Windows.Forms.ToolTip[,] weekTooltip,
            System.Windows.Forms.ToolTip[,] nextToolTip)
        {
            // リストを設定
            List<ScheduleTimer> weeksTimer = new List<ScheduleTimer>();

            // Builds the list of timers whose weekday flag is set for this day. The switch maps
            // the day index to the matching ScheduleWeek property.
            for (int tIndex = 0; tIndex < m_ScheduleTimer.Length; tIndex++)
            {
                switch (week)
                {
                    case MONDAY:
                        if (m_ScheduleTimer[tIndex].TimerScheduleWeek.Monday)
                        {
                            weeksTimer.Add(m_ScheduleTimer[tIndex]);
                        }
                        break;
                    case TUESDAY:
                        if (m_ScheduleTimer[tIndex].TimerScheduleWeek.Tuesday)
                        {
                            weeksTimer.Add(m_ScheduleTimer[tIndex]);
                        }
                        break;
                    case WEDNESDAY:
                        if (m_ScheduleTimer[tIndex].TimerScheduleWeek.Wednesday)
                        {
                            weeksTimer.Add(m_ScheduleTimer[tIndex]);
                        }
                        break;
                    case THURSDAY:
                        if (m_ScheduleTimer[tIndex].TimerScheduleWeek.Thursday)
                        {
                            weeksTimer.Add(m_ScheduleTimer[tIndex]);
                        }
                        break;
                    case FRIDAY:
                        if (m_ScheduleTimer[tIndex].TimerScheduleWeek.Friday)
                        {
                            weeksTimer.Add(m_ScheduleTimer[tIndex]);
                        }
                        break;
                    case SATURDAY:
                        if (m_ScheduleTimer[tIndex].TimerScheduleWeek.Saturday)
                        {
                            weeksTimer.Add(m_ScheduleTimer[tIndex]);
                        }
                        break;
                    case SUNDAY:
                        if (m_ScheduleTimer[tIndex].TimerScheduleWeek.Sunday)
                        {
                            weeksTimer.Add(m_ScheduleTimer[tIndex]);
                        }
                        break;
                }

                // 初期化
                weekLabel[0, m_ScheduleTimer[tIndex].TimerNo].Visible = false;
                // Both rows are hidden for every timer, including timers not active today. A bar
                // left from an earlier drawing therefore disappears when its timer is switched off
                // for this day.
                nextLabel[1, m_ScheduleTimer[tIndex].TimerNo].Visible = false;
            }

            // ラベル化
            for (int sTimerIndex = 0; sTimerIndex < weeksTimer.Count; sTimerIndex++)
            {
                // TimerNo picks the label column, so each timer always uses its own pair of bars
                // on every day.
                int getTimerNo = weeksTimer[sTimerIndex].TimerNo;
                // Start at or after Stop is read as running past midnight, including Start equal
                // to Stop. For example, a Monday timer from 22:00 to 06:00 gives a Monday bar from
                // 22:00 to LASTTIME (23:59) and a Tuesday row-1 bar from 00:00 to 06:00.
                if (weeksTimer[sTimerIndex].StartTime >= weeksTimer[sTimerIndex].StopTime)
                {
                    // 入力された曜日のほうに書き込み(24：00までのバー)
                    weekLabel[0, getTimerNo].StartTime = weeksTimer[sTimerIndex].StartTime;
                    // StartTime and StopTime keep the real times for layout and text. The
                    // Set…Position values decide where the bar is drawn, and here the drawn end is
                    // clipped to LASTTIME.
                    weekLabel[0, getTimerNo].SetStartPosition = weeksTimer[sTimerIndex].StartTime;
                    weekLabel[0, getTimerNo].StopTime = weeksTimer[sTimerIndex].StopTime;
                    // The drawn end is 23:59 while StopTime keeps the next-day time. Later code
                    // must use the positions when it compares where bars lie on the row.
                    weekLabel[0, getTimerNo].SetStopPosition = LASTTIME;
                    weekLabel[0, getTimerNo].BackColor = weeksTimer[sTimerIndex].BarColor;
                    // Visibility comes from the display filter. A filtered-out bar is also left
                    // out of the overlap layout, which only collects visible labels.
                    weekLabel[0, getTimerNo].Visible = checkDisplaySelection(weeksTimer[sTimerIndex].DisplayType);
                    // The tooltip always shows the whole span, for example "22:00 - 06:00", on
                    // both halves of a split bar.
                    weekLabel[0, getTimerNo].SetToolTip =
                        weeksTimer[sTimerIndex].StartTime.Hour.ToString("D2") + ":" + weeksTimer[sTimerIndex].StartTime.Minute.ToString("D2") +
                        " - " + 
                        weeksTimer[sTimerIndex].StopTime.Hour.ToString("D2") + ":" + weeksTimer[sTimerIndex].StopTime.Minute.ToString("D2");
                    weekLabel[0, getTimerNo].BringToFront();
                    // Beyond marks the row-0 bar as continuing into the next day. rightLabelCheck
                    // uses it when merging spans.
                    weekLabel[0, getTimerNo].Beyond = true;

                    // 次の曜日に書き込み(0：00から設定時刻までのバー)
                    nextLabel[1, getTimerNo].SetStartPosition = FIRSTTIME;
                    // The continuation is drawn from FIRSTTIME (00:00) to the real stop. Only its
                    // StopTime is set, which is the value scheduleRepetation reads from row-1
                    // bars.
                    nextLabel[1, getTimerNo].SetStopPosition = weeksTimer[sTimerIndex].StopTime;
                    nextLabel[1, getTimerNo].StopTime = weeksTimer[sTimerIndex].StopTime;
                    nextLabel[1, getTimerNo].BackColor = weeksTimer[sTimerIndex].BarColor;
                    // The continuation follows the same display filter as its first half, so both
                    // halves are shown or hidden together.
                    nextLabel[1, getTimerNo].Visible = checkDisplaySelection(weeksTimer[sTimerIndex].DisplayType);
                    nextLabel[1, getTimerNo].SetToolTip =
                        weeksTimer[sTimerIndex].StartTime.Hour.ToString("D2") + ":" + weeksTimer[sTimerIndex].StartTime.Minute.ToString("D2") +
                        " - " + 
                        weeksTimer[sTimerIndex].StopTime.Hour.ToString("D2") + ":" + weeksTimer[sTimerIndex].StopTime.Minute.ToString("D2");
                    // BringToFront keeps the most recently placed bar above the panel's other
                    // controls.
                    nextLabel[1, getTimerNo].BringToFront();
                }
                else
                {
                    // An ordinary span stays within the day and leaves the next day's row 1
                    // hidden.
                    weekLabel[0, getTimerNo].StartTime = weeksTimer[sTimerIndex].StartTime;
                    weekLabel[0, getTimerNo].SetStartPosition = weeksTimer[sTimerIndex].StartTime;
                    weekLabel[0, getTimerNo].StopTime = weeksTimer[sTimerIndex].StopTime;
                    // Here the drawn end and the real stop are the same time.
                    weekLabel[0, getTimerNo].SetStopPosition = weeksTimer[sTimerIndex].StopTime;
                    weekLabel[0, getTimerNo].BackColor = weeksTimer[sTimerIndex].BarColor;
                    weekLabel[0, getTimerNo].Visible = checkDisplaySelection(weeksTimer[sTimerIndex].DisplayType);
                    weekLabel[0, getTimerNo].SetToolTip =
                        weeksTimer[sTimerIndex].StartTime.Hour.ToString("D2") + ":" + weeksTimer[sTimerIndex].StartTime.Minute.ToString("D2") +
                        " - " + 
                        weeksTimer[sTimerIndex].StopTime.Hour.ToString("D2") + ":" + weeksTimer[sTimerIndex].StopTime.Minute.ToString("D2");
                    weekLabel[0, getTimerNo].BringToFront();
                    // Beyond is cleared, so a bar that used to wrap no longer counts as a
                    // continuation.
                    weekLabel[0, getTimerNo].Beyond = false;
                }
            }
        }

        /// <summary>
        /// 曜日ごとのスケジュールラベルの重なりを整理する
        /// </summary>
        /// <param name="week">
        /// 0 = Monday
        /// 1 = Tuesday
        /// 2 = Wednesday
        /// 3 = Thursday
        /// 4 = Friday
        /// 5 = Saturday
        /// 6 = Sunday</param>
        /// <param name="weekLabel"></param>
        /// <param name="dateLabel"></param>
        /// <param name="listStartStop"></param>
        private void scheduleRepetation(int week,
            ScheduleLabel[,] weekLabel,
            System.Windows.Forms.Label[] dateLabel,
            List<ScheduleStartStop> listStartStop)
        {
            // 上に表示されているラベルをリスト化する
            List<ScheduleLabel> lblList = new List<ScheduleLabel>();
            // This receives the visible row-0 bars in start-time order. It is consumed as spans
            // are built.
            List<ScheduleLabel> lblListSort = new List<ScheduleLabel>();

            // weekLabel has 2 × TIMER_COUNT = 8 entries, so Length / LABEL_STRIDE_COUNT is 4, one
            // pass per timer.
            for (int count = 0; count < weekLabel.Length / LABEL_STRIDE_COUNT; count++)
            {
                if (weekLabel[0, count].Visible)
                {
                    lblList.Add(weekLabel[0, count]);
                }
            }

            // 左から順にソート
            while (lblList.Count > 0)
            {
                // This is a selection sort by StartTime: each pass takes the earliest remaining
                // bar. On equal start times the lower timer index wins, because only a strictly
                // earlier time replaces the pick.
                DateTime leftmost = DateTime.MaxValue;
                ScheduleLabel temp = null;
                for (int i = 0; i < lblList.Count; i++)
                {
                    if (leftmost > lblList[i].StartTime)
                    {
                        leftmost = lblList[i].StartTime;
                        temp = lblList[i];
                    }
                }
                // Removing the pick from lblList ends the while loop once every bar has moved
                // across.
                lblListSort.Add(temp);
                lblList.Remove(temp);
            }

            // Groups the sorted bars into spans of bars that touch or overlap. Each span records
            // its start, its furthest stop, whether it runs past midnight, and the bars it
            // contains.
            List<ScheduleStartStop> listStartStopBefore = new List<ScheduleStartStop>();
            while (lblListSort.Count > 0)
            {
                ScheduleStartStop sss = new ScheduleStartStop();
                // A lone bar is its own span. Start at or after Stop marks it as running into the
                // next day, the same rule scheduleBarWrite uses.
                if (lblListSort.Count == 1)
                {
                    // 1つだったらそのままスタート・ストップ時間をリストに突っ込む
                    sss.StartTime = lblListSort[0].StartTime;
                    sss.StopTime = lblListSort[0].StopTime;
                    sss.ContainLabelAdd = lblListSort[0];
                    lblListSort.Remove(lblListSort[0]);
                    if (sss.StartTime >= sss.StopTime)
                    {
                        sss.Beyond = true;
                    }
                }
                else
                {
                    // With several bars left, rightLabelCheck removes the first bar and every bar
                    // chained to it from lblListSort and returns the span's stop. For non-wrapping
                    // bars 08:00–12:00, 10:00–14:00 and 16:00–18:00, this gives the spans
                    // 08:00–14:00 and 16:00–18:00.
                    bool isBeyond = lblListSort[0].Beyond;
                    sss.StartTime = lblListSort[0].StartTime;
                    sss.StopTime = rightLabelCheck(sss, lblListSort, lblListSort[0], ref isBeyond);
                    sss.Beyond = isBeyond;
                }
                // Spans are stored in left-to-right order, and later code treats the first one
                // specially.
                listStartStopBefore.Add(sss);
            }

            // 紐付ける前日のラベルのStopTimeを取得
            ScheduleStartStop sssPrevious = new ScheduleStartStop();

            // Collects the row-1 bars, which are the previous day's spans continuing after
            // midnight, into one span starting at 00:00. Its stop is the latest of their stop
            // times.
            for (int count = 0; count < weekLabel.Length / LABEL_STRIDE_COUNT; count++)
            {
                if (weekLabel[1, count].Visible)
                {
                    sssPrevious.StartTime = System.DateTime.Parse("00:00");

                    // Only a later stop replaces the current one, so this span ends where the
                    // longest continuation ends.
                    if (sssPrevious.StopTime <= weekLabel[1, count].StopTime)
                    {
                        sssPrevious.StopTime = weekLabel[1, count].StopTime;
                    }

                    // Each visible continuation bar is added, so the span lists every timer
                    // carried over from the previous day.
                    sssPrevious.ContainLabelAdd = weekLabel[1, count];
                }
            }

            // そのパーツ分を上に表示
            if (listStartStopBefore.Count != 0)
            {
                // For each span, its bars are stacked by splitting the 52-pixel height among them
                // in timer order.
                for (int count = 0; count < listStartStopBefore.Count; count++)
                {
                    ScheduleStartStop previousSss = listStartStopBefore[count];
                    List<ScheduleLabel> listPrevious = new List<ScheduleLabel>();

                    // sortLabelList orders by TimerNo and returns a new list. Within a span, the
                    // lowest timer number is at the top and the highest at the bottom.
                    listPrevious = sortLabelList(previousSss.ContainLabelList);

                    // sssのStart > StopでなおかつsssPreで重なる場合（日付を跨ぐ場合）
                    if (previousSss.StartTime <= sssPrevious.StopTime)
                    {
                            // The span starts no later than the carried-over continuation ends, so
                            // both share the start of the row. Continuation bars whose timer is
                            // not yet in the span are added, and the combined list is split.
                            for (int count2 = 0; count2 < sssPrevious.ContainLabelList.Count; count2++)
                            {
                                // A timer found in both keeps a single slot. Its row-1 bar then
                                // takes that slot's position below.
                                if (!hasTimerNo(listPrevious, sssPrevious.ContainLabelList[count2].TimerNo))
                                {
                                    listPrevious.Add(sssPrevious.ContainLabelList[count2]);
                                }
                            }
                            // listPreをソートして、top,heightをset
                            listPrevious = sortLabelList(listPrevious);
                            // The merged list is re-sorted so the slots follow timer order,
                            // including the added continuation bars.
                            setTopHeight(listPrevious);

                            // listBeforeのラベルのtop,heightを書き換え
                            for (int count2 = 0; count2 < sssPrevious.ContainLabelList.Count; count2++)
                            {
                                // Each row-1 bar copies the new Top and Height of the entry with
                                // the same timer number, so a timer's continuation and its bar in
                                // this span sit at the same height.
                                if (hasTimerNo(listPrevious, sssPrevious.ContainLabelList[count2].TimerNo))
                                {
                                    for (int count3 = 0; count3 < listPrevious.Count; count3++)
                                    {
                                        if (listPrevious[count3].TimerNo == sssPrevious.ContainLabelList[count2].TimerNo)
                                        {
                                            sssPrevious.ContainLabelList[count2].Top = listPrevious[count3].Top;
                                            sssPrevious.ContainLabelList[count2].Height = listPrevious[count3].Height;
                                        }
                                    }
                                }
                            }
                    }
                    else
                    {
                       // The span does not meet the continuation, so it is stacked on its own.
                       listPrevious = sortLabelList(listPrevious);
                       setTopHeight(listPrevious);

                       // The continuation bars are stacked among themselves only on the first
                       // span, so they get one layout regardless of how many spans follow.
                       if (count == 0)
                        {
                            setTopHeight(sssPrevious.ContainLabelList);
                        }
                    }
                }
            }
            else
            {
                // No spans start on this day, so only the continuation bars, if any, share the row
                // height.
                List<ScheduleLabel> lblListBefore = new List<ScheduleLabel>();

                for (int count = 0; count < weekLabel.Length / LABEL_STRIDE_COUNT; count++)
                {
                    if (weekLabel[1, count].Visible)
                    {
                        lblListBefore.Add(weekLabel[1, count]);
                    }
                }

                // If no continuation is visible either, the list is empty and setTopHeight does
                // nothing.
                setTopHeight(lblListBefore);
            }

            for (int count = 0; count < listStartStopBefore.Count; count++)
            {
                // Each span is tagged with its day. dateLabelSet and checkNextSchedule use the tag
                // to tell whether one span follows another across midnight.
                listStartStopBefore[count].Week = (WeekName)week;
                listStartStop.Add(listStartStopBefore[count]);
            }
            
            // The stride label is hidden on the Sunday pass. dateLabelSet runs after all seven
            // days and shows it again if a Sunday span ends on Monday.
            if (week == SUNDAY)
            {
                this.label_SunStride.Visible = false;
            }

            // 既存ラベルの初期化
            for (int count = 0; count < dateLabel.Length; count++)
            {
                // Every time label of the day is hidden here, and dateLabelSet shows only the ones
                // it fills, so text from an earlier drawing never remains.
                dateLabel[count].Visible = false;
            }
        }

        /// <summary>
        /// Turns the spans into time text. A span past midnight is joined with the next day's span
        /// that continues it into one entry, and each entry is written under its start day.
        /// </summary>
        private void dateLabelSet(List<ScheduleStartStop> listStartStop)
        {
            // Each entry holds a start day and time and a stop day and time, built from one or
            // more chained spans.
            List<DateLabelTime> dateLabelTime = new List<DateLabelTime>();
            // comeBackSss remembers the first span sent to the back of the list. When it reaches
            // the front again, every remaining span has been deferred once, so the check is
            // skipped and the loop cannot rotate forever.
            ScheduleStartStop comeBackSss = null;

            while (listStartStop.Count > 0)
            {
                DateLabelTime dlt = new DateLabelTime();
                bool isComeBack = false;

                ScheduleStartStop sss = listStartStop[0];

                if (comeBackSss != listStartStop[0])
                {
                    if (comeBackSss == null)
                    {
                        comeBackSss = listStartStop[0];
                    }

                    // Checks whether the head span is itself the continuation of another span: a
                    // span on the previous day, marked Beyond, whose stop is at or after this
                    // span's start.
                    for (int cSss = 0; cSss < listStartStop.Count; cSss++)
                    {
                        if (sss != listStartStop[cSss])
                        {
                            // Finds the day after a span's day, with Sunday wrapping to Monday.
                            WeekName getWeek = listStartStop[cSss].Week == WeekName.Sunday ? WeekName.Monday : (WeekName)listStartStop[cSss].Week + 1;

                            if (sss.Week == getWeek && sss.StartTime <= listStartStop[cSss].StopTime && listStartStop[cSss].Beyond)
                            {
                                isComeBack = true;
                                break;
                            }
                        }
                    }
                    // A continuation is moved to the back so checkNextSchedule can consume it
                    // together with the span it continues, rather than giving it its own entry.
                    if (isComeBack)
                    {
                        // 最後尾に送る
                        listStartStop.Remove(sss);
                        listStartStop.Add(sss);

                        continue;
                    }
                }
                
                // Clearing the marker lets a later deferral start a fresh cycle.
                comeBackSss = null;

                // スケジュールリストから除外
                listStartStop.Remove(sss);

                // 時刻ラベルとして登録
                dlt.StartWeek = sss.Week;
                // The entry starts where the head span starts, on the head span's day.
                dlt.StartTime = sss.StartTime;
                
                // checkNextSchedule fills in the stop day and time and consumes any following
                // spans that continue this one.
                checkNextSchedule(listStartStop, sss, dlt);

                dateLabelTime.Add(dlt);
            }

            // ラベル化
            int cMon = 0;
            int cTue = 0;
            int cWed = 0;
            int cThu = 0;
            int cFri = 0;
            int cSat = 0;
            int cSun = 0;

            // Per-day counters give each entry the next free text slot under its start day. At
            // most four spans start on a day, since each timer has one row-0 bar per day, so slots
            // 0 to 3 never reach the slot at TOMMOROWLABEL.
            for (int i = 0; i < dateLabelTime.Count; i++)
            {
                DateLabelTime dlt = dateLabelTime[i];

                // On the same day with start not after stop, the whole range fits on one line, for
                // example "08:00 to 14:00". StopWeek equals StartWeek here, so the label goes
                // under the start day.
                if (dlt.StartWeek == dlt.StopWeek && dlt.StartTime <= dlt.StopTime)
                {
                    switch (dlt.StartWeek)
                    {
                        case WeekName.Monday:
                            insertDateLabel(dlt.StopWeek, cMon, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to " + dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2"));
                            cMon++;
                            break;
                        case WeekName.Tuesday:
                            insertDateLabel(dlt.StopWeek, cTue, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to " + dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2"));
                            cTue++;
                            break;
                        case WeekName.Wednesday:
                            insertDateLabel(dlt.StopWeek, cWed, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to " + dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2"));
                            cWed++;
                            break;
                        case WeekName.Thursday:
                            insertDateLabel(dlt.StopWeek, cThu, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to " + dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2"));
                            cThu++;
                            break;
                        case WeekName.Friday:
                            insertDateLabel(dlt.StopWeek, cFri, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to " + dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2"));
                            cFri++;
                            break;
                        case WeekName.Saturday:
                            insertDateLabel(dlt.StopWeek, cSat, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to " + dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2"));
                            cSat++;
                            break;
                        case WeekName.Sunday:
                            insertDateLabel(dlt.StopWeek, cSun, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to " + dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2"));
                            cSun++;
                            break;
                    }
                }
                else
                {
                    // Otherwise the entry crosses midnight. The start day shows, for example,
                    // "22:00 to " and the stop time goes on a separate label.
                    switch (dlt.StartWeek)
                    {
                        case WeekName.Monday:
                            insertDateLabel(dlt.StartWeek, cMon, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to ");
                            cMon++;
                            break;
                        case WeekName.Tuesday:
                            insertDateLabel(dlt.StartWeek, cTue, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to ");
                            cTue++;
                            break;
                        case WeekName.Wednesday:
                            insertDateLabel(dlt.StartWeek, cWed, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to ");
                            cWed++;
                            break;
                        case WeekName.Thursday:
                            insertDateLabel(dlt.StartWeek, cThu, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to ");
                            cThu++;
                            break;
                        case WeekName.Friday:
                            insertDateLabel(dlt.StartWeek, cFri, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to ");
                            cFri++;
                            break;
                        case WeekName.Saturday:
                            insertDateLabel(dlt.StartWeek, cSat, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to ");
                            cSat++;
                            break;
                        case WeekName.Sunday:
                            insertDateLabel(dlt.StartWeek, cSun, dlt.StartTime.Hour.ToString("D2") + ":" + dlt.StartTime.Minute.ToString("D2") + " to ");
                            cSun++;
                            break;
                    }

                    // The stop time goes into the TOMMOROWLABEL slot of the day before StopWeek.
                    // For example, Monday 22:00 to 06:00 gives "22:00 to " in Monday's slot 0 and
                    // "06:00" in Monday's slot 4.
                    switch (dlt.StopWeek)
                    {
                        case WeekName.Monday:
                            // A Monday stop comes from a Sunday span. Sunday's own slot 4 is not
                            // used; label_SunStride, placed beside Monday's labels, shows the time
                            // instead.
                            label_SunStride.Text = dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2");
                            label_SunStride.Visible = true;
                            break;
                        case WeekName.Tuesday:
                            m_MonDateLabel[TOMMOROWLABEL].Text = dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2");
                            m_MonDateLabel[TOMMOROWLABEL].Visible = true;
                            break;
                        case WeekName.Wednesday:
                            m_TueDateLabel[TOMMOROWLABEL].Text = dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2");
                            m_TueDateLabel[TOMMOROWLABEL].Visible = true;
                            break;
                        case WeekName.Thursday:
                            m_WedDateLabel[TOMMOROWLABEL].Text = dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2");
                            m_WedDateLabel[TOMMOROWLABEL].Visible = true;
                            break;
                        case WeekName.Friday:
                            m_ThuDateLabel[TOMMOROWLABEL].Text = dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2");
                            m_ThuDateLabel[TOMMOROWLABEL].Visible = true;
                            break;
                        case WeekName.Saturday:
                            m_FriDateLabel[TOMMOROWLABEL].Text = dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2");
                            m_FriDateLabel[TOMMOROWLABEL].Visible = true;
                            break;
                        case WeekName.Sunday:
                            m_SatDateLabel[TOMMOROWLABEL].Text = dlt.StopTime.Hour.ToString("D2") + ":" + dlt.StopTime.Minute.ToString("D2");
                            m_SatDateLabel[TOMMOROWLABEL].Visible = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes text into slot count of the given day's time labels and shows it. count must be
        /// below LABELDATE_COUNT, or the array access throws.
        /// </summary>
        private void insertDateLabel(WeekName weekName, int count, string text)
        {
            switch (weekName)
            {
                case (WeekName.Monday):
                    m_MonDateLabel[count].Text = text;
                    m_MonDateLabel[count].Visible = true;
                    break;
                case WeekName.Tuesday:
                    m_TueDateLabel[count].Text = text;
                    m_TueDateLabel[count].Visible = true;
                    break;
                case WeekName.Wednesday:
                    m_WedDateLabel[count].Text = text;
                    m_WedDateLabel[count].Visible = true;
                    break;
                case WeekName.Thursday:
                    m_ThuDateLabel[count].Text = text;
                    m_ThuDateLabel[count].Visible = true;
                    break;
                case WeekName.Friday:
                    m_FriDateLabel[count].Text = text;
                    m_FriDateLabel[count].Visible = true;
                    break;
                case WeekName.Saturday:
                    m_SatDateLabel[count].Text = text;
                    m_SatDateLabel[count].Visible = true;
                    break;
                case WeekName.Sunday:
                    m_SunDateLabel[count].Text = text;
                    m_SunDateLabel[count].Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Works out where the entry begun by beforeSchedule ends. It looks only at the current
        /// head of listStartStop.
        /// </summary>
        private void checkNextSchedule(List<ScheduleStartStop> listStartStop,
            ScheduleStartStop beforeSchedule,
            DateLabelTime labelTime)
        {
            if (listStartStop.Count >0)
            {
                ScheduleStartStop nextSss = listStartStop[0];

                // Finds the day after beforeSchedule's day, with Sunday wrapping to Monday.
                WeekName getWeek = beforeSchedule.Week == WeekName.Sunday ? WeekName.Monday : (WeekName)beforeSchedule.Week + 1;

                // The head continues the entry when it is on the following day, starts no later
                // than beforeSchedule's stop, and beforeSchedule runs past midnight.
                if (nextSss.Week == getWeek && nextSss.StartTime <= beforeSchedule.StopTime && beforeSchedule.Beyond)
                {
                    // バック
                    listStartStop.Remove(nextSss);
                    // The continuing span is consumed and the check repeats from it, so a chain
                    // such as Monday to Tuesday to Wednesday ends in one entry.
                    checkNextSchedule(listStartStop, nextSss, labelTime);
                }
                else
                {
                    // Otherwise the entry ends at beforeSchedule's stop: on the next day if
                    // beforeSchedule runs past midnight, or on its own day if not.
                    labelTime.StopTime = beforeSchedule.StopTime;
                    if (beforeSchedule.Beyond)
                    {
                        labelTime.StopWeek = beforeSchedule.Week == WeekName.Sunday ? WeekName.Monday : (WeekName)beforeSchedule.Week + 1; 
                    }
                    else
                    {
                        labelTime.StopWeek = beforeSchedule.Week;
                    }
                }
            }
            else
            {
                // With no spans left, the same ending rule applies.
                labelTime.StopTime = beforeSchedule.StopTime;
                if (beforeSchedule.Beyond)
                {
                    labelTime.StopWeek = beforeSchedule.Week == WeekName.Sunday ? WeekName.Monday : (WeekName)beforeSchedule.Week + 1;
                }
                else
                {
                    labelTime.StopWeek = beforeSchedule.Week;
                }
            }
        }

        /// <summary>
        /// Grows the span sss rightward from label. label is removed from the sorted list and added
        /// to the span, then the next bar (sortList[0], the earliest remaining) is chained in when
        /// it overlaps. Returns the span's stop; isBeyond comes back true when the chosen stop is
        /// on the next day.
        /// </summary>
        private DateTime rightLabelCheck(ScheduleStartStop sss, List<ScheduleLabel> sortList, ScheduleLabel label, ref bool isBeyond)
        {
            sortList.Remove(label);
            // The containment branch below can call this again for a label already in the span, so
            // this check stops it being added twice. Remove on an absent label does nothing.
            if (!sss.ContainLabelList.Contains(label))
            {
                sss.ContainLabelAdd = label;
            }

            if (sortList.Count > 0)
            {
                // The starting value is label's own stop. The branches below replace it only with
                // a chained bar's later or past-midnight stop.
                DateTime ret = label.StopTime;

                // Chaining case: label's stop position reaches the next bar's start, and the next
                // bar either ends later or runs past midnight. With non-wrapping bars 08:00–12:00
                // and 10:00–14:00, 12:00 ≥ 10:00 and 12:00 < 14:00, so the second bar joins and
                // 14:00 becomes the stop.
                if (label.GetStopPosition >= sortList[0].GetStartPosition
                    && (label.GetStopPosition < sortList[0].GetStopPosition || sortList[0].Beyond))
                {
                    bool tempIsBeyond = sortList[0].Beyond;
                    // The recursive call continues the chain from the next bar and reports that
                    // chain's stop and whether it runs past midnight.
                    DateTime tempRet = rightLabelCheck(sss, sortList, sortList[0], ref tempIsBeyond);

                    // オリジナルがBeyondじゃないとき
                    if (!isBeyond && !tempIsBeyond)
                    {
                        // When neither stop is past midnight, the later stop wins.
                        if (tempRet > ret)
                        {
                            isBeyond = tempIsBeyond;
                            ret = tempRet;
                        }
                    }
                    else if (!isBeyond && tempIsBeyond)
                    {
                        // When only the chained stop is past midnight, it wins whatever its clock
                        // time, since a next-day stop comes after any same-day stop.
                        isBeyond = tempIsBeyond;
                        ret = tempRet;
                    }
                    else if(isBeyond && tempIsBeyond)
                    {
                        // When both stops are past midnight, the later next-day stop wins.
                        if (tempRet > ret)
                        {
                            isBeyond = tempIsBeyond;
                            ret = tempRet;
                        }
                    }
                    else if (isBeyond && !tempIsBeyond)
                    {
                        // When the current stop is past midnight and the chained one is not, the
                        // chained value replaces it only if its clock time is later. That also
                        // clears isBeyond.
                        if (tempRet > ret)
                        {
                            isBeyond = tempIsBeyond;
                            ret = tempRet;
                        }
                    }
                }
                else if (label.GetStartPosition <= sortList[0].GetStartPosition && label.GetStopPosition >= sortList[0].GetStopPosition)
                {
                    // Containment case: the next bar lies wholly inside label, for example
                    // 09:00–10:00 inside 08:00–12:00. It joins the span with its own stop as the
                    // candidate.
                    DateTime tempRet = sortList[0].StopTime;
                    bool tempIsBeyond = sortList[0].Beyond;

                    // The inner bar is recorded in the span and removed, so the outer while loop
                    // in scheduleRepetation never sees it again.
                    sss.ContainLabelAdd = sortList[0];
                    sortList.Remove(sortList[0]);

                    // After absorbing the inner bar, label is checked against the new head. If the
                    // next bar starts no later than label's stop, or label runs past midnight, the
                    // chain continues from label.
                    if (sortList.Count > 0)
                    {
                        if (sortList[0].StartTime <= label.StopTime || label.Beyond)
                        {
                            tempIsBeyond = label.Beyond;
                            tempRet = rightLabelCheck(sss, sortList, label, ref tempIsBeyond);
                        }
                    }

                    // オリジナルがBeyondじゃないとき
                    if (!isBeyond && !tempIsBeyond)
                    {
                        // When neither stop is past midnight the later one wins; a past-midnight
                        // result replaces a same-day one.
                        if (tempRet > ret)
                        {
                            isBeyond = tempIsBeyond;
                            ret = tempRet;
                        }
                    }
                    else if (!isBeyond && tempIsBeyond)
                    {
                        isBeyond = tempIsBeyond;
                        ret = tempRet;
                    }
                    else if (isBeyond)
                    {
                        // When the current stop is already past midnight, a same-day result is
                        // ignored and only a later past-midnight stop replaces it.
                        if (tempIsBeyond)
                        {
                            if (tempRet > ret)
                            {
                                isBeyond = tempIsBeyond;
                                ret = tempRet;
                            }
                        }
                    }
                    
               }
                else if(label.Beyond && sortList[0].Beyond)
                {
                    // The bars neither overlap nor contain each other by position, but both run
                    // past midnight. Both drawn parts reach the end of the day, so the next bar is
                    // still chained.
                    DateTime tempRet = sortList[0].StopTime;
                    bool tempIsBeyond = sortList[0].Beyond;
                    // The result combines with the current stop as in the branches above, with the
                    // later stop winning when both flags agree.
                    tempRet = rightLabelCheck(sss, sortList, sortList[0], ref tempIsBeyond);
                    // オリジナルがBeyondじゃないとき
                    if (!isBeyond && !tempIsBeyond)
                    {
                        if (tempRet > ret)
                        {
                            isBeyond = tempIsBeyond;
                            ret = tempRet;
                        }
                    }
                    else if (!isBeyond && tempIsBeyond)
                    {
                        isBeyond = tempIsBeyond;
                        ret = tempRet;
                    }
                    else
                    {
                        if (tempRet > ret)
                        {
                            isBeyond = tempIsBeyond;
                            ret = tempRet;
                        }
                    }
                }
                
                // label's stop is returned unless a chained bar gave a later or past-midnight one.
                // Bars not chained stay in sortList, and scheduleRepetation starts a new span from
                // them.
                return ret;
            }
            else
            {
                // label was the last bar, so the span ends at its stop.
                return label.StopTime;
            }
        }

        private void setTopHeight(List<ScheduleLabel> lblSchedule)
        {
            for (int count = 0; count < lblSchedule.Count; count++)
            {
                // The 52-pixel row is split evenly in list order using integer division. Three
                // bars get height 17 at tops 0, 17 and 34, leaving the bottom pixel empty; four
                // bars get 13 each. An empty list changes nothing.
                lblSchedule[count].Top = (52 / lblSchedule.Count) * count;
                lblSchedule[count].Height = 52 / lblSchedule.Count;
            }
        }

        /// <summary>
        /// Drains lblList into a new list ordered by TimerNo, lowest first. The list passed in is
        /// empty afterwards, so callers must use the returned list.
        /// </summary>
        private List<ScheduleLabel> sortLabelList(List<ScheduleLabel> lblList)
        {
            List<ScheduleLabel> lblListSort = new List<ScheduleLabel>();

            while (lblList.Count > 0)
            {
                int minNo = int.MaxValue;
                ScheduleLabel temp = null;
                for (int i = 0; i < lblList.Count; i++)
                {
                    // Only a strictly lower number replaces the pick, so with duplicate numbers
                    // the earlier item goes first.
                    if (minNo > lblList[i].TimerNo)
                    {
                        minNo = lblList[i].TimerNo;
                        temp = lblList[i];
                    }
                }
                lblListSort.Add(temp);
                lblList.Remove(temp);
            }

            return lblListSort;
        }

        /// <summary>
        /// Linear search by TimerNo. It keeps scanning after a match, so the result is the same for
        /// one match or several.
        /// </summary>
        private bool hasTimerNo(List<ScheduleLabel> lblSchedule, int timerNo)
        {
            bool has = false;

            for (int count = 0; count < lblSchedule.Count; count++)
            {
                if (lblSchedule[count].TimerNo == timerNo)
                {
                    has = true;
                }
            }
            return has;
        }


        /// <summary>
        /// Decides from the display combo whether a timer's bars are shown. "Both" shows every type
        /// except Invalid, "Run" shows Run and Both, and "Output" shows Output and Both.
        /// </summary>
        private bool checkDisplaySelection(ScheduleDisplayType displayType)
        {
            bool ret = false;

            // The test compares the displayed text, so the combo items loaded from resources must
            // read exactly "Both", "Run" or "Output". Any other text hides every bar.
            if (comboBox_DisplaySelect.Text == "Both")
            {
                if (displayType != ScheduleDisplayType.Invalid)
                {
                    ret = true;
                }
            }
            else if (comboBox_DisplaySelect.Text == "Run")
            {
                if (displayType == ScheduleDisplayType.Run || displayType == ScheduleDisplayType.Both)
                {
                    ret = true;
                }
            }
            else if (comboBox_DisplaySelect.Text == "Output")
            {
                if (displayType == ScheduleDisplayType.Output || displayType == ScheduleDisplayType.Both)
                {
                    ret = true;
                }
            }

            // Invalid timers are not shown in any mode.
            return ret;
        }

        private void dataGridViewDataInsert(DataGridViewRow dgRow, HolidaySettingRow settingRow)
        {
            // The check cell uses the "1"/"0" strings expected by the click handler and by
            // WriteInverterWorker_DoWork, which reads the valid flag from this cell.
            dgRow.Cells[CHK].Value = settingRow.Valid ? "1" : "0";
            // The month cell shows the month value as given, without formatting.
            dgRow.Cells[MONTH].Value = settingRow.Month;

            // For Day entries, DayOrWeek is the day of the month shown in two digits (5 becomes
            // "05"), and the weekday cell is blanked.
            if (settingRow.HolidayType == HolidayType.Day)
            {
                dgRow.Cells[DAY].Value = settingRow.DayOrWeek.ToString("D2");
                dgRow.Cells[WEEK].Value = "";
            }
            else if (settingRow.HolidayType == HolidayType.Week)
            {
                // For Week entries, DayOrWeek is cast to WeekOfMonth and its enum name is shown
                // without the first character, and the weekday goes in its own column. An entry of
                // neither type updates only the check and month cells.
                dgRow.Cells[DAY].Value = ((WeekOfMonth)settingRow.DayOrWeek).ToString().Substring(1);
                dgRow.Cells[WEEK].Value = settingRow.Week;
            }
        }

        #endregion

        #region インバーター通信関連 作成中

        /// <summary>
        /// Packs one timer into the words sent to the inverter: word 0 is the mode, word 1 the
        /// start, word 2 the stop and word 3 the weekday bits. The array has 12 words but only
        /// these four are filled, and the writer sends four.
        /// </summary>
        private ushort[] scheduleSettingToUShort(ScheduleTimer schTimer)
        {
            // The array is zeroed explicitly, although new arrays already start at 0.
            ushort[] getValue = new ushort[12];

            for (int count = 0; count < getValue.Length; count++)
            {
                getValue[count] = 0;
            }

            // Mode codes are Invalid 0, Run 1, Output 2 and Both 3; any other value is sent as 0.
            // uShortToScheduleSetting maps the same codes back.
            if (schTimer.DisplayType == ScheduleDisplayType.Invalid)
            {
                getValue[0] = 0;
            }
            else if (schTimer.DisplayType == ScheduleDisplayType.Run)
            {
                getValue[0] = 1;
            }
            else if (schTimer.DisplayType == ScheduleDisplayType.Output)
            {
                getValue[0] = 2;
            }
            else if (schTimer.DisplayType == ScheduleDisplayType.Both)
            {
                getValue[0] = 3;
            }
            else
            {
                getValue[0] = 0;
            }
            
            // Each time word holds the hour in the high byte and the minute in the low byte, so
            // 22:30 becomes 22 × 256 + 30 = 5662.
            getValue[1] = (ushort)((ushort)schTimer.StartTime.Hour << 8);
            getValue[1] += (ushort)((ushort)schTimer.StartTime.Minute);
            getValue[2] = (ushort)((ushort)schTimer.StopTime.Hour << 8);
            getValue[2] += (ushort)((ushort)schTimer.StopTime.Minute);

            // Weekday bits run from Monday (1) to Sunday (64). Monday and Friday together give 1 +
            // 16 = 17.
            if (schTimer.TimerScheduleWeek.Monday)
            {
                getValue[3] += 1;
            }
            if (schTimer.TimerScheduleWeek.Tuesday)
            {
                getValue[3] += 2;
            }
            if (schTimer.TimerScheduleWeek.Wednesday)
            {
                getValue[3] += 4;
            }
            if (schTimer.TimerScheduleWeek.Thursday)
            {
                getValue[3] += 8;
            }
            if (schTimer.TimerScheduleWeek.Friday)
            {
                getValue[3] += 16;
            }
            if (schTimer.TimerScheduleWeek.Saturday)
            {
                getValue[3] += 32;
            }
            if (schTimer.TimerScheduleWeek.Sunday)
            {
                getValue[3] += 64;
            }

            // The caller reads only the first four words.
            return getValue;
        }

        /// <summary>
        /// Packs one holiday entry into a 16-bit word, with valid passed in separately as 0 or 1
        /// from the grid. By the shift constants, bit 15 is valid, the type starts at bit 13, the
        /// month at bit 9, bits 4–8 hold the day or week number, and bits 0–3 the weekday.
        /// </summary>
        private ushort holidaySettingToUShort(HolidaySettingRow holidaySetRow, int valid)
        {
            ushort getValue = 0;

            // A valid value of 1 sets bit 15, adding 32768.
            getValue += (ushort)(valid << SHIFT_VALID);
            getValue += (ushort)((int)holidaySetRow.HolidayType << SHIFT_SETTING);
            // A month value of 3, for example, adds 3 << 9 = 1536.
            getValue += (ushort)((int)holidaySetRow.Month << SHIFT_MONTH);
            // The mask 0x1F0 keeps five bits, so DayOrWeek values 0 to 31 survive. For example, 15
            // becomes 240, while 32 becomes 0.
            getValue += (ushort)(((ushort)(holidaySetRow.DayOrWeek) << SHIFT_DAYORWEEK) & 0x1F0);

            // For Day entries the weekday bits stay zero; only week-based entries carry a weekday.
            if (holidaySetRow.HolidayType != HolidayType.Day)
            {
                getValue += (ushort)((int)holidaySetRow.Week << SHIFT_WEEK);
            }

            return getValue;
        }


        /// <summary>
        /// Reverses scheduleSettingToUShort into schTimer. Weekday flags are only ever set to true
        /// here, so the timer must arrive with every day cleared; ReadInverterWorker_DoWork runs
        /// scheduleSetting first for that reason.
        /// </summary>
        private ScheduleTimer uShortToScheduleSetting(ushort[] readSetting, ScheduleTimer schTimer)
        {
            try
            {
                // Codes 1 to 3 map back to Run, Output and Both; every other value, 0 included,
                // becomes Invalid.
                if (readSetting[0] == 1)
                {
                    schTimer.DisplayType = ScheduleDisplayType.Run;
                }
                else if (readSetting[0] == 2)
                {
                    schTimer.DisplayType = ScheduleDisplayType.Output;
                }
                else if (readSetting[0] == 3)
                {
                    schTimer.DisplayType = ScheduleDisplayType.Both;
                }
                else
                {
                    schTimer.DisplayType = ScheduleDisplayType.Invalid;
                }

                // The hour and minute bytes are formatted as "HH:MM" and parsed, so 5662 gives
                // "22:30". An hour above 23 or a minute above 59 makes the parse throw, which the
                // catch reports as a conversion failure.
                schTimer.StartTime = System.DateTime.Parse(((readSetting[1] & 0xFF00) >> 8).ToString("D2") + ":" + ((readSetting[1] & 0xFF)).ToString("D2"));

                schTimer.StopTime = System.DateTime.Parse(((readSetting[2] & 0xFF00) >> 8).ToString("D2") + ":" + ((readSetting[2] & 0xFF)).ToString("D2"));

                // Bit 0 is Monday through bit 6 for Sunday, each tested by masking and shifting
                // down to 0 or 1.
                if ((readSetting[3] & 0x0001) == 1)
                {
                    schTimer.TimerScheduleWeek.Monday = true;
                }
                if ((readSetting[3] & 0x0002) >> 1 == 1)
                {
                    schTimer.TimerScheduleWeek.Tuesday = true;
                }
                if ((readSetting[3] & 0x0004) >> 2 == 1)
                {
                    schTimer.TimerScheduleWeek.Wednesday = true;
                }
                if ((readSetting[3] & 0x0008) >> 3 == 1)
                {
                    schTimer.TimerScheduleWeek.Thursday = true;
                }
                if ((readSetting[3] & 0x0010) >> 4 == 1)
                {
                    schTimer.TimerScheduleWeek.Friday = true;
                }
                if ((readSetting[3] & 0x0020) >> 5 == 1)
                {
                    schTimer.TimerScheduleWeek.Saturday = true;
                }
                if ((readSetting[3] & 0x0040) >> 6 == 1)
                {
                    schTimer.TimerScheduleWeek.Sunday = true;
                }
            }
            catch
            {
                // 変換失敗
                m_bReadConvert = false;
            }

            // After a failure, fields set before the error stay in schTimer and m_bReadConvert is
            // cleared. The caller checks that flag after converting everything.
            return schTimer;
        }

        /// <summary>
        /// Builds a fresh entry from one word read from the inverter, the reverse of
        /// holidaySettingToUShort.
        /// </summary>
        private HolidaySettingRow uShortToHolidaySettingRow(ushort readSetting)
        {
            HolidaySettingRow holidaySetRow = new HolidaySettingRow();
            try
            {
                // Bit 15 set means valid.
                holidaySetRow.Valid = (((readSetting & 0x8000) >> SHIFT_VALID) == 1 ? true : false);
                // Bit 13 clear reads as Week; set reads as Day.
                holidaySetRow.HolidayType = (((readSetting & 0x2000) >> SHIFT_SETTING) == 0 ? HolidayType.Week : HolidayType.Day);
                // Bits 9–12 hold the month. For example, 1536 alone decodes to month 3, DayOrWeek
                // 0, weekday 0, not valid.
                holidaySetRow.Month = (MonthName)((readSetting & 0x1E00) >> SHIFT_MONTH);

                // Bits 4–8 hold DayOrWeek, 0 to 31.
                holidaySetRow.DayOrWeek = (int)((readSetting & 0x1F0) >> SHIFT_DAYORWEEK);
                // The weekday is decoded for Day entries as well, where it is whatever the low
                // four bits hold.
                holidaySetRow.Week = (WeekName)(readSetting & 0x000F);
            }
            catch
            {
                // 変換失敗
                m_bReadConvert = false;
            }

            return holidaySetRow;
        }


        /// <summary>
        /// Writes length words from pvalue to functionCode on the station kyoku through PrdAdaptor.
        /// pSts receives a status word, which the caller inspects after a failed write.
        /// </summary>
        private static unsafe bool WriteInverterDatas(short kyoku
            , string functionCode
            , int length
            , ushort[] pvalue
            , ushort[] pSts)
        {
            try
            {
                bool res = false;
                // fixed pins both arrays so the native call gets stable pointers for its whole
                // duration.
                fixed (ushort* pv = pvalue)
                {
                    fixed (ushort* pS = pSts)
                    {
                        res = PrdAdaptor.WriteFuncCodes((short)kyoku, functionCode, (short)length, (ushort*)pv, (ushort*)pS);
                    }
                }
                return res;
            }
            catch
            {
                // Any exception, such as one from a null array, is reported as a plain failure,
                // and pSts then keeps what it held before.
                return false;
            }
        }

        /// <summary>
        /// Reads TIMER_COUNT (4) consecutive function codes into pvalue[0..3]; startFunctionNo 6
        /// reads T06 to T09. The caller passes a 12-word array, so the remaining words stay 0.
        /// </summary>
        private static bool ReadInverterSchedules(short kyoku, int startFunctionNo, ref ushort[] pvalue)         
        {
            try
            {
                for (int count = 0; count < TIMER_COUNT; count++)
                {
                    // Codes are "T" plus a two-digit number, so 1 becomes "T01".
                    string getFunctionCode = "T" + (startFunctionNo + count).ToString("D2");

                    // The returned value is stored into the same slot that is passed by reference.
                    pvalue[count] = PrdAdaptor.ReadFuncCode(kyoku, getFunctionCode, ref pvalue[count]);
                }                
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one holiday word from functionCode into pvalue[0]. An exception becomes false,
        /// which the worker reports as a read error.
        /// </summary>
        private static bool ReadInverterHolidays(short kyoku, string functionCode, ref ushort[] pvalue)
        {
            try
            {
                pvalue[0] = PrdAdaptor.ReadFuncCode(kyoku, functionCode, ref pvalue[0]);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tries IsConnect up to three times, sleeping 200 ms after each miss, so a station that
        /// never becomes ready costs about 600 ms before false. It blocks, and in this form it is
        /// called only from the background workers.
        /// </summary>
        private bool TryConnect(int no)
        {
            int iNo = 0;
            while (iNo < 3)
            {
                iNo++;
                if (IsConnect(no))
                {
                    return true;
                }
                Thread.Sleep(200);
            }

            return false;
        }

        /// <summary>
        /// Queries the loader for the state of connection no.
        /// </summary>
        private unsafe bool IsConnect(int no)
        {
            // Asks the loader to refresh its connection states before reading one.
            API.Loader_Com_StateReady();
            // Starting at -1 means a call that writes nothing is not taken as connected.
            int icon = -1;

            // A 10-byte buffer receives the state text; only the numeric state is used here.
            byte[] bStr = new byte[10];

            fixed (byte* pStr = bStr)
            {
                API.Loader_Com_StateGet(no, &icon, (char*)pStr);
            }

            // Only the state value 2 counts as connected. Every other value returns false.
            if (icon == 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Disables everything the user could change while a worker runs: the tabs, the file
        /// buttons, the inverter selection and both transfer buttons. formAllEnable reverses it and
        /// is called from both completion handlers.
        /// </summary>
        private void formAllDisable()
        {
            // コントロールのdisable

            tabControl.Enabled = false;
            button_Load.Enabled = false;
            button_Save.Enabled = false;
            comboBox_Inverter.Enabled = false;
            button_Write.Enabled = false;
            button_ReadInverter.Enabled = false;
            label_Inverter.Enabled = false;
        }

        private void formAllEnable()
        {
            // コントロールのenable

            tabControl.Enabled = true;
            button_Load.Enabled = true;
            button_Save.Enabled = true;
            comboBox_Inverter.Enabled = true;
            button_Write.Enabled = true;
            button_ReadInverter.Enabled = true;
            label_Inverter.Enabled = true;
        }
        #endregion

        #region イベント

        /// <summary>
        /// Opens the timer dialog for the clicked timer button; all four timer buttons share this
        /// handler.
        /// </summary>
        private void button_Timer_Click(object sender, EventArgs e)
        {
            // 開く
            ScheduleSetting frmScheduleSetting = new ScheduleSetting();
            // The button's Tag holds the zero-based timer index, from "0" for button_Timer1 to "3"
            // for button_Timer4.
            int tIndex = int.Parse((sender as Button).Tag.ToString());
            // The dialog gets the current timer, plus the INI setting colour and grab width.
            frmScheduleSetting.TimerSetting = m_ScheduleTimer[tIndex];
            frmScheduleSetting.SettingColor = m_SettingColor;
            frmScheduleSetting.GrabWidth = m_TimerGrabWidth;

            if (frmScheduleSetting.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result replaces the timer, redraws the week and marks the form
                // changed. Cancelling leaves the model unchanged and skips the redraw.
                m_ScheduleTimer[tIndex] = frmScheduleSetting.TimerSetting;
                scheduleWeekWrite();
                m_SettingChanged = true;
            }
        }

        private void comboBox_DisplaySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws so that checkDisplaySelection applies the new filter to every bar.
            if (m_ScheduleTimer != null)
            {
                scheduleWeekWrite();
            }
        }

        private void button_ScheduleClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_ScheduleClear,
                                ALRIRIO.Properties.Resources.Schedule_ScheduleClearCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // After confirmation, scheduleSetting replaces all four timers with new ones and
                // the week is redrawn. The holiday list is not touched.
                scheduleSetting();
                scheduleWeekWrite();
                m_SettingChanged = true;
            }
        }

        private void dataGridView_Holiday_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which is ignored.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == CHK)
                {
                    // The check column is read-only, so clicks toggle it here, keeping the "0"/"1"
                    // cell and m_HolidaySetting[row].Valid equal.
                    if ((string)dataGridView_Holiday[e.ColumnIndex, e.RowIndex].Value == "0")
                    {
                        dataGridView_Holiday[e.ColumnIndex, e.RowIndex].Value = "1";
                        m_HolidaySetting[e.RowIndex].Valid = true;
                    }
                    else
                    {
                        dataGridView_Holiday[e.ColumnIndex, e.RowIndex].Value = "0";
                        m_HolidaySetting[e.RowIndex].Valid = false;
                    }
                    // The toggle alone counts as an unsaved change.
                    m_SettingChanged = true;
                }
                else if (e.ColumnIndex != NO)
                {
                    // 選択行の休日を設定する
                    HolidaySetting frmHolidaySetting = new HolidaySetting();
                    // Any column other than No and the check column opens the holiday dialog for
                    // that row; grid row i is entry i of m_HolidaySetting.
                    frmHolidaySetting.HolidaySettingRow = m_HolidaySetting[e.RowIndex];

                    if (frmHolidaySetting.ShowDialog() == DialogResult.OK)
                    {
                        // Only on OK is the entry replaced and the row redrawn from it.
                        m_HolidaySetting[e.RowIndex] = frmHolidaySetting.HolidaySettingRow;

                        // 選択行のデータの反映
                        dataGridViewDataInsert(dataGridView_Holiday.Rows[e.RowIndex], m_HolidaySetting[e.RowIndex]);
                        m_SettingChanged = true;
                    }
                }
            }
        }

        private void button_HolidayClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_HolidayClear,
                                ALRIRIO.Properties.Resources.Schedule_HolidayClearCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Resets all 20 entries to new HolidaySettingRow values and redraws each row from
                // them, so the check cells follow the new entries' Valid flags.
                for (int count = 0; count < m_HolidaySetting.Length; count++)
                {
                    m_HolidaySetting[count] = new HolidaySettingRow();
                    DataGridViewRow dvgRow = dataGridView_Holiday.Rows[count];
                    dataGridViewDataInsert(dvgRow, m_HolidaySetting[count]);
                }
                m_SettingChanged = true;
            }
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
            // Returns here when CustomizableLogicFunc reports that inverter access is not allowed
            // right now.
            if (!CustomizableLogicFunc.IsAnyFormsInverterAccessOK())
            {
                return;
            }

            // Nothing is sent unless the user confirms with OK.
            if (MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InverterWrite,
                                ALRIRIO.Properties.Resources.Schedule_InverterWriteCaption,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // インバーター情報構造体
                ScheduleInverterInfo inverterInf = new ScheduleInverterInfo();
                // If the selection cannot be read, the exception is swallowed and the worker runs
                // with the info's default values.
                try
                {
                    inverterInf.Kyoku = comboBox_Inverter.getSelectedKyoku();
                    // InverterNo is the combo's connection index minus one. It is the number
                    // passed to TryConnect.
                    inverterInf.InverterNo = comboBox_Inverter.getSelectedConnectInf().index - 1;
                }
                catch
                {
                }

                // コントロールのdisable
                formAllDisable();


                // フォーム操作禁止
                if (m_InvWritingForm == null)
                {
                    // The stop flag is reset when a new progress form is made.
                    // m_InvWritingForm_Disposed clears the field when that form goes away.
                    m_bINVWriteStopReq = false;
                    m_InvWritingForm = new FormSource.CustomizedLogic.InverterWrite.InverterWritingForm();
                    m_InvWritingForm.StopButtonClicked += new INVWriteStpButtonClickedHandler(m_InvWritingForm_StopButtonClicked);
                }

                // Progress runs from 0 to 100, matching the values the worker reports.
                m_InvWritingForm.Text = ALRIRIO.Properties.Resources.Schedule_WriteDlgText;
                m_InvWritingForm.Maximum = 100;
                m_InvWritingForm.Minimum = 0;
                m_InvWritingForm.Value = 0;
                m_InvWritingForm.Disposed += new EventHandler(m_InvWritingForm_Disposed);
                // The progress form is shown modeless, so the UI thread stays free to deliver
                // progress and the stop click.
                m_InvWritingForm.Show();

                // Communication is opened on the UI thread before the worker starts.
                // WriteInverterWorker_RunWorkerCompleted closes it in its finally block.
                PrdAdaptor.StartCommunicationWithoutPortLock(this);
                // inverterInf becomes the worker's e.Argument.
                WriteInverterWorker.RunWorkerAsync(inverterInf);
            }
        }

        private void button_ReadInverter_Click(object sender, EventArgs e)
        {
            if (!CustomizableLogicFunc.IsAnyFormsInverterAccessOK())
            {
                return;
            }

            // Reading replaces every timer and holiday, so unsaved edits are offered for saving
            // first. Yes saves and stops if the save is cancelled or fails, No continues and drops
            // them, and Cancel stops.
            if (m_SettingChanged)
            {
                DialogResult saveMessage = MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_SettingChanged,
                                                    ALRIRIO.Properties.Resources.Schedule_SettingChangedCaption,
                                                    MessageBoxButtons.YesNoCancel,
                                                    MessageBoxIcon.Asterisk);
                if (saveMessage == DialogResult.Yes)
                {
                    if (!saveCSV())
                    {
                        return;
                    }
                }
                else if (saveMessage == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Nothing is read unless the user confirms with OK.
            if (MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InverterRead,
                                ALRIRIO.Properties.Resources.Schedule_InverterReadCaption,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // インバーター情報構造体
                ScheduleInverterInfo inverterInf = new ScheduleInverterInfo();

                try
                {
                    // As with writing, a failed selection read leaves the info at its defaults.
                    inverterInf.Kyoku = comboBox_Inverter.getSelectedKyoku();
                    inverterInf.InverterNo = comboBox_Inverter.getSelectedConnectInf().index - 1;
                }
                catch
                {
                }

                // コントロールのdisable
                formAllDisable();

                // フォーム操作禁止
                if (m_InvReadingForm == null)
                {
                    m_bINVReadStopReq = false;
                    m_InvReadingForm = new FormSource.CustomizedLogic.InverterWrite.InverterWritingForm();
                    m_InvReadingForm.StopButtonClicked += new INVWriteStpButtonClickedHandler(m_InvReadingForm_StopButtonClicked);
                }
                m_InvReadingForm.Text = ALRIRIO.Properties.Resources.Schedule_ReadDlgText;
                // The read uses the same InverterWritingForm type, with its own title and message.
                m_InvReadingForm.Message = ALRIRIO.Properties.Resources.Schedule_ReadFormText;
                m_InvReadingForm.Maximum = 100;
                m_InvReadingForm.Minimum = 0;
                m_InvReadingForm.Value = 0;
                m_InvReadingForm.Disposed += new EventHandler(m_InvReadingForm_Disposed);
                m_InvReadingForm.Show();

                // ReadInverterWorker_RunWorkerCompleted ends this communication and re-enables the
                // form in its finally block.
                PrdAdaptor.StartCommunicationWithoutPortLock(this);
                ReadInverterWorker.RunWorkerAsync(inverterInf);
            }
        }


        void m_InvWritingForm_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next write create a fresh progress form. It also stops
            // the progress handler from touching a disposed form.
            m_InvWritingForm = null;
        }

        void m_InvReadingForm_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next read create a fresh progress form with the stop
            // flag reset.
            m_InvReadingForm = null;
        }

        void m_InvWritingForm_StopButtonClicked(object sender, EventArgs e)
        {
            // DoWork polls this flag between steps and returns early with result 0, so the
            // completion handler shows the stop message.
            m_bINVWriteStopReq = true;
            m_InvWriteResult = -1;
        }

        void m_InvReadingForm_StopButtonClicked(object sender, EventArgs e)
        {
            // ReadInverterWorker_DoWork polls this flag between reads and returns before changing
            // the model.
            m_bINVReadStopReq = true;
            m_InvWriteResult = -1;
        }

        /// <summary>
        /// インバーターへの書き込み処理
        /// 
        ///  0:書き込み成功または中断
        /// -1:インバータ接続エラー
        /// -2:変換エラー
        /// -3:書き込みエラー
        /// -4:運転中のため書き込みエラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteInverterWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The progress form and the result codes listed above are its
            // only outputs to the UI.
            ScheduleInverterInfo inverterInf = (ScheduleInverterInfo)e.Argument;

            List<ushort[]> WriteInverterSetting = new List<ushort[]>();
            ushort[] WriteInverterHoliday = new ushort[HOLIDAYS];

            // Result starts at 0. Each early return on a stop request keeps 0, which the
            // completion handler treats as finished or stopped.
            e.Result = 0;
            if (m_bINVWriteStopReq)
            {
                return;
            }
            // Up to three connection attempts are made; failure ends with -1.
            if (!TryConnect(inverterInf.InverterNo))
            {
                e.Result = -1;
                return;
            }

            if (m_bINVWriteStopReq)
            {
                return;
            }

            // Everything is encoded before any write starts, so a conversion error (-2) leaves the
            // inverter untouched.
            try
            {
                for (int count = 0; count < m_ScheduleTimer.Length; count++)
                {
                    ushort[] writeSeh = scheduleSettingToUShort(m_ScheduleTimer[count]);
                    WriteInverterSetting.Add(writeSeh);
                }

                for (int count = 0; count < m_HolidaySetting.Length; count++)
                {
                    // The valid bit comes from the grid's check cell parsed as 0 or 1, not from
                    // the entry's Valid field.
                    WriteInverterHoliday[count] = holidaySettingToUShort(m_HolidaySetting[count],
                        int.Parse(dataGridView_Holiday[CHK, count].Value.ToString()));
                }
            }
            catch
            {
                // 変換に失敗
                e.Result = -2;
                return;
            }

            if (m_bINVWriteStopReq)
            {
                return;
            }

            // Writes the timers in order and reports progress after each one. Maximum / (4 + 20)
            // is 100 / 24 = 4 in integer division, so the four timers report 4, 8, 12 and 16.
            for (int wCount = 0; wCount < WriteInverterSetting.Count; wCount++)
            {
                ushort[] writeSettings = WriteInverterSetting[wCount];
                ushort[] pSts = new ushort[1];

                // Timer n, counting from 0, goes to code 1 + n × 5: T01, T06, T11 and T16.
                string WriteFunctionCode = "T" + (1 + (wCount * 5)).ToString("D2");

                // Four words are sent per timer: mode, start, stop and weekday bits.
                if (!WriteInverterDatas(inverterInf.Kyoku, WriteFunctionCode, 4, writeSettings, pSts))
                {
                    // On failure, the status word's BIT_RUNNING bit (mask MASK_RUNNING) picks the
                    // result: set gives -4, clear gives -3. The timer loop then ends.
                    if (((pSts[0] & MASK_RUNNING) >> BIT_RUNNING) == 1)
                    {
                        e.Result = -4;  // RUNNING
                    }
                    else
                    {
                        e.Result = -3;  // 異常
                    }
                    break;
                }

                // 進捗表示
                WriteInverterWorker.ReportProgress(m_InvWritingForm.Maximum / (WriteInverterSetting.Count + WriteInverterHoliday.Length) * (wCount + 1));
                // A stop request after a successful write returns with result 0.
                if (m_bINVWriteStopReq)
                {
                    return;
                }
            }

            // 5つずつ書き込みを行う
            for (int wCount = 0; wCount < WriteInverterHoliday.Length / 5; wCount++)
            {
                // Holidays are written five words per call, in four calls for the 20 entries.
                // Entries 5k to 5k+4 go to code T51 + 5k, so T51, T56, T61 and T66.
                ushort[] writeHoliday = new ushort[5];
                ushort[] pSts = new ushort[1];

                for (int cCounter = 0; cCounter < writeHoliday.Length; cCounter++)
                {
                    writeHoliday[cCounter] = WriteInverterHoliday[cCounter + (wCount * 5)];
                }

                // The two-digit format gives "T51" for k = 0 and "T66" for k = 3.
                string WriteFunctionCode = "T" + (51 + wCount * 5).ToString("D2");

                if (!WriteInverterDatas(inverterInf.Kyoku, WriteFunctionCode, writeHoliday.Length, writeHoliday, pSts))
                {
                    // The same running-bit test as for the timers chooses -4 or -3.
                    ushort works = (ushort)((pSts[0] & MASK_RUNNING) >> BIT_RUNNING);
                    if (works == 1)
                    {
                        e.Result = -4;  // RUNNING
                    }
                    else
                    {
                        e.Result = -3;  // 異常
                    }
                    break;
                }

                // Progress after block k is 4 × (5k + 4 + 1), giving 20, 40, 60 and 80. The final
                // report of 100 follows.
                WriteInverterWorker.ReportProgress((m_InvWritingForm.Maximum / (WriteInverterSetting.Count + WriteInverterHoliday.Length) * (wCount * 5 + WriteInverterSetting.Count + 1)));
                if (m_bINVWriteStopReq)
                {
                    return;
                }
            }
            if (m_bINVWriteStopReq)
            {
                return;
            }

            // This line is reached on success and also after a failed write, which keeps its -3 or
            // -4 result.
            WriteInverterWorker.ReportProgress(100);
        }

        private void WriteInverterWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The null check covers a progress form that has already been disposed.
            // ProgressChanged runs on the UI thread, so the form can be updated directly.
            if (m_InvWritingForm != null)
            {
                m_InvWritingForm.Value = e.ProgressPercentage;
            }
        }

        private void WriteInverterWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Codes -1 to -4 show an error and close the progress form. Code 0 leaves it open
                // with a finished or stopped message and enables its OK button.
                if ((int)e.Result == -1)
                {
                    // インバーターとの接続に失敗
                    MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InvErrorConnect,
                                    ALRIRIO.Properties.Resources.Schedule_InvErrorConnectCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_InvWritingForm.Close();
                }
                else if ((int)e.Result == -2)
                {
                    // インバーターに書き込むために文字列のコード値(int)への変換に失敗
                    MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InvErrorConvert,
                                    ALRIRIO.Properties.Resources.Schedule_InvErrorConvertCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_InvWritingForm.Close();
                }
                else if ((int)e.Result == -3)
                {
                    // インバーターへの書き込みに失敗
                    MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InvErrorWrite,
                                    ALRIRIO.Properties.Resources.Schedule_InvErrorWriteCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_InvWritingForm.Close();
                }
                else if ((int)e.Result == -4)
                {
                    // インバーターがRUNNING中の書き込みに失敗
                    // RUNNINGのビットから異常コードを取得した結果を表示する
                    MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InvErrorRunning,
                                    ALRIRIO.Properties.Resources.Schedule_InvErrorWriteCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_InvWritingForm.Close();
                }
                else
                {
                    // The stop flag tells a user stop from a full write, since both end with
                    // result 0.
                    if (m_bINVWriteStopReq)
                    {
                        m_InvWritingForm.Message = ALRIRIO.Properties.Resources.Custom_InvWriteStop_Message;
                    }
                    else
                    {
                        m_InvWritingForm.Message = ALRIRIO.Properties.Resources.Custom_InvWriteEnd_Message;
                    }
                    // With OK enabled, the user closes the progress form, which clears
                    // m_InvWritingForm through its Disposed handler.
                    m_InvWritingForm.EnableOK = true;
                }
            }
            catch
            {
                // 強制的に失敗
            }
            finally
            {
                // EndCommunication always runs, pairing with StartCommunicationWithoutPortLock in
                // button_Write_Click. An exception while showing the result is swallowed, and the
                // controls are still re-enabled below.
                PrdAdaptor.EndCommunication(this);
            }

            // コントロールのenable
            formAllEnable();
        }

        /// <summary>
        /// インバーターからの読み込み処理
        /// 
        ///  0:読み込み成功または中断
        /// -1:インバータ接続エラー
        /// -2:変換エラー
        /// -3:読み込みエラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadInverterWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. It reads into local buffers and changes the model only
            // after every read has succeeded.
            ScheduleInverterInfo inverterInf = (ScheduleInverterInfo)e.Argument;
            List<ushort[]> ReadingInverterSetting = new List<ushort[]>();
            ushort[] ReadingInverterHoliday = new ushort[HOLIDAYS];
            // 接続しているインバーターの情報を取得

            e.Result = 0;

            // One 12-word buffer is made per timer; ReadInverterSchedules fills the first four
            // words.
            for (int count = 0; count < m_ScheduleTimer.Length; count++)
            {
                ushort[] getSettingValue = new ushort[12];
                ReadingInverterSetting.Add(getSettingValue);
            } 


            // A stop before connecting returns 0 with the model untouched.
            if (m_bINVReadStopReq)
            {
                return;
            }

            // Up to three connection attempts are made; failure ends with -1.
            if (!TryConnect(inverterInf.InverterNo))
            {
                e.Result = -1;
                return;
            }

            if (m_bINVReadStopReq)
            {
                return;
            }

            for (int count = 0; count < ReadingInverterSetting.Count; count++)
            {
                ushort[] getSettingValue = ReadingInverterSetting[count];

                // Timer n is read from code 1 + n × 5 onward, the same layout the write uses:
                // T01–T04 for the first timer and T06–T09 for the second.
                if (!ReadInverterSchedules((short)inverterInf.Kyoku, 1 + (count * 5), ref getSettingValue))
                {
                    e.Result = -3;  // 異常
                    break;
                }

                ReadingInverterSetting[count] = getSettingValue;
                // Progress uses the same integer step as the write, 100 / 24 = 4 per item.
                ReadInverterWorker.ReportProgress(m_InvReadingForm.Maximum / (ReadingInverterSetting.Count + ReadingInverterHoliday.Length) * (count + 1));
                if (m_bINVReadStopReq)
                {
                    return;
                }
            }

            // Holidays are read one code each, T51 to T70, into 20 words.
            for (int count = 0; count < ReadingInverterHoliday.Length; count++)
            {
                ushort[] getHolidayValue = new ushort[1];
                getHolidayValue[0] = 0;

                string getFunctionCode = "T" + (51 + count).ToString("D2");

                if (!ReadInverterHolidays((short)inverterInf.Kyoku, getFunctionCode, ref getHolidayValue))
                {
                    e.Result = -3;  // 異常
                    break;
                }

                // Only a successful read stores its word.
                ReadingInverterHoliday[count] = getHolidayValue[0];

                // Progress after holiday k is 4 × (k + 5), reaching 96 for the last one.
                ReadInverterWorker.ReportProgress(m_InvReadingForm.Maximum / (ReadingInverterSetting.Count + ReadingInverterHoliday.Length) * (count + ReadingInverterSetting.Count + 1));
                if (m_bINVReadStopReq)
                {
                    return;
                }
            }

            // The model is replaced only when every read succeeded. After a read error (-3) it
            // stays as it was.
            if ((int)e.Result == 0)
            {
                // 画面設定変更
                MethodInvoker screenSetting = delegate
                {
                    // scheduleSetting must run before decoding, because uShortToScheduleSetting
                    // only sets weekday flags and needs fresh timers. It and the redraw touch
                    // controls, so they run on the UI thread through Invoke, which waits until
                    // they finish.
                    scheduleSetting();
                    scheduleWeekWrite();
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(screenSetting);
                }
                else
                {
                    screenSetting();
                }

                // The converters clear m_bReadConvert on any failure. It is set here and checked
                // after all 24 conversions.
                m_bReadConvert = true;
                for (int count = 0; count < m_ScheduleTimer.Length; count++)
                {
                    // Each decoded timer keeps the colours and number that scheduleSetting just
                    // gave it.
                    m_ScheduleTimer[count] = uShortToScheduleSetting(ReadingInverterSetting[count], m_ScheduleTimer[count]);
                }
                for (int count = 0; count < m_HolidaySetting.Length; count++)
                {
                    // Each holiday entry is a new object built from its word.
                    m_HolidaySetting[count] = uShortToHolidaySettingRow(ReadingInverterHoliday[count]);
                }
                // A conversion failure gives -2. Entries converted before it are already in the
                // model.
                if (!m_bReadConvert)
                {
                    e.Result = -2;
                    return;
                }
            }

            // This line is also reached after a read error; only the result code tells the cases
            // apart.
            ReadInverterWorker.ReportProgress(100);
        }

        void ReadInverterWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (m_InvReadingForm != null)
            {
                m_InvReadingForm.Value = e.ProgressPercentage;
            }
        }

        void ReadInverterWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Codes -1, -2 and -3 show a message and close the progress form.
                if ((int)e.Result == -1)
                {
                    // インバーターとの接続に失敗
                    MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InvErrorConnect,
                                    ALRIRIO.Properties.Resources.Schedule_InvErrorConnectCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_InvReadingForm.Close();
                }
                else if ((int)e.Result == -2)
                {
                    // インバーターから読み込んだstring(コード)からからこのツールで使用する構造体にコンバート出来なかった場合
                    MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InvErrorConvert,
                                    ALRIRIO.Properties.Resources.Schedule_InvErrorConvertCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_InvReadingForm.Close();
                }
                else if ((int)e.Result == -3)
                {
                    // インバーターから読み込みに失敗
                    MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_InvErrorRead,
                                    ALRIRIO.Properties.Resources.Schedule_InvErrorReadCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    m_InvReadingForm.Close();
                }
                else
                {
                    // A stop leaves result 0 and the model untouched, so only the stop message is
                    // shown.
                    if (m_bINVReadStopReq)
                    {
                        m_InvReadingForm.Message = ALRIRIO.Properties.Resources.Custom_InvWriteStop_Message;
                        m_InvReadingForm.EnableOK = true;

                    }
                    else
                    {
                        m_InvReadingForm.Message = ALRIRIO.Properties.Resources.Schedule_InvReadSucceed;
                        // 各グリッド・ラベルに表示
                        scheduleWeekWrite();
                        // On success the bars are redrawn and every grid row is refilled from the
                        // new entries.
                        for (int count = 0; count < m_HolidaySetting.Length; count++)
                        {
                            dataGridViewDataInsert(dataGridView_Holiday.Rows[count], m_HolidaySetting[count]);
                        }
                        // Values read from the inverter differ from any saved file, so the form
                        // counts as changed and will prompt before closing or loading.
                        m_SettingChanged = true;
                        m_InvReadingForm.EnableOK = true;
                    }
                }
                
            }
            catch
            {
                // 処理をスキップ
                if (m_InvReadingForm != null)
                {
                    // If showing the result throws, the progress form is closed when it still
                    // exists.
                    m_InvReadingForm.Close();
                }
            }
            finally
            {
                // Communication is ended and the controls re-enabled in every case.
                PrdAdaptor.EndCommunication(this);
                formAllEnable();
            }
        }

        /// <summary>
        /// CSV保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Save_Click(object sender, EventArgs e)
        {
            // The changed flag is cleared only when a file was actually written.
            if (saveCSV())
            {
                this.m_SettingChanged = false;
            }
        }

        /// <summary>
        /// CSVへの処理
        /// </summary>
        /// <returns></returns>
        private bool saveCSV()
        {
            // This stays false unless a file was written, and callers use it to decide whether to
            // go on.
            bool ret = false;
            try
            {
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.Title = ALRIRIO.Properties.Resources.Schedule_CSVSaveTitle;
                sfd.Filter = ALRIRIO.Properties.Resources.Schedule_CSVFileter;
                // The dialog starts in the DefaultFilePath folder under the executable's folder.
                // That folder comes from the INI entry or the built-in default.
                sfd.InitialDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, m_DefaultFilePath);

                // m_strNowReadFile decides between a numbered default name and the current file's
                // name.
                if (String.IsNullOrEmpty(m_strNowReadFile))
                {
                    // The suggested name is the resource default name, this form's number from
                    // ScheduleForm_Shown, and the default extension. GetFileName strips the folder
                    // part off again.
                    sfd.FileName = Path.GetFileName(sfd.InitialDirectory +
                                   ALRIRIO.Properties.Resources.Schedule_DefaultFileName +
                                   m_MyFileNo +
                                   ALRIRIO.Properties.Resources.Schedule_CSVDefaultExtention);
                }
                else
                {
                    sfd.FileName = Path.GetFileName(sfd.InitialDirectory + m_strNowReadFile);
                }


                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // ファイル名を取得
                    string strFileName = sfd.FileName;

                    // 拡張子が csv でなかった場合は付ける
                    if (System.IO.Path.GetExtension(strFileName) != ".csv")
                    {
                        // The extension check is exact, so a name ending in ".CSV" also gets
                        // ".csv" appended.
                        strFileName = strFileName + ".csv";
                    }

                    // writeCSV overwrites the chosen file.
                    writeCSV(strFileName);
                    // The window title shows the saved file name.
                    this.Text = ALRIRIO.Properties.Resources.Schedule_DefaultTitle + Path.GetFileName(strFileName);
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                // Any exception, including one from writeCSV, shows a save error and returns
                // false. Callers such as FormClosing and button_Load_Click then keep the form open
                // or stop.
                System.Windows.Forms.MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_CSVSaveError,
                                                     ALRIRIO.Properties.Resources.Schedule_CSVSaveErrorCaption,
                                                     MessageBoxButtons.OK,
                                                     MessageBoxIcon.Hand);
            }
            // Returns true only when a file was written; a cancelled dialog also returns false.
            return ret;
        }

/// <summary>
/// CSV書き込み
/// </summary>
/// <param name="strFileName"></param>
        private void writeCSV(string strFileName)
        {
            //スケジュール、休日情報をCSVにして書き出す
            // UTF-8で書く
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");
            // append is false, so an existing file is overwritten.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(strFileName, false, enc);

            // スケジュールの保存
            // ヘッダ
            writer.Write(ALRIRIO.Properties.Resources.Schedule_CSVSchedule);
            writer.Write("\r\n");
            // readCSV requires the first row to be "Schedule" and skips a row starting with
            // "TimerNo". These resource lines must start with those fields for a saved file to
            // load again.
            writer.Write(ALRIRIO.Properties.Resources.Schedule_CSVScheduleHeader);
            writer.Write("\r\n");

            // Rows follow the array order, timer 1 to 4.
            for (int count = 0; count < m_ScheduleTimer.Length; count++)
            {
                ScheduleTimer getSchTimer = m_ScheduleTimer[count];

                // A timer row has the number 1–4, the mode as its enum integer, start and stop as
                // HH:MM, then seven True/False flags from Monday to Sunday. That is 11 fields, the
                // minimum readCSV accepts, for example
                // 1,1,22:00,06:00,True,False,False,False,False,False,False.
                writer.Write((getSchTimer.TimerNo + 1).ToString() + ",");
                writer.Write(((int)getSchTimer.DisplayType).ToString() + ",");
                writer.Write(getSchTimer.StartTime.Hour.ToString("D2") + ":" + getSchTimer.StartTime.Minute.ToString("D2") + ",");
                writer.Write(getSchTimer.StopTime.Hour.ToString("D2") + ":" + getSchTimer.StopTime.Minute.ToString("D2") + ",");
                writer.Write(getSchTimer.TimerScheduleWeek.Monday.ToString() + ",");
                writer.Write(getSchTimer.TimerScheduleWeek.Tuesday.ToString() + ",");
                writer.Write(getSchTimer.TimerScheduleWeek.Wednesday.ToString() + ",");
                writer.Write(getSchTimer.TimerScheduleWeek.Thursday.ToString() + ",");
                writer.Write(getSchTimer.TimerScheduleWeek.Friday.ToString() + ",");
                writer.Write(getSchTimer.TimerScheduleWeek.Saturday.ToString() + ",");
                writer.Write(getSchTimer.TimerScheduleWeek.Sunday.ToString());

                writer.Write("\r\n");
            }
            // ヘッダ
            writer.Write(ALRIRIO.Properties.Resources.Schedule_CSVHoliday);
            writer.Write("\r\n");
            // readCSV ends the schedule section at a row starting with "Holiday" and skips a
            // "HolidayNo" row.
            writer.Write(ALRIRIO.Properties.Resources.Schedule_CSVHolidayHeader);
            writer.Write("\r\n");
            for (int count = 0; count < m_HolidaySetting.Length; count++)
            {
                HolidaySettingRow getHolidaySettingRow = m_HolidaySetting[count];
                // A holiday row has the number 1–20, Valid as True/False, then type, month,
                // DayOrWeek and weekday as integers, the 6 fields readCSV requires. This valid
                // flag is the entry's, not the grid cell's.
                writer.Write((count + 1).ToString() + ",");
                writer.Write(getHolidaySettingRow.Valid + ",");
                writer.Write(((int)getHolidaySettingRow.HolidayType).ToString() + ",");
                writer.Write(((int)getHolidaySettingRow.Month).ToString());
                writer.Write(",");
                writer.Write(getHolidaySettingRow.DayOrWeek.ToString());
                writer.Write(",");
                writer.Write(((int)getHolidaySettingRow.Week).ToString());

                writer.Write("\r\n");
            }

            writer.Close();
        }

        private void button_Load_Click(object sender, EventArgs e)
        {
            // Loading replaces the model, so unsaved changes are offered for saving first, with
            // the same Yes/No/Cancel handling as an inverter read.
            if (m_SettingChanged)
            {
                DialogResult saveMessage = MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_SettingChanged,
                                                    ALRIRIO.Properties.Resources.Schedule_SettingChangedCaption,
                                                    MessageBoxButtons.YesNoCancel,
                                                    MessageBoxIcon.Asterisk);
                if (saveMessage == DialogResult.Yes)
                {
                    if (!saveCSV())
                    {
                        return;
                    }
                    
                }
                else if (saveMessage == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The changed flag is cleared only after a file was read and applied.
            if (openCSV())
            {
                this.m_SettingChanged = false;
            }
        }

        private bool openCSV()
        {
            bool res = false;
            try
            {
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Title = ALRIRIO.Properties.Resources.Schedule_CSVOpenTitle;
                ofd.Filter = ALRIRIO.Properties.Resources.Schedule_CSVFileter;
                // The dialog opens in the same folder saveCSV uses.
                ofd.InitialDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, m_DefaultFilePath);
                ofd.FileName = System.IO.Path.GetFileName(ofd.InitialDirectory);

                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // ファイル名を取得
                    string strFileName = ofd.FileName;

                    // readCSV writes into m_ScheduleTimer and m_HolidaySetting as it goes. On
                    // success the week is redrawn and every grid row refilled.
                    if (readCSV(strFileName))
                    {
                        // 画面に値を反映
                        scheduleWeekWrite();
                        for (int count = 0; count < m_HolidaySetting.Length; count++)
                        {
                            DataGridViewRow dvgRow = dataGridView_Holiday.Rows[count];
                            dataGridViewDataInsert(dvgRow, m_HolidaySetting[count]);
                        }
                        // The window title shows the loaded file name.
                        this.Text = ALRIRIO.Properties.Resources.Schedule_DefaultTitle + Path.GetFileName(strFileName);
                        res = true;
                    }
                    else
                    {
                        // On failure an error is shown. Rows read before the bad one stay in the
                        // model and are not redrawn here.
                        System.Windows.Forms.MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_CSVOpenError,
                                                             ALRIRIO.Properties.Resources.Schedule_CSVOpenErrorCaption, 
                                                             MessageBoxButtons.OK,
                                                             MessageBoxIcon.Hand);
                        res = false;
                    }
                }
                else
                {
                    // キャンセル
                    res = false;
                }
            }
            catch
            {
                // An exception from the dialog or the redraw shows the same open error and returns
                // false.
                System.Windows.Forms.MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_CSVOpenError,
                                                     ALRIRIO.Properties.Resources.Schedule_CSVOpenErrorCaption,
                                                     MessageBoxButtons.OK,
                                                     MessageBoxIcon.Hand);
            }
            return res;
        }

        /// <summary>
        /// CSV読み込み処理
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool readCSV(string strFileName)
        {
            // ret turns false on the first bad row and ends both reading loops.
            bool ret = true;

            // CSVファイルを開く
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");
            // TextFieldParser from Microsoft.VisualBasic splits each line on commas. It is closed
            // in the finally block on every path.
            Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(strFileName, enc);

            //フィールドが文字で区切られているとする
            parser.SetDelimiters(",");

            try
            {
                string[] row = parser.ReadFields(); ;

                // The first row must read "Schedule" once spaces are trimmed. Otherwise nothing is
                // read and the result is false.
                if (row[0].Trim() == "Schedule")
                {
                    // Timer rows are read until a "Holiday" row, the end of data, or the first
                    // error.
                    while (!(parser.EndOfData) && ret)
                    {
                        row = parser.ReadFields();

                        if (row[0].Trim() == "Holiday")
                        {
                            break;
                        }

                        // The "TimerNo" header row is skipped.
                        if (row[0].Trim() != "TimerNo")
                        {
                            // A timer row needs at least 11 fields; extra fields are ignored.
                            if (row.Length < 11)
                            {
                                // 入力失敗
                                ret = false;
                                break;
                            }

                            try
                            {
                                // スケジュールを格納
                                int timerNo = int.Parse(row[0]);
                                // The first field picks the slot, so rows may come in any order
                                // and a repeated number overwrites the earlier one. A number
                                // outside 1–4 throws and ends the read with false. Timers not
                                // listed keep their current values.
                                m_ScheduleTimer[timerNo - 1] = readSchedule(row, timerNo);

                            }
                            catch
                            {
                                ret = false;
                            }
                        }
                    }

                    // The holiday section continues right after the "Holiday" row. If the schedule
                    // section failed, ret is false and this loop is skipped.
                    while (!(parser.EndOfData) && ret)
                    {
                        row = parser.ReadFields();
                        if (row[0].Trim() != "HolidayNo")
                        {
                            // A holiday row needs at least 6 fields.
                            if (row.Length < 6)
                            {
                                // 入力失敗
                                ret = false;
                                break;
                            }
                            try
                            {
                                // 休日設定を格納
                                int holidayNo = int.Parse(row[0]);
                                // The same slot rule applies as for timers, with numbers 1–20.
                                m_HolidaySetting[holidayNo - 1] = readHoliday(row, holidayNo);
                            }
                            catch
                            {
                                ret = false;
                            }
                        }
                    }
                }
                else
                {
                    // スケジュールの記載が無かったため、読み込みに失敗
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                // The parser is closed on success, on failure, and after an exception.
                parser.Close();
            }
            return ret;
        }

        private ScheduleTimer readSchedule(string[] strRow, int nTimerNo)
        {
            // タイマーのスケジュールを1行読み込む
            ScheduleWeek timerSchWeek = new ScheduleWeek();
            // Starts from the timer currently in the slot and overwrites its number, mode, times
            // and weekdays. The colours from scheduleSetting are not in the file and stay as they
            // were.
            ScheduleTimer readScheduleTimer = m_ScheduleTimer[nTimerNo - 1];
            

            // Any parse error is passed on to readCSV's per-row catch, which turns it into a false
            // result.
            try
            {
                readScheduleTimer.TimerNo = nTimerNo - 1;
                // The mode integer is cast without a range check, so a number with no named value
                // is kept as is.
                readScheduleTimer.DisplayType = (ScheduleDisplayType)int.Parse(strRow[1]);
                // DateTime.Parse of "HH:MM" gives today's date at that time, so the Start and Stop
                // of one row compare by clock time.
                readScheduleTimer.StartTime = System.DateTime.Parse(strRow[2]);
                readScheduleTimer.StopTime = System.DateTime.Parse(strRow[3]);
                // bool.Parse accepts "True" and "False" in any letter case, which is how writeCSV
                // writes them.
                timerSchWeek.Monday = bool.Parse(strRow[4]);
                timerSchWeek.Tuesday = bool.Parse(strRow[5]);
                timerSchWeek.Wednesday = bool.Parse(strRow[6]);
                timerSchWeek.Thursday = bool.Parse(strRow[7]);
                timerSchWeek.Friday = bool.Parse(strRow[8]);
                timerSchWeek.Saturday = bool.Parse(strRow[9]);
                timerSchWeek.Sunday = bool.Parse(strRow[10]);

                // A fresh ScheduleWeek replaces the old weekday set, so days missing from the row
                // cannot stay set.
                readScheduleTimer.TimerScheduleWeek = timerSchWeek;
            }
            catch
            {
                // 取得失敗
                throw;
            }

            return readScheduleTimer;
        }

        private HolidaySettingRow readHoliday(string[] strRow, int nHolidayNo)
        {
            // 休日設定を1行読み込む
            HolidaySettingRow readHolidaySetting = new HolidaySettingRow(); ;
            // Fields 1–5 map to Valid, type, month, DayOrWeek and weekday. The enum casts take any
            // integer, and errors go back to readCSV.
            try
            {
                readHolidaySetting.Valid = bool.Parse(strRow[1]);
                readHolidaySetting.HolidayType = (HolidayType)int.Parse(strRow[2]);
                readHolidaySetting.Month = (MonthName)int.Parse(strRow[3]);
                readHolidaySetting.DayOrWeek = int.Parse(strRow[4]);
                readHolidaySetting.Week = (WeekName)int.Parse(strRow[5]);
            }
            catch
            {
                // 取得失敗
                throw;
            }
            
            return readHolidaySetting;
        }

        /// <summary>
        /// The first drawing of the bars and the holiday grid happens when the form is shown.
        /// </summary>
        private void ScheduleForm_Shown(object sender, EventArgs e)
        {
            // 画面に値を反映
            scheduleWeekWrite();
            // Grid row i is refreshed from m_HolidaySetting[i].
            for (int count = 0; count < m_HolidaySetting.Length; count++)
            {
                DataGridViewRow dvgRow = dataGridView_Holiday.Rows[count];
                dataGridViewDataInsert(dvgRow, m_HolidaySetting[count]);
            }

            // m_StaticFileNo is shared by every ScheduleForm in the process, so each newly shown
            // form takes the next number: the first gets 1, the second 2. saveCSV uses it in the
            // default file name.
            m_StaticFileNo++;
            m_MyFileNo = m_StaticFileNo;

            // The title uses the same number as the default file name.
            this.Text = ALRIRIO.Properties.Resources.Schedule_DefaultTitle + ALRIRIO.Properties.Resources.Schedule_DefaultFileTitle + m_StaticFileNo;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 画面に値を反映
            scheduleWeekWrite();
            // Switching tabs redraws both the bars and the holiday grid from the model.
            for (int count = 0; count < m_HolidaySetting.Length; count++)
            {
                DataGridViewRow dvgRow = dataGridView_Holiday.Rows[count];
                dataGridViewDataInsert(dvgRow, m_HolidaySetting[count]);
            }
        }

        private void ScheduleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With unsaved changes the user chooses. Yes saves and cancels the close if the save
            // is cancelled or fails, No closes without saving, and Cancel keeps the form open.
            if (m_SettingChanged)
            {
                DialogResult saveMessage = MessageBox.Show(ALRIRIO.Properties.Resources.Schedule_SettingChanged,
                                                    ALRIRIO.Properties.Resources.Schedule_SettingChangedCaption, 
                                                    MessageBoxButtons.YesNoCancel,
                                                    MessageBoxIcon.Asterisk);
                if (saveMessage == DialogResult.Yes)
                {
                    if (!saveCSV())
                    {
                        e.Cancel = true;
                        return;
                    }
                    
                }
                else if (saveMessage == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion
    }
}
