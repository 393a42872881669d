/*
 * Exposes the form's mode flags and secret decode state, and switches the form into a read-only
 * trace back view. ChangeTraceBackMode leaves only the LET tab and turns combo box value cells
 * into plain text. It also makes the grid read-only, swaps the editing events for a double click
 * handler, and disables the buttons and the inverter selector.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using WeifenLuo.WinFormsUI.Docking;
using VGX_FuncCode_Dialog;

namespace ALRIRIO
{
    public partial class FuncCodeForm
    {
        public bool IsTraceBackMode
        {
            set
            {
                this.isTraceBackMode = value;
            }
        }

        public bool IsExistMode
        {
            set
            {
                this.isExistMode = value;
            }
        }

        /// <summary>
        /// True only for the DECODE_1 state exactly; DECODE_2 returns false here.
        /// </summary>
        public bool isDecodeSecretCode1()
        {
            if (stateSecretDecode != SECRET_DECODE_STATE.DECODE_1)
            {
                return false;
            }

            return true;
        }

        public bool isDecodeSecretCode2()
        {
            if (stateSecretDecode != SECRET_DECODE_STATE.DECODE_2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// トレースバック表示用に画面を切り替えます。
        /// </summary>
        public void ChangeTraceBackMode()
        {
            this.isTraceBackMode = true;

            FuncCode_tabControl.TabPages.Clear();
            FuncCode_tabControl.TabPages.Add(LET_tabPage);

            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                // Column 3 holds the value. A custom combo cell there is replaced by a text cell
                // holding the raw stored value. The row index doubles as the index into the
                // collection, so grid rows have to follow collection order.
                DataGridViewCell cell = row.Cells[3];
                if (cell is ALRIRIO.Class.DataGridViewCustomComboBoxCell)
                {
                    string strValue = funcCodeCollection.getFuncCode(row.Index).getValue().ToString();
                    row.Cells[3] = new DataGridViewTextBoxCell();
                    row.Cells[3].Value = strValue;
                    funcCodeCollection.getFuncCode(row.Index).setEditTypeFlg(3);
                }
            }

            LET_dataGridView.ReadOnly = true;
            RemoveDataGridViewEvent();
            LET_dataGridView.DoubleClick += new EventHandler(LET_dataGridView_TraceBackMode_CellDoubleClick);

            LET_button_Read.Enabled = false;
            LET_button_Writ.Enabled = false;
            LET_button_Shipment.Enabled = false;
            LET_button_Setting.Enabled = false;
            LET_button_Init.Enabled = false;
            comboBox_INV.Enabled = false;
        }
    }
}
