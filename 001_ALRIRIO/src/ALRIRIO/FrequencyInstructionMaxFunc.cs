namespace ALRIRIO
{
    /// <summary>
    /// 周波数指令上限ファンクションのクラスです
    /// </summary>
    public class FrequencyInstructionMaxFunc :
        TrialRunFuncCode
    {

        /// <summary>
        /// iniファイルのエントリー名
        /// </summary>
        protected override string IniEntryFuncNo { get { return "Frequency_Instruction_Max"; } }

    }
}
