/*
 * Handles mouse, keyboard, paint and validation events for the function-code grid, where column 3
 * holds each code's value and grid row N maps to funcCodeCollection entry N. Clicks and cell entry
 * record the pre-edit value in stUndo, refresh the info dialog and start editing. CellValidating
 * then parses, range-checks and normalises the typed text into the shared setValue field.
 * CellValidated, which runs after it, writes setValue back to the cell, stores it in the
 * WrapFuncCode, and reloads the definition file when a voltage or capacity code changes.
 * LET_DataGridView_Undo later restores the value kept in stUndo.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using ALRIRIO.Class;
using AlmeTo;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// 機能コードのデータグリッドビューのセルをクリックしたイベント
        /// </summary>
        private void LET_dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //データビューのセルを複数行選択にする
            if (e.RowIndex != -1)
            {
                // A press on a data row (RowIndex not -1) only switches the grid to whole-row
                // selection and returns. Only a header press falls through to the column-header
                // mode set below.
                LET_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                return;
            }

            // RowIndex -1 means the press hit the column header band, so the grid switches to
            // column-header selection before the current cell is adjusted.
            LET_dataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;

            //↑各見出しNoの最上部において、クリックイベントが1回しか実行されないので
            //                     先に行くと2回実行されてしまう現象の対策。
            if (!ExistCell() && codeNum != 0 && e.ColumnIndex >= 0)
            {
                // The cell at row codeNum in the clicked column becomes current only when no valid
                // current cell exists, codeNum is non-zero and a real column was hit. The
                // row-header corner reports ColumnIndex -1, so it is excluded.
                this.LET_dataGridView.CurrentCell = LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex];
                this.LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex].Selected = true;
            }
            // Forces a repaint so CellPainting redraws the headers and the selection under the new
            // selection mode.
            this.LET_dataGridView.Invalidate();
        }

        /// <summary>
        /// 機能コードのデータグリッドビューのセルをクリックしたイベント
        /// </summary>
        private void dataGridView_CellClick(object sender, EventArgs e)
        {
            // ExistCell fails when there is no current cell or when the current row lies past the
            // last function code. The Cells[3] read below therefore never indexes beyond the
            // collection.
            if (!ExistCell())
            {
                return;
            }
            // A row with no value in column 3 has nothing to edit. Returning here also keeps the
            // Value.ToString() call at the end of this method from hitting null.
            if (LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value == null)
            {
                return;
            }

            int nRow = LET_dataGridView.CurrentCell.RowIndex;
            int nCol = LET_dataGridView.CurrentCell.ColumnIndex;

            // 設定値変更可否チェック
            if (nCol == 3)
            {
                // The changeability check applies only to the value column. When it refuses, the
                // dropdown is not opened, the click position is not recorded and the info dialog
                // is not refreshed.
                if (isSetValueChangable() == false)
                {
                    return;
                }
            }

            // The dropdown opens only on a second click on the same custom combo cell. ClickRow
            // and ClickColumn still hold the previous click's position here and are overwritten
            // just below, so the first click selects the cell and a second click drops the list.
            if (this.LET_dataGridView.CurrentCell.GetType() == typeof(DataGridViewCustomComboBoxCell) && stUndo.CurrentUndo.ClickRow == this.LET_dataGridView.CurrentCell.RowIndex && stUndo.CurrentUndo.ClickColumn == this.LET_dataGridView.CurrentCell.ColumnIndex)
            {
                // BeginEdit(false) starts editing without selecting the text. EditingControl
                // exists only after this call, so the cast that follows depends on this order.
                LET_dataGridView.BeginEdit(false);
                DataGridViewComboBoxEditingControl dgvcmb = LET_dataGridView.EditingControl as DataGridViewComboBoxEditingControl;
                dgvcmb.DroppedDown = true;
            }
            // The click position is stored after the comparison above. Storing it earlier would
            // make every click look like a repeat click and open the list on the first click.
            stUndo.CurrentUndo.ClickRow = this.LET_dataGridView.CurrentCell.RowIndex;
            stUndo.CurrentUndo.ClickColumn = this.LET_dataGridView.CurrentCell.ColumnIndex;

            // stroldCodeValTmp keeps the value as it was before editing. CellValidated compares
            // the committed text against it to decide whether an undo step is recorded.
            stUndo.CurrentUndo.stroldCodeValTmp = LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value.ToString();

            // SelectPrm_SetValue receives the code number from column 1 and the text in column 7
            // of the same row. PrmInfo_UpDate then rebuilds the info dialog text for that row.
            SelectPrm_SetValue(LET_dataGridView.Rows[nRow].Cells[1].Value.ToString(), LET_dataGridView.Rows[nRow].Cells[7].Value.ToString());
            PrmInfo_UpDate(nRow);
        }
        /// <summary>
        /// 機能コード情報を更新
        /// </summary>
        /// <param name="row"></param>
        private void PrmInfo_UpDate(int row)
        {
            // The text is rebuilt only while the shared Dialog_PrmInfo instance has an owner.
            // Otherwise the dialog is left untouched.
            if (Dialog_PrmInfo.Instance.Owner != null)
            {
                String strDisp = "";
                String strCordNo = LET_dataGridView.Rows[row].Cells[1].Value.ToString();
                String strCordName = LET_dataGridView.Rows[row].Cells[2].Value.ToString();
                // For code "A01" named "Name", this produces "A01:       Name" followed by two
                // line breaks. The setting-range resource text and the code's getInfomation() text
                // are then appended.
                strDisp = strCordNo + ":       " + strCordName + "\r\n" + "\r\n";
                strDisp += Resources.Str_SettingRangeIs;
                // The grid row index is used directly as the collection index, so grid rows and
                // funcCodeCollection entries must stay in the same order.
                strDisp += funcCodeCollection.getFuncCode(row).getInfomation();
                Dialog_PrmInfo.Instance.SetText = strDisp;
            }
        }

        /// <summary>
        /// セルが存在するか
        /// </summary>
        /// <returns>true:存在する false:存在しない</returns>
        private Boolean ExistCell()
        {
            // Rows at or beyond getSizeAllFuncCode() have no function code behind them. With 10
            // codes, a current row index of 10 returns false and index 9 returns true. Handlers
            // that index funcCodeCollection by the current row call this first.
            if (LET_dataGridView.CurrentCell == null || funcCodeCollection.getSizeAllFuncCode() <= LET_dataGridView.CurrentCell.RowIndex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 機能コード一覧のセルにカーソルが入った時のイベント
        /// </summary>
        private void LET_dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            // Entering a cell outside the function-code rows does nothing, which keeps the
            // collection lookups below inside range.
            if (!ExistCell())
            {
                return;
            }

            int nRow = LET_dataGridView.CurrentCell.RowIndex;
            int nCol = LET_dataGridView.CurrentCell.ColumnIndex;

            // A row with an empty value column is skipped before any of its cells is converted to
            // a string.
            if (LET_dataGridView.Rows[nRow].Cells[3].Value == null)
            {
                return;
            }

            String strCodeVal = LET_dataGridView.Rows[nRow].Cells[3].Value.ToString();

            // Entering a cell by keyboard or by mouse refreshes the selection value and the info
            // dialog in the same way as dataGridView_CellClick.
            SelectPrm_SetValue(LET_dataGridView.Rows[nRow].Cells[1].Value.ToString(), LET_dataGridView.Rows[nRow].Cells[7].Value.ToString());
            PrmInfo_UpDate(nRow);

            // Only plain, non-combo value cells are put into edit mode on entry. Combo cells open
            // on the second click in dataGridView_CellClick instead.
            if (LET_dataGridView.CurrentCell.ColumnIndex == 3 &&
                this.LET_dataGridView.CurrentCell.GetType() != typeof(DataGridViewCustomComboBoxCell))
            {
                if (isSetValueChangable() == false)
                {
                    return;
                }
                // Clipboard copying is disabled while the cell is edited; CellValidated switches
                // it back to EnableWithAutoHeaderText when the cell is left. BeginEdit(true)
                // selects the whole text, so typing replaces the old value.
                LET_dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                LET_dataGridView.BeginEdit(true); //セルの値を編集できるようにする
            }
        }

        /// <summary>
        /// 機能コードを一覧表示のデータグリットビューのセルをダブルクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void LET_dataGridView_CellDoubleClick(Object sender, EventArgs e)
        {
            // Rows past the function-code list get neither the value change nor the comment
            // dialog.
            if (!ExistCell())
            {
                return;
            }
            // Every row except row 0 goes through LET_DataGridView_ChangeSetValue(true). Row 0
            // only opens the comment dialog below.
            if (LET_dataGridView.CurrentCell.RowIndex != 0)
            {
                LET_DataGridView_ChangeSetValue(true);
            }
            if (LET_dataGridView.CurrentCell.ColumnIndex == 3)
            {
                // A double-click in the value column marks the form as needing a save.
                // Double-clicks in other columns leave IsSaveFile unchanged.
                IsSaveFile = true;
            }
            // The comment dialog opens for every double-click that passed ExistCell, whatever the
            // column.
            GetCommentDialog(true, false);
        }

        /// <summary>
        /// トレースバックモード時のデータグリットビューのセルをダブルクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void LET_dataGridView_TraceBackMode_CellDoubleClick(Object sender, EventArgs e)
        {
            // In trace-back mode only the presence of a current cell is checked, not ExistCell.
            // Rows past the function-code list therefore still open the dialog.
            if (LET_dataGridView.CurrentCell == null)
            {
                return;
            }
            GetCommentDialog(true, false);
        }

        /// <summary>
        /// A header click moves the current cell to row codeNum in the clicked column and keeps
        /// column-header selection mode. It runs only while ExistCell holds.
        /// </summary>
        private void LET_dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!ExistCell())
            {
                return;
            }
            this.LET_dataGridView.CurrentCell = LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex];
            this.LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex].Selected = true;
            // The mode is set after the cell is selected, so the column-header mode stays in place
            // once the header click has been handled.
            LET_dataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
        }

        /// <summary>
        /// 機能コードのデータグリットビューのセルボタンをペイントする時に起動するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void LET_dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells (RowIndex -1) are painted entirely by this branch. Data cells fall
            // through to the selection handling further down.
            if (e.RowIndex == -1)
            {
                // セル背景をペイントするか？
                Color sc;
                Color ec;
                if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground &&
                    (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    sc = e.CellStyle.BackColor;
                    ec = e.CellStyle.BackColor;
                }
                else
                {
                    sc = e.CellStyle.BackColor;
                    ec = e.CellStyle.BackColor;
                }
                // Fill the cell background
                using (System.Drawing.Drawing2D.LinearGradientBrush gbrush =
                    new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds,
                    sc, ec,
                    System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(gbrush, e.CellBounds);

                // セルボタンのペイント
                DataGridViewPaintParts paintPart = e.PaintParts;
                //選択しても、色を変更しないようにする。
                e.CellStyle.SelectionForeColor = Color.Black;
                // e.Paint draws the requested parts over the filled background with
                // SelectionForeColor forced to black, so a selected header keeps black text.
                // Setting Handled keeps the grid's default painting from drawing over it.
                e.Paint(e.ClipBounds, paintPart);
                // ペイント済みのフラグをたてる
                e.Handled = true;
                return;
            }

            // フォーカスが無ければNOP
            if (!LET_dataGridView.Focused)
            {
                // Data cells are changed only while the grid has focus. Without focus, painting is
                // left to the grid.
                return;
            }

            // 最初のセル選択でペイントされた時に背景白のままになる場合があるので、ペイント時に選択させておく。
            if (LET_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected == false && ExistCell() && LET_dataGridView.CurrentCell.RowIndex == e.RowIndex)
            {
                // When the painted cell is in the current row and not yet selected, it is marked
                // selected together with column 0. Column 0 holds the "*" change marker written by
                // DataGridView_ChangeAsterisk.
                LET_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                LET_dataGridView.Rows[e.RowIndex].Cells[0].Selected = true; // 左端のセルも選択状態にする(メッセージ表示)
            }
        }

        /// <summary>
        /// 機能コードのデータグリッドビューのキー操作時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void LET_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses outside the function-code rows are ignored before the current cell is
            // inspected.
            if (!ExistCell())
            {
                return;
            }

            //修飾キー(CTRL、SHIFT、ALT)が押されていたらセル編集に入らない
            if (e.Control || e.Shift || e.Alt)
            {
                // Any modifier combination returns early, so Ctrl+Z and similar shortcuts reach
                // the form untouched.
                return;
            }
            //Keys.Rightで押された時、左側のセルが編集モードになるので。
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                // All four arrow keys leave before the value-column check, so navigating never
                // triggers the clipboard change below.
                return;
            }

            // Only a combo cell in the value column reaches the clipboard change, and only when
            // isSetValueChangable allows editing. Other keys and cells pass through unchanged.
            if (LET_dataGridView.CurrentCell.ColumnIndex == 3 && 
                this.LET_dataGridView.CurrentCell.GetType() == typeof(DataGridViewCustomComboBoxCell))
            {
                if (isSetValueChangable() == false)
                {
                    return;
                }
                LET_dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            }
        }


        /// <summary>
        /// データグリット情報が確定しているかチェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private unsafe void LET_dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // The row is taken from CurrentCell rather than from e.RowIndex, so this handler
            // relies on a current cell existing when validation completes.
            int nRow = LET_dataGridView.CurrentCell.RowIndex;

            // Clipboard copying is re-enabled before any early return, so leaving any cell undoes
            // the Disable set in CellEnter or KeyDown.
            LET_dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            // setValue is filled by CellValidating only for value-column edits, whether the input
            // was accepted or reverted. Null means this cell left no value to apply.
            if (this.setValue == null)
            {
                return;
            }
            // When the value column is empty, the normalised text is written to the cell without
            // touching the function code or its undo state.
            if (LET_dataGridView.Rows[nRow].Cells[3].Value == null)
            {
                LET_dataGridView.CurrentCell.Value = this.setValue;
                return;
            }

            // If the committed text differs from the value captured at click time, undoFlgTmp is
            // raised and the argument-less LET_dataGridView_CellEndEdit runs. Both happen before
            // the cell is overwritten below.
            if (LET_dataGridView.Rows[nRow].Cells[3].Value.ToString() != stUndo.CurrentUndo.stroldCodeValTmp)
            {
                stUndo.CurrentUndo.undoFlgTmp = true;
                LET_dataGridView_CellEndEdit();
            }
            // The normalised text from CellValidating replaces whatever the editor left in the
            // cell, for example "OFF" for a typed 32767.
            LET_dataGridView.CurrentCell.Value = this.setValue;

            // An empty normalised value stops here, before the function code or the grid markers
            // change.
            if (LET_dataGridView.CurrentCell.Value.ToString() == "")
            {
                return;
            }

            // The WrapFuncCode is fetched by the same row index, so the model entry and the grid
            // row stay paired.
            WrapFuncCode wrapFuncCode = funcCodeCollection.getFuncCode(nRow);

            // For hex-display codes, setValue holds decimal text such as "255", and the cell shows
            // "0x" plus the uppercase hex, giving "0xFF". Text that already starts with "0x" is
            // shown unchanged. In both cases the model receives setValue as it stands.
            if (IsHexDisp(wrapFuncCode))
            {
                if (this.setValue.StartsWith("0x"))
                {
                    LET_dataGridView.CurrentCell.Value = this.setValue;
                }
                else
                {
                    LET_dataGridView.CurrentCell.Value = "0x" + int.Parse(this.setValue).ToString("X");
                }
                wrapFuncCode.setValue(this.setValue);
            }
            //キャンセルビットが立っているかのチェック
            else
            {
                //値のチェック
                setCancelNum(nRow);
            }

            //変更されたかのチェック
            DataGridView_ChangeAsterisk(LET_dataGridView.CurrentCell.RowIndex, wrapFuncCode.getValue(), wrapFuncCode.getDefaltValue());

            // Only value-column edits reach the code-specific handling, where a change can alter
            // the definition file and every row of the grid.
            if (e.ColumnIndex == 3)
            {
                string strCodeNo = LET_dataGridView.Rows[nRow].Cells[1].Value.ToString();

                // 電圧
                if (strCodeNo == "u96")
                {
                    // Only the low four bits of the u96 value feed the voltage lookup. For
                    // example, a value of 35 (0x23) gives index 3.
                    ushort vltIndex = Convert.ToUInt16(wrapFuncCode.getValue());
                    vltIndex = (ushort)(vltIndex & 0x000f);

                    // The previous NVolt is kept so the definition reload can fall back to it if
                    // the reload throws.
                    int volt = this.NVolt;
                    int nVoltIndex = 0;
                    try
                    {
                        // ToVoltageIndex combines the masked value with NInitSetVal and NKisyu. On
                        // any exception the model gets droldCodeVal back and the cell gets
                        // stroldCodeVal back from the current undo entry, after a warning.
                        nVoltIndex = API.ToVoltageIndex(vltIndex, NInitSetVal, NKisyu);
                        NVolt = nVoltIndex;
                    }
                    catch
                    {
                        Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue);
                        wrapFuncCode.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
                        LET_dataGridView.Rows[nRow].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                    }
                    try
                    {
                        // The definition file is reloaded with the new voltage. If that throws,
                        // NVolt is restored, the old value is put back and the file is reloaded
                        // with the old settings, so the collection matches the reverted value.
                        this.funcCodeCollection.changeDefineFile(FileNamePath, this.nKisyu, this.nInitSetVal, this.nVolt, this.nCapa);
                    }
                    catch
                    {
                        this.NVolt = volt;
                        Common.dispWarning(Resources.WarnMsg_InvalidSystemCodes);
                        wrapFuncCode.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
                        LET_dataGridView.Rows[nRow].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                        this.funcCodeCollection.changeDefineFile(FileNamePath, this.nKisyu, this.nInitSetVal, this.nVolt, this.nCapa);
                    }

                    // The grid is refreshed after the u96 handling whether the change was kept or
                    // reverted.
                    UpdateAllFuncCodeDataGridView("u96");
                }

                // 容量
                if (strCodeNo == "u98")
                {
                    // The u98 value is used whole, without a mask. The capacity lookup also
                    // receives the current NVolt, so it depends on the voltage already in effect.
                    ushort cptIndex = Convert.ToUInt16(wrapFuncCode.getValue());

                    int nCapaIndex = 0;
                    try
                    {
                        nCapaIndex = API.ToCapacityIndex(cptIndex, NInitSetVal, NKisyu, NVolt);
                        NCapa = nCapaIndex;
                    }
                    catch
                    {
                        // ツール内整合性エラー
                        Common.dispWarning(Resources.WarnMsg_InvalidSystemCodes);
                        wrapFuncCode.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
                        LET_dataGridView.Rows[nRow].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                    }

                    // The definition file is reloaded after the u98 handling even when the
                    // conversion failed and the old value was restored.
                    this.funcCodeCollection.changeDefineFile(FileNamePath, this.nKisyu, this.nInitSetVal, this.nVolt, this.nCapa);

                    UpdateAllFuncCodeDataGridView("u98");
                }

                // VG7用：電圧
                if (strCodeNo == "n01" &&
                    IsVG7() == true)
                {
                    // nVoltBefore lets the outer catch restore NVolt if either native lookup
                    // throws after NVolt was changed.
                    int nVoltBefore = NVolt;
                    try
                    {
                        int nWkVoltIndex = 0;
                        // The VG7 voltage index is looked up from funcCodeCollection.getVoltage()
                        // through an out pointer. A non-zero return code counts as rejection and
                        // restores the old value.
                        int rc = API.Loader_Func_Volt_INDEX_Get(funcCodeCollection.getVoltage(), NInitSetVal, NKisyu, &nWkVoltIndex);
                        if (rc != 0)
                        {
                            Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue);
                            wrapFuncCode.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
                            LET_dataGridView.Rows[nRow].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                        }
                        else
                        {
                            // NVolt is updated before the capacity lookup because
                            // Loader_Func_Capa_INDEX_Get receives NVolt. If that lookup fails,
                            // NVolt goes back to nVolOld along with the old value.
                            int nVolOld = NVolt;
                            NVolt = nWkVoltIndex;

                            int nWkCapaIndex = 0;
                            rc = API.Loader_Func_Capa_INDEX_Get(funcCodeCollection.getCapacity(), NInitSetVal, NKisyu, NVolt, &nWkCapaIndex);
                            if (rc != 0)
                            {
                                Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue);
                                NVolt = nVolOld;
                                wrapFuncCode.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
                                LET_dataGridView.Rows[nRow].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                            }
                            else
                            {
                                NCapa = nWkCapaIndex;

                                // The grid is refreshed for n01 only when both the voltage lookup
                                // and the capacity lookup return 0.
                                UpdateAllFuncCodeDataGridView("n01");
                            }
                        }
                    }
                    catch
                    {
                        Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue);
                        // Any exception in the VG7 voltage path restores NVolt, the model value
                        // and the cell text, after showing a warning.
                        NVolt = nVoltBefore;
                        wrapFuncCode.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
                        LET_dataGridView.Rows[nRow].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                    }
                }

                // VG7用：容量
                if (strCodeNo == "P02" &&
                    IsVG7() == true)
                {
                    try
                    {
                        // The P02 value is converted to an integer before the refresh. A value
                        // that cannot be converted skips UpdateAllFuncCodeDataGridView and shows
                        // the inline warning text instead.
                        int nCompCapacity = Convert.ToInt32(wrapFuncCode.getValue());
                        UpdateAllFuncCodeDataGridView("P02");
                    }
                    catch
                    {
                        // ツール内整合性エラー
                        Common.dispWarning("容量ファイルが存在しないか不正です。\r\nそのためローダーとインバーターの値が食い違う恐れが有ります。");
                    }
                }
            }

            // Codes flagged by IsKwHpTriggerCode refresh the grid with their own code whatever
            // column was edited. This also covers the code-specific cases above.
            if (wrapFuncCode.IsKwHpTriggerCode())
            {
                UpdateAllFuncCodeDataGridView(wrapFuncCode.getCode());
            }

            //色が変更されるか
            DataGridView_FontColorChange(LET_dataGridView.CurrentCell.RowIndex);

            // setValue is cleared so that a later CellValidated without a new validation returns
            // at the null check.
            this.setValue = null;
        }

        /// <summary>
        /// キャンセルするとこに、値を反映させる
        /// </summary>
        /// <param name="row">行</param>
        private void setCancelNum(int row)
        {
            // strSetVal receives the bare value text, either stripped from a combo label or read
            // from the cell, before it is matched against the cancel words below.
            string strSetVal = "";
            WrapFuncCode funcCode = funcCodeCollection.getFuncCode(row);

            if (this.LET_dataGridView.CurrentCell.GetType() == typeof(DataGridViewCustomComboBoxCell))
            {
                // コンボボックスの場合は、コードの数値のみ取り出す(例：10 : GGGG    11 : AAAA)
                string[] split = setValue.Split(':');

                // The part before the first ':' is trimmed and then cut at the first space. For
                // example, "3 : Name" becomes "3".
                split[0] = split[0].Trim();

                split = split[0].Split(' ');

                strSetVal = split[0];
            }
            else
            {
                // For a text cell, the value is the cell's text, which CellValidated has just set
                // to setValue.
                strSetVal = LET_dataGridView.CurrentCell.Value.ToString();
            }

            // The first chain maps a cancel word to 32767 and returns on a match. Cancel bits 1
            // and 3 map the number 999; 4, 5, 11, 12 and 13 map "OFF"; 7 maps "Infinit"; 8 maps
            // "Test"; 10 and 16 map "Auto"; 15 maps "Inherit"; 17 maps "Cont."; 18 maps "On/Off".
            if (funcCode.getCancelBitArray() == 1 ||
                funcCode.getCancelBitArray() == 3)
            {
                //値が"999"の時、値を32767にする
                if (double.Parse(strSetVal) == 999)
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 4 ||
                funcCode.getCancelBitArray() == 5 ||
                funcCode.getCancelBitArray() == 11 ||
                funcCode.getCancelBitArray() == 12 ||
                funcCode.getCancelBitArray() == 13)
            {
                //値が"OFF"の時、値を32767にする
                if (strSetVal == "OFF")
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 7)
            {
                //値が"Infinit"の時、値を32767にする
                if (strSetVal == "Infinit")
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 8)
            {
                //値が"Test"の時、値を32767にする
                if (strSetVal == "Test")
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 10 ||
                            funcCode.getCancelBitArray() == 16)
            {
                //値が"Auto"の時、値を32767にする
                if (strSetVal == "Auto")
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 15)
            {
                //値が"Inherit"の時、値を32767にする
                if (strSetVal == "Inherit")
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 17)
            {
                //値が"Cont."の時、値を32767にする
                if (strSetVal == "Cont.")
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 18)
            {
                //値が"On/Off"の時、値を32767にする
                if (strSetVal == "On/Off")
                {
                    FuncCodeSetData_UpData(row, 32767);
                    return;
                }
            }

            //値が"OFF"の時、値を0にする 「0ジャンプ禁止」がONの場合は値を0にしなければならない
            if (funcCode.getCancelBitArray() == 6 ||
                funcCode.getCancelBitArray() == 7 ||
                funcCode.getCancelBitArray() == 8)
            {
                // The second chain maps zero-jump words to 0. Cancel bits 6, 7 and 8 map "OFF"; 9,
                // 10 and 11 map "Inherit"; 12 maps "IntDBR"; 13 maps "Decel"; 14 maps "Meas".
                // Because the first chain runs first, code 7 stores "Infinit" as 32767 but "OFF"
                // as 0.
                if (strSetVal == "OFF")
                {
                    FuncCodeSetData_UpData(row, 0);
                    return;
                }
            }
            else if (funcCode.getCancelBitArray() == 9 ||
               funcCode.getCancelBitArray() == 10 ||
               funcCode.getCancelBitArray() == 11)
            {
                if (strSetVal == "Inherit")
                {
                    FuncCodeSetData_UpData(row, 0);
                    return;
                }

            }
            else if (funcCode.getCancelBitArray() == 12)
            {
                if (strSetVal == "IntDBR")
                {
                    FuncCodeSetData_UpData(row, 0);
                    return;
                }

            }
            else if (funcCode.getCancelBitArray() == 13)
            {
                if (strSetVal == "Decel")
                {
                    FuncCodeSetData_UpData(row, 0);
                    return;
                }

            }
            else if (funcCode.getCancelBitArray() == 14)
            {
                if (strSetVal == "Meas")
                {
                    FuncCodeSetData_UpData(row, 0);
                    return;
                }
            }
            else
            {
                FuncCodeSetData_UpData(row, double.Parse(strSetVal));
            }


            // Text that matched no word above is stored as a parsed double. For example, "12.5"
            // stores 12.5.
            FuncCodeSetData_UpData(row, double.Parse(strSetVal));

        }

        /// <summary>
        /// キャンセルビットをチェック
        /// </summary>
        /// <param name="cancelSts">ステータスの状態</param>
        /// <param name="flgBig">キャンセルステータスの状態</param>
        /// <returns></returns>
        private bool CheckCancelNum(byte cancelSts, int flgBig)
        {
            if (cancelSts == flgBig)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 0xを取る  v1.6.24.0仕様変更対応
        /// </summary>
        /// <param name="s">プレフィックスを除去したい文字列</param>
        /// <returns>除去された文字列</returns>
        private String removeHexPrefix(String s)
        {
            // Only a leading "0x" is removed: "0x1F" becomes "1F", while "A0x1" comes back
            // unchanged. Contains is case-sensitive, so "0X1F" is also returned as given.
            if (!s.Contains("0x"))
            {
                return s;
            }
            if (s.IndexOf("0x") != 0) // 先頭からでなければ中々でたらめな値が入るので。
            {
                return s;
            }
            return s.Substring(2);
        }

        /// <summary>
        /// Zero is accepted whenever the cancel bits carry the zero-jump flag, even below the
        /// minimum. Otherwise the range is inclusive: with min 1 and max 10, the value 10 passes
        /// and 0 fails unless the flag is set.
        /// </summary>
        private bool isInOfRange(double d, WrapFuncCode st)
        {
            if (isZeroJumpFlgUp(st.getCancelBitArray()) && d == 0)
            {
                return true;
            }
            if (st.getMinValue() <= d && d <= st.getMaxValue())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The integer overload applies the same zero-jump and inclusive-range rule to values
        /// parsed from hexadecimal text.
        /// </summary>
        private bool isInOfRange(int n, WrapFuncCode funcCode)
        {
            if (isZeroJumpFlgUp(funcCode.getCancelBitArray()) && n == 0)
            {
                return true;
            }
            if (funcCode.getMinValue() <= n && n <= funcCode.getMaxValue())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力した値が正しいかチェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void LET_dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // Only the value column is validated. Other columns keep whatever was typed and leave
            // setValue unchanged.
            if (dataGridView.CurrentCell.ColumnIndex != 3)
            {
                //機能コード値では無い場合return
                return;
            }
            if (dataGridView.CurrentCell.Value == null)
            {
                return;
            }
            // Rows past the function-code list are left unchecked, because no WrapFuncCode exists
            // to range-check against.
            if (funcCodeCollection.getSizeAllFuncCode() <= dataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            // Combo selections are taken as the full formatted label text. setCancelNum later cuts
            // this down to the leading number or word.
            if (dataGridView.CurrentCell.GetType() == typeof(DataGridViewCustomComboBoxCell))
            {
                setValue = e.FormattedValue.ToString();
                return;
            }
            double resultNum = 0;
            int hexResultNum = 0;
            Int32 iResult = 0;
            WrapFuncCode funcCode = funcCodeCollection.getFuncCode(dataGridView.CurrentCell.RowIndex);

            //10座標系機種　VG7のときはｎ０９　VG5/VG3のときはn39
            if ((!IsVG7() && funcCode.getDataFormat() == (int)Constants.DisplayFuncCodeType.TableData) ||
                (IsVG7() && funcCode.getDataFormat() == (int)Constants.DisplayFuncCodeType.SystemData))
            {
                // For TableData codes on non-VG7 units and SystemData codes on VG7 units, only
                // even integers pass to the checks below. "4" continues, while "5" and "4.0" are
                // rejected.
                int chkInt = 0;
                if (!Int32.TryParse((string)e.FormattedValue, out chkInt))
                {
                    Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
                    // A rejection warns and keeps the cell's committed text in setValue.
                    // keepValueAfterEdit puts that text back once editing ends, and CellValidated
                    // then writes it again. e.Cancel is not set, so focus still moves on.
                    setValue = LET_dataGridView.CurrentCell.Value.ToString();
                    keepValueAfterEdit(dataGridView);
                    return;
                }
                if (chkInt % 2 != 0)
                {
                    Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
                    setValue = LET_dataGridView.CurrentCell.Value.ToString();
                    keepValueAfterEdit(dataGridView);
                    return;
                }
            }

            // Hex-stored codes enter this branch only when the text parses as a decimal Int32, so
            // it contains digits only. Those digits are then read as hexadecimal, so "10" becomes
            // 16.
            if (funcCode.getHexFlg() == (int)Constants.DispSetValueType.Hex && Int32.TryParse(e.FormattedValue.ToString(), out iResult))
            { //hexで保存されているときの処理

                // 16進数入力チェック
                // 機能コードの設定範囲が表示値になっているので、変換してから比較しないっと。

                int hexValue = 0;
                try
                {
                    // Digit strings too large for hexadecimal Int32, such as "999999999", throw
                    // here. The fallback value then comes from undoMember[0] rather than from the
                    // cell.
                    hexValue = Convert.ToInt32(e.FormattedValue.ToString(), 16);
                }
                catch (Exception)
                {
                    Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
                    setValue = this.stUndo.undoMember[0].stroldCodeValTmp.ToString();
                    keepValueAfterEdit(dataGridView);
                    return;
                }
                Int32.TryParse(hexValue.ToString(), out iResult);

                // An in-range hex value is stored as decimal text, and CellValidated adds the "0x"
                // prefix for display.
                if (isInOfRange(hexValue, funcCode))
                {
                    setValue = hexValue.ToString();//表示テキスト用。
                    return;
                }

                // 範囲外でも特定の場合、正しい値としてあつかう
                if (is999CancelFlgUp(funcCode.getCancelBitArray()) && hexValue == 999)
                {
                    setValue = "999";//表示テキスト用。
                    return;
                }
            }
            else if (Double.TryParse(e.FormattedValue.ToString(), out resultNum))
            {

                // For numbers that parse as decimal doubles, an in-range value is formatted by
                // ToDataGridString for the code.
                if (isInOfRange(resultNum, funcCode))//通常のデータは範囲内なので、ここで処理だと思う。
                {
                    setValue = ToDataGridString(resultNum, funcCode);
                    return;
                }

                // 範囲外でも特定の場合、正しい値としてあつかう
                if (is999CancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 999)
                {
                    this.setValue = "999";//表示テキスト用。
                    return;
                }
                if (isOFFCancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 32767)
                {
                    this.setValue = "OFF";
                    return;
                }
                if (isInfinitCancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 32767)
                {
                    this.setValue = "Infinit";
                    return;
                }
                if (isTESTCancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 32767)
                {
                    this.setValue = "Test";
                    return;
                }
                if (isAutoCancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 32767)
                {
                    this.setValue = "Auto";
                    return;
                }
                if (isInheritCancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 32767)
                {
                    this.setValue = "Inherit";
                    return;
                }
                if (isContCancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 32767)
                {
                    this.setValue = "Cont.";
                    return;
                }
                if (isOnOffCancelFlgUp(funcCode.getCancelBitArray()) && resultNum == 32767)
                {
                    this.setValue = "On/Off";
                    return;
                }

            }
            else // 入力値が文字列だったときの処理。
            {
                // Text that is not a number is accepted as a cancel word only when the code's
                // cancel bits carry that word's flag. The match is exact and case-sensitive, so
                // "off" is rejected.
                if (isOFFCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "OFF")
                {
                    setValue = "OFF";
                    return;
                }
                if (isInfinitCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Infinit")
                {
                    setValue = "Infinit";
                    return;
                }
                if (isTESTCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Test")
                {
                    setValue = "Test";
                    return;
                }
                if (isAutoCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Auto")
                {
                    setValue = "Auto";
                    return;
                }
                if (isInheritCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Inherit")
                {
                    setValue = "Inherit";
                    return;
                }
                if (isContCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Cont.")
                {
                    setValue = "Cont.";
                    return;
                }
                if (isOnOffCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "On/Off")
                {
                    this.setValue = "On/Off";
                    return;
                }

                // The zero-jump words are checked after the 32767 words. A code whose bits allow
                // both meanings of "OFF" therefore gets the first match here, and setCancelNum
                // decides the stored number.
                if (isZeroJumpFlgUpOff(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "OFF")
                {
                    this.setValue = "OFF";
                    return;
                }

                if (isZeroJumpFlgUpInherit(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Inherit")
                {
                    this.setValue = "Inherit";
                    return;
                }

                if (isZeroJumpFlgUpIntdbr(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "IntDBR")
                {
                    this.setValue = "IntDBR";
                    return;
                }

                if (isZeroJumpFlgUpDecel(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Decel")
                {
                    this.setValue = "Decel";
                    return;
                }

                if (isZeroJumpFlgUpMeas(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Meas")
                {
                    this.setValue = "Meas";
                    return;
                }

                // Any remaining text is tried as hexadecimal after the "0x" prefix is removed,
                // whatever the code's storage format. Both "0x1F" and "1F" give 31 and are
                // range-checked like numbers.
                if (Int32.TryParse(removeHexPrefix(e.FormattedValue.ToString()), System.Globalization.NumberStyles.HexNumber, null, out hexResultNum))
                { // v1.6.24.0仕様変更対応
                    if (isInOfRange(hexResultNum, funcCode))//通常のデータは範囲内なので、ここで処理だと思う。
                    {
                        // An accepted hex entry is passed on as decimal text, for example "31" for
                        // "1F".
                        setValue = hexResultNum.ToString();
                        return;
                    }

                    // 範囲外でも特定の場合、正しい値としてあつかう
                    if (is999CancelFlgUp(funcCode.getCancelBitArray()) && hexResultNum == 999)
                    {
                        this.setValue = "999";
                        return;
                    }
                }
                else
                {
                    if (isInfinitCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Infinit")
                    {
                        this.setValue = "Infinit";
                        return;
                    }
                    if (isTESTCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Test")
                    {
                        this.setValue = "Test";
                        return;
                    }
                    if (isAutoCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Auto")
                    {
                        this.setValue = "Auto";
                        return;
                    }
                    if (isInheritCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Inherit")
                    {
                        this.setValue = "Inherit";
                        return;
                    }
                    if (isContCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "Cont.")
                    {
                        this.setValue = "Cont.";
                        return;
                    }
                    if (isOnOffCancelFlgUp(funcCode.getCancelBitArray()) && e.FormattedValue.ToString() == "On/Off")
                    {
                        this.setValue = "On/Off";
                        return;
                    }
                }
            }

            // Every path that did not return above ends here. The user is warned, the pre-edit
            // text from undoMember[0] becomes setValue, and the cell is restored once editing
            // ends.
            Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
            this.setValue = stUndo.undoMember[0].stroldCodeValTmp.ToString();
            keepValueAfterEdit(dataGridView);
        }

        /// <summary>
        /// Mono stores the typed text after CellValidated: the refused cell gets the kept value back when the edit ends
        /// </summary>
        private void keepValueAfterEdit(DataGridView dataGridView)
        {
            // The cell and the kept text are captured now, so a later change to setValue or the
            // current cell does not alter what is restored.
            DataGridViewCell refusedCell = dataGridView.CurrentCell;
            string keptValue = this.setValue;
            DataGridViewCellEventHandler keep = null;
            // The handler unsubscribes itself on its first call, so it restores the value exactly
            // once even if more edits follow.
            keep = delegate { dataGridView.CellEndEdit -= keep; refusedCell.Value = keptValue; };
            // The handler is attached only while the cell is still in edit mode. Otherwise no
            // CellEndEdit follows, and CellValidated alone writes setValue back.
            if (dataGridView.IsCurrentCellInEditMode) dataGridView.CellEndEdit += keep;
        }

        /// <summary>
        /// 機能コードのデータグリッドビューのセルをクリックした時に起動するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void LET_dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //右クリック以外なら無視する
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                // Left and middle clicks leave this handler at once, so only a right click opens
                // the menu.
                return;
            }

            // Header and row-header clicks report a negative index and get no menu.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            //セルの編集を終了させる（エラーメッセージ消去用）
            LET_dataGridView.EndEdit();

            // num is a single-bit mask starting at 1, and c is the menu item index starting at 2.
            // Together they pair menu item 2 with bit 1, item 3 with bit 2, item 4 with bit 4, and
            // so on up to ColumnsMax.
            int num = 1;

            int c = 2;

            //機能コード→右クリック→文献次の画面から戻り右クリックする時のエラー処理
            if ((!ExistCell() || funcCodeCollection.getSizeAllFuncCode() <= e.RowIndex))
            {
                // If no valid current cell exists or the clicked row is past the list, the clicked
                // cell becomes current before the range is rechecked.
                DataGridViewCell nextSel = LET_dataGridView[e.ColumnIndex, e.RowIndex];
                LET_dataGridView.CurrentCell = nextSel;
            }
            // Rows still past the function-code list after that move get no menu.
            if (funcCodeCollection.getSizeAllFuncCode() <= LET_dataGridView.CurrentCell.RowIndex)
            {
                return;
            }

            WrapFuncCode funcCode = funcCodeCollection.getFuncCode(e.RowIndex);

            while (c <= (int)PrmPropList.ColumnsMax)
            {
                // With getUserDefineBitArray() equal to 5 (binary 101), menu items 2 and 4 are
                // checked and item 3 is cleared.
                ToolStripMenuItem toolMenu = (ToolStripMenuItem)LET_DataGridView_MenuStrip.Items[c++];
                if ((funcCode.getUserDefineBitArray() & num) == num)
                {
                    toolMenu.Checked = true;
                }
                else
                {
                    toolMenu.Checked = false;
                }
                num *= 2;
            }
            // The menu opens at the mouse position in screen coordinates.
            LET_DataGridView_MenuStrip.Show(Control.MousePosition);
        }

        /// <summary>
        /// Undo用のデータを保存
        /// </summary>
        /// <param name="rowNo">行</param>
        /// <param name="codeVal">設定値</param>
        /// <param name="drcodeval"></param>
        /// <param name="chg_flg">変更フラグ</param>
        /// <param name="Inv_flg"></param>
        private void LET_DataGridView_UndoSave(int rowNo, string codeVal, double drcodeval, int chg_flg, byte Inv_flg)
        {
            // The row, the old text, the old numeric value and both flags are passed straight to
            // stUndo.Save.
            stUndo.Save(rowNo, codeVal, drcodeval, chg_flg, Inv_flg);
        }

        /// <summary>
        /// データグリッドの機能コードの値をUndoする(Ctrl+Z)
        /// </summary>
        public void LET_DataGridView_Undo()
        {
            // Undo runs only when the current entry holds old text and its undoFlg is set.
            // Clearing undoFlg afterwards stops the same entry from being undone twice.
            if (stUndo.CurrentUndo.stroldCodeVal != null &&
                stUndo.CurrentUndo.undoFlg == true)
            {
                //Undo出来るか
                LET_dataGridView.Rows[stUndo.CurrentUndo.Row].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                // Both the cell text and the stored numeric value are restored, so the grid and
                // the model agree after undo.
                FuncCodeSetData_UpData(stUndo.CurrentUndo.Row, stUndo.CurrentUndo.droldCodeVal);
                stUndo.CurrentUndo.undoFlg = false;
                // An entry whose noldChg_Flg is 0 also clears undoinit.
                if (stUndo.CurrentUndo.noldChg_Flg == 0)
                {
                    stUndo.CurrentUndo.undoinit = false;
                }
                WrapFuncCode funcCode = funcCodeCollection.getFuncCode(stUndo.CurrentUndo.Row);
                //変更されたかのチェック
                DataGridView_ChangeAsterisk(stUndo.CurrentUndo.Row, funcCode.getValue(), funcCode.getDefaltValue());

                //色が変更されるか
                DataGridView_FontColorChange(stUndo.CurrentUndo.Row);

                // The current cell moves to the restored row only when that row is visible,
                // because WinForms throws when CurrentCell is set to a cell in a hidden row.
                if (LET_dataGridView.Rows[stUndo.CurrentUndo.Row].Visible)
                {
                    this.LET_dataGridView.CurrentCell = LET_dataGridView.Rows[stUndo.CurrentUndo.Row].Cells[3];
                }
                // The undo index steps back by one and stays at 0 instead of going negative. An
                // index of 0 stays 0.
                stUndo.index--;
                if (stUndo.index < 0)
                {
                    stUndo.index = 0;
                }
            }
        }

        /// <summary>
        /// 機能情報ダイアログを変更
        /// </summary>
        /// <param name="CloseFlg">true:表示 false:非表示</param>
        /// <returns>機能情報ダイアログのOwnerがnullならtrue
        /// </returns>
        public bool NewFuncInfoDialog(bool CloseFlg)
        {
            // The call is forwarded to GetCommentDialog with false as its first argument, and
            // CloseFlg is passed on unchanged as its second.
            return GetCommentDialog(false, CloseFlg);
        }

        /// <summary>
        /// データグリッドビュー機能コードの変更箇所にアスタリスクを付ける
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="setVal">設定値</param>
        /// <param name="shipmentVal">工場出荷状態の値</param>
        private void DataGridView_ChangeAsterisk(int row, double setVal, double shipmentVal)
        {
            // The value and the default are compared through their string forms. Equal values such
            // as 1.5 and 1.5 clear the marker in column 0, while 1.5 against 2 writes "*".
            if (setVal.ToString() != shipmentVal.ToString())
            {
                LET_dataGridView.Rows[row].Cells[0].Value = "*";
            }
            else
            {
                LET_dataGridView.Rows[row].Cells[0].Value = "";
            }
        }

        /// <summary>
        /// 機能コードの比較のLabel表示切替(一時的に)
        /// </summary>
        private void setVisibleCompareLabels(bool flg)
        {
            // The nine comparison labels and text boxes are shown or hidden together, so they
            // always share one visibility.
            LET_label_CompParam_DifferentNum.Visible = flg;
            LET_label_CompParam_Different.Visible = flg;
            LET_label_CompParam_Editing.Visible = flg;
            LET_Text_CompParam_EditingName.Visible = flg;
            LET_label_CompParam_Point.Visible = flg;
            LET_label_CompParam_Target.Visible = flg;
            LET_Text_CompParam_TargetName.Visible = flg;
            LET_label_CompParam_Colon1.Visible = flg;
            LET_label_CompParam_Colon2.Visible = flg;
        }

        /// <summary>
        /// Columnsを表示非表示切り替え
        /// </summary>
        /// <param name="switchFlg">いるかいらないか</param>
        private void LET_DataGridView_CompChangeColumns(bool switchFlg)
        {
            // Column 4 and the comparison labels follow switchFlg together.
            if (switchFlg)
            {
                //コメントを表示する
                LET_dataGridView.Columns[4].Visible = true;
                //ラベルを表示する。
                setVisibleCompareLabels(true);

            }
            else
            {
                //コメントを非表示にする
                LET_dataGridView.Columns[4].Visible = false;

                //ラベルを非表示にする。
                setVisibleCompareLabels(false);
            }

            // The value column is resized to its header text width plus 20 pixels after each
            // toggle. A header measured at 60 pixels gives a column width of 80.
            Size tmpSize = TextRenderer.MeasureText(LET_dataGridView.Columns[3].HeaderText, LET_dataGridView.Font);
            LET_dataGridView.Columns[3].Width = tmpSize.Width + 20;
        }

    }
}
