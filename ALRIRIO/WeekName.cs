namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [WeekName]
    // Day of the week (Monday = 0); the names are shown on the form
    // -------------------------------------------------------------------------------
    public enum WeekName
    {
        Monday = 0,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday,
        Invalid
    }
}
