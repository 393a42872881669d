/*
 * Routes the customizable-logic toolbar buttons of the main form to whichever
 * CustomizableLogicForm is returned as active, and keeps the start/stop selection between dialog
 * runs. Most handlers follow one pattern: fetch the form through GetActivateCustomizableLogicForm,
 * then call one of its methods only if a form came back. The start/stop handler instead reads and
 * updates the m_sCustomizableLogicStartStopKyoku field. Dispose releases the designer components
 * before the base form is disposed.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
    // ==============================================
    // Mainフォーム
    // ==============================================
    public partial class MainForm : Form
    {
        // -------------------------------
        // オーダーメイド
        // -------------------------------
        // --------------------------------------------------------------
        // ファンクションコード共通 [<][>](2011.12.17)
        // --------------------------------------------------------------
        private void CustomizableLogic_FunctionCode_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();
            // A null result makes the click do nothing, so each button is harmless when there is
            // no logic form to act on; the same guard is repeated in every form-based handler
            // below.
            if (form != null)
            {
                // The work is delegated to the form, so this handler needs no knowledge of the
                // function code data itself.
                form.AssignFunctionCode();
            }
        }

        // --------------------------------------------------------------
        // ステップ番号共通 [<][>](2011.12.17)
        // --------------------------------------------------------------
        private void CustomizableLogic_StepNo_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();
            if (form != null)
            {
                form.AssignStepNo();
            }
        }

        /// <summary>
        /// 押しボタン [インバータと比較]
        /// </summary>
        private void CustomizableLogic_CompareToInverter_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();

            // Compare is invoked with no arguments here and in the two handlers below, so all
            // three buttons reach the same form method.
            if (form != null)
            {
                form.Compare();
            }
        }

        /// <summary>
        /// 押しボタン [比較]
        /// </summary>
        private void CustomizableLogic_Compare_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();

            if (form != null)
            {
                form.Compare();
            }
        }

        /// <summary>
        /// 押しボタン [ファイルと比較]
        /// </summary>
        private void CustomizableLogic_CompareToFile_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();

            if (form != null)
            {
                form.Compare();
            }
        }

        /// <summary>
        /// 押しボタン [インバータに書込み]
        /// </summary>
        private void CustomizableLogic_WriteToInverter_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();

            if (form != null)
            {
                // Writing goes through the active form only; with no form returned, nothing is
                // written.
                form.WriteToInverter();
            }
        }

        /// <summary>
        /// 押しボタン [モニタ開始/停止]
        /// </summary>
        private void CustomizableLogic_Monitor_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();

            if (form != null)
            {
                // A single method both starts and stops the monitor, so one button toggles it.
                form.StartStopMonitor();
            }
        }

        /// <summary>
        /// 押しボタン [U00起動/停止]
        /// </summary>
        private void CustomizableLogic_U00StartStop_ToolStripButton_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the last stored selection, and the using block disposes it
            // whether it closes with OK or not.
            using (CustomizableLogicStartStopDialog dialog = new CustomizableLogicStartStopDialog(m_sCustomizableLogicStartStopKyoku))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The field is overwritten only on OK; cancelling keeps the previous value for
                    // the next time the dialog opens.
                    m_sCustomizableLogicStartStopKyoku = dialog.GetSelectedKyoku();
                }
            }
        }

        /// <summary>
        /// 押しボタン [トレースモニタファイル保存]
        /// </summary>
        private void CustomizableLogic_TraceMonitor_ToolStripButton_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm form = GetActivateCustomizableLogicForm();
            if (form != null)
            {
                // Saving is left to the form, which owns the trace data.
                form.SaveTraceMonitorFile();
            }
        }

        // --------------
        // 破棄
        // --------------
        /// -----------------------------------------------------------------------
        /// <summary>
        ///     使用されているリソースに後処理を実行します。</summary>
        /// <param name="disposing">
        ///     マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        /// -----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, and only when the designer
            // created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed in every case, including finalizer calls where disposing
            // is false.
            base.Dispose(disposing);
        }
    }




}
