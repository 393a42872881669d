/*
 * Places one schedule entry as a WinForms label on a time axis, at 24 pixels per hour and 2 pixels
 * per 5 minutes. SetStartPosition fixes the left edge from a time, and SetStopPosition then sizes
 * the label from another time, so the start must be set first. GetStartPosition and
 * GetStopPosition read the two edges back. The other properties only store values, and SetToolTip
 * attaches hover text through a ToolTip that the label owns and disposes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [ScheduleLabel]
    // Label design of Schedule component
    // Setting design and tooltip of Schedule component
    // -------------------------------------------------------------------------------
    public class ScheduleLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// Each label has its own ToolTip, which is not placed in a components container, so
        /// Dispose below is what releases it.
        /// </summary>
        private ToolTip m_ToolTip = new ToolTip();
        private int m_TimerNo;
        private int m_MaxWidth;
        private int m_MaxHeight;
        private DateTime m_StartTime;
        private DateTime m_StopTime;
        private bool m_Beyond;

        // -------------------------------------------------------------------------------
        // [Public / ScheduleLabel - TimerNo]
        // Timer number
        // -------------------------------------------------------------------------------
        public int TimerNo
        {
            get
            {
                return m_TimerNo;
            }
            set
            {
                m_TimerNo = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleLabel - MaxWidth]
        // Label maximum width
        // -------------------------------------------------------------------------------
        public int MaxWidth
        {
            get
            {
                return m_MaxWidth;
            }
            set
            {
                m_MaxWidth = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleLabel - MaxHeight]
        // Label maximum height
        // -------------------------------------------------------------------------------
        public int MaxHeight
        {
            get
            {
                return m_MaxHeight;
            }
            set
            {
                m_MaxHeight = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleLabel - StartTime]
        // Label start point
        // -------------------------------------------------------------------------------
        public DateTime StartTime
        {
            get
            {
                return m_StartTime;
            }
            set
            {
                m_StartTime = value;
            }
        }

        /// <summary>
        /// Write-only: uses only the hour and minute, ignores the date, and assigns a new Point, so
        /// Y is reset to 0.
        /// </summary>
        public DateTime SetStartPosition
        {
            set
            {
                Point point = new Point();

                // Minutes are truncated to 5-minute steps before scaling: 13:47 gives 13*24 +
                // (47/5)*2 = 312 + 18 = 330.
                point.X = (value.Hour * 24) + (value.Minute / 5 * 2);   // set Left current position
                this.Location = point;
            }
        }

        public int GetStartPosition
        {
            get
            {
                return this.Location.X;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleLabel - StopTime]
        // Label stop point
        // -------------------------------------------------------------------------------
        public DateTime StopTime
        {
            get
            {
                return m_StopTime;
            }
            set
            {
                m_StopTime = value;
            }
        }

        /// <summary>
        /// Uses the same scale as SetStartPosition but subtracts Location.X, so it only gives the
        /// intended width once the start has been set.
        /// </summary>
        public DateTime SetStopPosition
        {
            set
            {
                int nPosition = (value.Hour * 24) + (value.Minute / 5 * 2);

                // Width is the distance from the left edge to the stop point, e.g. a start at 330
                // and a stop at 18:00 (432) give 102.
                this.Width = nPosition - this.Location.X;
                // A stop earlier than the start gives a negative difference; if Width reads back
                // below zero it is set to 1, while a width of exactly 0 is kept.
                if (this.Width < 0)
                {
                    this.Width = 1;
                }
            }
        }

        /// <summary>
        /// Right edge of the label, which matches the stop set through SetStopPosition unless Width
        /// was clamped to 1.
        /// </summary>
        public int GetStopPosition
        {
            get
            {
                return this.Location.X + this.Width;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleLabel - Beyond]
        // Label beyond or not by label position
        // -------------------------------------------------------------------------------
        public bool Beyond
        {
            get
            {
                return m_Beyond;
            }
            set
            {
                m_Beyond = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleLabel - SetToolTip]
        // Label's tooltip
        // -------------------------------------------------------------------------------
        public string SetToolTip
        {
            set
            {
                m_ToolTip.AutoPopDelay = 5000;
                // Setting AutomaticDelay also recomputes AutoPopDelay (ten times, here 5000),
                // InitialDelay and ReshowDelay, so the explicit delays around it must stay
                // consistent with it; all of them are reapplied on every assignment.
                m_ToolTip.AutomaticDelay = 500;
                m_ToolTip.InitialDelay = 500;
                m_ToolTip.Active = true;
                // ShowAlways lets the tip appear even while the owning form is not active.
                m_ToolTip.ShowAlways = true;

                m_ToolTip.SetToolTip(this, value);
            }
        }

        // -------------------------------------------------------------------------------
        // [Protected / ScheduleLabel - Dispose]
        // Release label's tooltip
        // -------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The ToolTip is released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                m_ToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
