/*
 * Edits the connection number of one program input or output symbol. The constructor sets the
 * direction label and the allowed range from the ini limit, loads the control's current number,
 * and hides the info panel for outputs and for LinkFbIn symbols. OK checks the range and only then
 * writes the number back to the control; Cancel leaves it untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonParts;
using CustomControl;

namespace ALRIRIO
{
    /// <summary>
    /// CustomizableLogicプログラム入出力プロパティダイアログクラス
    /// </summary>
    /// <remarks>
    /// CustomizableLogicプログラム入出力プロパティダイアログを表示するクラス
    /// </remarks>
    public partial class CustomizableLogicProgramInOutPropertyDialog : CustomizableLogicPropertyDialog
    {
        #region フィールド

        CustomizableLogicInOutControl m_control;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        /// <param name="control">入出力スキャンコントロール</param>
        public CustomizableLogicProgramInOutPropertyDialog(CustomizableLogicInOutControl control)
        {
            InitializeComponent();

            m_control = control;

            // Outputs get the "to" label; every other kind gets the "from" label.
            label_InOut.Text = m_control.InOut == CustomizableLogicInOutControl.InOuts.Output ? CustomizableLogicResources.InOut_Label_To : CustomizableLogicResources.InOut_Label_From;

            numericUpDown_Number.UpDownMinimum = 1;
            // Math.Max keeps the range at least 1..1 even if the ini limit is 0 or negative; with
            // a limit of 50 the range is 1..50.
            numericUpDown_Number.UpDownMaximum = Math.Max(CustomizableLogicIni.CSTMINF.MaxProgramInOutNo, 1);
            // Maximum sits one above the stated range, for example 51 for 1..50, so the box can
            // hold one value past it. CheckInputData then tests IsInnerRange before anything is
            // saved.
            numericUpDown_Number.Maximum = numericUpDown_Number.UpDownMaximum + 1;

            label_Range.Text = string.Format(CustomizableLogicResources.InOut_Label_Range_Format, numericUpDown_Number.UpDownMinimum, numericUpDown_Number.UpDownMaximum);
            numericUpDown_Number.Value = m_control.ConnectNo;

            if (control.InOut == CustomizableLogicInOutControl.InOuts.Output || control.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn)
            {
                // The form shrinks by the panel's height before the panel is hidden, so no empty
                // gap is left.
                Height -= panel_InOutInfo.Height;
                panel_InOutInfo.Hide();
            }
        }
        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// 表示可能状態の設定
        /// </summary>
        protected override void UpdateUIMask()
        {
            base.UpdateUIMask();
            // Read-only mode locks the number and disables OK, so ConnectNo cannot change.
            numericUpDown_Number.ReadOnly = ReadOnly;
            button_OK.Enabled = !ReadOnly;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 入力データを確認
        /// </summary>
        /// <returns>True=正常/False=異常</returns>
        private bool CheckInputData()
        {
            if (!numericUpDown_Number.IsInnerRange)
            {
                CustomizableLogicMsgBox.ShowRangeOver(numericUpDown_Number);
                CommonParts.ControlFunc.SetFocus(numericUpDown_Number);
                return false;
            }

            return true;
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <remarks>
        /// OKボタンクリック時
        /// </remarks>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!CheckInputData())
            {
                return;
            }

            m_control.ConnectNo = Decimal.ToInt32(numericUpDown_Number.Value);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
