/*
 * Holds the settings of one scheduled timer: its number, start and stop times, display type,
 * weekly schedule, and bar and grab colours. Start and stop both begin as midnight of the current
 * day, and both colours begin as black.
 */
using System;

namespace ALRIRIO
{
	public class ScheduleTimer
	{
		private int       m_nTimerNo      = 0 ;
		private DateTime  m_dtStart       = DateTime.Parse ("00:00") ;
		private DateTime  m_dtStop        = DateTime.Parse ("00:00") ;
		ScheduleDisplayType m_dType  ;
		private ScheduleWeek m_ScheduleWeek = new ScheduleWeek() ;
		private System.Drawing.Color m_BarColor = System.Drawing.Color.Black ;
		private System.Drawing.Color m_GrabColor = System.Drawing.Color.Black ;

		public int TimerNo
		{
			get
			{
				return m_nTimerNo ;
			}
			set
			{
				m_nTimerNo = value ;
			}
		}

		public ScheduleDisplayType DisplayType
		{
			get
			{
				return m_dType ;
			}
			set
			{
				m_dType = value ;
			}
		}

		public DateTime StartTime
		{
			get
			{
				return m_dtStart ;
			}
			set
			{
				m_dtStart = value ;
			}
		}

		public DateTime StopTime
		{
			get
			{
				return m_dtStop ;
			}
			set
			{
				m_dtStop = value ;
			}
		}

		/// <summary>
		/// The timer owns one week object for its whole life.
		/// </summary>
		public ScheduleWeek TimerScheduleWeek
		{
			get
			{
				return m_ScheduleWeek ;
			}
			set
			{
				// Assigning copies the given week into the existing object instead of replacing
				// it, so the getter keeps returning the same instance.
				m_ScheduleWeek.Copy (value) ;
			}

		}

		public System.Drawing.Color BarColor
		{
			get
			{
				return m_BarColor ;
			}
			set
			{
				m_BarColor = value ;
			}
		}

		public System.Drawing.Color GrabColor
		{
			get
			{
				return m_GrabColor ;
			}
			set
			{
				m_GrabColor = value ;
			}
		}

	}


}
