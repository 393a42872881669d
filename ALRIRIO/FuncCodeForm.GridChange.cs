/*
 * Builds and refreshes rows of LET_dataGridView from WrapFuncCode entries.
 * Change_FuncCodeDataGridView appends one row per entry. It first switches the value column's cell
 * template by edit type, then fills the value and base cells from a comma-separated option list,
 * from hex text, from a keyword chosen by getCancelBitArray, or from ToDispString. It also fills
 * the name, step, unit, flags and limit columns and marks changed values with an asterisk and a
 * font colour. FIT_Change_VoltCapa_Set_DataGridView has funcCodeCollection rework its definition
 * data for the current model, voltage and capacity, then calls FIT_UpLoad_DataGridView. That
 * method walks rows 0 to grid_no against collection entries of the same index and rewrites only
 * the value-related cells. Both paths rely on row i of the grid holding collection entry i.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ALRIRIO.Class;

namespace ALRIRIO
{
    /// <summary>
    /// 関数コードフォーム
    /// </summary>
    public partial class FuncCodeForm : Form
    {
        #region プロパティの設定
        /// <summary>
        /// 読み込んだファイル名の文字列をセット
        /// </summary>
        public string FileNameStr
        {
            // Write-only: the string is stored in _fileNameStr as given, with no null or empty
            // check, and there is no getter.
            set { _fileNameStr = value; }
        }
        /// <summary>
        /// 機種の文字列をセット
        /// </summary>
        public string InvModelStr
        {
            // Stores the value in _invModelStr unchanged; like the other properties in this region
            // it is set-only.
            set { _invModelStr = value; }
        }
        /// <summary>
        /// 機種が異なると表示の文字列をセット
        /// </summary>
        public string InvModelCompStr
        {
            set { _invModelCompStr = value; }
        }
        /// <summary>
        /// 関数コード定義ファイル文字列をセット
        /// </summary>
        public string DefinitionFileStr
        {
            set { _definitionFileStr = value; }
        }
        /// <summary>
        /// 該当コード読込可の文字列をセット
        /// </summary>
        public string ReadDataStr
        {
            set { _readDataStr = value; }
        }
        /// <summary>
        /// No.の文字列をセット
        /// </summary>
        public string FNoStr
        {
            set { _fNoStr = value; }
        }
        /// <summary>
        /// 機能.コード名称の文字列をセット
        /// </summary>
        public string FunctionCodeNameStr
        {
            set { _functionCodeNameStr = value; }
        }
        /// <summary>
        /// 設定値の文字列をセット
        /// </summary>
        public string SetValueStr
        {
            set { _setValueStr = value; }
        }
        /// <summary>
        /// 初期設定の文字列をセット
        /// </summary>
        public string FactorySettingStr
        {
            set { _factorySettingStr = value; }
        }
        /// <summary>
        /// ソース元の文字列をセット
        /// </summary>
        public string SourceStr
        {
            set { _sourceStr = value; }
        }
        /// <summary>
        /// 設定先の文字列をセット
        /// </summary>
        public string DestinationStr
        {
            set { _destinationStr = value; }
        }
        /// <summary>
        /// コメントの文字列をセット
        /// </summary>
        public string CommentStr
        {
            // Last of the set-only string properties; each one only copies its value into the
            // matching underscore field.
            set { _commentStr = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 関数コードデータをDataGridControlに格納
        /// </summary>
        private void Change_FuncCodeDataGridView(ref WrapFuncCode tmpstParaMem, int loopCnt)
        {
            // Value column cast with 'as', so it is null if that column is not a CustomColumn.
            CustomColumn cstCol;

            // The template is switched before Rows.Add so that the value cell of the new row has
            // the type the switch below casts to: a combo cell for edit type 1 and a text box cell
            // otherwise.
            cstCol = LET_dataGridView.Columns[(int)dgvParameterCol.dgvdefaltVal] as CustomColumn;

            // Edit type 1 uses template 1 and every other edit type uses template 0, matching the
            // combo and text branches further down.
            if (tmpstParaMem.getEditTypeFlg() == 1)
            {
                cstCol.SetCellTemplate(1);

            }
            else
            {
                cstCol.SetCellTemplate(0);
            }

            //最終行に行を挿入
            int rowNum = LET_dataGridView.Rows.Add();
            //初期化
            LET_dataGridView.Rows[rowNum].Cells[(int)dgcStatus.dgcStatusText].Value = "";

            //関数コードをセット
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvcode].Value = tmpstParaMem.getCode();
            //名称とデフォルト値をセットする
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvadjustmentVal].Value = tmpstParaMem.getName();
            
            // nLongData is reused further down as the running index into the option list; its
            // start value does not reach any cell.
            int nLongData = 1;

            //編集フラグによってセルの種類を選別
            switch (tmpstParaMem.getEditTypeFlg())
            {
                //選択項目
                case 1:
                    {
                        // nBoxWidth holds the widest option width found so far plus a margin, and
                        // it stays 0 if no option is added.
                        int nBoxWidth = 0;
                        Size size;

                        DataGridViewComboBoxCell comboRecord = LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvdefaltVal]
                                                                                                as DataGridViewComboBoxCell;
                        //ドロップダウンリストに変更
                        comboRecord.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                        // Reset here so each combo row starts its own count.
                        nLongData = 1;
                        // An empty option string goes to DummyNoComboBoxContents. In that case the
                        // value, dgvtest1 and dgvBaseVal cells of this row are left unset.
                        if (tmpstParaMem.getListContents() == "")
                        {
                            DummyNoComboBoxContents(rowNum);
                        }
                        else
                        {
                            // Only the text before the first NUL character is used, and it is
                            // split on commas, for example "0: Stop,1: Run\0rest" gives "0: Stop"
                            // and "1: Run".
                            string[] strTmpSum = tmpstParaMem.getListContents().Split('\0');
                            strTmpSum = strTmpSum[0].Split(',');

                            // Restarted at 0 so it walks the split items from the first one.
                            nLongData = 0;
                            while (nLongData < strTmpSum.Length)
                            {
                                // Adding stops at the first empty item, so "0: A,,1: B" adds only
                                // "0: A". A trailing comma ends the list in the same way.
                                if (strTmpSum[nLongData] == "") break;

                                // フォントを取得した文字列のサイズに合わせる
                                size = TextRenderer.MeasureText(strTmpSum[nLongData], LET_dataGridView.Font);
                                // An item widens the dropdown only when its measured width plus
                                // COMBO_CHECK_SIZE exceeds the current width. The stored width
                                // then adds COMBO_VISIBLE_SIZE to the measured text width.
                                if (nBoxWidth < size.Width + COMBO_CHECK_SIZE)
                                {
                                    nBoxWidth = size.Width + COMBO_VISIBLE_SIZE;
                                }

                                //ドロップダウンリストにitemを追加
                                comboRecord.Items.Add(strTmpSum[nLongData]);
                                nLongData++;
                            }
                            // The width is still 0 only when the very first item was empty, so no
                            // item was added and the column header width is used instead.
                            if (nBoxWidth != 0)
                            {
                                comboRecord.DropDownWidth = nBoxWidth;      //ドロップダウンリストの表示域を広げる
                            }
                            else
                            {
                                comboRecord.DropDownWidth = COLUMNS_HEADER_WIDTH;           //列の幅
                            }

                            //ドロップダウンリストのループ
                            for (int i = 0; i < strTmpSum.Length; i++)
                            {
                                // Each option's leading number is taken from the text before ':',
                                // trimmed, then cut at the first space. For example, "12 : Fast"
                                // gives "12", and an item with no leading integer is skipped.
                                int nTemp = 0;
                                string[] strLarge = strTmpSum[i].Split(':');
                                strLarge[0] = strLarge[0].Trim();
                                strLarge = strLarge[0].Split(' ');
                                if (int.TryParse(strLarge[0], out nTemp))
                                {
                                    // The first option whose number equals the current value
                                    // becomes the cell's value, using the full item text such as
                                    // "1: Run". If nothing matches, the cell stays unset.
                                    if (int.Parse(strLarge[0]) == int.Parse(tmpstParaMem.getValue().ToString()))
                                    {
                                        LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = strTmpSum[i];
                                        break;
                                    }
                                }
                            }
                            //ドロップダウンリストにデフォルト値を格納
                            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvtest1].Value = LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvdefaltVal].Value;

                            // The base cell gets the default as a plain integer string, for
                            // example "2", not the matching option text.
                            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvBaseVal].Value = int.Parse(tmpstParaMem.getDefaltValue().ToString()).ToString();
                        }
                        // Leaves the combo case; the columns common to all rows are filled after
                        // the switch.
                        break;
                    }
                //設定項目
                case 2:
                    {
                        // Text cell of the new row, used by the hex and plain-number paths. The
                        // keyword path writes through the Rows indexer instead.
                        DataGridViewTextBoxCell textRecord = LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvdefaltVal]
                                                                                        as DataGridViewTextBoxCell;
                        double dTemp;

                        // IsHexDisp selects hex text, which skips the decimal setup and the
                        // keyword table below.
                        if (IsHexDisp(tmpstParaMem))
                        {
                            // A value whose text is "-" is shown as "0x0".
                            if (tmpstParaMem.getValue().ToString() != "-")
                            {
                                // The text is checked with double.TryParse and then converted with
                                // int.Parse. For example, 255 becomes "0xFF", and text that fails
                                // the check becomes "0x0".
                                if (double.TryParse(tmpstParaMem.getValue().ToString(), NumberStyles.Any, null, out dTemp) == true)
                                {
                                    int tmp = int.Parse(tmpstParaMem.getValue().ToString().ToString());
                                    textRecord.Value = "0x" + tmp.ToString("X");
                                }
                                else
                                {
                                    textRecord.Value = "0x0";
                                }
                            }
                            else
                            {
                                textRecord.Value = "0x0";
                            }
                        }
                        else
                        {
                            //設定値の小数点セット
                            tmpstParaMem.setDecimal((byte)(tmpstParaMem.getZokusei() >> 8));

                            // PgDn/PgUpのBIN選択可
                            if (tmpstParaMem.getValue() == 32767)
                            {
                                // A value of 32767 is shown as a keyword picked by
                                // getCancelBitArray: 1 or 3 give "999", 4, 5 and 11 to 13 give
                                // "OFF", 7 "Infinit", 8 "Test", 10 or 16 "Auto", 15 "Inherit", 17
                                // "Cont." and 18 "On/Off". Any other array value falls back to
                                // ToDispString.
                                if (tmpstParaMem.getCancelBitArray() == 1 || tmpstParaMem.getCancelBitArray() == 3)
                                {
                                    // CheckCancelBit(ref stParaMem) = 0, 6, 9 のとき何もしない
                                    if (tmpstParaMem.getCancelBitArray() == 1 || tmpstParaMem.getCancelBitArray() == 3)
                                    {
                                        // Written through rowNum, the row just added.
                                        LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "999";
                                    }
                                }
                                else
                                {
                                    // Reached for a value of 32767 when the cancel bit array is
                                    // neither 1 nor 3.
                                    if (tmpstParaMem.getCancelBitArray() == 4 || tmpstParaMem.getCancelBitArray() == 5 ||
                                        tmpstParaMem.getCancelBitArray() == 11 || tmpstParaMem.getCancelBitArray() == 12 || tmpstParaMem.getCancelBitArray() == 13)
                                    {
                                        LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "OFF";    // 111202新機能で bit4 を o-FF->Force-12 変更
                                    }
                                    else if (tmpstParaMem.getCancelBitArray() == 7)
                                    {
                                        // This and the following keyword cells are addressed by
                                        // loopCnt rather than rowNum, so they land on the new row
                                        // only when loopCnt equals the index of that row.
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Infinit";
                                    }
                                    else if (tmpstParaMem.getCancelBitArray() == 8)
                                    {
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Test";
                                    }
                                    else if (tmpstParaMem.getCancelBitArray() == 10 || tmpstParaMem.getCancelBitArray() == 16)
                                    {
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Auto";
                                    }
                                    else if (tmpstParaMem.getCancelBitArray() == 15)
                                    {
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Inherit";
                                    }
                                    else if (tmpstParaMem.getCancelBitArray() == 17)
                                    {
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Cont.";
                                    }
                                    else if (tmpstParaMem.getCancelBitArray() == 18)
                                    {
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "On/Off";
                                    }
                                    else
                                    {
                                        // No keyword applies, so 32767 is formatted like any other
                                        // number using the entry's data format.
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = ToDispString(tmpstParaMem.getValue(), tmpstParaMem.getDataFormat());
                                    }
                                }
                            }
                            else
                            {
                                // Every value other than 32767 is formatted by ToDispString with
                                // the entry's data format, after setDecimal has taken the decimal
                                // setting from the high byte of getZokusei.
                                textRecord.Value = ToDispString(tmpstParaMem.getValue(), tmpstParaMem.getDataFormat());
                            }
                        }

                        //ドロップダウンリストにデフォルト値を格納
                        LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvtest1].Value = LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvdefaltVal].Value;

                        //------------------------------
                        if (IsHexDisp(tmpstParaMem))
                        {
                            // The default value goes through the same hex rules as the current
                            // value; the result is collected here before it is written.
                            string stringUnit = "";

                            // As for the current value, "-" or non-numeric text becomes "0x0"; for
                            // example, a default of 16 becomes "0x10".
                            if (tmpstParaMem.getDefaltValue().ToString() != "-")
                            {

                                if (double.TryParse(tmpstParaMem.getDefaltValue().ToString(), NumberStyles.Any, null, out dTemp) == true)
                                {
                                    int tmp = int.Parse(tmpstParaMem.getDefaltValue().ToString().ToString());
                                    stringUnit = "0x" + tmp.ToString("X");
                                }
                                else
                                {
                                    stringUnit = "0x0";
                                }
                            }
                            else
                            {
                                stringUnit = "0x0";
                            }
                            // The hex default is written to dgvBaseVal of row loopCnt.
                            LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = stringUnit;
                        }
                        else
                        {
                            // PgDn/PgUpのBIN選択可
                            if (tmpstParaMem.getDefaltValue() == 32767)
                            {
                                // The default of 32767 is handled with the same keyword table as
                                // the current value, but written to dgvBaseVal.
                                if (tmpstParaMem.getCancelBitArray() == 1 || tmpstParaMem.getCancelBitArray() == 3)
                                {
                                    // CheckCancelBit(ref stParaMem) = 0, 6, 9 のとき何もしない
                                    if (tmpstParaMem.getCancelBitArray() == 1 || tmpstParaMem.getCancelBitArray() == 3)
                                    {
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "999";
                                    }
                                }
                                else
                                {
                                    if (tmpstParaMem.getCancelBitArray() == 4 || tmpstParaMem.getCancelBitArray() == 5 ||
                                        tmpstParaMem.getCancelBitArray() == 11 || tmpstParaMem.getCancelBitArray() == 12 || tmpstParaMem.getCancelBitArray() == 13)
                                    {
                                        // Array values 4, 5, 11, 12 and 13 all map to "OFF" for
                                        // the default, as they do for the current value.
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "OFF";
                                    }
                                    else if (tmpstParaMem.getCancelBitArray() == 7)
							        {
							            LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "Infinit";
							        }
							        else if (tmpstParaMem.getCancelBitArray() == 8)
							        {
							            LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "Test";
							        }
							        else if (tmpstParaMem.getCancelBitArray() == 10 || tmpstParaMem.getCancelBitArray() == 16)
							        {
							            LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "Auto";
							        }
							        else if (tmpstParaMem.getCancelBitArray() == 15)
							        {
							            LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "Inherit";
							        }
							        else if (tmpstParaMem.getCancelBitArray() == 17)
							        {
							            LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "Cont.";
							        }
							        else if (tmpstParaMem.getCancelBitArray() == 18)
							        {
							            LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = "On/Off";
							        }
                                    else
                                    {
                                        // No keyword applies, so the default is formatted
                                        // numerically like any other value.
                                        LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = ToDispString(tmpstParaMem.getDefaltValue(), tmpstParaMem.getDataFormat());
                                    }
                                }
                            }
                            else
                            {
                                // A default other than 32767 is formatted by ToDispString using
                                // the same data format as the current value, so both cells use one
                                // number style.
                                LET_dataGridView.Rows[loopCnt].Cells[(int)dgvParameterCol.dgvBaseVal].Value = ToDispString(tmpstParaMem.getDefaltValue(), tmpstParaMem.getDataFormat());
                            }
                        }
                        // Ends the text case; the shared columns below are filled for every edit
                        // type.
                        break;
                    }
                // Edit types other than 1 and 2 leave the value and base cells empty and still get
                // all shared columns.
                default:
                    break;
            }

            // Holds the information text split into lines.
            string[] strSeparate;

            //関数コード名称を分断してセット
            strSeparate = tmpstParaMem.getInfomation().Split('\n');
            // Only the first line of getInfomation is shown. Split always returns at least one
            // element, so index 0 exists even when the text has no newline.
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvupdate].Value = strSeparate[0];

            //運転中書込可不可を取得
            setDataGrid_RunWrite(rowNum, (sbyte)tmpstParaMem.getNoChangableWhileDrivingFlg());

            //ステップ値をセットする
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvStep].Value = tmpstParaMem.getStep().ToString();

            //単位をセットする
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvmenu].Value = tmpstParaMem.getUnit();

            //データコピーフラグをセットする
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvinitVal].Value = tmpstParaMem.getDataCopy().ToString();

            //Bit設定可不可結果をセットする
            if (tmpstParaMem.getCancelBitArray().ToString() != "0")
            {
                // "Yes" is written only for a non-zero cancel bit array; otherwise the cell of the
                // new row is left unset.
                LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgverrorNo].Value = "Yes";
            }

            // The data format is kept as text in dgvtest3 next to the shown values.
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvtest3].Value = tmpstParaMem.getDataFormat().ToString();

            //16進数表示フラグをセットする
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvtest4].Value = IsHexDisp(tmpstParaMem) ? "Yes" : "";

            //関数コードの下限値と上限値をセットする
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvLowerLim].Value = ToDataGridString(tmpstParaMem.getMinValue(), tmpstParaMem);
            // Both limits go through ToDataGridString with the whole entry, so they can follow the
            // same display rules as the value.
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvHighLim].Value = ToDataGridString(tmpstParaMem.getMaxValue(), tmpstParaMem);
            // The read-only flag is read from the collection entry at loopCnt, not from
            // tmpstParaMem, so the two are expected to refer to the same code.
            WrapFuncCode v = funcCodeCollection.getFuncCode(loopCnt);
            // Applied after all values are written, so it acts on a fully filled row.
            setDataGrid_ReadOnly(rowNum, (sbyte)v.getReadOnlyFlg());

            //エラーログ初期化
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvtest0].Value = "0";

            // dgvSet and dgvtest5 get the integer 0, while dgvtest0 gets the string "0". After
            // this, the asterisk is applied before the font colour, which can react to it.
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvSet].Value = 0;
            // Same integer zero as dgvSet; the asterisk and colour steps that follow read the
            // value cell filled above.
            LET_dataGridView.Rows[rowNum].Cells[(int)dgvParameterCol.dgvtest5].Value = 0;

            //メーカー値と設定値が異なるときに設定値に*をつける
            DataGridView_ChangeAsterisk(rowNum, tmpstParaMem.getValue(), tmpstParaMem.getDefaltValue());


            //メーカー値と設定値が異なるとき青文字に変更する
            DataGridView_FontColorChange(rowNum);
        }

        
        /// <summary>
        /// 電圧容量変更データ　データグリッドビュー上に関連する数字を上書き表示
        /// </summary>
        private void FIT_Change_VoltCapa_Set_DataGridView()
        {
            // Records the current definition file path in szFileNameString before the collection
            // is changed.
            szFileNameString = FileNamePath;

            // The collection's file path is saved before changeDefineFile and restored afterwards,
            // so it keeps its earlier path whatever that call sets.
            string tmpFilePath = funcCodeCollection.getFilePath();
            // A non-zero result only shows a warning. The path restore and the grid refresh still
            // run, so the grid shows whatever data the collection now holds.
            int res = funcCodeCollection.changeDefineFile(FileNamePath, nKisyu, nInitSetVal, nVolt, nCapa);
            if (res != 0)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FailureVoltageCapacityChanged);
            }

            // Put back before the refresh, so FIT_UpLoad_DataGridView reads the collection with
            // its earlier path.
            funcCodeCollection.setFilePath(tmpFilePath);

            //基準値定義ファイルを読み込み、データグリッドビューに格納する
            FIT_UpLoad_DataGridView();

            // Layout resumes only after every row has been rewritten by FIT_UpLoad_DataGridView.
            LET_dataGridView.ResumeLayout();
        }

        /// <summary>
        /// 基準値定義ファイルを読み込み、データグリッドビューに格納する
        /// </summary>
        private void FIT_UpLoad_DataGridView()
        {
            // Scratch array for splitting option text, reused across rows.
            string[] funcArray;

            // Holds the option text under test while a combo row is matched.
            string strTemp = "";

            // Index into the current combo cell's items; reset for each combo row.
            int Counter = 0;

            //全行の数だけfor文を実行
            for (int i = 0; i < grid_no + 1; i++)
            {
                // Row i must already exist and hold collection entry i. The loop runs to grid_no
                // inclusive, so the grid needs at least grid_no + 1 rows.
                WrapFuncCode v = funcCodeCollection.getFuncCode(i);
                switch (v.getEditTypeFlg())
                {
                    //選択項目
                    case 1:   /* Combo Box */
                        {
                            // Options are read from the cell at fixed column index 3, while the
                            // match is written to the dgvdefaltVal column.
                            DataGridViewComboBoxCell comboCell = LET_dataGridView.Rows[i].Cells[3] as DataGridViewComboBoxCell;

                            // Restarts the item scan for this row.
                            Counter = 0;
                            //ドロップダウンリストの初期化
                            if (comboCell.Items.Count > 0)
                            {
                                // A combo with no items is left untouched. One whose first item is
                                // empty gets "0" as its value.
                                if (comboCell.Items[0].ToString() != "")
                                {

                                    // Items are matched by leading number, as when the row was
                                    // built. For example, a value of 3 selects "3 : Ramp", and the
                                    // scan stops at the first match.
                                    while (Counter < comboCell.Items.Count)
                                    {
                                        strTemp = comboCell.Items[Counter].ToString();

                                        funcArray = strTemp.Split(':');
                                        funcArray[0] = funcArray[0].Trim();
                                        funcArray = funcArray[0].Split(' ');

                                        int nFuncVal;
                                        // The TryParse check skips items without a leading number;
                                        // the value itself is parsed from its text with int.Parse.
                                        if (int.TryParse(funcArray[0], out nFuncVal) && (nFuncVal == int.Parse(v.getValue().ToString())))
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = strTemp;
                                            break;
                                        }
                                        Counter += 1;
                                    }

                                    // If no item matched, the value cell keeps its earlier
                                    // content, and that content is what dgvtest1 receives.
                                    LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvtest1].Value = LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value;
                                    // The asterisk check runs only when the value cell holds
                                    // something.
                                    if (LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value != null)
                                    {
                                        funcArray = LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvtest1].Value.ToString().Split(':');
                                        funcArray[0] = funcArray[0].Trim();
                                        funcArray = funcArray[0].Split(' ');
                                        DataGridView_ChangeAsterisk(i, v.getValue(), v.getDefaltValue());
                                    }
                                }
                                else
                                {
                                    // Set when the item list exists but starts with an empty
                                    // entry.
                                    LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "0";
                                }
                            }
                            // Unit, hex flag, asterisk and colour are still updated after this
                            // break.
                            break;
                        }
                    //設定項目
                    case 2:   // Text Box
                        {
                            // The hex path parses the value directly with int.Parse; for example,
                            // 4096 is shown as "0x1000".
                            if (IsHexDisp(v))
                            {
                                int tmp = int.Parse(v.getValue().ToString().ToString());
                                LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "0x" + tmp.ToString("X");
                            }
                            else
                            {
                                //設定値の小数点セット
                                v.setDecimal((byte)(v.getZokusei() >> 8));
 
                                // PgDn/PgUpのBIN選択可
                                if (v.getValue() == 32767)
                                {
                                    // Same 32767 keyword table as when the row was first built,
                                    // here writing to row i.
                                    if (v.getCancelBitArray() == 1 || v.getCancelBitArray() == 3)
                                    {
                                        // CheckCancelBit(ref stParaMem) = 0, 6, 9 のとき何もしない
                                        if (v.getCancelBitArray() == 1 || v.getCancelBitArray() == 3)
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "999";
                                        }
                                    }
                                    else
                                    {
                                        if (v.getCancelBitArray() == 4 || v.getCancelBitArray() == 5 || 
                                            v.getCancelBitArray() == 11 || v.getCancelBitArray() == 12 || v.getCancelBitArray() == 13)
                                        {
                                            // Array values 4, 5 and 11 to 13 all show "OFF" for a
                                            // value of 32767.
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "OFF";    // 111202新機能で bit4 を o-FF->Force-12 変更
                                        }
                                        else if (v.getCancelBitArray() == 7)
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Infinit";
                                        }
                                        else if (v.getCancelBitArray() == 8)
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Test";
                                        }
                                        else if (v.getCancelBitArray() == 10 || v.getCancelBitArray() == 16)
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Auto";
                                        }
                                        else if (v.getCancelBitArray() == 15)
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Inherit";
                                        }
                                        else if (v.getCancelBitArray() == 17)
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "Cont.";
                                        }
                                        else if (v.getCancelBitArray() == 18)
                                        {
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = "On/Off";
                                        }
                                        else
                                        {
                                            // No keyword applies, so 32767 is shown as a number.
                                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = ToDispString(v.getValue(), v.getDataFormat());
                                        }
                                    }
                                }
                                else
                                {
                                    // Values other than 32767 are formatted with the decimal
                                    // setting just taken from getZokusei.
                                    LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value = ToDispString(v.getValue(), v.getDataFormat());
                                }
                            }

                            // Called for text rows only, after the value cell is filled, and
                            // before the value is copied to dgvtest1.
                            LET_DataGridView_SetDefaultValue(i);

                            //ドロップダウンリストにデフォルト値を格納
                            LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvtest1].Value = LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value;
                            // The asterisk check is skipped while the value cell is empty.
                            if (LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value != null)
                            {
                                funcArray = LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvtest1].Value.ToString().Split(':');
                                funcArray[0] = funcArray[0].Trim();
                                funcArray = funcArray[0].Split(' ');

                                //設定値が異なる場合*をつける
                                DataGridView_ChangeAsterisk(i, v.getValue(), v.getDefaltValue());
                            }

                            break;
                        }
                }

                //単位をセットする
                LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvmenu].Value = v.getUnit();

                // 16進数表示フラグ立ち上げは、Value代入のあとでなくてはならない
                AddHexFlgToken(i);

                //設定値が異なる場合*をつける
                //初期値に*がついている場合、初期値にも*を付ける
                if (LET_dataGridView.Rows[i].Cells[(int)dgvParameterCol.dgvdefaltVal].Value != null)
                {
                    // Runs for every row whose value cell is set, including text rows that were
                    // already handled above, and before the write colour is applied.
                    DataGridView_ChangeAsterisk(i, v.getValue(), v.getDefaltValue());
                }

                //メーカー値と設定値が異なるときに青文字に変更する
                DataGridView_FontColorChange_Write(i);
            }
        }


        #endregion
    }
}
