namespace ALRIRIO
{
    /// <summary>
    /// Alarm reset function
    /// </summary>
    public class AlarmReset :
        TrialRunFuncCode
    {

        /// <summary>
        /// Entry name in the ini file
        /// </summary>
        protected override string IniEntryFuncNo { get { return "Alarm_Reset"; } }

    }
}
