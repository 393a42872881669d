/*
 * Handles the function-code grid: restoring a row's default value, opening the value-entry dialog,
 * deciding whether a row may be edited, and turning numeric values into grid text. Each grid row
 * index maps to a WrapFuncCode in funcCodeCollection, and column 3 of that row shows its set
 * value. After an edit, both the entry and the cell are updated, then the change asterisk and the
 * font color are refreshed from the entry's change and error flags. ToDataGridString chooses a
 * label from the entry's cancel code when the value rounds to CANCEL_VALUE or is zero; otherwise
 * it gives hex or formatted text. Other members set column visibility and font size from settings,
 * and fill the auto-tuning tab with values read through PrdAdaptor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ALRIRIO;
using ALRIRIO.Class;
using ALRIRIO.FormSource.FuncCodeForm.SettingFile;
using ALRIRIO.Properties;

namespace ALRIRIO {
	public partial class FuncCodeForm : Form {

		/// <summary>
		/// データグリッドビューの初期値をファイルから取得
		/// </summary>
		public void LET_SetFactoryValue() {
			// Returns early on no cell, an empty cell or a non-editable row, so no undo entry is
			// saved for a row that will not change.
			if (!ExistCell()) {
				Common.dispWarning(Resources.WarnMsg_NoTargetChangeInitValue);
				return;
			}
			if (LET_dataGridView.CurrentCell.Value == null) return;
			if (!isSetValueChangable()) return;

			// The grid row index is used directly as the index into funcCodeCollection, so rows
			// and entries must stay in the same order.
			WrapFuncCode data = funcCodeCollection.getFuncCode(LET_dataGridView.CurrentCell.RowIndex);
			// Committing the edit in progress first makes column 3 hold its final text before that
			// text is saved for undo.
			LET_dataGridView.EndEdit();

			// Saves the row's display text, value, change flag and error flag before the value is
			// overwritten, so undo can restore the prior state.
			LET_DataGridView_UndoSave(LET_dataGridView.CurrentCell.RowIndex,
				LET_dataGridView.Rows[(int)LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value.ToString(),
				data.getValue(), data.getChangeFlg(), data.getErrorFlg());

			data.setValue(data.getDefaltValue());

			DataGridViewCell targetCell = LET_dataGridView.Rows[(int)LET_dataGridView.CurrentCell.RowIndex].Cells[3];
			// Edit-type 1 rows are combo boxes whose items start with a numeric code. For an item
			// ' 3 : text', splitting on ':' gives ' 3 ', trimming gives '3', and the first
			// space-separated token '3' is compared with the value.
			if (data.getEditTypeFlg() == 1) {
				// Passing the value through int.Parse gives plain integer text; a stored 3 becomes
				// '3' to match item codes.
				string code = int.Parse(data.getValue().ToString()).ToString();
				DataGridViewComboBoxCell cBoxCell = (DataGridViewComboBoxCell)targetCell;
				// If no item's code matches, the cell value is left as it was.
				foreach (string item in cBoxCell.Items) {
					string checkCode = item.Split(':')[0];
					checkCode = checkCode.Trim();
					checkCode = checkCode.Split(' ')[0];
					if (checkCode == code) {
						targetCell.Value = item;
						break;
					}
				}
			} else {
				// Non-combo rows use the shared formatter, so cancel labels and hex display apply
				// here too.
				targetCell.Value = ToDataGridString(data.getValue(), data);
			}

			DataGridView_ChangeAsterisk((int)LET_dataGridView.CurrentCell.RowIndex, data.getValue(), data.getDefaltValue());
			DataGridView_FontColorChange((int)LET_dataGridView.CurrentCell.RowIndex);
			DataGridView_ChangeAsterisk((int)LET_dataGridView.CurrentCell.RowIndex, data.getValue(), data.getDefaltValue());

			//kW/HPスイッチ
			if (data.IsKwHpTriggerCode()) UpdateAllFuncCodeDataGridView(data.getCode());
		}

		#region DataGriodView関連

		/// <summary>
		/// 変更された機能コードを抽出
		/// </summary>
		/// <returns>変更されていればtrue</returns>
		private bool LET_dataGridView_CheckChangeValue() {
			// Scans rows 0 through grid_no inclusive, so grid_no is the last index, not a count.
			// Returns true on the first entry whose change flag is 1.
			for (int i = 0; i < (grid_no + 1); i++) {
				if (funcCodeCollection.getFuncCode(i).getChangeFlg() == 1) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 機能コード書き込み時のフォントカラー変更
		/// </summary>
		/// <param name="row_no">機能コードリストの行インデックス</param>
		private void DataGridView_FontColorChange_Write(int row_no) {
			WrapFuncCode data = funcCodeCollection.getFuncCode(row_no);
			// The error flag takes priority: an error shows the ARGB 0,255,0,255 color, a change
			// alone shows blue, and neither shows black. Any other flag combination leaves the
			// color as it is.
			if (data.getChangeFlg() == 0 && data.getErrorFlg() == 0) {
				LET_dataGridView.Rows[(int)row_no].Cells[3].Style.ForeColor = Color.Black;
			} else if (data.getErrorFlg() == 1) {
				LET_dataGridView.Rows[(int)row_no].Cells[3].Style.ForeColor = Color.FromArgb(0, 255, 0, 255);
			} else if (data.getChangeFlg() == 1) {
				LET_dataGridView.Rows[(int)row_no].Cells[3].Style.ForeColor = Color.Blue;
			}
		}

		/// <summary>
		/// セル編集時のフォントカラー変更
		/// </summary>
		/// <param name="row_no">機能コードリストの行インデックス</param>
		private void DataGridView_FontColorChange(int row_no) {
			WrapFuncCode data = funcCodeCollection.getFuncCode(row_no);
			int flg = 0;

			// A row with no displayed value is left untouched, including its change flag.
			if (LET_dataGridView.Rows[(int)row_no].Cells[3].Value == null) return;

			// The row counts as changed when column 3's text differs from column 19's, or when
			// column 20 holds '1'. Columns 19 and 20 must be non-null here, or ToString throws.
			if (LET_dataGridView.Rows[(int)row_no].Cells[3].Value.ToString() != (LET_dataGridView.Rows[(int)row_no].Cells[19].Value.ToString())) flg = 1;
			else if (LET_dataGridView.Rows[(int)row_no].Cells[20].Value.ToString() == "1") flg = 1;
			else flg = 0;

			// The flag is stored on the entry first, because DataGridView_FontColorChange_Write
			// reads it back from the entry.
			data.setChangeFlg(flg);
			DataGridView_FontColorChange_Write(row_no);
		}

		/// <summary>
		/// セット値の変更可否を判定
		/// </summary>
		/// <returns>変更可否</returns>
		private bool isSetValueChangable() {
			// Works on the current row rather than a parameter, so the row being edited must be
			// the one selected.
			int row_no = LET_dataGridView.CurrentRow.Index;
			WrapFuncCode data = funcCodeCollection.getFuncCode(row_no);

			//秘匿機能コードの取り扱い
			if (data.getCommunicationFlg() == 3 && stateSecretFuncSafe != SECRET_FUNCSAFE_STATE.FUNCSAFE) {
				Common.dispWarning(Resources.WarnMsg_ReadOnly);
				return false;
			}
			//変更不可レベル設定機能コードの取り扱い
			if (data.getReadOnlyFlg() == ReadOnlyLevel.CHANGE_DISALLOW) {
				Common.dispWarning(Resources.WarnMsg_ReadOnly);
				return false;
			}
			//チューニング機能機能コードの取り扱い
			if (data.getTuningFlg() == TuningValue.TUNING) {
				Common.dispWarning(Resources.WarnMsg_NoChangableFuncCodeLoader);
				return false;
			}
			//操作機能の取り扱い
			if (data.getOperationCode() == OperationValue.OPERATION) {
				Common.dispWarning(Resources.WarnMsg_NoChangableFuncCode);
				return false;
			}
			//ロック設定機能コードの取り扱い
			if (data.getLockedFlg() == LockedValue.LOCKED) {
				// A locked entry is editable only while the entry with the lock code holds one of
				// its unlock values, compared as ToString text. If no entry has the lock code, the
				// loop ends and the method returns true.
				string lockCode = data.getLockCode();
				foreach (WrapFuncCode temp in funcCodeCollection.getFuncCodes()) {
					if (temp.getCode() != lockCode) continue;
					foreach (double unLockValue in data.getUnLockValue()) {
						if (unLockValue.ToString() == temp.getValue().ToString()) return true;
					}
					Common.dispWarning(Resources.WarnMsg_NoChangableFuncCode);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Opens the numeric entry dialog for a text-box set-value cell and applies the result.
		/// When Click_flg is true, only a current cell in column 3 proceeds.
		/// </summary>
		private void LET_DataGridView_ChangeSetValue(bool Click_flg) {
			int rowIndex;
			bool flg = false;

			if (!ExistCell()) return;

			// The editability warnings are shown only when column 3 is the current column.
			if (LET_dataGridView.CurrentCell.ColumnIndex == 3) {
				if (!isSetValueChangable()) return;
			}

			rowIndex = LET_dataGridView.CurrentCell.RowIndex;
			WrapFuncCode data = funcCodeCollection.getFuncCode(rowIndex);

			//非表示機能コードの取り扱い
			if (data.getZokusei() == 0) return;

			if (Click_flg) {
				if (LET_dataGridView.CurrentCell.ColumnIndex != 3) return;
			}

			// Rows locked by setDataGrid_ReadOnly and empty current cells are skipped.
			if (LET_dataGridView.Rows[(int)rowIndex].Cells[3].ReadOnly) return;
			if (LET_dataGridView.CurrentCell.Value == null) return;

			// Only text-box cells get the dialog; other cell types, such as the combo boxes of
			// edit-type 1 rows, do nothing here.
			if (LET_dataGridView.Rows[(int)rowIndex].Cells[3].GetType() == typeof(DataGridViewTextBoxCell)) {
				LET_dataGridView.EndEdit();
				DataGridViewTextBoxCell dbc = LET_dataGridView.Rows[(int)rowIndex].Cells[3] as DataGridViewTextBoxCell;
				// A non-empty column 17 puts the dialog in hex mode, and the result is stored as
				// '0x' plus uppercase hex. For example, a dialog result of '255' becomes '0xFF'.
				if (LET_dataGridView.Rows[(int)rowIndex].Cells[17].Value.ToString() != "") flg = true;
				int cancelStr = data.getCancelBitArray();
				// The dialog gets the cell, the hex mode, the cancel code as a byte, the decimal
				// places, the data format, and the collection's max frequency, region and
				// capacity. It is seeded with the same text the grid shows.
				AlmeTo.Dialog_FuncCodeSet dialogSet = new AlmeTo.Dialog_FuncCodeSet(dbc, flg, (byte)cancelStr, (int)data.getDecimal(), data.getDataFormat(), funcCodeCollection.getMaxFrequency(), funcCodeCollection.getRegion(), funcCodeCollection.getCapacityValue(), IsVG7());
				dialogSet.StartPosition = FormStartPosition.CenterParent;
				string coloumVlue = ToDataGridString(data.getValue(), data);
				dialogSet.SetVal(coloumVlue);
				if (dialogSet.ShowDialog() == DialogResult.OK) {
					// The undo entry is saved before the cell text changes, so it records the old
					// display.
					LET_DataGridView_UndoSave(dbc.RowIndex,
						dbc.Value.ToString(),
						data.getValue(),
						data.getChangeFlg(),
						data.getErrorFlg());

					if (flg) {
						dbc.Value = "0x" + int.Parse(dialogSet.GetValue).ToString("X");
					} else {
						dbc.Value = dialogSet.GetValue;
					}
					// undoMember[0] now gets the new cell text, together with the value and flags
					// read before FuncCodeSetData_UpData stores the dialog's number.
					stUndo.undoMember[0].stroldCodeValTmp = LET_dataGridView.CurrentCell.Value.ToString();
					stUndo.undoMember[0].droldCodeValTmp = data.getValue();
					stUndo.undoMember[0].noldChg_Flg = data.getChangeFlg();
					stUndo.undoMember[0].byoldInvWriteflg = data.getErrorFlg();
					FuncCodeSetData_UpData(rowIndex, dialogSet.GetFuncCodeSetData);
				}

				// The asterisk and the color are refreshed even when the dialog was cancelled.
				DataGridView_ChangeAsterisk(rowIndex, data.getValue(), data.getDefaltValue());
				DataGridView_FontColorChange(rowIndex);

				LET_dataGridView.Invalidate();
				// Disposed explicitly, because a form shown with ShowDialog is not disposed when
				// it closes.
				dialogSet.Dispose();
			}
		}

		#endregion

		#region データグリッドビュー初期化関連
		/// <summary>
		/// Writes the default into columns 3 and 7 and clears the change flag; the entry's stored
		/// value is not changed. For combo rows, getListContents is cut at the first '\0' and split
		/// on ','. Each item's leading code is then compared with the default as integers. With no
		/// list contents, neither cell is written.
		/// </summary>
		private void SetFuncCodeFactryValue_Set(int row) {
			WrapFuncCode data = funcCodeCollection.getFuncCode(row);
			if (data.getEditTypeFlg() == 1) {
				string[] Combo_items;
				if (data.getListContents() != "") {
					Combo_items = data.getListContents().Split('\0');
					Combo_items = Combo_items[0].Split(',');
					for (int mm = 0; mm < Combo_items.Length; mm++) {
						string[] Code = Combo_items[mm].Split(':');
						Code[0] = Code[0].Trim();
						Code = Code[0].Split(' ');
						// Both sides go through int.Parse, so each item scanned must start with an
						// integer code and the default must print as a whole number, or
						// FormatException is thrown.
						if (int.Parse(Code[0]) == int.Parse(data.getDefaltValue().ToString())) {
							LET_dataGridView.Rows[(int)row].Cells[3].Value = Combo_items[mm];
							break;
						}
					}
					LET_dataGridView.Rows[(int)row].Cells[7].Value = int.Parse(data.getDefaltValue().ToString()).ToString();
				}
			} else {
				LET_dataGridView.Rows[(int)row].Cells[3].Value = ToDataGridString(data.getDefaltValue(), data);
				LET_dataGridView.Rows[(int)row].Cells[7].Value = LET_dataGridView.Rows[row].Cells[3].Value;
			}
			// Black is set directly here instead of through DataGridView_FontColorChange, matching
			// the change flag cleared on the next line.
			LET_dataGridView.Rows[(int)row].Cells[3].Style.ForeColor = Color.Black;
			data.setChangeFlg(0);
			DataGridView_ChangeAsterisk(row, data.getValue(), data.getDefaltValue());
		}

		/// <summary>
		/// 機能コードデータ更新（取得値）
		/// </summary>
		/// <param name="row">行インデックス</param>
		/// <param name="setVal">取得値</param>
		private void FuncCodeSetData_UpData(int row, Double setVal) {
			// The double is stored through setValue as its ToString text.
			funcCodeCollection.getFuncCode(row).setValue(setVal.ToString());
		}

		#endregion

		#region リードオンリ

		/// <summary>
		/// Change-disallowed entries show 'Yes' in column 13 and make the whole row read-only;
		/// every other level clears both.
		/// </summary>
		private void setDataGrid_ReadOnly(int row, sbyte readOnly) {
			if (readOnly == (sbyte)ReadOnlyLevel.CHANGE_DISALLOW) {
				LET_dataGridView[13, (int)row].Value = "Yes";
				LET_dataGridView.Rows[row].ReadOnly = true;
			} else {
				LET_dataGridView[13, (int)row].Value = "";
				LET_dataGridView.Rows[row].ReadOnly = false;
			}
		}
		#endregion

		#region 運転中変更
		private void setDataGrid_RunWrite(int row, sbyte runWrite) {
			// A runWrite of 0 shows the enabled string; any other value shows the disabled string.
			LET_dataGridView[12, (int)row].Value = (runWrite == 0) ? Resources.Str_Enable : Resources.Str_Disable;
		}
		#endregion

		#region データ表示形式

		/// <summary>
		/// True when d rounds half-up to n: the window runs from n-0.5 inclusive to n+0.5
		/// exclusive. For n = 5, 4.5 matches and 5.5 does not.
		/// </summary>
		private bool isEqualDoubleToInteger(double d, int n) {
			double low = n - 0.5;
			double high = n + 0.5;

			if (low <= d && d < high) return true;
			else return false;

		}
		#region 999取消
		/// <summary>
		/// True only when the value rounds to CANCEL_VALUE and the cancel code is 1 or 3; both
		/// codes also pass is0x7FFFDataFlgUp.
		/// </summary>
		private bool is999Cancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				is999CancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		private bool is999CancelFlgUp(byte cancel) {
			if (cancel == 1 ||
				cancel == 3) {
				return true;
			} else {
				return false;
			}
		}
		#endregion

		#region 無限大取消
		private bool isInfinitCancelFlgUp(byte cancel) {
			if (cancel == 7) return true;
			else return false;
		}
		#endregion

		#region TEST取消
		private bool isTESTCancelFlgUp(byte cancel) {
			if (cancel == 8) return true;
			else return false;
		}
		#endregion

		#region Auto取消
		private bool isAutoCancelFlgUp(byte cancel) {
			if (cancel == 10 ||
				cancel == 16) {
				return true;
			} else {
				return false;
			}
		}
		#endregion

		#region Inherit取消
		private bool isInheritCancelFlgUp(byte cancel) {
			if (cancel == 15) return true;
			else return false;
		}
		#endregion

		#region cont
		private bool isContCancelFlgUp(byte cancel) {
			if (cancel == 17) return true;
			else return false;
		}
		#endregion

		#region on/off
		private bool isOnOffCancelFlgUp(byte cancel) {
			if (cancel == 18) return true;
			else return false;
		}
		#endregion

		#region OFF
		/// <summary>
		/// Codes 4, 5, 11, 12 and 13 mean OFF when the value rounds to CANCEL_VALUE.
		/// </summary>
		private bool isOFFCancelFlgUp(byte cancel) {
			if (cancel == 4 ||
				cancel == 5 ||
				cancel == 11 ||
				cancel == 12 ||
				cancel == 13) {
				return true;
			} else {
				return false;
			}
		}
		#endregion

		#region 0ジャンプ
		/// <summary>
		/// Codes 2, 3 and 5 through 14 let a value of exactly zero be shown as a label.
		/// ToDataGridString maps only 6 to 14 to text.
		/// </summary>
		private bool isZeroJumpFlgUp(byte cancel) {
			if (cancel == 2 ||
				cancel == 3 ||
				cancel == 5 ||
				cancel == 6 ||
				cancel == 7 ||
				cancel == 8 ||
				cancel == 9 ||
				cancel == 10 ||
				cancel == 11 ||
				cancel == 12 ||
				cancel == 13 ||
				cancel == 14) {
				return true;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Codes 6 to 8, the group ToDataGridString shows as 'OFF' for zero.
		/// </summary>
		private bool isZeroJumpFlgUpOff(byte cancel) {
			if (cancel == 6 ||
				cancel == 7 ||
				cancel == 8) {
				return true;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Codes 9 to 11, the group ToDataGridString shows as 'Inherit' for zero.
		/// </summary>
		private bool isZeroJumpFlgUpInherit(byte cancel) {
			if (cancel == 9 ||
				cancel == 10 ||
				cancel == 11) {
				return true;
			} else {
				return false;
			}
		}
		private bool isZeroJumpFlgUpIntdbr(byte cancel) {
			if (cancel == 12) {
				return true;
			} else {
				return false;
			}
		}
		private bool isZeroJumpFlgUpDecel(byte cancel) {
			if (cancel == 13) {
				return true;
			} else {
				return false;
			}
		}
		private bool isZeroJumpFlgUpMeas(byte cancel) {
			if (cancel == 14) {
				return true;
			} else {
				return false;
			}
		}

		#endregion

		#region 0x7FFF取消
		/// <summary>
		/// Every named cancel check requires its code to be in this set. Within 0 to 18, codes 0,
		/// 2, 6, 9 and 14 are excluded, and so is anything above 18.
		/// </summary>
		private bool is0x7FFFDataFlgUp(byte cancel) {
			switch (cancel) {
				case 1:
				case 3:
				case 4:
				case 5:
				case 7:
				case 8:
				case 10:
				case 11:
				case 12:
				case 13:
				case 15:
				case 16:
				case 17:
				case 18:
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// This and the checks after it are true only when the value rounds to CANCEL_VALUE, the
		/// code passes is0x7FFFDataFlgUp, and the code is in that check's own set.
		/// </summary>
		private bool isOFFCancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				isOFFCancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		private bool isInfinitCancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				isInfinitCancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		private bool isTESTCancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				isTESTCancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		private bool isAutoCancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				isAutoCancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		private bool isInheritCancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				isInheritCancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		private bool isContCancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				isContCancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		private bool isOnOffCancel(double value, byte cancel) {
			if (isEqualDoubleToInteger(value, CANCEL_VALUE) &&
				is0x7FFFDataFlgUp(cancel) &&
				isOnOffCancelFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Uses an exact comparison with 0.0, unlike the cancel checks, which allow a ±0.5 window.
		/// </summary>
		private bool isZeroJump(double value, byte cancel) {
			if (value == (double)0 &&
				isZeroJumpFlgUp(cancel)) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// The order of tests matters: CANCEL_VALUE labels first, then zero labels, then hex, then
		/// the data format. Code 7 with a value rounding to CANCEL_VALUE gives 'Infinit', while
		/// code 7 with 0 (when 0 does not round to CANCEL_VALUE) gives 'OFF'. Code 10 gives 'Auto'
		/// and 'Inherit' in those same two cases.
		/// </summary>
		private string ToDataGridString(double value, WrapFuncCode data) {
			if (is999Cancel(value, data.getCancelBitArray())) {
				return "999";
			} else if (isOFFCancel(value, data.getCancelBitArray())) {
				return "OFF";
			} else if (isInfinitCancel(value, data.getCancelBitArray())) {
				return "Infinit";
			} else if (isTESTCancel(value, data.getCancelBitArray())) {
				return "Test";
			} else if (isAutoCancel(value, data.getCancelBitArray())) {
				return "Auto";

			} else if (isInheritCancel(value, data.getCancelBitArray())) {
				return "Inherit";
			} else if (isContCancel(value, data.getCancelBitArray())) {
				return "Cont.";

			} else if (isOnOffCancel(value, data.getCancelBitArray())) {
				return "On/Off";

			} else if (isZeroJump(value, data.getCancelBitArray())) {
				// Codes 2, 3 and 5 pass isZeroJump but have no case here, so they fall through to
				// the numeric formatting below.
				switch (data.getCancelBitArray()) {
					case 6:
					case 7:
					case 8:
						return "OFF";

					case 9:
					case 10:
					case 11:
						return "Inherit";

					case 12:
						return "IntDBR";

					case 13:
						return "Decel";

					case 14:
						return "Meas";
				}
			}
			// IsHexDisp selects Common.ToHex; otherwise the value is formatted by the entry's data
			// format.
			if (IsHexDisp(data))
				return Common.ToHex(value);
			return ToDispString(value, data.getDataFormat());
		}

		#region フラッシュゾクセイ

		/// <summary>
		/// Fills one row's attribute columns (unit, read-only, run-time change, min, max and data
		/// format), but only when the entry's attribute-read flag is nonzero. Min and max go
		/// through ToDataGridString, so cancel labels can appear there too.
		/// </summary>
		private void flashZokuseiRead(int row) {
			WrapFuncCode data = funcCodeCollection.getFuncCode(row);
			if (data.getZokuseiReadFlg() == 0) return;

			LET_dataGridView[11, (int)row].Value = data.getUnit();
			setDataGrid_ReadOnly(row, (sbyte)data.getReadOnlyFlg());
			setDataGrid_RunWrite(row, (sbyte)data.getNoChangableWhileDrivingFlg());
			LET_dataGridView[8, (int)row].Value = ToDataGridString(data.getMinValue(), data);
			LET_dataGridView[9, (int)row].Value = ToDataGridString(data.getMaxValue(), data);
			LET_dataGridView[16, (int)row].Value = data.getDataFormat().ToString();
		}

		#endregion

		#endregion

		#region 印刷
		/// <summary>
		/// Bits 0 through 11 of DispListFlg toggle columns 6 through 17 in order. For example,
		/// 0x005 sets bits 0 and 2, so columns 6 and 8 are shown and columns 7 and 9 to 17 are
		/// hidden.
		/// </summary>
		private void LET_DataGridView_Columns_DispInit() {
			const int LEAST8_BIT_ALL_ZERO = 0;
			int checkBit = DataGridViewSetting.Default.DispListFlg;
			DataGridViewColumnCollection cols = LET_dataGridView.Columns;
			cols[6].Visible = (checkBit & (0x01 << 0)) != LEAST8_BIT_ALL_ZERO;		//機能コード
			cols[7].Visible = (checkBit & (0x01 << 1)) != LEAST8_BIT_ALL_ZERO;		//データ実機値
			cols[8].Visible = (checkBit & (0x01 << 2)) != LEAST8_BIT_ALL_ZERO;		//最小設定値
			cols[9].Visible = (checkBit & (0x01 << 3)) != LEAST8_BIT_ALL_ZERO;		//最大設定値
			cols[10].Visible = (checkBit & (0x01 << 4)) != LEAST8_BIT_ALL_ZERO;
			cols[11].Visible = (checkBit & (0x01 << 5)) != LEAST8_BIT_ALL_ZERO;
			cols[12].Visible = (checkBit & (0x01 << 6)) != LEAST8_BIT_ALL_ZERO;	//非変更可能条件
			cols[13].Visible = (checkBit & (0x01 << 7)) != LEAST8_BIT_ALL_ZERO;	//リードオンリ
			cols[14].Visible = (checkBit & (0x01 << 8)) != LEAST8_BIT_ALL_ZERO;	//アップロード禁止
			cols[15].Visible = (checkBit & (0x01 << 9)) != LEAST8_BIT_ALL_ZERO;	//通信取消
			cols[16].Visible = (checkBit & (0x01 << 10)) != LEAST8_BIT_ALL_ZERO;	//データ形式IL
			cols[17].Visible = (checkBit & (0x01 << 11)) != LEAST8_BIT_ALL_ZERO;
		}

		private void LET_DataGridView_Print_Init() {
			// The print setting is kept in byPrintFlg as 1 or 0.
			byPrintFlg = DataGridViewSetting.Default.Flg_Print ? (byte)1 : (byte)0;
		}

		#endregion

		#region 共通
		/// <summary>
		/// Leaving this empty skips the base background fill, so the form's background is not
		/// erased before painting.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
			// 背景塗りつぶし処理をキャンセルする
		}

		#endregion

		#region ツールバー
		#region フォントサイズ

		/// <summary>
		/// Lets the user pick a grid font, then recomputes column widths, header and row heights,
		/// and combo drop-down widths for that font.
		/// </summary>
		public void LET_DataGridView_SetFontSize() {
			//*フォントを選択
			FontDialog setFont = new FontDialog();
			setFont.Font = LET_dataGridView.Font;
			// Cancel leaves the font and the layout unchanged.
			if (setFont.ShowDialog() == DialogResult.Cancel) {
				setFont.Dispose();
				return;
			}
			LET_dataGridView.Font = new Font(setFont.Font, setFont.Font.Style);
			setFont.Dispose();

			//***列ヘッダの幅を確認
			string test;
			Size result;
			int width = 0;
			//各列のヘッダ文字のサイズを確認
			for (int i = 0; i < (int)LET_dataGridView.ColumnCount; i++) {
				test = LET_dataGridView.Columns[i].HeaderText;
				result = TextRenderer.MeasureText(test, LET_dataGridView.Font);
				// Each column width is replaced by its header text width plus
				// COLUMNS_HEADER_WIDTH, discarding any width set earlier.
				width = result.Width + COLUMNS_HEADER_WIDTH;
				//Columns[i].WidthにHeaderText長を代入
				LET_dataGridView.Columns[i].Width = width;
			}

			//***データグリッドビューのヘッダの高さを変更する
			test = LET_dataGridView.Columns[0].HeaderText;
			result = TextRenderer.MeasureText(test, LET_dataGridView.Font);
			// The header height and every row height come from column 0's header text height plus
			// 7.
			LET_dataGridView.ColumnHeadersHeight = result.Height + 7;
			// Rows are walked by entry count, so the grid must have at least getSizeAllFuncCode
			// rows.
			for (int i = 0; (int)i < funcCodeCollection.getSizeAllFuncCode(); i++) {
				WrapFuncCode data = funcCodeCollection.getFuncCode(i);
				LET_dataGridView.Rows[i].Height = result.Height + 7;
				if (data.getEditTypeFlg() == 1) {
					DataGridViewComboBoxCell cell = LET_dataGridView.Rows[i].Cells[3] as DataGridViewComboBoxCell;
					// Combo rows with no list contents go to DummyNoComboBoxContents and keep
					// their drop-down width.
					if (data.getListContents() == "") {
						DummyNoComboBoxContents(i);
						continue;
					}
					int max = 0;
					string[] comboTargetString;
					comboTargetString = data.getListContents().Split('\0')[0].Split(',');
					foreach (string combo_Target_gettemp in comboTargetString) {
						Size comboFontSize = TextRenderer.MeasureText(combo_Target_gettemp, LET_dataGridView.Font);
						// An item updates max when its width plus COMBO_CHECK_SIZE exceeds max;
						// max then becomes that width plus COMBO_VISIBLE_SIZE.
						if (max < (comboFontSize.Width + COMBO_CHECK_SIZE)) {
							max = comboFontSize.Width + COMBO_VISIBLE_SIZE;
						}
					}
					cell.DropDownWidth = max;
				}
			}
		}
		#endregion
		#endregion

		#region 機能コード周辺

		public void ClearErrorCode(object sender, EventArgs e) {
			// Clears the errors in the collection, then recomputes the change flag and color of
			// each row that has an entry. The loop stops at the first row past the entry count.
			funcCodeCollection.clearError();
			int dataGridSize = funcCodeCollection.getSizeAllFuncCode();
			foreach (DataGridViewRow row in LET_dataGridView.Rows) {
				if (dataGridSize <= row.Index) break;
				DataGridView_FontColorChange(row.Index);
			}
		}

		/// <summary>
		/// Finds the first row whose column 1 text equals formatStr and sets its column 3. On
		/// success, the entry at CODE_VG_MODE receives value, row i is refreshed, and the tree is
		/// rebuilt, selected at its first node, expanded and filtered again. Returns false when no
		/// row or no combo item matches.
		/// </summary>
		public bool SetFuncCodeValue(string formatStr, string value) {
			Cursor.Current = Cursors.WaitCursor;//カーソルを砂時計にする
			bool result = false;
			int i = 0;
			for (; i < (int)grid_no + 1; i++) {
				// Column 1 must be non-null in every row scanned up to grid_no.
				if (formatStr == LET_dataGridView.Rows[i].Cells[1].Value.ToString()) {
					string typeGetText = LET_dataGridView.Rows[i].Cells[3].GetType().ToString();
					// The runtime type is matched by its full name, so only an exact
					// DataGridViewTextBoxCell takes this branch. Every other cell is cast to
					// DataGridViewCustomComboBoxCell.
					if (typeGetText == "System.Windows.Forms.DataGridViewTextBoxCell") {
						LET_dataGridView.Rows[i].Cells[3].Value = value;
						result = true;
						break;
					} else {
						DataGridViewCustomComboBoxCell tempItems = (DataGridViewCustomComboBoxCell)LET_dataGridView.Rows[i].Cells[3];
						for (int j = 0; j < tempItems.Items.Count; j++) {
							string selObj = tempItems.Items[j].ToString();
							string[] Code = selObj.Split(' ');
							// There is no break after a match, so if several items share the
							// leading token, the last one stays selected.
							if (value == Code[0]) {
								tempItems.Value = selObj;
								result = true;
							}
						}
						// The loop stops at the first matching row even when no item matched,
						// which leaves result false.
						break;
					}
				}
			}
			// i still holds the matched row because the loop exited through break.
			if (result) {
				WrapFuncCode data = funcCodeCollection.getFuncCode(CODE_VG_MODE);
				data.setValue(value);
				DataGridView_ChangeAsterisk(i, data.getValue(), data.getDefaltValue());

				DataGridView_FontColorChange(i);

				LET_MakeTree_GroupNode();
				LET_MakeTree_CommNode();
				LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];
				LET_treeView_FuncCode.Focus();
				LET_treeView_FuncCode.ExpandAll();
				FilterAllList();
			}
			Cursor.Current = Cursors.Default;//カーソルを戻す
			return result;
		}
		#endregion

		#region クレーン自動チューニング

		/// <summary>
		/// Loads auto-tuning data for the current model and copies model, capacity, region and max
		/// frequency into autoInfo. It then fills the operation caption, the choice list and the
		/// parameter caption. A nonzero InitData result shows an error and returns before the view
		/// is set, although the four properties are already assigned.
		/// </summary>
		private void InitAoutTuningTub() {
			const int ERROR_INIT = 0;

			int ret = autoInfo.InitData(nKisyu, funcCodeCollection.isFileSwitchTargetStatus());
			autoInfo.Model = (ushort)funcCodeCollection.getModelCode();
			autoInfo.Capacity = funcCodeCollection.getCapacity();
			autoInfo.Region = (ushort)funcCodeCollection.getRegion();
			autoInfo.MaxFrequency = (ushort)funcCodeCollection.getMaxFrequency();

			if (ret != ERROR_INIT) {
				Common.dispError(Resources.WarnMsg_AutoTuningFailedInit);//自動チューニング情報ファイルの初期化に失敗しました
				return;
			}

			//View設定
			ATT_label_OperationSelect.Text = autoInfo.TuningModeCaption;
			ATT_comboBox_OperationSelect.Items.Clear();
			string[] selectList = autoInfo.GetTuningSelectList();
			foreach (string value in selectList) {
				ATT_comboBox_OperationSelect.Items.Add(value);
			}
			// The first choice is selected only when the list is non-empty, because setting
			// SelectedIndex 0 on an empty combo box throws.
			if (ATT_comboBox_OperationSelect.Items.Count > 0) {
				ATT_comboBox_OperationSelect.SelectedIndex = 0;
			}
			ATT_groupBox_MotorConstant.Text = autoInfo.TuningParamCaption;
		}

		private void ATT_ShowAutoTuningItem(AutoTuningSettingItem[] tuningItem) {
			// tuningItem must hold at least five entries; indices 0 to 4 fill the number,
			// capacity, current, frequency and voltage boxes.
			ATT_textBox_Number.Text = ATT_GetInvFuncCodeValue(tuningItem[0].FunctionCode, tuningItem[0].DataFormat);
			ATT_textBox_Capacity.Text = ATT_GetInvFuncCodeValue(tuningItem[1].FunctionCode, tuningItem[1].DataFormat);
			ATT_textBox_Current.Text = ATT_GetInvFuncCodeValue(tuningItem[2].FunctionCode, tuningItem[2].DataFormat);
			ATT_textBox_Frequency.Text = ATT_GetInvFuncCodeValue(tuningItem[3].FunctionCode, tuningItem[3].DataFormat);
			ATT_textBox_Voltage.Text = ATT_GetInvFuncCodeValue(tuningItem[4].FunctionCode, tuningItem[4].DataFormat);
		}

		/// <summary>
		/// 自動チューニング参照情報の「モータ容量(kWで表示)」「モータ容量(HPで表示)」のラベル名を更新
		/// </summary>
		/// <param name="tuningItem"></param>
		private void ATT_UpdateMotorCapacityUnit(short sKyoku, AutoTuningSettingItem[] tuningItem) {

			// Only these four labels take part, and the loop stops at whichever is shorter,
			// tuningItem or this list.
			List<Label> lblControls = new List<Label>();
			lblControls.Add(ATT_label2_Number);
			lblControls.Add(ATT_label2_Capacity);
			lblControls.Add(ATT_label2_Current);
			lblControls.Add(ATT_label2_Frequency);

			// 各項目の「kW/HPスイッチ機能コード」（CHFxx/CHYxx）の値
			Dictionary<string, ushort> dicTriggerValue = new Dictionary<string, ushort>();

			// nKisyu is mapped through API.ToKisyuApply before the kW/HP lookups.
			int iKisyu = API.ToKisyuApply(nKisyu);
			for (int i = 0; i < tuningItem.Length && i < lblControls.Count; i++) {
				// 「kW/HPスイッチ機能コード」を持つ項目
				if (WrapFuncCode.IsKwHpSwitchCode(iKisyu, tuningItem[i].FunctionCode)) {
					// 各項目に対応した「kW/HPスイッチ機能コード」
					string strTriggerCode = WrapFuncCode.GetKwHpTriggerCode(iKisyu, tuningItem[i].FunctionCode);

					if (!string.IsNullOrEmpty(strTriggerCode)) {
						// 「kW/HPスイッチ機能コード」値の取得
						if (!dicTriggerValue.ContainsKey(strTriggerCode)) {
							// Each trigger code is read from the device at most once per
							// successful read and cached in dicTriggerValue. A failed read is
							// swallowed and adds no entry, so that label keeps its text, and a
							// later item with the same code tries the read again.
							try {
								dicTriggerValue[strTriggerCode] = PrdAdaptor.ReadFuncCode(sKyoku, strTriggerCode);
							} catch {
								// 見る機能コード値の取得に失敗したとき
								// ラベルの単位のkWもしくはHPの切り替えは行われない
							}
						}

						// 切り替え処理
						if (dicTriggerValue.ContainsKey(strTriggerCode)) {
							ATT_UpdateMotorCapacityUnit(lblControls[i], strTriggerCode, dicTriggerValue[strTriggerCode]);
						}
					}
				}
			}
		}

		/// <summary>
		/// 自動チューニング参照情報の「モータ容量(kWで表示)」「モータ容量(HPで表示)」のラベル名を更新
		/// </summary>
		/// <param name="tuningItem"></param>
		private void ATT_UpdateMotorCapacityUnit(Label lblControl, string strTriggerCode, ushort usTriggerValue) {
			string strUnit = string.Empty;
			// The label changes only when GetKwHpDisplayUnit returns true, with the unit text
			// returned through the ref parameter. The model comes from
			// funcCodeCollection.getKisyuCode().
			if (WrapFuncCode.GetKwHpDisplayUnit((int)funcCodeCollection.getKisyuCode(), strTriggerCode, (double)usTriggerValue, ref strUnit)) {
				lblControl.Text = strUnit;
			}
		}

		/// <summary>
		/// With flg false, a row is appended for each named item, holding its name, its current
		/// value and an empty column 2. With flg true, the existing rows are reused and only column
		/// 2 is filled, so those rows must already exist. Items lacking a name or a code are
		/// skipped and do not advance row.
		/// </summary>
		private void ATT_ShowAutoTuningResult(AutoTuningSettingItem[] tuningResult, bool flg) {
			int row = 0;
			for (int i = 0; i < tuningResult.Length; i++) {
				string fc = tuningResult[i].FunctionCode;
				if (tuningResult[i].FunctionName != "" && fc != "") {
					string text = ATT_GetInvFuncCodeValue(fc, tuningResult[i].DataFormat);
					string attribute = tuningResult[i].FunctionName;
					if (!flg) {
						ATT_dataGridView.Rows.Add();
						ATT_dataGridView.Rows[row].Cells[0].Value = attribute;
						ATT_dataGridView.Rows[row].Cells[1].Value = text;
						ATT_dataGridView.Rows[row].Cells[2].Value = null;
					} else {
						ATT_dataGridView.Rows[row].Cells[2].Value = text;
					}
					row++;

				}
			}
		}

		/// <summary>
		/// Returns false with a warning when IsSameModelAsInverter returns false, or with a
		/// different warning when it throws.
		/// </summary>
		private bool ATT_IsCheckModel() {
			try {
				if (!funcCodeCollection.IsSameModelAsInverter()) {
					Common.dispWarning(Resources.WarnMsg_DifferentInvModel);
					return false;
				}
			} catch {
				Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
				return false;
			}

			//OK
			return true;
		}

		private void ATT_tabPage_Enter(object sender, EventArgs e) {
		}

		private void ATT_tabPage_Leave(object sender, EventArgs e) {
		}

		/// <summary>
		/// Reads the code's raw value at PrdAdaptor.ReadKyoku() and formats it through autoInfo. A
		/// failed read returns null, and an empty code formats 0.
		/// </summary>
		private string ATT_GetInvFuncCodeValue(string fc, ushort format) {
			ushort readValue = 0;
			if (fc != "") {
				try {
					readValue = PrdAdaptor.ReadFuncCode(PrdAdaptor.ReadKyoku(), fc);
				} catch {
					return null;
				}
			}
			return autoInfo.ToDataFormatString(readValue, format);
		}
		#endregion

	}
}
