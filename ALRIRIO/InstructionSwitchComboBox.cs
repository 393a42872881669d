/*
 * A WinForms ComboBox that lists the entries of an assigned InstructionSwitch through its
 * BindingSource, showing each entry's Caption and carrying its Value. Setting TargetFunction
 * rebinds the list at once, and assigning null clears the source and both member names. Callers
 * then read the choice through SelectedItemData, IsSelected and WriteValue.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// 指令スイッチ値用のComboBox
    /// </summary>
    public class InstructionSwitchComboBox :
        ComboBox
    {


        #region メンバー


        /// <summary>
        /// ComboBoxを使用する対象機能
        /// </summary>
        private InstructionSwitch m_oTargetFunction;


        #endregion


        #region プロパティ


        /// <summary>
        /// ComboBoxを使用する対象機能
        /// </summary>
        public InstructionSwitch TargetFunction
        {
            get
            {
                return m_oTargetFunction;
            }
            set
            {
                m_oTargetFunction = value;
                // Rebinding inside the setter keeps the list in step with the newly assigned
                // switch without a separate call.
                updateItems();
            }
        }


        /// <summary>
        /// 選択されているデータ
        /// </summary>
        public InstructionSwitchItem SelectedItemData
        {
            get
            {
                return SelectedItem as InstructionSwitchItem;
            }
        }


        /// <summary>
        /// 選択されているかどうか
        /// </summary>
        public bool IsSelected
        {
            get
            {
                // SelectedIndex is -1 when the list has no current item, including right after the
                // data source is cleared.
                return SelectedIndex != -1;
            }
        }


        /// <summary>
        /// 選択している値
        /// </summary>
        public ushort WriteValue
        {
            get
            {
                // Yields 0 both when nothing is selected and when the bound Value is not boxed as
                // a ushort, so a real zero value cannot be told apart from no selection without
                // checking IsSelected.
                return SelectedValue is ushort 
                    ? (ushort)SelectedValue
                    : (ushort)0;
            }
        }


        #endregion


        #region 関数


        /// <summary>
        /// 対象機能に合わせてアイテム要素を更新する
        /// </summary>
        public void updateItems()
        {

            // データ源をセット
            DataSource = null == m_oTargetFunction ? null : m_oTargetFunction.BindingSource;

            // 表示項目をセット
            DisplayMember = null == m_oTargetFunction ? string.Empty : "Caption";

            // 値項目をセット
            ValueMember = null == m_oTargetFunction ? string.Empty : "Value";

        }


        /// <summary>
        /// アイテム要素を全削除する
        /// </summary>
        public void resetItems()
        {
            // Leaves the control in the same state as updateItems with a null target, but does not
            // change TargetFunction.
            DisplayMember = string.Empty;
            ValueMember = string.Empty;
            DataSource = null;
        }



        #endregion
    }
}
