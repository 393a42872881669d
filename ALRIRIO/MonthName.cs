namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [MonthName]
    // Month of a holiday setting (Invalid = not set); the names are shown on the form
    // -------------------------------------------------------------------------------
    public enum MonthName
    {
        Invalid = 0,
        January = 1,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
}
