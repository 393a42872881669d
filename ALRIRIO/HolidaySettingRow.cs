namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [HolidaySettingRow]
    // One row of the holiday calendar: a fixed date (Day) or the nth weekday of a month (Week)
    // -------------------------------------------------------------------------------
    public class HolidaySettingRow
    {
        private bool m_Valid = false;
        private HolidayType m_HolidayType = HolidayType.Day;
        private MonthName m_Month = MonthName.Invalid;
        private int m_DayOrWeek = -1;
        private WeekName m_Week = WeekName.Invalid;

        // -------------------------------------------------------------------------------
        // [Public / HolidaySettingRow - Valid]
        // Holiday is in use
        // -------------------------------------------------------------------------------
        public bool Valid
        {
            get
            {
                return m_Valid;
            }
            set
            {
                m_Valid = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / HolidaySettingRow - HolidayType]
        // Fixed date or weekday of a week of the month
        // -------------------------------------------------------------------------------
        public HolidayType HolidayType
        {
            get
            {
                return m_HolidayType;
            }
            set
            {
                m_HolidayType = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / HolidaySettingRow - Month]
        // -------------------------------------------------------------------------------
        public MonthName Month
        {
            get
            {
                return m_Month;
            }
            set
            {
                m_Month = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / HolidaySettingRow - DayOrWeek]
        // Day of the month (Day) or zero-based week of the month (Week); -1 = not set
        // -------------------------------------------------------------------------------
        public int DayOrWeek
        {
            get
            {
                return m_DayOrWeek;
            }
            set
            {
                m_DayOrWeek = value;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / HolidaySettingRow - Week]
        // Weekday (Week type only)
        // -------------------------------------------------------------------------------
        public WeekName Week
        {
            get
            {
                return m_Week;
            }
            set
            {
                m_Week = value;
            }
        }
    }
}
