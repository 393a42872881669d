using System;
using System.Collections.Generic;

namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [ScheduleStartStop]
    // One run of overlapping schedule bars on a day of the week
    // -------------------------------------------------------------------------------
    public class ScheduleStartStop
    {
        private List<ScheduleLabel> m_ContainLabelList = new List<ScheduleLabel>();

        public DateTime StartTime;
        public DateTime StopTime;

        // Stop time lies on the next day
        public bool Beyond;

        public WeekName Week;

        // -------------------------------------------------------------------------------
        // [Public / ScheduleStartStop - ContainLabelList]
        // Bars that make up this run
        // -------------------------------------------------------------------------------
        public List<ScheduleLabel> ContainLabelList
        {
            get
            {
                return m_ContainLabelList;
            }
        }

        // -------------------------------------------------------------------------------
        // [Public / ScheduleStartStop - ContainLabelAdd]
        // Add a bar to this run
        // -------------------------------------------------------------------------------
        public ScheduleLabel ContainLabelAdd
        {
            set
            {
                m_ContainLabelList.Add(value);
            }
        }
    }
}
