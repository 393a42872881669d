/*
 * Edits the comment text of one comment control in a modal dialog. The text box starts with the
 * control's current comment and its length limit comes from the customizable-logic settings. The
 * comment is written back only when OK passes the length check, and the base class's read-only
 * state can lock both the text box and the OK button.
 */
using System;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    public partial class CustomizableLogicCommentPropertyDialog : CustomizableLogicPropertyDialog
    {
        #region Field

        private CustomizableLogicCommentControl m_control;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CustomizableLogicCommentPropertyDialog(CustomizableLogicCommentControl control)
        {
            InitializeComponent();

            m_control = control;
            // The limit set here is also the number that CheckInputData reports in its message, so
            // both read the same value.
            textBox_Comment.MaxLength = CustomizableLogicIni.CSTMINF.MaxExplanation;
            textBox_Comment.Text = m_control.Comment;
        }

        #endregion

        #region Protected method

        protected override void UpdateUIMask()
        {
            base.UpdateUIMask();

            // ReadOnly comes from the base dialog; when it is set, the text cannot be edited and
            // OK is disabled, so the comment cannot be changed.
            textBox_Comment.ReadOnly = ReadOnly;
            button_OK.Enabled = !ReadOnly;
        }
        #endregion

        private bool CheckInputData()
        {
            if (!ControlFunc.IsInnerLength(textBox_Comment))
            {
                // On failure the dialog stays open, shows the limit and selects the whole text so
                // the user can shorten it.
                CustomizableLogicMsgBox.ShowStringLengthOver(textBox_Comment.MaxLength);
                ControlFunc.SetFocus(textBox_Comment);
                return false;
            }

            return true;
        }

        #region Event handler

        /// <summary>
        /// OK button クリック時のイベントハンドラです。
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!CheckInputData())
            {
                return;
            }

            // The control is changed only here, so Cancel or closing the window leaves the
            // original comment untouched.
            m_control.Comment = textBox_Comment.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
