namespace ALRIRIO
{
    /// <summary>
    /// Frequency command upper limit function
    /// </summary>
    public class FrequencyInstructionMaxFunc :
        TrialRunFuncCode
    {

        /// <summary>
        /// Entry name in the ini file
        /// </summary>
        protected override string IniEntryFuncNo { get { return "Frequency_Instruction_Max"; } }

    }
}
