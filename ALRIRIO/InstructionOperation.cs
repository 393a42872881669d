/*
 * Supplies Instruction_Operation as the IniEntryFuncNo section name for the TrialRunFuncCode base
 * class.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    public class InstructionOperation : TrialRunFuncCode
    {
        /// <summary>
        /// FUNC0 セクション名
        /// </summary>
        protected override string IniEntryFuncNo
        {
            get { return "Instruction_Operation"; }
        }
    }
}
