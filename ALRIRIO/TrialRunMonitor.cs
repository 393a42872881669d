namespace ALRIRIO
{
    /// <summary>
    /// 試運転モニタのクラスです
    /// </summary>
    public class TrialRunMonitor :
        TrialRunFuncCode
    {

        /// <summary>
        /// iniファイルのエントリー名
        /// </summary>
        protected override string IniEntryFuncNo { get { return "Monitor"; } }

    }
}
