using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Command switch function
    /// </summary>
    public class InstructionSwitch :
        TrialRunFuncCode
    {

        /// <summary>
        /// Number of choices (2-bit command switch value)
        /// </summary>
        private const ushort ITEM_COUNT = 4;

        /// <summary>
        /// Combo box choices (InstructionSwitchItem)
        /// </summary>
        private BindingSource m_oBindingSource = new BindingSource();

        /// <summary>
        /// Entry name in the ini file
        /// </summary>
        protected override string IniEntryFuncNo { get { return "Instruction_Switch"; } }

        /// <summary>
        /// Combo box choices
        /// </summary>
        public BindingSource BindingSource { get { return m_oBindingSource; } }

        public override void clear()
        {
            base.clear();
            m_oBindingSource.Clear();
        }

        internal override void readFromFile(TrialRunInifile oIniReader)
        {
            base.readFromFile(oIniReader);

            // The combo index is the switch value, so items are taken from 0 up to the first
            // one without a caption.
            for (ushort usValue = 0; usValue < ITEM_COUNT; usValue++)
            {
                InstructionSwitchItem oItem = new InstructionSwitchItem(oIniReader, usValue);
                if (!oItem.IsEnabled)
                {
                    break;
                }
                m_oBindingSource.Add(oItem);
            }
        }

    }
}
