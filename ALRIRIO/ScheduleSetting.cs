/*
 * Edits one ScheduleTimer in a dialog. The caller assigns TimerSetting, and GrabWidth if needed,
 * before showing the form; on Shown, displaySetting creates a ScheduleBar inside panel_Timer and
 * loads the check boxes and time pickers from that timer. The bar and the pickers are then kept in
 * step both ways at 12 pixels per hour and 1 pixel per 5 minutes, with m_bValueChanging keeping
 * one update from echoing back, while m_bAllChanging and m_bWeekChanging keep the ALL box
 * consistent with the seven day boxes. OK runs settingCheck before closing with DialogResult.OK,
 * after which the caller reads TimerSetting to collect the edited values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    // *******************************************************************************
    // -------------------------------------------------------------------------------
    // [ScheduleSetting]
    // Schedule setting form
    // -------------------------------------------------------------------------------
    // *******************************************************************************
    public partial class ScheduleSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Timer being edited; replaced through TimerSetting and read by displaySetting, so it must
        /// be assigned before the form is shown for its values to appear.
        /// </summary>
        private ScheduleTimer m_ScheduleTimer = new ScheduleTimer();
        /// <summary>
        /// Null until displaySetting runs on Shown; dateTimePicker_ValueChanged checks for null, so
        /// picker changes before then leave no bar to move.
        /// </summary>
        private ScheduleBar m_SCBar;
        /// <summary>
        /// Passed to the bar in displaySetting; after a picker change the bar is never narrower
        /// than twice this value.
        /// </summary>
        private int m_nGrabWidth = 2;
        /// <summary>
        /// True while dateTimePicker_ValueChanged is moving the bar, so scBar_SizeChanged does not
        /// write the bar's position back into the pickers and the picker handler cannot re-enter
        /// itself.
        /// </summary>
        private bool m_bValueChanging;
        /// <summary>
        /// Set while the ALL box pushes its state to the day boxes, as m_bWeekChanging is set while
        /// a day box updates ALL; each handler skips its work while the other's flag is set.
        /// </summary>
        private bool m_bAllChanging;
        private bool m_bWeekChanging;

        // -------------------------------------------------------------------------------
        // [Public Property / ScheduleSetting - TimerValid]
        // Timer is valid or not invalid
        // -------------------------------------------------------------------------------
        public bool TimerValid
        {
            get
            {
                return this.checkBox_Valid.Checked;
            }
            // Checks or unchecks checkBox_Valid and enables or disables the run, output, time, bar
            // panel and day controls with it. Setting Checked can raise
            // checkBox_Valid_CheckedChanged, which calls this setter again with the same value, so
            // no further event follows.
            set
            {
                this.checkBox_Valid.Checked = value;
                label_Run.Enabled = value;
                checkBox_Run.Enabled = value;
                label_Output.Enabled = value;
                checkBox_Output.Enabled = value;
                label_00.Enabled = value;
                label_24.Enabled = value;
                label_48.Enabled = value;
                label_Today.Enabled = value;
                label_Tomorrow.Enabled = value;
                panel_Timer.Enabled = value;
                label_Start.Enabled = value;
                dateTimePicker_Start.Enabled = value;
                label_Stop.Enabled = value;
                dateTimePicker_Stop.Enabled = value;
                label_ALL.Enabled = value;
                checkBox_ALL.Enabled = value;
                label_Mon.Enabled = value;
                checkBox_Mon.Enabled = value;
                label_Tue.Enabled = value;
                checkBox_Tue.Enabled = value;
                label_Wed.Enabled = value;
                checkBox_Wed.Enabled = value;
                label_Thu.Enabled = value;
                checkBox_Thu.Enabled = value;
                label_Fri.Enabled = value;
                checkBox_Fri.Enabled = value;
                label_Sat.Enabled = value;
                checkBox_Sat.Enabled = value;
                label_Sun.Enabled = value;
                checkBox_Sun.Enabled = value;
            }
        }

        public ScheduleTimer TimerSetting
        {
            get
            {
                // Copies the form's current times, display type and days into the stored timer
                // before returning it; members such as TimerNo and the bar colors stay as
                // assigned. Because DisplayType reads Invalid while checkBox_Valid is unchecked, a
                // disabled timer keeps its times and days but is stored with an Invalid display
                // type.
                m_ScheduleTimer.StartTime = this.StartTime;
                m_ScheduleTimer.StopTime = this.StopTime;
                m_ScheduleTimer.DisplayType = this.DisplayType;
                m_ScheduleTimer.TimerScheduleWeek = this.Week;

                return m_ScheduleTimer;
            }
            set
            {
                m_ScheduleTimer = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public Property / ScheduleSetting - StartTime]
        // Start Time in DateTime picker value
        // -------------------------------------------------------------------------------
        public DateTime StartTime
        {
            get
            {
                return this.dateTimePicker_Start.Value;
            }
            set
            {
                // Rebuilds the value from "hour:minute" text, e.g. 07:05:30 becomes the text 7:5,
                // so seconds are dropped and the date is the one DateTime.Parse supplies for a
                // time-only string, the current date.
                dateTimePicker_Start.Value = DateTime.Parse(value.Hour + ":" + value.Minute);
            }
        }

        // -------------------------------------------------------------------------------
        // [Public Property / ScheduleSetting - StopTime]
        // Stop Time in DateTime picjer value
        // -------------------------------------------------------------------------------
        public DateTime StopTime
        {
            get
            {
                return this.dateTimePicker_Stop.Value;
            }
            set
            {
                dateTimePicker_Stop.Value = DateTime.Parse(value.Hour + ":" + value.Minute);
            }
        }

        // -------------------------------------------------------------------------------
        // [Public Property / ScheduleSetting - DisplayType]
        // Displaytype
        // Get/Set function
        // Get : set display type by check mark on form
        // Set : set display type by parameter
        // -------------------------------------------------------------------------------
        public ScheduleDisplayType DisplayType
        {
            get
            {
                // An unchecked checkBox_Valid yields Invalid whatever Run and Output show; when it
                // is checked, the two boxes map to Run, Output or Both, or to Invalid when neither
                // is checked.
                if (this.checkBox_Valid.Checked)
                {
                    if (this.checkBox_Output.Checked && this.checkBox_Run.Checked)
                    {
                        return ScheduleDisplayType.Both;
                    }
                    else if (this.checkBox_Output.Checked && !this.checkBox_Run.Checked)
                    {
                        return ScheduleDisplayType.Output;
                    }
                    else if (!this.checkBox_Output.Checked && this.checkBox_Run.Checked)
                    {
                        return ScheduleDisplayType.Run;
                    }
                    else
                    {
                        return ScheduleDisplayType.Invalid;
                    }
                }
                else
                {
                    return ScheduleDisplayType.Invalid;
                }
            }
            set
            {
                ScheduleDisplayType data = value;
                switch (data)
                {
                    case ScheduleDisplayType.Both:
                        // Each case sets checkBox_Valid first; when that changes its state,
                        // checkBox_Valid_CheckedChanged enables or disables the controls before
                        // Run and Output are set.
                        this.checkBox_Valid.Checked = true;
                        this.checkBox_Output.Checked = true;
                        this.checkBox_Run.Checked = true;
                        break;
                    case ScheduleDisplayType.Output:
                        this.checkBox_Valid.Checked = true;
                        this.checkBox_Output.Checked = true;
                        this.checkBox_Run.Checked = false;
                        break;
                    case ScheduleDisplayType.Run:
                        this.checkBox_Valid.Checked = true;
                        this.checkBox_Output.Checked = false;
                        this.checkBox_Run.Checked = true;
                        break;
                    case ScheduleDisplayType.Invalid:
                        this.checkBox_Valid.Checked = false;
                        this.checkBox_Output.Checked = false;
                        this.checkBox_Run.Checked = false;
                        break;
                    // Any value not listed is handled like Invalid and clears all three boxes.
                    default:
                        this.checkBox_Valid.Checked = false;
                        this.checkBox_Output.Checked = false;
                        this.checkBox_Run.Checked = false;
                        break;
                }
            }
        }

        // -------------------------------------------------------------------------------
        // [Public Property / ScheduleSetting - Week]
        // Timer setting during what day in a week
        // Get/Set function
        // Get : Set Week data by check mark on form
        // Set : Set Week data by parameter
        // -------------------------------------------------------------------------------
        public ScheduleWeek Week
        {
            get
            {
                // A new ScheduleWeek is built on each read, so changing the returned object does
                // not touch the check boxes.
                ScheduleWeek sweek = new ScheduleWeek();
                sweek.Monday = this.checkBox_Mon.Checked;
                sweek.Tuesday = this.checkBox_Tue.Checked;
                sweek.Wednesday = this.checkBox_Wed.Checked;
                sweek.Thursday = this.checkBox_Thu.Checked;
                sweek.Friday = this.checkBox_Fri.Checked;
                sweek.Saturday = this.checkBox_Sat.Checked;
                sweek.Sunday = this.checkBox_Sun.Checked;

                return sweek;
            }
            set
            {
                // Each assignment that changes a box raises checkBox_Week_CheckedChanged, so
                // checkBox_ALL ends up checked only when all seven days are set.
                this.checkBox_Mon.Checked = value.Monday;
                this.checkBox_Tue.Checked = value.Tuesday;
                this.checkBox_Wed.Checked = value.Wednesday;
                this.checkBox_Thu.Checked = value.Thursday;
                this.checkBox_Fri.Checked = value.Friday;
                this.checkBox_Sat.Checked = value.Saturday;
                this.checkBox_Sun.Checked = value.Sunday;
            }
        }

        public Color SettingColor
        {
            get
            {
                // Background of the panel behind the bar; the bar's own colors come from the timer
                // in displaySetting.
                return panel_Timer.BackColor;
            }
            set
            {
                panel_Timer.BackColor = value;
            }
        }

        public int GrabWidth
        {
            get
            {
                return m_nGrabWidth;
            }
            set
            {
                // Read only in displaySetting, so a value set after the form has been shown does
                // not reach the bar.
                m_nGrabWidth = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleSetting - ScheduleSetting]
        // Constructor
        // -------------------------------------------------------------------------------
        public ScheduleSetting()
        {
            // Builds the controls only; timer data is loaded later, on Shown.
            InitializeComponent();
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - displaySetting]
        // Display timer setting information by timer setting window
        // -------------------------------------------------------------------------------
        private void displaySetting()
        {
            // Set timer title on setting form
            this.checkBox_Valid.Text = "Timer" + (m_ScheduleTimer.TimerNo + 1).ToString();

            // Set custom time format
            this.dateTimePicker_Start.Format = DateTimePickerFormat.Custom;
            // Both pickers use a 24-hour HH:mm format, matching the whole-minute times the
            // handlers produce; the title set above shows TimerNo one-based, so TimerNo 0 reads
            // Timer1.
            this.dateTimePicker_Start.CustomFormat = "HH:mm";
            this.dateTimePicker_Stop.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_Stop.CustomFormat = "HH:mm";

            // Creat ScheduleBar instance
            m_SCBar = new ScheduleBar();
            // The bar gets its colors and grab width before joining the panel, and it must exist
            // before the picker values are assigned further down, because
            // dateTimePicker_ValueChanged ignores changes while m_SCBar is null.
            m_SCBar.BarBackColor = m_ScheduleTimer.BarColor;
            m_SCBar.GrabWidth = m_nGrabWidth;
            m_SCBar.GrabColor = m_ScheduleTimer.GrabColor;

            // Add ScheduleBar on the display panel
            this.panel_Timer.Controls.Add(m_SCBar);

            // Check display setting data
            this.DisplayType = m_ScheduleTimer.DisplayType;
            // DisplayType's setter changes checkBox_Valid, but CheckedChanged fires only on an
            // actual change, so TimerValid is applied here explicitly to enable or disable the
            // controls in every case.
            if (this.DisplayType != ScheduleDisplayType.Invalid)
            {
                this.TimerValid = true;
            }
            else
            {
                this.TimerValid = false;
            }
            // Each day box that changes here updates checkBox_ALL through
            // checkBox_Week_CheckedChanged.
            this.Week = m_ScheduleTimer.TimerScheduleWeek;
            // Assigned directly rather than through StartTime and StopTime, so the stored date and
            // seconds are kept; when a value changes, dateTimePicker_ValueChanged places the bar.
            // ScheduleChanged is subscribed only at the end of this method, after this placement.
            this.dateTimePicker_Start.Value = m_ScheduleTimer.StartTime;
            this.dateTimePicker_Stop.Value = m_ScheduleTimer.StopTime;

            // Set display panel single size;
            m_SCBar.MaxLeft = this.panel_Timer.Width;

            // Event handler
            m_SCBar.ScheduleChanged += new ScheduleBarSizeChangedHandler(scBar_SizeChanged);
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - settingCheck]
        // Check timer setting value
        // -------------------------------------------------------------------------------
        private bool settingCheck()
        {
            // Only an enabled timer is checked, in this order: at least one of Run or Output, at
            // least one day, then a start in the left half of the panel; the first failure shows
            // its message and returns false.
            if (this.checkBox_Valid.Checked)
            {
                // check display type on timer
                if ((!this.checkBox_Run.Checked) && (!this.checkBox_Output.Checked))
                {
                    MessageBox.Show(Resources.Schedule_NoDisplaySelectError, Resources.Schedule_NoDisplaySelectErrorCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if ((!this.checkBox_Mon.Checked) && (!this.checkBox_Tue.Checked) && (!this.checkBox_Wed.Checked)
                    && (!this.checkBox_Thu.Checked) && (!this.checkBox_Fri.Checked) && (!this.checkBox_Sat.Checked)
                    && (!this.checkBox_Sun.Checked))
                {
                    MessageBox.Show(Resources.Schedule_NoWeekSelectError, Resources.Schedule_NoWeekSelectErrorCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (this.m_SCBar.Left >= (panel_Timer.Width / 2))
                {
                    // Half the panel width is treated as one day, as dateTimePicker_ValueChanged
                    // adds it to carry a stop into the next day, so this rejects a bar whose start
                    // lies in the second half.
                    MessageBox.Show(Resources.Schedule_StrideOverError, Resources.Schedule_StrideOverErrorCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // A disabled timer passes whatever its days and times.
            return true;
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - ScheduleSetting_Shown]
        // ScheduleSetting form show event
        // -------------------------------------------------------------------------------
        private void ScheduleSetting_Shown(object sender, EventArgs e)
        {
            // Loading happens here rather than in the constructor so that TimerSetting and
            // GrabWidth assigned after construction are used; Shown is raised only the first time
            // the form is displayed.
            displaySetting();
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - button_OK_Click]
        // Setting OK by click OK button
        // -------------------------------------------------------------------------------
        private void button_OK_Click(object sender, EventArgs e)
        {
            // check timer data
            if (settingCheck())
            {
                // Setting DialogResult returns OK to a ShowDialog caller; when settingCheck fails,
                // the form stays open after its message.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - button_Cancel_Click]
        // Setting cancel by click cancel button
        // -------------------------------------------------------------------------------
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here; for a form opened with ShowDialog, closing this way
            // reports Cancel, though TimerSetting would still return the form's current values if
            // read.
            this.Close();
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - checkBox_Valid_CheckedChanged]
        // Check event timer valid / invalid
        // -------------------------------------------------------------------------------
        private void checkBox_Valid_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the box into TimerValid so the dependent controls follow it; TimerValid sets
            // the same Checked value again, which raises no second event.
            CheckBox currentCkb = sender as CheckBox;
            if (!currentCkb.Checked)
            {
                TimerValid = false;
            }
            else
            {
                TimerValid = true;
            }
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - scBar_SizeChanged]
        // Change panel schedule bar design by timer setting
        // -------------------------------------------------------------------------------
        private void scBar_SizeChanged(object sender, EventArgs e)
        {
            int StartHour = 0;
            int StartMinute = 0;

            int StopHour = 0;
            int StopMinute = 0;

            // Calculate datetimepicker value
            StartHour = this.m_SCBar.Left / 12;    // start position per 1 hour
            // Left / 12 is the hour and Left % 12 counts 5-minute steps; hours past 23 fold back
            // with % 24, as the second half of the panel is the next day. For example, Left 150
            // gives 12 and 6, i.e. 12:30.
            if (StartHour >= 24)
            {
                StartHour %= 24;
            }
            StartMinute = (this.m_SCBar.Left % 12) * 5;  // 5 minutes per pixel

            // Skipped while dateTimePicker_ValueChanged is moving the bar, so the bar's 5-minute
            // position does not overwrite the picker the user just set.
            if (!m_bValueChanging)
            {
                this.dateTimePicker_Start.Value = DateTime.Parse(StartHour.ToString() + ":" + StartMinute.ToString());
            }


            // The right edge Left + Width gives the stop time the same way: Left 150 and Width 150
            // give 300, 25 % 24 = 1 hour and 300 % 12 = 0 steps, i.e. 01:00. Each picker
            // assignment here can raise dateTimePicker_ValueChanged, which returns early while
            // m_SCBar.Dragging is true.
            StopHour = (this.m_SCBar.Left + this.m_SCBar.Width) / 12;    // hour position per 1 hour
            if (StopHour >= 24)
            {
                StopHour %= 24;
            }
            StopMinute = ((this.m_SCBar.Left + this.m_SCBar.Width) % 12) * 5;  // 5 minutes per pixel

            if (!m_bValueChanging)
            {
                this.dateTimePicker_Stop.Value = DateTime.Parse(StopHour.ToString() + ":" + StopMinute.ToString());
            }
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - dateTimePicker_ValueChanged]
        // Change panel schedule bar design by timer setting
        // -------------------------------------------------------------------------------
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            int StartHour = 0;
            int StartMinute = 0;
            int StopHour = 0;
            int StopMinute = 0;

            // Acts only once the bar exists, not during a drag (when scBar_SizeChanged is the one
            // setting the pickers), and not recursively.
            if ((m_SCBar != null) && (!m_SCBar.Dragging) && (!m_bValueChanging))
            {
                m_bValueChanging = true;
                StartHour = dateTimePicker_Start.Value.Hour;
                StartMinute = dateTimePicker_Start.Value.Minute;
                StopHour = dateTimePicker_Stop.Value.Hour;
                StopMinute = dateTimePicker_Stop.Value.Minute;

                // Left = hour * 12 + minute / 5, truncated to 5-minute steps: 08:47 gives 96 + 9 =
                // 105.
                m_SCBar.Left = StartHour * 12 + StartMinute / 5;

                // Compares whole DateTime values, date included. A stop at or before the start is
                // taken as the next day by adding half the panel width: with a half-width of 288
                // (24 × 12), start 22:00 (Left 264) and stop 02:00 (24) give Width 24 − 264 + 288
                // = 48, and equal times give a full-day bar.
                if (dateTimePicker_Start.Value >= dateTimePicker_Stop.Value)
                {
                    m_SCBar.Width = (StopHour * 12 + StopMinute / 5) - m_SCBar.Left + panel_Timer.Width / 2;
                }
                else
                {
                    m_SCBar.Width = (StopHour * 12 + StopMinute / 5) - m_SCBar.Left;
                }

                // A bar narrower than its two grab areas is widened to exactly GrabWidth * 2. When
                // the start picker caused it, Left moves left so the right edge stays put, e.g.
                // GrabWidth 2, Left 100 and Width 1 become Left 97 and Width 4; otherwise Left
                // stays and the right edge moves out.
                if (m_SCBar.Width < m_SCBar.GrabWidth * 2)
                {
                    if ((sender as DateTimePicker) == dateTimePicker_Start)
                    {
                        m_SCBar.Left = m_SCBar.Left + m_SCBar.Width - m_SCBar.GrabWidth * 2;
                    }
                    m_SCBar.Width = m_SCBar.GrabWidth * 2;
                }
                // Cleared last so later bar moves update the pickers again through
                // scBar_SizeChanged.
                m_bValueChanging = false;
            }
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - checkBox_ALL_CheckedChanged]
        // Check all boxes of week
        // -------------------------------------------------------------------------------
        private void checkBox_ALL_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped when checkBox_Week_CheckedChanged is the one changing ALL; otherwise
            // unchecking one day would clear ALL and then clear every other day as well.
            if (!m_bWeekChanging)
            {
                // Stops each day box's handler from recomputing ALL midway; without it, checking
                // Monday first would find the other days still unchecked and set ALL back to
                // false.
                m_bAllChanging = true;
                if (checkBox_ALL.Checked)
                {
                    checkBox_Mon.Checked = true;
                    checkBox_Tue.Checked = true;
                    checkBox_Wed.Checked = true;
                    checkBox_Thu.Checked = true;
                    checkBox_Fri.Checked = true;
                    checkBox_Sat.Checked = true;
                    checkBox_Sun.Checked = true;
                }
                else
                {
                    checkBox_Mon.Checked = false;
                    checkBox_Tue.Checked = false;
                    checkBox_Wed.Checked = false;
                    checkBox_Thu.Checked = false;
                    checkBox_Fri.Checked = false;
                    checkBox_Sat.Checked = false;
                    checkBox_Sun.Checked = false;
                }
                m_bAllChanging = false;
            }
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - checkBox_Week_CheckedChanged]
        // Check each boxes of week
        // -------------------------------------------------------------------------------
        private void checkBox_Week_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bAllChanging)
            {
                m_bWeekChanging = true;
                // ALL is checked exactly when all seven days are; setting it raises
                // checkBox_ALL_CheckedChanged, which returns at once because m_bWeekChanging is
                // set.
                if (checkBox_Mon.Checked && checkBox_Tue.Checked && checkBox_Wed.Checked
                    && checkBox_Thu.Checked && checkBox_Fri.Checked && checkBox_Sat.Checked
                    && checkBox_Sun.Checked)
                {
                    checkBox_ALL.Checked = true;
                }
                else
                {
                    checkBox_ALL.Checked = false;
                }
                m_bWeekChanging = false;
            }
        }

        // -------------------------------------------------------------------------------
        // [Private / ScheduleSetting - button_Clear_Click]
        // Clear timer setting data
        // -------------------------------------------------------------------------------
        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes; the form stays open, and the stored
            // timer is untouched until TimerSetting is read.
            if (MessageBox.Show(Resources.Schedule_Clear, Resources.Schedule_ClearCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                checkBox_Run.Checked = false;
                checkBox_Output.Checked = false;
                // ALL is cleared before the days: if it was checked, its handler already clears
                // all seven, and the day assignments cover the case where it was not.
                checkBox_ALL.Checked = false;
                checkBox_Mon.Checked = false;
                checkBox_Tue.Checked = false;
                checkBox_Wed.Checked = false;
                checkBox_Thu.Checked = false;
                checkBox_Fri.Checked = false;
                checkBox_Sat.Checked = false;
                checkBox_Sun.Checked = false;
                // When these change a picker they raise dateTimePicker_ValueChanged; equal start
                // and stop count as start >= stop, so the bar is laid out as a full day from Left
                // 0.
                dateTimePicker_Start.Value = DateTime.Parse("00:00");
                dateTimePicker_Stop.Value = DateTime.Parse("00:00");
                // Applied last so the cleared form ends disabled, with checkBox_Valid unchecked
                // and DisplayType reading Invalid.
                TimerValid = false;
            }
        }
    }
}
