namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [ScheduleWeek]
    // Days of the week on which a schedule timer works
    // -------------------------------------------------------------------------------
    public class ScheduleWeek
    {
        public bool Monday;
        public bool Tuesday;
        public bool Wednesday;
        public bool Thursday;
        public bool Friday;
        public bool Saturday;
        public bool Sunday;

        // -------------------------------------------------------------------------------
        // [Public / ScheduleWeek - Copy]
        // Take over the days of another week setting
        // -------------------------------------------------------------------------------
        public void Copy(ScheduleWeek week)
        {
            this.Monday = week.Monday;
            this.Tuesday = week.Tuesday;
            this.Wednesday = week.Wednesday;
            this.Thursday = week.Thursday;
            this.Friday = week.Friday;
            this.Saturday = week.Saturday;
            this.Sunday = week.Sunday;
        }
    }
}
