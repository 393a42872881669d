namespace ALRIRIO
{
    /// <summary>
    /// アラームリセットファンクションのクラスです
    /// </summary>
    public class AlarmReset :
        TrialRunFuncCode
    {

        /// <summary>
        /// iniファイルのエントリー名
        /// </summary>
        protected override string IniEntryFuncNo { get { return "Alarm_Reset"; } }

    }
}
