using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// 指令切替ファンクションのクラスです
    /// </summary>
    public class InstructionSwitch :
        TrialRunFuncCode
    {

        /// <summary>
        /// 選択肢の数（2bitの指令切替値）
        /// </summary>
        private const ushort ITEM_COUNT = 4;

        /// <summary>
        /// コンボボックスの選択肢（InstructionSwitchItem）
        /// </summary>
        private BindingSource m_oBindingSource = new BindingSource();

        /// <summary>
        /// iniファイルのエントリー名
        /// </summary>
        protected override string IniEntryFuncNo { get { return "Instruction_Switch"; } }

        /// <summary>
        /// コンボボックスの選択肢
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
