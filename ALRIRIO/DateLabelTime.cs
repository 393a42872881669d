using System;

namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [DateLabelTime]
    // Start and stop (day of the week and time) shown as text under the week view
    // -------------------------------------------------------------------------------
    public class DateLabelTime
    {
        public WeekName StartWeek;
        public WeekName StopWeek;
        public DateTime StartTime;
        public DateTime StopTime;
    }
}
