/*
 * Fills and refreshes the function-code grid (LET_dataGridView) from funcCodeCollection, and runs
 * the close sequence that offers to save before the form closes. CreateFuncCodeDataGridView adds
 * one row per collection entry, so row i stands for entry i. It also picks a combo or text cell
 * for column 3, then UpdateFuncCodeDataGridViewRow fills every column of that row.
 * UpdateDataGridViewRowsCount chooses between an in-place refresh and a full rebuild. Column 3
 * holds the shown value, 7 the default, 19 a copy of column 3 and 20 the change flag. On close,
 * FuncCodeForm_FormClosing asks FuncCodeForm_Close, which returns 1 to let the form close and -1
 * to keep it open, and ends communication only when the close goes ahead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using ALRIRIO.Class;

namespace ALRIRIO
{
    public partial class FuncCodeForm : Form
    {
        //#region アンロードイベント処理

        /// <summary>
        /// [ファイル]→[終了]
        /// 閉じる前にＩＮＶ接続チェックを行う＝＞終了時フリーズバグ修正
        /// BUG_PF_00130
        /// </summary>
        private int FuncCodeForm_Close()
        {
            // Starts as 1, meaning the form may close; every cancel path below sets -1, which
            // FuncCodeForm_FormClosing turns into e.Cancel.
            int rtValue = 1;
            bool beChangedFlg = false;
            int touchpannelFlg = 0;
            
            // Checked before any dialog is shown, because the result is handed to
            // Dialog_SaveConfirmation further down.
            touchpannelFlg = TouchPanel_Connect_Check();

            //２０１１/11/24 シークレットコードの状態が機能有効＆有効状態で閉じられたら
            if (this.stateSecretFuncSafe == SECRET_FUNCSAFE_STATE.FUNCSAFE)
            {
                // In the function-safe state this confirmation comes first. Yes writes to EEPROM
                // only if its inverter box is ticked, No asks once more and cancels on Cancel, and
                // any other result cancels the close. Each early return disposes the dialog
                // itself, since the Dispose at the end of this block is then skipped.
                AlmeTo.Dialog_FuncSafeSaveConfirmation settings_FuncSafe = new AlmeTo.Dialog_FuncSafeSaveConfirmation(this.Text);
                settings_FuncSafe.StartPosition = FormStartPosition.CenterParent;
                settings_FuncSafe.ShowDialog();
                if (settings_FuncSafe.DialogResult == DialogResult.Yes)
                {
                    if (settings_FuncSafe.CheckBox_Inv == true)
                    {
                        funcCodeCollection.FuncSafeEEPROMWrite();
                    }
                }
                else if (settings_FuncSafe.DialogResult == DialogResult.No)
                {
                    if (Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.InfoMsg_FuncSafeNoSaveClose) == DialogResult.Cancel)
                    {
                        rtValue = -1;
                        settings_FuncSafe.Dispose();
                        return rtValue;
                    }
                }
                else
                {
                    rtValue = -1;
                    settings_FuncSafe.Dispose();
                    return rtValue;
                }
                settings_FuncSafe.Dispose();
            }
            //INV保存や、ファイル保存をオファーする。
            beChangedFlg = this.LET_dataGridView_CheckChangeValue();
            // The save dialog appears only when grid values changed or IsSaveFile is set;
            // otherwise rtValue stays as it is and the form closes with no further prompt.
            if (beChangedFlg || this.IsSaveFile)
            {
                AlmeTo.Dialog_SaveConfirmation settings = new AlmeTo.Dialog_SaveConfirmation(this.Text, touchpannelFlg, isTraceBackMode, this.stateSecretFuncSafe);
                // The boxes start ticked to match what needs saving, and the user can untick
                // either one before choosing Yes.
                settings.CheckBox_Inv = beChangedFlg;
                settings.CheckBox_File = this.IsSaveFile;
                settings.StartPosition = FormStartPosition.CenterParent;
                settings.ShowDialog();
                if (settings.DialogResult == DialogResult.Yes)
                {
                    if (settings.CheckBox_Inv == true)
                    {
                        // Any result from Close_InverterWritingPreparation other than -1 sets
                        // rtValue to -1, which keeps the form open.
                        if (this.Close_InverterWritingPreparation() != -1)
                        {
                            rtValue = -1;
                        }
                    }
                    if (settings.CheckBox_File == true)
                    {
                        if (FileSaveToName() == true)
                        {
                            // A successful file save does not overwrite a -1 already set by the
                            // inverter step, so either step alone can keep the form open.
                            if (rtValue != -1) rtValue = 1;
                        }
                        else
                        {
                            // A false return from FileSaveToName keeps the form open.
                            rtValue = -1;
                        }
                    }
                }
                else if (settings.DialogResult == DialogResult.No)
                {
                    // Closing without saving needs a second OK; Cancel returns the user to the
                    // form.
                    if (Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.InfoMsg_NoSaveClose) == DialogResult.OK)
                    {
                        rtValue = 1;
                    }
                    else
                    {
                        rtValue = -1;
                    }
                }
                else
                {
                    // Any other dialog result, such as closing the dialog without a button, counts
                    // as cancel.
                    rtValue = -1;
                }
                // One Dispose covers every path of this block, since none of them returns early.
                settings.Dispose();
            }

            return rtValue;
        }

        /// <summary>
        /// 画面終了前の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FuncCodeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //2010-12-16 BUG_PF_00130
            switch (e.CloseReason)
            {
                // Both this reason and UserClosing run the same save/confirm sequence. On 1 the
                // comment dialog is handled and the form is disposed; otherwise e.Cancel stops the
                // close.
                case CloseReason.MdiFormClosing:
                    //閉じられた場合・・・・・「ファイル」→「閉じる」をクリック
                    if (FuncCodeForm_Close() == 1)
                    {
                        GetCommentDialog(false, true);
                        this.Dispose();
                    }
                    else
                    {
                        //アプリケーションを終了しません。
                        e.Cancel = true;
                    }
                    break;
                // Same handling as MdiFormClosing, for the window's own close button.
                case CloseReason.UserClosing:
                    //閉じる「×」をクリック
                    if (FuncCodeForm_Close() == 1)
                    {
                        GetCommentDialog(false, true);
                        this.Dispose();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;
                //各既定値あり・・・以下に該当すればアプリケーションを終了します
                case CloseReason.None:
                    // The remaining close reasons skip the save prompts and leave e.Cancel as it
                    // came in, so the form closes without offering to save.
                    break;
                case CloseReason.WindowsShutDown:
                    break;
                case CloseReason.TaskManagerClosing:
                    break;
                case CloseReason.FormOwnerClosing:
                    break;
                case CloseReason.ApplicationExitCall:
                    break;
            }

            //2010/08/27 BUG*ﾌｧﾝｸｼｮﾝｺｰﾄﾞ画面を閉じる時フリーズする BUG_PF_00130
            if (e.Cancel == false)
            {
                // Runs only when the close is going ahead, so a cancelled close keeps
                // communication with the device open.
                PrdAdaptor.EndCommunication(this);
            }

            
        }

        //#endregion アンロードイベント処理

        //#region 画面コントロールイベント処理

        /// <summary>
        /// タブイベント追加
        /// </summary>
        private void SetTubEvent()
        {
            // Each call attaches the handlers again, so a second call would make each one fire
            // twice. KeyDown is routed to the form's own key handler, so keys still act while the
            // tab control has focus.
            FuncCode_tabControl.SelectedIndexChanged += new EventHandler(FuncCode_tabControl_SelectedIndexChanged);
            FuncCode_tabControl.KeyDown += new KeyEventHandler(FuncCodeForm_KeyDown);
        }

        /// <summary>
        /// tabControlのイベントを登録した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FuncCode_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (FuncCode_tabControl.SelectedIndex)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
            }
        }

        //#endregion 画面コントロールイベント処理

        //#region 画面処理

        //--------------------------------------------------------------------------
        // 親画面の設定メニューとツールバーの状態をTrueにする
        //--------------------------------------------------------------------------
        /// <summary>
        /// 親コントロールのメニュー受信、データグリッド送信のチェック切り替え
        /// </summary>
        private void ParentControlCheckedChange()
        {
            // The direct cast needs MdiParent to be a MainForm. Any other parent type throws
            // InvalidCastException, and a null parent makes the Name access below throw.
            MainForm ctrl = (MainForm)this.MdiParent;
            // Ticks both the toolbar button and the menu item for the function code view.
            if (ctrl.Name.ToString() == "MainForm")
            {
                ((MainForm)this.MdiParent).FuncCodeInfo_ToolStripButton.Checked = true;
                ((MainForm)this.MdiParent).FuncCodeInfo_ToolStripMenuItem.Checked = true;
            }
        }

        // <summary>
        // DLLから取得したエラー番号からエラーメッセージを取得します
        // </summary>
        // <param name="nAmpVerfy_Flg">附則ファンクション用エラー値</param>
        // <returns>附則ファンクション用エラーメッセージ</returns>
        public string GetErrorMessage(int nAmpVerfy_Flg)
        {
            // Returned unchanged for any code not listed, including 25 to 28 and 34, so callers
            // get an empty string rather than an exception.
            string msg = "";

            // Codes come from getErrorCode() in UpdateFuncCodeDataGridViewRow, which puts the text
            // in column 5 only when the entry's error flag is 1.
            switch (nAmpVerfy_Flg)
            {
                case 4:				/* パスワード保護 */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_PasswordLocked;
                    break;
                case 17:				/* 電圧容量違う製品の書き込み */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_DifferenceVoltageCapacityInverter;
                    break;
                case 29:	/* 読み込みエラー(機能削除でデータ違い) */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_DifferenceFuncAddress;
                    break;
                case 30:	/* 書き込みエラー(書き込み権限無し) */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_NotWritable;
                    break;
                case 31:	/* 書き込みエラー(設定範囲外) */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_RangeOver;
                    break;
                case 32:	/* 書き込みエラー(同一のコマンド・論理入力ラベル・内部Yポートを割り当てようとした) */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_CollisionSameLink;
                    break;
                case 33:			/* 書き込みエラー(パスワード保護) */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_PasswordProtecting;
                    break;
                case 35:			/* キー入力でのキャンセル */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_User_Cansel;
                    break;
                case 36:			/* 通信エラー */
                    msg = ALRIRIO.Properties.Resources.WarnMsg_Communication_Blakout;   //2010/08/17 ガイダンス対応 BUG00005
                    break;
                case 37:			/* 読み込みエラー(TPキャンセル)*/
                    msg = ALRIRIO.Properties.Resources.WarnMsg_TP_CancelCode;   //2010/08/17 ガイダンス対応 BUG00005
                    break;
                case 25:
                    break;
                case 26:
                    break;
                case 27:
                    break;
                case 28:
                    break;
                case 34:
                    break;
            }

            return msg;

        }


        //--------------------------------------------------------------------------
        // データ読込後のファンクションコードの表示内容を再描画
        //--------------------------------------------------------------------------
        //
        /// <summary>
        /// 行数の比較
        /// </summary>
        private void UpdateDataGridViewRowsCount()
        {
            // Entry count from the collection; for 120 entries grid_no becomes 119, the last row
            // index, which LET_DataGridView_SetValue later writes to.
            int budCode = funcCodeCollection.getSizeAllFuncCode();

            this.grid_no = budCode - 1;

            // An equal row count means the rows already line up with the entries, so the tree
            // group nodes are rebuilt and the rows are refreshed in place; otherwise the grid is
            // emptied and built again.
            if (this.LET_dataGridView.Rows.Count == budCode)
            {
                   //2011/11/3直っていなかったので追加
                   LET_MakeTree_GroupNode();
                
                UpdateAllFuncCodeDataGridView("");
            }
            else
            {
                // Rows are cleared first so that Init_FuncCodeDataGridView starts from an empty
                // grid.
                this.LET_dataGridView.Rows.Clear();
                Init_FuncCodeDataGridView();
            }
        }

        //--------------------------------------------------------------------------
        // ファンクションコードDataGridViewを全て再描画する
        //--------------------------------------------------------------------------
        /// <summary>
        /// とりあえず無視  ホームページにだけ記入ありますが・・・
        /// </summary>
        /// <param name="code"></param>
        private void UpdateAllFuncCodeDataGridView(string code)
        {
            // Paired with the two ResumeUpdate calls after the loop, in the same grid-then-tree
            // order, around all the cell writes.
            API.SuspendUpdate(this.LET_dataGridView);
            API.SuspendUpdate(this.LET_treeView_FuncCode);

            int budCode = funcCodeCollection.getSizeAllFuncCode();

            // Indexes Rows[i] for every collection entry, so the grid must hold at least as many
            // rows as the collection; UpdateDataGridViewRowsCount calls this only after checking
            // that the counts match.
            for (int i = 0; i < budCode; i++)
            {
                DataGridViewRow dgvRow = this.LET_dataGridView.Rows[i];

                WrapFuncCode funcCode = funcCodeCollection.getFuncCode(i);
                // The row whose code equals the argument is left as it is, so its current cell
                // contents survive the refresh.
                if (funcCode.getCode() == code)
                    continue;

                UpdateFuncCodeDataGridViewRow(dgvRow, funcCode);
                // Writes the change flag again after the row update, for every edit type,
                // including types the row update does not handle.
                dgvRow.Cells[20].Value = funcCode.getChangeFlg();  //2011/0/20 機能スリム化対応

                //ファンクションコードをenter押し下げたときのために表示内容を持たせておく
                dgvRow.Cells[19].Value = dgvRow.Cells[3].Value;
            }

            API.ResumeUpdate(this.LET_dataGridView);
            API.ResumeUpdate(this.LET_treeView_FuncCode);
        }

        //--------------------------------------------------------------------------
        // ファンクションコードDataGridViewの行を再描画する
        //--------------------------------------------------------------------------
        /// <summary>
        /// データグリッド書き込み処理中枢
        /// </summary>
        /// <param name="row"></param>
        /// <param name="funcCode"></param>
        private void UpdateFuncCodeDataGridViewRow(DataGridViewRow row, WrapFuncCode funcCode)
        {
            // Fills one row from one entry and is called by both CreateFuncCodeDataGridView and
            // UpdateAllFuncCodeDataGridView. The helpers below look the row up again by row.Index,
            // and AddHexFlgToken also looks up the entry by that index. So the row must already
            // sit in the grid at the same index as its entry.
            row.Cells[1].Value = funcCode.getCode();
            row.Cells[2].Value = funcCode.getName();

            // Edit type 1 fills a combo list and type 2 a text value. Any other type leaves
            // columns 3, 7, 19 and 20 untouched, and only the shared columns after the switch are
            // set.
            switch (funcCode.getEditTypeFlg())
            {
                case 1:     //リスト
                    //リストに項目を登録
                    DataGridViewComboBoxCell comboCell = row.Cells[3] as DataGridViewComboBoxCell;
                    // Cell 3 must be a DataGridViewComboBoxCell here, which SetCellTemplate(1)
                    // gives when the row is added. For any other cell the as cast yields null and
                    // this line throws.
                    comboCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    // Items are cleared first so a refresh does not append the list a second time.
                    comboCell.Items.Clear();
                    string listContens = funcCode.getListContents();
                    // List contents are comma-separated items, each expected as number:label;
                    // Split always yields at least one item.
                    string[] strArray = listContens.Split(',');
                    int listMaxWidth = 0;
                    foreach (string item in strArray)
                    {
                        // The drop-down width is the widest measured item text plus 100 pixels;
                        // items measuring 60 and 85 give 185.
                        Size size = TextRenderer.MeasureText(item, this.LET_dataGridView.Font);
                        //この値が全ての項目の最大の幅として利用される。
                        int width = size.Width + 100;   //100で見やすくなるよね。
                        if (listMaxWidth < width)
                        {
                            listMaxWidth = width;
                        }
                        comboCell.Items.Add(item);
                    }
                    //空白ではデフォルトを反映する
                    if (listMaxWidth != 0)
                    {
                        comboCell.DropDownWidth = listMaxWidth;
                    }
                    else
                    {
                        //MinimumWidthが10だからね。
                        comboCell.DropDownWidth = COLUMNS_HEADER_WIDTH;
                    }

                    //表示する項目を設定
                    foreach (string item in strArray)
                    {
                        // Selects the first item whose number before the colon equals the current
                        // value; for list "0: Off,1: On" and value 1, cell 3 becomes "1: On". An
                        // item with no colon makes Substring throw, and the empty catch moves on
                        // to the next item. A number that will not parse ends the search, and with
                        // no match cell 3 keeps its old value.
                        try
                        {
                            string itemValue = item.Substring(0, item.IndexOf(':'));
                            itemValue = itemValue.Trim();
                            int outitemValue = 0;
                            bool ret = Int32.TryParse(itemValue, System.Globalization.NumberStyles.Integer, null, out outitemValue);
                            if (ret == false) break;
                            if (outitemValue == int.Parse(funcCode.getValue().ToString()))
                            {
                                row.Cells[3].Value = item;
                                break;
                            }
                        }
                        catch
                        { }
                    }

                    //データ変化チェック設定
                    row.Cells[20].Value = funcCode.getChangeFlg();

                    //基準値を表示に反映
                    row.Cells[7].Value = int.Parse(funcCode.getDefaltValue().ToString()).ToString();
                    break;
                case 2:     //入力
                    // Cell 3 must be a text box cell here; cell and row.Cells[3] are the same
                    // object, so each pair of writes below sets one cell.
                    DataGridViewTextBoxCell cell = row.Cells[3] as DataGridViewTextBoxCell;
                    if (this.IsHexDisp(funcCode))
                    {
                        double outValue = 0.0;
                        // Hex display needs a value whose text is not "-" and parses as a number.
                        // That value is shown in upper-case hex, so 255 gives "0xFF"; anything
                        // else shows "0x0".
                        if (funcCode.getValue().ToString() != "-" && double.TryParse(funcCode.getValue().ToString(), NumberStyles.Any, null, out outValue) == true)
                        {
                            int value = int.Parse(funcCode.getValue().ToString());
                            cell.Value = "0x" + value.ToString("X");
                        }
                        else
                        {
                            cell.Value = "0x0";
                        }
                        row.Cells[3].Value = cell.Value;
                    }
                    else
                    {

                        // The high byte of the attribute is passed to setDecimal before any
                        // formatting; an attribute of 0x0201 passes 2.
                        funcCode.setDecimal((byte)(funcCode.getZokusei() >> 8));

                        // 32767 (0x7FFF) with a nonzero cancel code is shown as a fixed label
                        // picked by that code; for example 1 or 3 gives "999" and 10 or 16 gives
                        // "Auto". A nonzero code not listed leaves the cell as it was.
                        if (funcCode.getValue() == 32767)
                        {
                            //特別バージョンで0x7FFF
                            if (funcCode.getCancelBitArray() != 0)
                            {
                                if (funcCode.getCancelBitArray() == 1 || funcCode.getCancelBitArray() == 3)
                                {
                                    row.Cells[3].Value = (999).ToString();
                                    cell.Value = (999).ToString();
                                }
                                else if (funcCode.getCancelBitArray() == 4 || funcCode.getCancelBitArray() == 5 || funcCode.getCancelBitArray() == 11 || funcCode.getCancelBitArray() == 12 || funcCode.getCancelBitArray() == 13)
                                {
                                    row.Cells[3].Value = "OFF";
                                    cell.Value = "OFF";
                                }
                                else if (funcCode.getCancelBitArray() == 7)
                                {
                                    row.Cells[3].Value = "Infinit";
                                    cell.Value = "Infinit";
                                }
                                else if (funcCode.getCancelBitArray() == 8)
                                {
                                    row.Cells[3].Value = "Test";
                                    cell.Value = "Test";
                                }
                                else if (funcCode.getCancelBitArray() == 10 || funcCode.getCancelBitArray() == 16)
                                {
                                    row.Cells[3].Value = "Auto";
                                    cell.Value = "Auto";
                                }
                                else if (funcCode.getCancelBitArray() == 15)
                                {
                                    row.Cells[3].Value = "Inherit";
                                    cell.Value = "Inherit";
                                }
                                else if (funcCode.getCancelBitArray() == 17)
                                {
                                    row.Cells[3].Value = "Cont.";
                                    cell.Value = "Cont.";
                                }
                                else if (funcCode.getCancelBitArray() == 18)
                                {
                                    row.Cells[3].Value = "On/Off";
                                    cell.Value = "On/Off";
                                }
                            }
                            else
                            {
                                // With a zero cancel code, 32767 is formatted as an ordinary
                                // number using the entry's data format.
                                row.Cells[3].Value = ToDispString(funcCode.getValue(), funcCode.getDataFormat());
                            }
                        }
                        else if (funcCode.getValue() == 0)
                        {
                            //データ値が0
                            if (funcCode.getCancelBitArray() == 6 || funcCode.getCancelBitArray() == 7 || funcCode.getCancelBitArray() == 8)
                            {
                                //通常
                                row.Cells[3].Value = "OFF";
                                cell.Value = "OFF";
                            }
                            else if (funcCode.getCancelBitArray() == 9 || funcCode.getCancelBitArray() == 10 || funcCode.getCancelBitArray() == 11)
                            {
                                //特別Ｉａｎｈｅｒｉｔ
                                row.Cells[3].Value = "Inherit";
                                cell.Value = "Inherit";
                            }
                            else if (funcCode.getCancelBitArray() == 12)
                            {
                                row.Cells[3].Value = "IntDBR";
                                cell.Value = "IntDBR";
                            }
                            else if (funcCode.getCancelBitArray() == 13)
                            {
                                row.Cells[3].Value = "Decel";
                                cell.Value = "Decel";
                            }
                            else if (funcCode.getCancelBitArray() == 14)
                            {
                                row.Cells[3].Value = "Meas";
                                cell.Value = "Meas";
                            }
                            else
                            {
                                // Value 0 with any other cancel code, including 0, is formatted as
                                // a plain number.
                                cell.Value = ToDispString(funcCode.getValue(), funcCode.getDataFormat());
                            }
                        }
                        else
                        {
                            // Every value other than 0 and 32767 is formatted as a number. The two
                            // special values use separate tables, so code 7 gives "Infinit" at
                            // 32767 but "OFF" at 0.
                            cell.Value = ToDispString(funcCode.getValue(), funcCode.getDataFormat());
                        }
                    }

                    row.Cells[3].Value = cell.Value;
                    //ファンクションコードをenter押し下げたときのために表示内容を持たせておく
                    row.Cells[19].Value = cell.Value;     //2011/06/01
                    row.Cells[20].Value = funcCode.getChangeFlg();
                    // The default goes through ToDataGridString with the entry, unlike the list
                    // case, which shows the default as a plain integer.
                    row.Cells[7].Value = ToDataGridString(funcCode.getDefaltValue(),funcCode);
                    break;
            }

            // Only the first line of the information text goes to column 6; Split always returns
            // at least one element, so cw[0] exists even when there is no newline.
            string[] cw = funcCode.getInfomation().Split('\n');
            row.Cells[6].Value = cw[0];
            // The run-write and read-only flags are narrowed to sbyte before being passed on by
            // row index.
            setDataGrid_RunWrite(row.Index, (sbyte)funcCode.getNoChangableWhileDrivingFlg());
            row.Cells[10].Value = funcCode.getStep().ToString();
            row.Cells[11].Value = funcCode.getUnit();
            row.Cells[14].Value = funcCode.getDataCopy().ToString();

            // Column 15 is written only for a nonzero cancel code; for 0 it keeps whatever it
            // already held.
            if (funcCode.getCancelBitArray().ToString() != "0")
            {
                row.Cells[15].Value = "Yes";
            }

            row.Cells[16].Value = funcCode.getDataFormat().ToString();

            // Sets column 17 and the scaled minimum and maximum in columns 8 and 9, fetching the
            // entry again by row index.
            AddHexFlgToken(row.Index);
            //リードオンリー
            setDataGrid_ReadOnly(row.Index, (sbyte)funcCode.getReadOnlyFlg());

            if (row.Cells[3].Value != null)
            {
                // Current and default values are compared only once column 3 holds something; an
                // unmatched list or unlisted label can leave it null.
                DataGridView_ChangeAsterisk(row.Index, funcCode.getValue(), funcCode.getDefaltValue());
            }

            //行を設定
            if (funcCode.getErrorFlg() == 1)
            {
                // Column 5 gets a message only when the error flag is 1, and an unknown code gives
                // an empty string. Otherwise the column is not touched.
                row.Cells[5].Value = GetErrorMessage((int)funcCode.getErrorCode());
            }
            DataGridView_FontColorChange_Write(row.Index);     //2011/09/15
        }

        //--------------------------------------------------------------------------
        // ファンクションコード一覧(DataGridView)の初期化
        //--------------------------------------------------------------------------
        //
        /// <summary>
        /// データグリッドビューの作成
        /// </summary>
        private void CreateFuncCodeDataGridView()
        {
            API.SuspendUpdate(this.LET_dataGridView);
            API.SuspendUpdate(this.LET_treeView_FuncCode);

            //２０１１／９／８　Gの変数に取得するように改善
            ALRIRIO.Class.CustomColumn aaa = (ALRIRIO.Class.CustomColumn)this.LET_dataGridView.Columns[3];
            // Each row is built from the entry with the same index. Column 3 is a CustomColumn
            // whose template is switched before each Add, so the new row gets a combo cell for
            // list entries and a text cell otherwise. This matches the casts in
            // UpdateFuncCodeDataGridViewRow.
            int budCode = funcCodeCollection.getSizeAllFuncCode();
            // Clearing first means that after the loop row i holds entry i, which other methods
            // rely on when they index both by the same number.
            this.LET_dataGridView.Rows.Clear();
            for (int i = 0; i < budCode; i++)
            {
                WrapFuncCode funcCode = funcCodeCollection.getFuncCode(i);
                // The template must be chosen before Rows.Add, because the added row takes its
                // cell 3 from the template in force at that moment.
                if (funcCode.getEditTypeFlg() == 1)
                {
                    //BIGNEOユーザーレベルでリスト内容が異なるので切り替わるように修正
                    aaa.SetCellTemplate(1);
                }
                else
                {
                    aaa.SetCellTemplate(0);
                }
                this.LET_dataGridView.Rows.Add();
                // Fetched by index right after Add, which works because rows are appended in order
                // onto the empty grid.
                DataGridViewRow gRow = this.LET_dataGridView.Rows[i];
                UpdateFuncCodeDataGridViewRow(gRow, funcCode);
                gRow.Cells[20].Value = funcCode.getChangeFlg();  //2011/0/20 機能スリム化対応
                gRow.Cells[19].Value = gRow.Cells[3].Value;
            }

            // The last row index, as also set by UpdateDataGridViewRowsCount; an empty collection
            // gives -1.
            this.grid_no = budCode - 1;

            API.ResumeUpdate(this.LET_dataGridView);
            API.ResumeUpdate(this.LET_treeView_FuncCode);
        }

        //#endregion 画面処理

        //#region 汎用メソッド
        //--------------------------------------------------------------------------//
        //          DataGridViewのセルにFuncCodeModelの値を設定する                 //
        //--------------------------------------------------------------------------//
        /// <summary>
        /// リード／ライトボタンのバックヤード
        /// </summary>
        /// <param name="tc"></param>
        /// <param name="loopCnt"></param>
        /// <param name="setFlg"></param>
        private void LET_DataGridView_SetValue(DataGridViewTextBoxCell tc, int loopCnt, bool setFlg)
        {
            // Converts entry loopCnt into tc, the caller's text cell, by the same hex, 32767 and 0
            // rules as the text case of UpdateFuncCodeDataGridViewRow. The column 19 copy and the
            // column 20 change flag at the end go to row grid_no, the index set by
            // UpdateDataGridViewRowsCount and CreateFuncCodeDataGridView.
            WrapFuncCode wc = funcCodeCollection.getFuncCode(loopCnt);
            if (IsHexDisp(wc))
            {
                double outValue = 0.0;
                if (wc.getValue().ToString() != "-" &&double.TryParse(wc.getValue().ToString(), NumberStyles.Any, null, out outValue) == true)
                {
                    int value = int.Parse(wc.getValue().ToString());
                    tc.Value = "0x" + value.ToString("X");
                }
                else
                {
                    tc.Value = "0x0";
                }

                // In hex mode, column 3 of the grid is written only when setFlg is true.
                if (setFlg)
                {
                    this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = tc.Value;
                }
            }
            else
            {
                // In the decimal path below, the fixed labels and the formatted 32767 reach the
                // grid whatever setFlg is. The other formatted numbers go only to tc.
                wc.setDecimal((byte)(wc.getZokusei() >> 8));

                    if (wc.getValue() == 32767)
                    {
                        //特別バージョンで0x7FFF
                        if (wc.getCancelBitArray() != 0)
                        {
                            if (wc.getCancelBitArray() == 1 || wc.getCancelBitArray() == 3)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = (999).ToString();
                                tc.Value = (999).ToString();
                            }
                            else if (wc.getCancelBitArray() == 4 || wc.getCancelBitArray() == 5 || wc.getCancelBitArray() == 11 || wc.getCancelBitArray() == 12 || wc.getCancelBitArray() == 13)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "OFF";
                                tc.Value = "OFF";
                            }
                            else if (wc.getCancelBitArray() == 7)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Infinit";
                                tc.Value = "Infinit";
                            }
                            else if (wc.getCancelBitArray() == 8)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Test";
                                tc.Value = "Test";
                            }
                            else if (wc.getCancelBitArray() == 10 || wc.getCancelBitArray() == 16)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Auto";
                                tc.Value = "Auto";
                            }
                            else if (wc.getCancelBitArray() == 15)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Inherit";
                                tc.Value = "Inherit";
                            }
                            else if (wc.getCancelBitArray() == 17)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Cont.";
                                tc.Value = "Cont.";
                            }
                            else if (wc.getCancelBitArray() == 18)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "On/Off";
                                tc.Value = "On/Off";
                            }
                        }
                        else
                        {
                            // Only the grid cell is written here; tc keeps its previous value, and
                            // that value is what is copied into column 19 afterwards.
                            this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = ToDispString(wc.getValue(), wc.getDataFormat());
                        }
                    }
                    else if (wc.getValue() == 0)
                    {
                        //データ値が0
                        if (wc.getCancelBitArray() == 6 || wc.getCancelBitArray() == 7 || wc.getCancelBitArray() == 8)
                        {
                            //通常
                            this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "OFF";
                            tc.Value = "OFF";
                        }
                        else if (wc.getCancelBitArray() == 9 || wc.getCancelBitArray() == 10 || wc.getCancelBitArray() == 11)
                        {
                            //特別Ｉａｎｈｅｒｉｔ
                            this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Inherit";
                            tc.Value = "Inherit";
                        }
                        else if (wc.getCancelBitArray() == 12)
                        {
                            this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "IntDBR";
                            tc.Value = "IntDBR";
                        }
                        else if (wc.getCancelBitArray() == 13)
                        {
                            this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Decel";
                            tc.Value = "Decel";
                        }
                        else if (wc.getCancelBitArray() == 14)
                        {
                            this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = "Meas";
                            tc.Value = "Meas";
                        }
                        else
                        {
                            tc.Value = ToDispString(wc.getValue(), wc.getDataFormat());
                        }
                    }
                    else
                    {
                        tc.Value = ToDispString(wc.getValue(), wc.getDataFormat());
                    }
            }
            //ファンクションコードをenter押し下げたときのために表示内容を持たせておく
            this.LET_dataGridView.Rows[grid_no].Cells[19].Value = tc.Value;
            //
            this.LET_dataGridView.Rows[grid_no].Cells[20].Value = wc.getChangeFlg();  //2011/0/20 機能スリム化対応
        }

        /// <summary>
        /// とりあえず備忘録   2011/09/15
        /// </summary>
        /// <param name="targetRow"></param>
        private void LET_DataGridView_SetDefaultValue(int targetRow)
        {
            // Writes only the default column 7 of row targetRow, using the entry with the same
            // index.
            WrapFuncCode wc = funcCodeCollection.getFuncCode(targetRow);
            if (IsHexDisp(wc))
            {
                double outValue = 0.0;
                // The hex test checks the current value, while the text shown is the default; a
                // default of 16 gives "0x10".
                if (wc.getValue().ToString() != "-" && double.TryParse(wc.getValue().ToString(), NumberStyles.Any, null, out outValue) == true)
                {
                    int value = int.Parse(wc.getDefaltValue().ToString().ToString());
                    this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "0x" + value.ToString("X");
                }
                else
                {
                    this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "0x0";
                }
            }
            else
            {
                //FullFormatの場合は替えたくない
                if (wc.getDefaltValue() == 32767)
                {
                    // In the decimal path only a default of 32767 is written; other defaults leave
                    // column 7 as UpdateFuncCodeDataGridViewRow set it. Each matched cancel code
                    // returns at once, and an unlisted nonzero code falls through to the formatted
                    // number.
                    if (wc.getCancelBitArray() != 0)
                    {
                        if (wc.getCancelBitArray() == 1 || wc.getCancelBitArray() == 3)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = (999).ToString();
                            return;
                        }
                        else if (wc.getCancelBitArray() == 4 || wc.getCancelBitArray() == 5 || wc.getCancelBitArray() == 11 || wc.getCancelBitArray() == 12 || wc.getCancelBitArray() == 13)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "OFF";
                            return;
                        }
                        else if (wc.getCancelBitArray() == 7)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "Infinit";
                            return;
                        }
                        else if (wc.getCancelBitArray() == 8)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "Test";
                            return;
                        }
                        else if (wc.getCancelBitArray() == 10 || wc.getCancelBitArray() == 16)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "Auto";
                            return;
                        }
                        else if (wc.getCancelBitArray() == 15)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "Inherit";
                            return;
                        }
                        else if (wc.getCancelBitArray() == 17)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "Cont.";
                            return;
                        }
                        else if (wc.getCancelBitArray() == 18)
                        {
                            this.LET_dataGridView.Rows[targetRow].Cells[7].Value = "On/Off";
                            return;
                        }
                        this.LET_dataGridView.Rows[targetRow].Cells[7].Value = ToDispString(wc.getDefaltValue(), wc.getDataFormat());

                    }
                    else
                    {
                        this.LET_dataGridView.Rows[targetRow].Cells[7].Value = ToDispString(wc.getDefaltValue(), wc.getDataFormat());
                    }
                }
            }
        }

        //２０１１／９／１４　背景色処理プログラムを機能・整理のためにサブルーチン化

        /// <summary>
        /// 16進表示フラグと最小値・最大値を設定する
        /// </summary>
        private void AddHexFlgToken(int loopCnt)
        {
            
            // Row loopCnt and entry loopCnt are taken to be the same function code, following the
            // order built by CreateFuncCodeDataGridView.
            WrapFuncCode wc = funcCodeCollection.getFuncCode(loopCnt);
            DataGridViewRow dgrView = LET_dataGridView.Rows[loopCnt];
            // "Yes" marks hex display; otherwise the cell is set to an empty string rather than
            // left unchanged.
            dgrView.Cells[17].Value = (IsHexDisp(wc)) ? "Yes" : "";
            //最大値最小値の表示がスケールファクタ
            dgrView.Cells[8].Value = ToDataGridString(wc.getMinValue(), wc);
            // The minimum and maximum pass through ToDataGridString with the entry, just as the
            // default does for text entries.
            dgrView.Cells[9].Value = ToDataGridString(wc.getMaxValue(), wc);
        }

        //#region ドロップダウンリスト対応

        private void DummyNoComboBoxContents(int row)
        {
            // Puts the string "0" into the default, display-copy and change-flag columns of one
            // row. Elsewhere column 20 holds the value of getChangeFlg(), but here it receives
            // text.
            LET_dataGridView.Rows[row].Cells[7].Value = "0";
            LET_dataGridView.Rows[row].Cells[19].Value = "0";
            LET_dataGridView.Rows[row].Cells[20].Value = "0";
        }

        //#endregion ドロップダウンリスト対応

        //#endregion 汎用メソッド
    }
}
