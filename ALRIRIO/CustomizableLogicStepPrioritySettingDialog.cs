/*
 * Dialog that edits one step control's priority number, its user-assigned step number, and whether
 * that step number is fixed. The constructor builds the two pick-list menus from the configured
 * maxima, checks one of the two radio buttons according to StepNoFixed, and fills the text boxes
 * from the control, showing -1 as empty. Radio-button changes, menu picks and text edits all call
 * UpdateUIMask, which enables only the side whose radio button is checked. On OK, both texts are
 * validated and the step number is checked for duplicates before anything is written back. The
 * control, its fixed flag and the assign list are then updated together, and the dialog closes
 * with OK.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class CustomizableLogicStepPrioritySettingDialog : Form
    {
        /// <summary>
        /// The step being edited; its Priority, StepNoUserAssign, StepNoFixed and CheckCompleted
        /// change only when OK passes every check.
        /// </summary>
        private CustomizableLogicStepControl m_control;
        private CustomizableLogicForm m_form;
        private CustomizableLogicCanvasControl m_CanvasControl;
        /// <summary>
        /// Taken from the form in the constructor and used by both menus, by the duplicate check
        /// and by the final reordering.
        /// </summary>
        private CustomizableLogicAssignList m_AssignList;

        public CustomizableLogicStepPrioritySettingDialog(CustomizableLogicStepControl control, CustomizableLogicForm form, CustomizableLogicCanvasControl canvasControl)
        {
            // Must run first, because the rest of the constructor uses the designer-created menus
            // and radio buttons.
            InitializeComponent();
            m_control = control;
            m_form = form;
            m_CanvasControl = canvasControl;
            m_AssignList = m_form.AssignList;

            //優先順位番号設定一覧を表示するメニューを作る
            contextMenuStrip_PriorityNo.Initialize(CustomizableLogicIni.CSTMINF.MaxPriority, CustomizableLogicIni.CSTMINF.GroupingNumPriority, true, m_AssignList);

            //番号設定
            contextMenuStrip_StepNo.Initialize(m_form.MaxNumOfStep, CustomizableLogicIni.CSTMINF.GroupingNumStepNo, false, m_AssignList);

            //固定かどうか設定
            if (m_control.StepNoFixed)
            {
                // Checking one radio button raises its CheckedChanged handler, which unchecks the
                // other button and refreshes the enabled state.
                radioButton_StepNoUser.Checked = true;
            }
            else
            {
                radioButton_PriorityNo.Checked = true;
            }

            // Runs after the radio buttons are set, so UpdateUIMask sees the final choice.
            UpdateData();
        }

        private void UpdateData()
        {
            //優先順位番号
            textBox_PriorityNo.Text = (m_control.Priority != -1) ? m_control.Priority.ToString() : "";

            //番号設定
            textBox_StepNoUser.Text = (m_control.StepNoUserAssign != -1) ? m_control.StepNoUserAssign.ToString() : "";
            // Read-only display of the currently assigned step number; -1 shows as empty, as in
            // the other two fields.
            textBox_StepNoAuto.Text = ((m_control.StepNo == -1) ? "" : m_control.StepNo.ToString());

            UpdateUIMask();
        }

        private void UpdateUIMask()
        {
            // Each side is enabled only while its radio button is checked; a disabled text box
            // keeps its text, and OK still validates and saves it.
            if (radioButton_PriorityNo.Checked)
            {
                //優先順位番号
                button_Select_PriorityNo.Enabled = true;
                textBox_PriorityNo.Enabled = true;
                textBox_PriorityNo.BackColor = System.Drawing.Color.White;

            }
            else
            {
                //優先順位番号
                button_Select_PriorityNo.Enabled = false;
                textBox_PriorityNo.Enabled = false;
                textBox_PriorityNo.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
            }

            if (radioButton_StepNoUser.Checked)
            {
                //番号設定
                button_Select_StepNo.Enabled = true;
                textBox_StepNoUser.Enabled = true;
                textBox_StepNoUser.BackColor = System.Drawing.Color.White;
            }
            else
            {
                //番号設定
                button_Select_StepNo.Enabled = false;
                textBox_StepNoUser.Enabled = false;
                textBox_StepNoUser.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
            }
        }

        /// <summary>
        /// 数字チェック
        /// </summary>
        private bool CheckNum(string strCheck, bool bStepNo)
        {
            // Returns true once an error has been shown and the caller must stop; false means the
            // text is acceptable.
            int nNum = -1;
            
            // Empty text means "no number" and is accepted, unless it is the step number while the
            // user step-number option is checked.
            if (strCheck == "")
            {
                if (bStepNo)
                {
                    if (radioButton_StepNoUser.Checked)
                    {
                        //エラーメッセージ
                        Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorNotFind);
                        return true;
                    }
                }
                return false;
            }
            else if (!int.TryParse(strCheck, out nNum))
            {
                //エラーメッセージ
                Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorOnlyPositiveint);
                // Text that is not an integer, such as "abc" or "1.5", fails here.
                return true;
            }

            if (bStepNo)
            {
                // The upper bound is checked before the lower one. With a maximum of 100, "150"
                // fails here, while "0" passes this test and is rejected by the test below 1.
                if (nNum > m_form.MaxNumOfStep)
                {
                    Common.dispError(string.Format(CustomizableLogicResources.OutputText_StepNoUserMaxOver, m_form.MaxNumOfStep));
                    return true;
                }
            }
            else
            {
                if (nNum > CustomizableLogicIni.CSTMINF.MaxPriority)
                {
                    Common.dispError(string.Format(CustomizableLogicResources.OutputText_PriorityMaxOver, CustomizableLogicIni.CSTMINF.MaxPriority));
                    return true;
                }
            }

            // Together with the maximum check, only values from 1 up to the maximum, inclusive,
            // are accepted.
            if (nNum < 1)
            {
                //エラーメッセージ
                Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorOnlyPositiveint);
                return true;
            }

            return false;
        }

        /// <summary>
        /// [設定項目変更] 優先順位番号
        /// </summary>
        private void radioButton_PriorityNo_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons sit in different group boxes, so WinForms does not make them
            // exclusive on its own; this handler and its twin uncheck each other instead.
            if (radioButton_PriorityNo.Checked)
            {
                radioButton_StepNoUser.Checked = false;
            }
            UpdateUIMask();
        }

        /// <summary>
        /// [設定項目変更] 番号設定
        /// </summary>
        private void radioButton_StepNoUser_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_StepNoUser.Checked)
            {
                radioButton_PriorityNo.Checked = false;
            }
            UpdateUIMask();
        }

        /// <summary>
        /// [選択ボタン] 優先順位番号
        /// </summary>
        private void button_Select_PriorityNo_Click(object sender, EventArgs e)
        {
            // The menu opens at the current mouse position, not at the button.
            contextMenuStrip_PriorityNo.Show(MousePosition);
        }

        /// <summary>
        /// [選択ボタン] 番号設定
        /// </summary>
        private void button_Select_StepNo_Click(object sender, EventArgs e)
        {
            contextMenuStrip_StepNo.Show(MousePosition);
        }

        /// <summary>
        /// [優先順位番号 メニュー選択]
        /// </summary>
        private void contextMenuStrip_PriorityNo_MenuItemClick(object sender, CustomizableLogicStepNoContextMenuStrip.MenuItemEventArgs e)
        {
            // The menu item's Tag holds the chosen number; the text is validated only when OK is
            // pressed.
            textBox_PriorityNo.Text = e.MenuItem.Tag.ToString();

            UpdateUIMask();
        }

        /// <summary>
        /// [番号設定 メニュー選択]
        /// </summary>
        private void contextMenuStrip_StepNo_MenuItemClick(object sender, CustomizableLogicStepNoContextMenuStrip.MenuItemEventArgs e)
        {
            textBox_StepNoUser.Text = e.MenuItem.Tag.ToString();

            UpdateUIMask();
        }

        /// <summary>
        /// 変更
        /// </summary>
        private void checkBox_Fix_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIMask();
        }

        /// <summary>
        /// 変更
        /// </summary>
        private void textBox_PriorityNo_TextChanged(object sender, EventArgs e)
        {
            // Text edits only refresh the enabled state; no validation happens while typing.
            UpdateUIMask();
        }

        /// <summary>
        /// 変更
        /// </summary>
        private void textBox_StepNo_TextChanged(object sender, EventArgs e)
        {
            UpdateUIMask();
        }

        /// <summary>
        /// OK
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            //数字チェック
            if (CheckNum(textBox_PriorityNo.Text, false))
            {
                // The priority text is checked first; if it is rejected, the step number is not
                // checked at all.
                return;
            }
            if (CheckNum(textBox_StepNoUser.Text, true))
            {
                return;
            }

            //重複チェック
            if (textBox_StepNoUser.Text.ToString() != "" && m_AssignList.ContainsStepNoUser(textBox_StepNoUser.Text.ToString(), m_control))
            {
                // Runs only for a non-empty step number and after both numeric checks, so the text
                // is a valid integer by then.
                Common.dispError(string.Format(CustomizableLogicResources.Assign_StepNosetting_ErrorNotOverlap, ""));
                return;
            }

            //優先順位番号
            int nPriorityNo = (textBox_PriorityNo.Text == "") ? -1 : Convert.ToInt32(textBox_PriorityNo.Text);
            // Convert.ToInt32 receives only text CheckNum accepted; empty text becomes -1, the
            // same unset value UpdateData shows as empty.
            m_control.Priority = nPriorityNo;

            //番号設定
            int nStepNoUser = (textBox_StepNoUser.Text == "") ? -1 : Convert.ToInt32(textBox_StepNoUser.Text);
            m_control.StepNoUserAssign = nStepNoUser;

            //固定か
            if (radioButton_StepNoUser.Checked)
            {
                // The fixed flag follows the radio button, not whether a step number was entered.
                m_control.StepNoFixed = true;
            }
            else
            {
                m_control.StepNoFixed = false;
            }

            //入力チェックを最初からの状態にする
            m_control.CheckCompleted = false;

            //機能ブロックは番号を振りなおす
            if (m_control is CustomizableLogicFunctionBlockControl)
            {
                (m_control as CustomizableLogicFunctionBlockControl).UpdateStepNo();
            }

            //並びをアップデートする
            //優先順位番号・番号設定
            m_AssignList.ChengeStepControlData(m_control, nPriorityNo, nStepNoUser, m_control.StepNoFixed);

            // Only this path returns OK to the caller; Cancel comes from the designer-assigned
            // cancel button.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
