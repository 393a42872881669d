/*
 * Lets a user choose, for each input terminal of a logic block control, between a pair of radio
 * buttons named Open and Close. It copies that choice to and from the control's InputNormalOpen
 * array. SetControl should be called first: with no control, UpdateUIMask disables the input
 * labels and panels, and UpdateData returns at once. UpdateData goes through inputs 0 to 2, as far
 * as the block's InputCount reaches. For each input it finds the radio buttons by name and moves
 * the value in the direction that bSaveAndValidate selects.
 */
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// 論理ブロックの入力端子、出力端子の開閉選択コントロール
    /// </summary>
    public partial class CustomizableLogicLogicSelectControl : UserControl
    {
        #region フィールド
        private CustomizableLogicLogicControl m_control;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicLogicSelectControl()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 論理ブロックコントロールを設定
        /// </summary>
        /// <param name="control">論理ブロックコントロール</param>
        public void SetControl(CustomizableLogicLogicControl control)
        {
            // The reference is only stored; the on-screen state does not change until UpdateUIMask
            // or UpdateData is called.
            m_control = control;
        }

        /// <summary>
        /// UIのマスクを更新
        /// </summary>
        /// <param name="bReadOnly">読み取り専用</param>
        public void UpdateUIMask(bool bReadOnly)
        {
            //-- 入力端子選択コントロール
            label_Input1.Enabled = (m_control != null && m_control.CanInputOpenCloseSetting(0));
            // A panel is editable only when the input allows the setting and the view is not
            // read-only. The label follows only the first of these conditions, so in read-only
            // mode it can stay enabled while its buttons are greyed out.
            panel_Input1.Enabled = (!bReadOnly && label_Input1.Enabled);
            label_Input2.Enabled = (m_control != null && m_control.CanInputOpenCloseSetting(1));
            panel_Input2.Enabled = (!bReadOnly && label_Input2.Enabled);
        }

        /// <summary>
        /// データを更新
        /// </summary>
        /// <param name="bSaveAndValidate">
        /// 画面表示
        /// true : 画面反映から属性反映へ       false : 属性訳から画面反映へ
        /// </param>
        public void UpdateData(bool bSaveAndValidate)
        {
            if(m_control == null)
            {
                return;
            }


            // Inputs beyond InputCount are left as they are; with InputCount 2, inputs 0 and 1 are
            // updated and the third pair is not touched.
            if (m_control.Setting.InputCount >= 1)
            {
                UpdateInputOpenClose(0, bSaveAndValidate);
            }
            if (m_control.Setting.InputCount >= 2)
            {
                UpdateInputOpenClose(1, bSaveAndValidate);
            }
            if (m_control.Setting.InputCount >= 3)
            {
                UpdateInputOpenClose(2, bSaveAndValidate);
            }
        }

        /// <summary>
        /// 入力端子の開閉ラジオボタン更新
        /// </summary>
        /// <param name="nConnectIndex">入力端子番号</param>
        /// <param name="bSaveAndValidate">
        /// 方向
        /// true : 画面から       false : 画面へ
        /// </param>
        private void UpdateInputOpenClose(int nConnectIndex, bool bSaveAndValidate)
        {
            if (m_control == null)
            {
                return;
            }

            // Control names are 1-based: index 0 looks up radioButton_Input1Open and
            // radioButton_Input1Close.
            RadioButton radioOpen = ControlFunc.FindControl<RadioButton>(this, string.Format("radioButton_Input{0}Open", nConnectIndex + 1), true);
            RadioButton radioClose = ControlFunc.FindControl<RadioButton>(this, string.Format("radioButton_Input{0}Close", nConnectIndex + 1), true);

            // If either button is not found, nothing is read or written for this input.
            if (radioOpen != null && radioClose != null)
            {
                if (bSaveAndValidate)
                {
                    // The value is false only when Close is checked and Open is not; if neither
                    // button is checked, it is stored as open.
                    m_control.InputNormalOpen[nConnectIndex] = radioOpen.Checked || !radioClose.Checked;
                }
                else
                {
                    // Checking one button of a pair unchecks the other, because both sit in the
                    // same panel.
                    if (m_control.InputNormalOpen[nConnectIndex])
                    {
                        radioOpen.Checked = true;
                    }
                    else
                    {
                        radioClose.Checked = true;
                    }
                }
            }
        }
    }
}
