/*
 * Fills a function-code grid, one row per entry of funcCodeCollection, and searches and filters
 * its rows; it also shows comparison values, file information, the comment box and the result of
 * changing the definition file. Init_FuncCodeDataGridView adds the rows and leaves the form field
 * grid_no on the last row index, and Change_DefinitionFile sets it again after rebuilding. The
 * search loops use grid_no as their upper bound. Retrieval_Preparation_FuncCodeForm stores the
 * dialog's text in retrievalStr and its options as bits in retrievalState. Retrieval_FuncCodeForm
 * splits that text with MakeWord_Retrieval and sets row visibility through the AND or OR helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ALRIRIO.Class;
using System.Globalization;
using WeifenLuo.WinFormsUI.Docking;


namespace ALRIRIO
{
    public partial class FuncCodeForm : Form
    {
        #region プライベートメソッド
        #region フォーム初期化
        /// 関数名   : Init_FuncCodeDataGridView
        /// 機能概要 : ファンクションコードDataGridViewの初期化
        /// 引数     : なし
        /// 戻り値    : なし
        private void Init_FuncCodeDataGridView()
        {
            // Column 3 is the value column. Its cell template is switched before each Rows.Add, so
            // the new row's column 3 cell is the combo or text cell that the casts below expect.
            ALRIRIO.Class.CustomColumn column = (ALRIRIO.Class.CustomColumn)LET_dataGridView.Columns[3];
            int nNo = 0;

            int nGridNo = 0;
            String[] contents;
            String[] contensts;
            WrapFuncCode fc = null;
            // Rows are written both through grid_no, the index Rows.Add returns, and through nNo,
            // the collection index. They name the same row only while the grid is empty when this
            // loop starts, so the grid must be empty on entry.
            for (nNo = 0; nNo < funcCodeCollection.getSizeAllFuncCode(); nNo++)
            {
                fc = funcCodeCollection.getFuncCode(nNo);

                // The switch below handles edit type 1 as a list and 2 as a text box. Any other
                // type gets template 0 and no value in columns 3 and 7.
                if (fc.getEditTypeFlg() == 1) //comboBox
                {
                        column.SetCellTemplate(1);
                
                }
                else
                {
                        column.SetCellTemplate(0);
                }

                // grid_no is a form field. After the loop it holds the last row index, which the
                // search methods use as their loop bound (cnt < grid_no + 1).
                grid_no = LET_dataGridView.Rows.Add();
                LET_dataGridView.Rows[grid_no].Cells[0].Value = "";
                LET_dataGridView.Rows[grid_no].Cells[1].Value = fc.getCode();
                LET_dataGridView.Rows[grid_no].Cells[2].Value = fc.getName();

                // nGridNo is only a scratch index; it is reused as the item loop counter further
                // down.
                nGridNo = 1;
                switch (fc.getEditTypeFlg())
                {
                    case 1: //DisplayStyleChangeプルダウン
                        int nMaxLength = 0;
                   
                       
                            // The cell comes from template 1 set above; if the template did not
                            // yield a combo cell, the as-cast gives null and the next line throws.
                            DataGridViewComboBoxCell combo = LET_dataGridView.Rows[grid_no].Cells[3] as DataGridViewComboBoxCell;
                            combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                            // A list with empty contents is handed to DummyNoComboBoxContents. In
                            // that case columns 19, 20 and 7 are not filled here.
                            if (fc.getListContents() == "")
                            {
                                DummyNoComboBoxContents(nNo);
                            }
                            else
                            {
                                nGridNo = 1;
                                // Only the text before the first '\0' is used, and it is split on
                                // commas into the combo items. For example "0: Off,1: On" gives
                                // the items "0: Off" and "1: On".
                                contents = fc.getListContents().Split((char)'\0');
                                contents = contents[0].Split((char)',');
                                nGridNo = 0;
                                for (nGridNo = 0; nGridNo < contents.Length; nGridNo++)
                                {
                                    //②引数1                ・・・　桁揃えを行いたいコンボボックスの内容
                                    //　DataGridView.Font      ・・・　DataGridView自体のフォント情報を選択
                                    //さらにCOMBO_VISIBLE_SIZE分足しこんでやらないとダメみたいですね
                                    //また、ここで取得した値をそのままDropDownWidthに代入したらダメです。
                                    //increment nCellMaxWith : +15 のは DropDown の三角が出てる場所の分
                                    System.Drawing.Size maxWidthSize = TextRenderer.MeasureText(contents[nGridNo], LET_dataGridView.Font);
                                    // Each item's rendered width in the grid font is measured.
                                    // nMaxLength keeps the largest width plus the COMBO_ padding
                                    // constant, and that value becomes the drop-down width.
                                    if (nMaxLength < (maxWidthSize.Width + COMBO_CHECK_SIZE))
                                    {
                                        nMaxLength = (maxWidthSize.Width + COMBO_VISIBLE_SIZE);
                                    }

                                    combo.Items.Add(contents[nGridNo]);
                                }

                                // ドロップダウン表示幅が決定した際に一緒に決める //
                                if (nMaxLength != 0)
                                {
                                    // If nMaxLength stayed 0, the drop-down falls back to
                                    // COLUMNS_HEADER_WIDTH.
                                    combo.DropDownWidth = nMaxLength;
                                }
                                else
                                {
                                    combo.DropDownWidth = COLUMNS_HEADER_WIDTH;
                                }

                                // The selected item is found by taking the text before ':',
                                // trimming it and keeping its first space-separated token, which
                                // is parsed as an int and compared with the current value. For
                                // example, "3 : Auto" gives 3. A non-numeric token throws
                                // FormatException. If no item matches, column 3 gets no value.
                                for (int Ncnt = 0; Ncnt < (contents.Length); Ncnt++)
                                {
                                    contensts = contents[Ncnt].Split(':');
                                    contensts[0] = contensts[0].Trim();
                                    contensts = contensts[0].Split(' ');
                                    if (int.Parse(contensts[0]) == int.Parse(fc.getValue().ToString()))
                                    {
                                        LET_dataGridView.Rows[grid_no].Cells[3].Value = contents[Ncnt];
                                        break;
                                    }
                                }

                                // Column 19 keeps the value shown at load, column 20 keeps the
                                // change flag, and column 7 keeps the default as integer text. The
                                // int.Parse throws if the default's text is not an integer.
                                LET_dataGridView.Rows[grid_no].Cells[19].Value = LET_dataGridView.Rows[grid_no].Cells[3].Value;     //リスト切替時の初期値
                                LET_dataGridView.Rows[grid_no].Cells[20].Value = fc.getChangeFlg();     //コードチェンジの印付け
                                LET_dataGridView.Rows[grid_no].Cells[7].Value = int.Parse(fc.getDefaltValue().ToString()).ToString();//コードデータセット
                            }
                        
                        break;

                    case 2: //TEXT BOX
                        // The text-box branch writes the current value into column 3 and puts only
                        // the default's display form into column 7.
                        DataGridViewTextBoxCell txtCell = LET_dataGridView.Rows[grid_no].Cells[3] as DataGridViewTextBoxCell;
                        LET_DataGridView_SetValue(txtCell, nNo, true);	// 現在値をセルに書く
                        double dTmpVal = 0;
                        string strTmpVal;
                        // Hex codes show their default as "0x" plus uppercase hex, so 255 becomes
                        // "0xFF". A default of "-" or one that does not parse as a number shows
                        // "0x0".
                        if (IsHexDisp(fc))
                        {// hex表示になるコードかどうかの判定
                            string strValue;
                            strValue = "";
                            if ((fc.getDefaltValue().ToString() != "-") &&
                                (double.TryParse(fc.getDefaltValue().ToString(),
                                NumberStyles.Any, null, out dTmpVal) == true))
                            {// 使える値
                                // TryParse with NumberStyles.Any gates this line, but int.Parse
                                // uses default integer rules, so the text must also be a plain
                                // integer.
                                int iTmpVal2 = int.Parse(fc.getDefaltValue().ToString().ToString());
                                strValue = "0x" + iTmpVal2.ToString("X");
                            }
                            else
                            {// 使えない値
                                strValue = "0x0";
                            }
                            LET_dataGridView.Rows[nNo].Cells[7].Value = strValue;
                        }
                        else
                        { 
                                // A default of 32767 with a nonzero cancel bit array is shown as a
                                // word chosen by the cancel value. With a cancel value of 0,
                                // column 7 is left unset for this row.
                                if (fc.getDefaltValue() == 32767)
                                 {
                                    // 特殊値の文言化
                                    if (fc.getCancelBitArray() != 0)
                                    {

                                        if (fc.getCancelBitArray() == 1 || fc.getCancelBitArray() == 3)// Cancel ,Cancel + Test
                                        {
                                            // Cancel values 1 and 3 show "999". Values 4, 5, 11,
                                            // 12 and 13 show "OFF", and 7, 8, 10 or 16, 15, 17 and
                                            // 18 each have their own word below. Any other value
                                            // falls through to ToDispString.
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "999";                              // キャンセルのみ	
                                        }
                                        else if (fc.getCancelBitArray() == 4 || fc.getCancelBitArray() == 5 ||
                                                fc.getCancelBitArray() == 11 || fc.getCancelBitArray() == 12 ||
                                                fc.getCancelBitArray() == 13)
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "OFF";
                                        }
                                        else if (fc.getCancelBitArray() == 7)
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "Infinit";                          //直流制動の動作継続	（&h6:OFF、&h7:Infinit）
                                        }
                                        else if (fc.getCancelBitArray() == 8)
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "Test";                             //オートチューニング	&h8:Test
                                        }
                                        else if (fc.getCancelBitArray() == 10 || fc.getCancelBitArray() == 16)
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "Auto";
                                        }
                                        else if (fc.getCancelBitArray() == 15)
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "Inherit";
                                        }
                                        else if (fc.getCancelBitArray() == 17)
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "Cont.";
                                        }
                                        else if (fc.getCancelBitArray() == 18)
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = "On/Off";
                                        }
                                        else
                                        {
                                            LET_dataGridView.Rows[nNo].Cells[7].Value = ToDispString(fc.getDefaltValue(), fc.getDataFormat());
                                        }
                                    }
                                 }
                                 else  if (fc.getDefaltValue() == 0)
                                 {
                                    // 特殊値の文言化
                                            if (fc.getCancelBitArray() == 6 || 
                                                fc.getCancelBitArray() == 7 || 
                                                fc.getCancelBitArray() == 8 )
                                            {
                                                // A default of 0 is mapped by cancel value: 6 to 8
                                                // show "OFF", 9 to 11 show "Inherit", and 12, 13 and
                                                // 14 show "IntDBR", "Decel" and "Meas". Any other
                                                // value, including 0, falls through to the formatted
                                                // number.
                                                LET_dataGridView.Rows[nNo].Cells[7].Value = "OFF";
                                            }
                                            else if (fc.getCancelBitArray() == 9 ||
                                                    fc.getCancelBitArray() == 10 ||
                                                    fc.getCancelBitArray() == 11)
                                            {
                                                LET_dataGridView.Rows[nNo].Cells[7].Value = "Inherit";
                                            }
                                            else if (fc.getCancelBitArray() == 12)
                                            {
                                                LET_dataGridView.Rows[nNo].Cells[7].Value = "IntDBR";
                                            }
                                            else if (fc.getCancelBitArray() == 13)
                                            {
                                                LET_dataGridView.Rows[nNo].Cells[7].Value = "Decel";
                                            }
                                            else if (fc.getCancelBitArray() == 14)
                                            {
                                                LET_dataGridView.Rows[nNo].Cells[7].Value = "Meas";
                                            }
                                            else
                                            {
                                                // ToDispString formats the raw default according to
                                                // the entry's data format.
                                                strTmpVal = ToDispString(fc.getDefaltValue(), fc.getDataFormat());
                                                LET_dataGridView.Rows[grid_no].Cells[7].Value = strTmpVal;
                                            }
                                    
                                 }
                                else
                                 {
                                    // フォーマットして表示
                                    string str = ToDispString(fc.getDefaltValue(), fc.getDataFormat());
                                    // Defaults other than 32767 and 0 are always shown in
                                    // formatted form.
                                    LET_dataGridView.Rows[grid_no].Cells[7].Value = str;
                                 }
                            }
                        break;
                    default:
                        break;
                }
                // Only the first line of the information text, up to the first '\n', goes into
                // column 6.
                contents = fc.getInfomation().Split('\n');
                LET_dataGridView.Rows[grid_no].Cells[6].Value = contents[0];
                //表示色設定
                setDataGrid_RunWrite(grid_no, (sbyte)fc.getNoChangableWhileDrivingFlg());
                // Columns 10, 11 and 14 take the step, the unit and the data-copy value as text.
                LET_dataGridView.Rows[grid_no].Cells[10].Value = fc.getStep().ToString();
                LET_dataGridView.Rows[grid_no].Cells[11].Value = fc.getUnit();
                LET_dataGridView.Rows[grid_no].Cells[14].Value = fc.getDataCopy().ToString();

                // Column 15 is set to "Yes" only for a nonzero cancel bit array. It is otherwise
                // left untouched, so it stays empty on a fresh row.
                if(fc.getCancelBitArray().ToString() != "0")
                {
                    LET_dataGridView.Rows[grid_no].Cells[15].Value = "Yes";
                }

                // Column 16 stores the data format as text. AddHexFlgToken and
                // setDataGrid_ReadOnly then act on the row by nNo.
                LET_dataGridView.Rows[nNo].Cells[16].Value = fc.getDataFormat().ToString();
                AddHexFlgToken(nNo);

                setDataGrid_ReadOnly(nNo, (sbyte)fc.getReadOnlyFlg());

                // 比較表示値の初期値
                LET_dataGridView.Rows[grid_no].Cells[18].Value = "0";
            }
        }
        #endregion

        #region 検索
        //-----
        //	Retrieval_Preparation_FuncCodeForm()：	検索準備処理
        //-----
        //	機能：	検索ダイアログで必要な情報を指定して
        //			抽出処理（FilterRetrieval）を呼び出す
        //
        //	IN			なし
        //	OUT			なし
        //-----
        public void Retrieval_Preparation_FuncCodeForm()
        {
            // The dialog is pre-filled from the stored search text and option bits, so it reopens
            // with the last search.
            AlmeTo.Dialog_Retrieval retrieval_dlg = new AlmeTo.Dialog_Retrieval();

            {
                retrieval_dlg.StartPosition = FormStartPosition.CenterParent;

                // ダイアログ情報取得
                retrieval_dlg.TextBoxRetrieval = retrievalStr;

                // retrievalState bits: 0x01 means AND (clear means OR), 0x02 means case-sensitive,
                // and 0x04 means full-width and half-width are told apart. For example, 0x05 is an
                // AND search that ignores case but keeps width.
                if ((retrievalState & 0x01) == 0x01)
                {
                    retrieval_dlg.RadioButtonAND = true;
                }
                else
                {
                    retrieval_dlg.RadioButtonOR = true;
                }

                retrieval_dlg.CheckBoxCapital = ((retrievalState & 0x02) == 0x02) ? true : false;
                retrieval_dlg.CheckBoxType = ((retrievalState & 0x04) == 0x04) ? true : false;

                // ダイアログ表示
                if (retrieval_dlg.ShowDialog() == DialogResult.OK)
                {
                    // 検索バッファにダイアログの文字列を保存
                    retrievalStr = retrieval_dlg.TextBoxRetrieval;
                    // On OK, each bit is set with OR when its option is chosen, or ANDed with the
                    // matching MASK_ constant when it is not.
                    if (retrieval_dlg.RadioButtonAND)
                    {
                        retrievalState |= 0x01;
                    }
                    else
                    {
                        // Unlike the set branches, this uses a mask constant, so the OR radio
                        // state depends on that constant leaving every other bit intact.
                        retrievalState &= MASK_OR_SEARCH_RADIO_BUTTON;
                    }

                    if (retrieval_dlg.CheckBoxCapital)
                    {
                        retrievalState |= 0x02;
                    }
                    else
                    {
                        retrievalState &= MASK_BIG_SMALL_NOT_DISTINCTION;
                    }

                    if (retrieval_dlg.CheckBoxType)
                    {
                        retrievalState |= 0x04;
                    }
                    else
                    {
                        retrievalState &= MASK_FULL_HALF_NOT_DISTINCTION;
                    }

                    // 合致行抽出
                    FilterRetrieval();

                    // 検索後のジャンプ先ツリーノード移行
                    LET_ChangeSelectTree("RetrievalNode");
                }
            }

            // The dialog is disposed on both OK and Cancel. Cancel leaves retrievalStr and
            // retrievalState unchanged and does not filter.
            retrieval_dlg.Dispose();
        }


        //-----
        //	Retrieval_FuncCodeForm()：	検索処理
        //-----
        //	機能：	データグリッドビュー表示欄から、指定した条件に合致する
        //          行を検索し、表示欄を整頓する（合致する行のみ表示させる）
        //
        //	IN			なし
        //	OUT			int	合致したコード内、一番最初にマッチングした行。
        //					（合致するコードがない場合は0）
        //-----
        public int Retrieval_FuncCodeForm()
        {
            // 判定フラグ
            bool matchCapitalFlg = false;               // 大文字小文字区別フラグ
            // Both flags are read from retrievalState bits 0x02 and 0x04 below and passed
            // unchanged to the per-row match helpers.
            bool matchTypeFlg = false;                  // 全角半角区別フラグ

            // 検索文字列を空白で区切った文字配列
            string[] searchStrArray;
            // The AND helper blanks every word it matches in the array it is given, so this
            // untouched copy is used to restore the words before each row.
            string[] tmpSearchStrArray;

            // DataGridView表示欄から検索して合致する行インデックス
            int firstMatch = 0;

            bool matchFlg = false;

            // 文字列が何もないときは、何もせずに0を返す
            if (retrievalStr == "")
            {
                // An empty search string returns 0 without touching row visibility. Note that 0 is
                // also returned when nothing matches or when row 0 is the first match.
                return 0;
            }

            // 検索バッファの文字列からから文字配列を作る
            searchStrArray = MakeWord_Retrieval(retrievalStr);
            // The copy is taken once, right after splitting, before any row can blank entries.
            tmpSearchStrArray = new string[searchStrArray.Length];
            searchStrArray.CopyTo(tmpSearchStrArray, 0);

            // 検索条件
            matchCapitalFlg = ((retrievalState & 0x02) == 0x02) ? true : false;
            matchTypeFlg = ((retrievalState & 0x04) == 0x04) ? true : false;

            funcCodeCollection.getVGModel(CODE_VG_MODE);

            // AND検索
            if ((retrievalState & 0x01) == 0x01)
            {
                // Three tiers decide which rows are searched. isDecodeSecretCode2 searches every
                // row, isDecodeSecretCode1 searches rows whose getSecret is 0 or 1, and otherwise
                // only getSecret 0 is searched. Rows outside the tier keep whatever visibility
                // they had.
                if (isDecodeSecretCode2())
                {
                    // ﾃﾞｺｰﾄﾞ可能なとき
                    for (int cnt = 0; cnt < grid_no + 1; cnt++)
                    {
                        funcCodeCollection.getFuncCode(cnt);

                        // 配列をコピー
                        tmpSearchStrArray.CopyTo(searchStrArray, 0);

                        // 検索開始
                        if (Retrieval_AND_FuncCodeForm(searchStrArray, cnt, matchCapitalFlg, matchTypeFlg) == 1)
                        {
                            LET_dataGridView.Rows[cnt].Visible = true;

                            // 最初にマッチングした行を控えておく
                            if (matchFlg == false)
                            {
                                // マッチングしたのは一度きり
                                matchFlg = true;
                                // firstMatch records only the lowest matching row index, because
                                // rows are visited in ascending order and matchFlg blocks later
                                // updates.
                                firstMatch = cnt;
                            }
                        }
                        else
                        {
                            LET_dataGridView.Rows[cnt].Visible = false;
                        }
                    }
                }
                else if (isDecodeSecretCode1())
                {// 秘匿コード解除1が有効なとき

                    for (int cnt = 0; cnt < grid_no + 1; cnt++)
                    {
                        WrapFuncCode tmpFuncCode = funcCodeCollection.getFuncCode(cnt);

                        // 配列をコピー
                        tmpSearchStrArray.CopyTo(searchStrArray, 0);

                        // Rows with any other secret value are skipped without a visibility
                        // change.
                        if (tmpFuncCode.getSecret() == 1 || tmpFuncCode.getSecret() == 0)         //秘匿ｺｰﾄﾞ&前半表示可能部分
                        {
                            // 検索開始
                            if (Retrieval_AND_FuncCodeForm(searchStrArray, cnt, matchCapitalFlg, matchTypeFlg) == 1)
                            {
                                LET_dataGridView.Rows[cnt].Visible = true;

                                // 最初にマッチングした行を控えておく
                                if (matchFlg == false)
                                {
                                    // マッチングしたのは一度きり
                                    matchFlg = true;
                                    firstMatch = cnt;
                                }
                            }
                            else
                            {
                                LET_dataGridView.Rows[cnt].Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    for (int cnt = 0; cnt < grid_no + 1; cnt++)
                    {
                        WrapFuncCode tmpFuncCode = funcCodeCollection.getFuncCode(cnt);

                        // 配列をコピー
                        tmpSearchStrArray.CopyTo(searchStrArray, 0);

                        // Only rows with getSecret 0 are tested in this lowest tier.
                        if (tmpFuncCode.getSecret() == 0)         //前半表示可能部分
                        {
                            // 検索開始
                            if (Retrieval_AND_FuncCodeForm(searchStrArray, cnt, matchCapitalFlg, matchTypeFlg) == 1)
                            {
                                LET_dataGridView.Rows[cnt].Visible = true;

                                // 最初にマッチングした行を控えておく
                                if (matchFlg == false)
                                {
                                    // マッチングしたのは一度きり
                                    matchFlg = true;
                                    firstMatch = cnt;
                                }
                            }
                            else
                            {
                                LET_dataGridView.Rows[cnt].Visible = false;
                            }
                        }
                    }
                }
            }
            // OR検索
            else
            {
                // The OR branches pass searchStrArray without restoring it, because the OR helper
                // only reads the words.
                if (isDecodeSecretCode2())
                {
                    // ﾃﾞｺｰﾄﾞ可能なとき
                    for (int cnt = 0; cnt < grid_no + 1; cnt++)
                    {
                        funcCodeCollection.getFuncCode(cnt);

                        // 検索開始
                        if (Retrieval_OR_FuncCodeForm(searchStrArray, cnt, matchCapitalFlg, matchTypeFlg) == 1)
                        {
                            LET_dataGridView.Rows[cnt].Visible = true;

                            // 最初にマッチングした行を控えておく
                            if (matchFlg == false)
                            {
                                // マッチングしたのは一度きり
                                matchFlg = true;
                                firstMatch = cnt;
                            }
                        }
                        else
                        {
                            LET_dataGridView.Rows[cnt].Visible = false;
                        }
                    }
                }
                // 秘匿コード解除1が有効なとき
                else if (isDecodeSecretCode1())
                {
                    for (int cnt = 0; cnt < grid_no + 1; cnt++)
                    {
                        WrapFuncCode tmpFuncCode = funcCodeCollection.getFuncCode(cnt);

                        // Same tier rule as the AND search: secret values 0 and 1 are searched,
                        // and other rows keep their visibility.
                        if (tmpFuncCode.getSecret() == 1 || tmpFuncCode.getSecret() == 0)         //秘匿ｺｰﾄﾞ&前半表示可能部分
                        {
                            // 検索開始
                            if (Retrieval_OR_FuncCodeForm(searchStrArray, cnt, matchCapitalFlg, matchTypeFlg) == 1)
                            {
                                LET_dataGridView.Rows[cnt].Visible = true;

                                // 最初にマッチングした行を控えておく
                                if (matchFlg == false)
                                {
                                    // マッチングしたのは一度きり
                                    matchFlg = true;
                                    firstMatch = cnt;
                                }
                            }
                            else
                            {
                                LET_dataGridView.Rows[cnt].Visible = false;
                            }
                        }
                    }

                }
                else
                {
                    for (int cnt = 0; cnt < grid_no + 1; cnt++)
                    {
                        WrapFuncCode tmpFuncCode = funcCodeCollection.getFuncCode(cnt);

                        if (tmpFuncCode.getSecret() == 0)         //前半表示可能部分
                        {
                            // 検索開始
                            if (Retrieval_OR_FuncCodeForm(searchStrArray, cnt, matchCapitalFlg, matchTypeFlg) == 1)
                            {
                                LET_dataGridView.Rows[cnt].Visible = true;

                                // 最初にマッチングした行を控えておく
                                if (matchFlg == false)
                                {
                                    // マッチングしたのは一度きり
                                    matchFlg = true;
                                    firstMatch = cnt;
                                }
                            }
                            else
                            {
                                LET_dataGridView.Rows[cnt].Visible = false;
                            }
                        }
                    }
                }
            }

            // The caller gets the first visible match, or 0 as described above.
            return firstMatch;
        }


        //-----
        //	Retrieval_AND_FuncCodeForm()：	AND検索処理
        //-----
        //	機能：	RetrievalString欄から取得した
        //			空白区切りで分割した文字列配列情報が
        //			1行データ（FuncCodeCom）の中に
        //			すべて存在するかどうかを判定する。
        //
        //	IN			retrievalArray	分割文字列配列　
        //				rowNo			行番号　0から開始
        //				capitalFlg		true=大文字小文字を区別する　false=しない
        //				typeFlg			true=全半角を区別する　false=しない
        //
        //	OUT			matchFlg		1=合致する
        //						0=合致しない
        //-----
        public int Retrieval_AND_FuncCodeForm(string[] retrievalArrey, int rowNo,
            bool capitalFlg, bool typeFlg)
        {
            // 判定用文字列
            string[] contensts;
            string funcCodeCom = "";	// チェック対象行
            string destWord = "";	// チェック文字

            // 汎用
            int indexY = 0;				// チェック対象行のカラム番号
            int indexX = 0;				// チェック文字列の要素番号
            int matchCount = 0;			// 文字合致個数
            int matchFlg = 0;			// 戻り値
            int match = -1;             // チェック値
            // fc is used only to tell whether column 3 holds list text, which must be cut down to
            // its leading number.
            WrapFuncCode fc = funcCodeCollection.getFuncCode(rowNo);

            // 全Cellの検索を実施
            for (indexY = 0; indexY < 16; indexY++)// i < "0X10"(16)
            {
                //比較値欄のデータは不要
                if (indexY != 4 &&
                    LET_dataGridView.Rows[rowNo].Cells[indexY].Value != null)
                {
                    // 設定値欄はリスト表示の場合、先頭の値のみ検索対象とする
                    if (indexY == 3)
                    {
                        // For list cells only the leading token before ':' and the first space is
                        // searched. For example "2: Ramp" is searched as "2", so label text in the
                        // value column never matches.
                        if (fc.getEditTypeFlg() == 1)
                        {
                            contensts = LET_dataGridView.Rows[rowNo].Cells[indexY].Value.ToString().Split(':');
                            contensts[0] = contensts[0].Trim();
                            contensts = contensts[0].Split(' ');
                            funcCodeCom = contensts[0];
                        }
                        else
                        {
                            funcCodeCom = LET_dataGridView.Rows[rowNo].Cells[indexY].Value.ToString();
                        }
                    }
                    else
                    {
                        funcCodeCom = LET_dataGridView.Rows[rowNo].Cells[indexY].Value.ToString();
                    }

                    // 大文字・小文字
                    if (capitalFlg == false)
                    {
                        // Without case distinction, the cell text and each word are lowered with
                        // ToLower, so "F01" and "f01" match.
                        funcCodeCom = funcCodeCom.ToLower();
                    }

                    // 全角・半角
                    if (typeFlg == false && FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                    {
                        // Width folding via StrConv Narrow runs only when the UI language setting
                        // is "ja"; in other languages full-width and half-width stay distinct even
                        // when the option is off.
                        funcCodeCom = Microsoft.VisualBasic.Strings.StrConv(funcCodeCom, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                    }

                    // ﾌｧﾝｸｼｮﾝｺｰﾄﾞ・ﾀｲﾄﾙ・説明
                    for (indexX = 0; indexX < retrievalArrey.Length; indexX++)
                    {
                        // Words already blanked are skipped. A word counts once even if it appears
                        // in several columns, so matchCount counts distinct words found anywhere
                        // in columns 0 to 15, except column 4.
                        if (retrievalArrey[indexX] != "")
                        {
                            destWord = retrievalArrey[indexX];

                            // 大文字・小文字
                            if (capitalFlg == false)
                            {
                                destWord = destWord.ToLower();
                            }
                            // 全角・半角
                            if (typeFlg == false && FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                            {
                                destWord = Microsoft.VisualBasic.Strings.StrConv(destWord, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                            }

                            // 該当文字検索
                            match = funcCodeCom.IndexOf(destWord);
                            if (match != -1)
                            {
                                matchCount++;
                                // Blanking the matched word changes the caller's array. That is
                                // why Retrieval_FuncCodeForm copies tmpSearchStrArray back before
                                // each row.
                                retrievalArrey[indexX] = "";
                            }
                        }
                    }

                    // 合致検索
                    if (matchCount == retrievalArrey.Length)
                    {
                        matchFlg = 1;
                        break;
                    }
                }
            }

            // 1: 合致する
            // 0: 合致しない
            return matchFlg;
        }


        //-----
        //	Retrieval_OR_FuncCodeForm()：	OR検索処理
        //-----
        //	機能：	RetrievalString欄から取得した
        //			空白区切りで分割した文字列配列情報と
        //			行データ（FuncCodeCom）とを
        //			１つでも合致する文字列が存在するかどうかを判定する。
        //
        //	IN			retrievalArray	分割文字列配列　
        //				rowNo			行番号　0から開始
        //				capitalFlg		true=大文字小文字を区別する　false=しない
        //				typeFlg			true=全半角を区別する　false=しない
        //
        //	OUT			int			1=合致する
        //						0=合致しない
        //-----
        public int Retrieval_OR_FuncCodeForm(string[] retrievalArrey, int rowNo,
            bool capitalFlg, bool typeFlg)
        {
            // 判定用文字列
            string[] contensts;
            string funcCodeCom = "";	// チェック対象行
            string destWord = "";	// チェック文字

            // 汎用
            int indexY = 0;				// チェック対象行のカラム番号
            int indexX = 0;				// チェック文字列の要素番号
            int matchCount = 0;			// 文字合致個数
            int match = -1;

            int matchFlg = 0;			// 戻り値

            // As in the AND search, fc is used only to reduce list text in column 3 to its leading
            // number.
            WrapFuncCode fc = funcCodeCollection.getFuncCode(rowNo);

            // 全Cellの検索を実施
            for (indexY = 0; indexY < 16; indexY++)
            {
                // The count is reset per column. Any single word found in any single searched
                // column is enough for a match.
                matchCount = 0;

                // 比較値欄以外
                if (indexY != 4 &&
                    LET_dataGridView.Rows[rowNo].Cells[indexY].Value != null)
                {
                    // 設定値欄はリスト表示の場合、先頭の値のみ検索対象とする
                    if (indexY == 3)
                    {
                        if (fc.getEditTypeFlg() == 1)
                        {
                            contensts = LET_dataGridView.Rows[rowNo].Cells[indexY].Value.ToString().Split(':');
                            contensts[0] = contensts[0].Trim();
                            contensts = contensts[0].Split(' ');
                            funcCodeCom = contensts[0];
                        }
                        else
                        {
                            funcCodeCom = LET_dataGridView.Rows[rowNo].Cells[indexY].Value.ToString();
                        }
                    }
                    else
                    {
                        funcCodeCom = LET_dataGridView.Rows[rowNo].Cells[indexY].Value.ToString();
                    }

                    // 大文字・小文字
                    if (capitalFlg == false)
                    {
                        funcCodeCom = funcCodeCom.ToLower();
                    }

                    // 全角・半角
                    if (typeFlg == false && FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                    {
                        funcCodeCom = Microsoft.VisualBasic.Strings.StrConv(funcCodeCom, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                    }

                    // ファンクションコード・タイトル・説明
                    for (indexX = 0; indexX < retrievalArrey.Length; indexX++)
                    {
                        // Empty words are not skipped here. IndexOf with an empty string returns
                        // 0, so an empty entry makes every non-null searched column a hit.
                        destWord = retrievalArrey[indexX];

                        // 大文字・小文字
                        if (capitalFlg == false)
                        {
                            destWord = destWord.ToLower();
                        }

                        // 全角・半角
                        if (typeFlg == false && FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                        {
                            destWord = Microsoft.VisualBasic.Strings.StrConv(destWord, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                        }


                        // The same case and width folding as the AND search is applied to both
                        // sides before this substring test.
                        match = funcCodeCom.IndexOf(destWord);
                        // 該当検索
                        if (match != -1)
                        {
                            matchCount++;
                            break;
                        }
                    }
                    // 該当した場合
                    if (matchCount != 0)
                    {
                        // The first hit ends the column loop; later columns are not examined.
                        matchFlg = 1;
                        break;
                    }
                }
            }

            // 1: 合致する
            // 0: 合致しない
            return matchFlg;
        }


        //-----
        //	MakeWord_Retrieval()：		ワード作成処理
        //-----
        //	機能：	検索文字列をsplit処理で分割する
        //　　入力文字列は「あああ　いいい　うううう　えええ」のような形で入る
        //　　入力文字列の「　」部分をスペースでsplitしていく
        //　　入力文字列に「”」が入った場合、「”」で囲まれた部分が区切り文字として
        //　　入った時であっても、１つの文字列とみなして扱う
        //	IN			tmpStr			検索文字列
        //	OUT			retrievalArray	分割文字列配列
        //-----
        private string[] MakeWord_Retrieval(string tmpStr)
        {
            // バッファにﾃﾞｰﾀを記憶する
            string buf = tmpStr;


            // いくつかのパターンが考えられる
            //　"あああ"				split 文字列 "あああ"
            //　"あああ いいい" 		　　split 文字列 "あああ" "いいい"
            //　"あああ "				　　split 文字列 "あああ"
            //　"あああ　"			　　split 文字列 "あああ
            //　"あああ　いいい　a"		　　split 文字列 "あああ" "いいい" "a"
            //　"あ　あ　あ"			　　split "あ" "あ" "あ"
            //	"１２３４５"			　　split 文字列 "１２３４５"
            //　"あ\"あ あ\"あ"		　　split 文字列 "あ"あ" "あ"あ"
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

            // The loop runs while the previous delimiter position is not negative. w starts at 0
            // so the first pass always runs, and each pass copies tmp into w.
            int w = 0;
            int tmp = 0;

            for (; w >= 0; w = tmp)
            {
                string splitted;
                tmp = strCspn(buf, " \"");

                if (tmp >= 0)
                {
                    // バッファに ”（ダブルクォーテーション）が見つかった
                    if (buf[tmp] == '\"')
                    {
                        // At a quote, the closing quote is looked for after it, and then the first
                        // space after that. If there is no closing quote, tmp becomes -1 and the
                        // rest of buf is added whole below.
                        tmp = buf.IndexOf("\"", tmp + 1);
                        if (tmp != -1)
                        {
                            tmp = buf.IndexOf(' ', tmp);
                        }
                    }

                    // 入力文字列が"あああ""いいい"といった状態で入ってきたとき・・・
                    // 先頭から" "までの文字"あああ"を切り出して配列に格納する
                    if (tmp >= 0)
                    {
                        // Text before the delimiter becomes a word, and an empty piece, as from a
                        // leading space, is skipped. The remainder keeps the delimiter and is then
                        // stripped of leading spaces.
                        splitted = buf.Substring(0, tmp);
                        if (splitted != string.Empty)
                        {
                            // 配列に格納
                            arrayList.Add(splitted);
                        }

                        // 引数扱い後のバッファを作成
                        buf = buf.Substring(tmp);
                        // Trace of `ab "c d" e`: pass 1 adds "ab" and leaves `"c d" e`. Pass 2
                        // sees a quote at 0, closes at 4, finds a space at 5 and adds `"c d"`.
                        // Pass 3 finds no delimiter and adds "e". The result is ab, c d, e.
                        buf = buf.TrimStart(' ');
                    }
                    // 区切りが見つからなかった。bufの中身を全部配列に格納。
                    else if (buf != string.Empty)
                    {
                        // 配列に格納
                        arrayList.Add(buf);
                    }

                }
                // split文字列が見つからなかった。bufの中身を全部配列に格納。
                else if (buf != string.Empty)
                {
                    // 配列に格納
                    arrayList.Add(buf);
                }

                // 配列の数分の領域を確保
                string[] arrayTmp = new String[arrayList.Count];

                // 配列にコピー
                arrayList.CopyTo(arrayTmp);

                // After each pass the last list entry loses everything up to its first quote and
                // from its last remaining quote on, so `"c d"` becomes `c d`. If nothing was added
                // this pass, the earlier last entry is processed again.
                if (arrayTmp.GetUpperBound(0) >= 0)
                {
                    // 配列の最後の文字列を取ってくる
                    string lastWord = arrayTmp[arrayTmp.GetUpperBound(0)];

                    // 最後の文字列の先頭から""などの文字がないか調べる
                    int ct = lastWord.IndexOf("\"");

                    if (ct >= 0)
                    {
                        lastWord = lastWord.Substring(ct + 1);
                        ct = lastWord.LastIndexOf("\"");

                        if (ct >= 0)
                        {
                            lastWord = lastWord.Substring(0, ct);
                        }

                        arrayTmp.SetValue(lastWord, arrayTmp.GetUpperBound(0));
                        // Only arrayList feeds the returned array; arrayTmp is rebuilt on every
                        // pass.
                        arrayList[arrayTmp.GetUpperBound(0)] = lastWord;
                    }
                }
            }

            // Empty input returns an empty array, because nothing is ever added when buf is empty.
            string[] ret = new String[arrayList.Count];
            arrayList.CopyTo(ret);

            return ret;
        }

        //-----
        //	strCspn()：		文字列から、ダブルクォーテーション"あるいは半角スペースが出現する
        //　　　　　　　　	最初のインデックスを探し出し、インデックスを返す
        //-----
        //
        private int strCspn(string tmpStr1, string tmpStr2)
        {

            // 返り値
            int ret = -1;

            int i;
            int j;

            // Returns the index of the first character of tmpStr1 that appears anywhere in
            // tmpStr2, or -1 if none does or tmpStr1 is empty. For example ("ab c", " \"") gives
            // 2.
            for (i = 0; i < tmpStr1.Length; i++)
            {
                for (j = 0; j < tmpStr2.Length; j++)
                {
                    if (tmpStr1[i] == tmpStr2[j])
                    {
                        return i;
                    }
                }
            }
            return ret;
        }


        #endregion

        #region 模擬結線盤比較

        /// 関数名   : LET_DataGridView_InitComparisonValue
        /// 機能概要 : 模擬結線盤比較の比較値をクリア
        /// 引数     : なし
        /// 戻り値    : なし
        /// 補足:戻り値なし
        private void LET_DataGridView_InitComparisonValue()
        {
            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                // Every row's comparison flag in column 18 is set to 0 and its comparison text in
                // column 4 is emptied before new values are drawn.
                row.Cells[18].Value = 0;                                // 比較フラグ

                row.Cells[4].Value = "";                                // 比較値

            }
        }

        /// 関数名   : LET_DataGridView_SetComparisonValue
        /// 機能概要 : 模擬結線盤比較の比較値を描画
        /// 引数     : なし
        /// 戻り値    : なし
        /// 補足:戻り値なし
        private void LET_DataGridView_SetComparisonValue()
        {
            int i = 0;
            // Rows are paired with collection entries by position, so the grid must hold the same
            // entries in the same order. More entries than rows makes Rows[i] throw.
            ArrayList funcCodes = funcCodeCollection.getFuncCodes();

            foreach (WrapFuncCode fct in funcCodes)
            {
                DataGridViewRow row = LET_dataGridView.Rows[i++];
                row.Cells[18].Value = fct.getComparisonFlg();

                // ToDataGridString turns the raw comparison value into display text using the
                // entry's own formatting data.
                row.Cells[4].Value = ToDataGridString(fct.getComparisonValue(), fct);  // 比較値をDataGridsettingに表示する。
            }
        }

        /// 関数名   : LET_DataGridView_Comp
        /// 機能概要 : 模擬結線盤比較の比較値を描画
        /// 引数     : なし
        /// 戻り値    : なし
        /// 補足:戻り値なし
        private void LET_DataGridView_Comp()
        {
            // isRunComp is set before drawing. The steps run in this order: clear the old values,
            // draw the new ones, switch the columns into comparison mode, then select the
            // comparison node.
            isRunComp = true;
            LET_DataGridView_InitComparisonValue();             // 比較値をクリア
            LET_DataGridView_SetComparisonValue();              // DataGridViewに比較値を描画
            LET_DataGridView_CompChangeColumns(true);
            LET_ChangeSelectTree("ComparisonNode");  //比較終了後比較の属性にしておく
        }
        #endregion

        /// 関数名   : Disp_Error_Dialog
        /// 機能概要 : エラーダイアログ表示
        /// 引数     : int errorCode
        /// 戻り値    : なし
        public void Disp_Error_Dialog(int errorCode)
        {
            // Only codes 1, 35 and 36 show a warning; any other code shows nothing.
            switch (errorCode)
            {
                case 1:     // パラメータエラー
                    Common.dispWarning(Properties.Resources.InfoMsg_ParameterError);
                    break;
                case 35:    // ユーザーキャンセル
                    Common.dispWarning(Properties.Resources.InfoMsg_UserCancel);
                    break;
                case 36:    // ステータスエラー
                    Common.dispWarning(Properties.Resources.WarnMsg_StatusErr_01H);
                    break;
            }
        }

        #region ファンクション
        /// 関数名   : ExportDefineFile
        /// 機能概要 : 定義ファイルのエクスポート
        /// 引数     : なし
        /// 戻り値    : なし
        public void ExportDefineFile()
        {
            // The dialog starts in the folder of the opened definition file and suggests the same
            // file name.
            SaveFileDialog exportFileDlg = new SaveFileDialog();

            // デフォルトフォルダ
            exportFileDlg.InitialDirectory = Path.GetDirectoryName(funcCodeCollection.getOpenDspFile());

            //デフォルトファイル名
            exportFileDlg.FileName = Path.GetFileName(funcCodeCollection.getOpenDspFile());

            exportFileDlg.Filter = Properties.Resources.ExportDlg_FileName_DefineFile + "|" + Properties.Resources.ExportDlg_Filter_DefineFile;
            exportFileDlg.Title = Properties.Resources.ExportDlg_Title;

            //OKボタンがクリックされたら選択したﾊﾟｽに定義ファイルを出力
            if (exportFileDlg.ShowDialog() == DialogResult.OK)
            {
                // The collection writes the file only when OK is chosen; the dialog is disposed in
                // both cases.
                funcCodeCollection.exportFile(exportFileDlg.FileName);
            }

            exportFileDlg.Dispose();
        }

        /// 関数名   : ExistCodeRead
        /// 機能概要 : Exist機能読み出し
        /// 引数     : なし
        /// 戻り値    : なし
        public void ExistCodeRead()
        {
            // Exist機能で派生処理が実行されないように実行モードを切替える
            IsExistMode = true;
            // IsExistMode is true only while this call runs, and it is reset only if the call
            // returns normally.
            InverterExistReadingPreparation();
            IsExistMode = false;
        }


        /// 関数名   : UpdateFileInfo
        /// 機能概要 : ファイル情報表示更新
        /// 引数     : なし
        /// 戻り値    : なし
        private void UpdateFileInfo()
        {
            // 保存ファイル名
            string saveFilePath = funcCodeCollection.getSaveFilePath();
            // With no save path yet, FuncCodeName is shown; otherwise only the file name part of
            // the path is shown.
            if (saveFilePath == "")
            {
                saveFilePath = FuncCodeName;
            }
            else
            {
                saveFilePath = Path.GetFileName(saveFilePath);
            }
            FIT_Label_FileNameData = saveFilePath;

            string[] name;
            name = API.GetModelList();

            // A model code that API.ToModelIndex rejects shows a warning and returns at once. The
            // labels from here on keep their old text and the grid is not refreshed.
            try
            {
                // 基種リストインデックス取得
                NKisyu = API.ToModelIndex(funcCodeCollection.getModelCode());
            }
            catch (Exception)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_KisyuCode);
                return;
            }

            // インデックス取得
            int kisyu = API.ToModelIndex(funcCodeCollection.getModelCode());

            // インバータ種別の表示
            FIT_Label_TypeData = name[kisyu];

            // リージョン表示
            string[] region = API.GetRegionList(kisyu);
            // The lists depend on one another: regions come from the model index, voltages from
            // region and model, and capacities from all three. Each stored value is converted into
            // an index into its list.
            int nRegion = funcCodeCollection.getRegion();

            // The stored region is used directly as a list index, so a value outside the model's
            // region list throws.
            FIT_Label_RegionData = region[nRegion];

            // 将来機能のために初期値を決めておく
            nInitSetVal = nRegion;

            // 定格電圧
            string[] volt = API.GetVoltageList(nRegion, kisyu);
            int iVolt = API.ToVoltageIndex(funcCodeCollection.getVoltage(), nRegion, kisyu);

            // nVolt and, below, nCapa and nInitSetVal keep these indices; Change_DefinitionFile
            // passes them to changeDefineFile.
            FIT_Label_VoltageData = volt[iVolt];

            // 将来機能のために初期値を決めておく
            nVolt = iVolt;

            // 定格容量
            string[] capa = API.GetCapacityList(nRegion, kisyu, iVolt);
            int iCapa = API.ToCapacityIndex(funcCodeCollection.getCapacity(), nRegion, kisyu, iVolt);

            FIT_Label_CapacityData = capa[iCapa];

            // 将来機能のために初期値を決めておく
            nCapa = iCapa;

            // Only the file name of the opened definition file is shown; the read date and save
            // file are shown as the collection returns them.
            FIT_Label_NowFileData = Path.GetFileName(funcCodeCollection.getOpenDspFile());
            FIT_Label_ReadDateData = funcCodeCollection.getDate();
            FIT_Label_SaveFileData = funcCodeCollection.getFilePath();

            FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();
            // After the labels are set, the whole grid is redrawn, with an empty code passed.
            UpdateAllFuncCodeDataGridView("");
        }

        #endregion

        #region イベント
        /// 関数名   : FIT_TabPage_Enter
        /// 機能概要 : ファイル情報表示用タブをクリックしたとき
        /// 引数     : なし
        /// 戻り値    : なし
        private void FIT_TabPage_Enter(object sender, EventArgs e)
        {
            // ファイル情報の更新
            UpdateFileInfo();
        }

        /// 関数名   : FIT_comboBoxCurrentRaitingSwitch_SelectedIndexChanged
        /// 機能概要 : 電流定格切替コンボボックス選択時のｲﾍﾞﾝﾄ処理
        /// 引数     : なし
        /// 戻り値    : なし
        private void FIT_comboBoxCurrentRaitingSwitch_SelectedIndexChanged(
             object sender, EventArgs e)
        {
            // The selected item's text before ':' is trimmed and parsed, so "1 : HD" gives 1. A
            // missing ':' makes Substring throw, and so does having no selection, through
            // Items[-1].
            int cbIndex = FIT_comboBoxCurrentRaitingSwitch.SelectedIndex;
            string selectedCbItem = (string)FIT_comboBoxCurrentRaitingSwitch.Items[cbIndex];
            selectedCbItem = selectedCbItem.Substring(0, selectedCbItem.IndexOf((char)':'));
            selectedCbItem = selectedCbItem.Trim();
            funcCodeCollection.SetCurrentRatingSwitch(int.Parse(selectedCbItem));
            // The collection is updated first and then the grid is redrawn, so the rows show
            // values under the new rating switch.
            UpdateAllFuncCodeDataGridView("");
        }

        /// 関数名   : ChangeCurrentRatingSwitch
        /// 機能概要 : 電流定格切替処理
        /// 引数     : int value
        /// 戻り値    : なし
        private void ChangeCurrentRatingSwitch(int value)
        {

            funcCodeCollection.SetCurrentRatingSwitch(value);
            // Same update as the combo handler, but the redraw is passed "F80" instead of an empty
            // code.
            UpdateAllFuncCodeDataGridView("F80");
        }

        /// 関数名   : UpdateChangeRegionFuncCodeDataGridView
        /// 機能概要 : リージョン切り替えに伴う再描画処理
        /// 引数     : string code
        private void UpdateChangeRegionFuncCodeDataGridView(string code)
        {
            // After the redraw, every row's column 19 baseline is reset to its current value and
            // its column 20 mark is set to 0, so earlier list changes no longer show as changed.
            UpdateAllFuncCodeDataGridView(code);
            // リスト切替えによる再設定
            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                row.Cells[19].Value = row.Cells[3].Value;     //リスト切替時の初期値
                row.Cells[20].Value = 0;     //コードチェンジの印付け
            }
        }

        /// 関数名   : comboBox_INV_SelectedIndexChanged
        /// 機能概要 : 接続機種が選択されていた場合に、DataGridViewを更新する
        /// 引数     : なし
        /// 戻り値    : なし
        private void comboBox_INV_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // All handling is delegated to ChangeTargetInverter with the same sender and
            // arguments.
            ChangeTargetInverter(sender, e);
        }

        /// 関数名   : FIT_richTextBox_Comment_Change
        /// 機能概要 : コメントに変更があったとき
        /// 引数     : なし
        /// 戻り値    : なし
        private void FIT_richTextBox_Comment_Change(object sender, EventArgs e)
        {
            // Each change is pushed straight to the collection, which can reject it.
            FIT_CommentSet();
        }

        /// 関数名   : LET_dataGridView_Leave
        /// 機能概要 : データグリッドビューから別のコントロールがフォーカスを受けたとき
        /// 引数     : なし
        /// 戻り値    : なし
        private void LET_dataGridView_Leave(object sender, EventArgs e)
        {
            // The selection colour goes grey while the grid lacks focus and back to the system
            // highlight on Enter.
            LET_dataGridView.DefaultCellStyle.SelectionBackColor = Color.Silver;
        }

        /// 関数名   : LET_dataGridView_Enter
        /// 機能概要 : データグリッドビューが別のコントロールからフォーカスを受けたとき
        /// 引数     : なし
        /// 戻り値    : なし
        private void LET_dataGridView_Enter(object sender, EventArgs e)
        {
            LET_dataGridView.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
        }
        #endregion
        #region コメント欄関連処理
        /// 関数名   : FIT_CommentSet
        /// 機能概要 : コメント欄の入力値をクラス変数に格納する
        /// 引数     : なし
        /// 戻り値    : なし
        private void FIT_CommentSet()
        {
            // setComment returns false when the text is rejected as too long.
            bool ret = false;
            //コメント入力欄に保存
            ret = funcCodeCollection.setComment(FIT_richTextBox_Comment.Text);
            if (ret == false)
            {
                //文字数オーバー
                Common.dispWarning(Properties.Resources.WarnMsg_CommentSize);
                // After the warning, the box is reset to the comment the collection still holds,
                // which discards the rejected edit.
                FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();
            }
        }
        #endregion

        #region 定義ファイルの変更
        /// 関数名   : Change_DefinitionFile
        /// 機能概要 : 定義ファイルの変更
        /// 引数     : なし
        /// 戻り値    : なし
        private void Change_DefinitionFile()
        {
            int ret = 0;

            // 形式選択した定義ファイルからWrapFuncCodemoduleに定義ファイルを格納させる
            funcCodeCollection.getSizeAllFuncCode();
            // A nonzero result shows a file-open warning and returns before any grid, tree or tab
            // is changed.
            ret = funcCodeCollection.changeDefineFile(FileNamePath,
                nKisyu, nInitSetVal, nVolt, nCapa);
            if (ret != 0)
            {
                //エラーメッセージBOXを出す
                Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
                return;
            }

            // リスト作成エラーがあった場合ダイアログに表示する
            dispErrorCreateList();

            // 読込み結果エラーがあった場合ダイアログ表示する
            dispFileReadError(true);

            // Comparison mode is cleared before the grid is rebuilt; the columns are switched back
            // with CompChangeColumns(false) below.
            isRunComp = false;

            // ファンクションコードDataGridView
            CreateFuncCodeDataGridView();

            #region ダイアログ結果
            // まずはビューの描画
            grid_no = funcCodeCollection.getSizeAllFuncCode() - 1;
            // grid_no was set just above to the new last row index, which the search loops use as
            // their bound. The tree nodes are rebuilt after the grid.
            LET_MakeTree_GroupNode();
            LET_MakeTree_CommNode();
            LET_DataGridView_CompChangeColumns(false);

            // Selecting node 0 needs at least one node; the tree then gets focus.
            LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];
            LET_treeView_FuncCode.Focus();

            // 抽出処理をかける
            FilterAllList();

            // アンドゥ情報のパージ
            stUndo.index = 0;

            // パラメータ自動調整
            // 自動調整用サブタブ挿入
            if (!FuncCode_tabControl.TabPages.Contains(ATT_tabPage))
            {
                // The auto-tuning tab is inserted at position 1 only if it is missing, so repeated
                // file changes never add it twice.
                FuncCode_tabControl.TabPages.Insert(1, ATT_tabPage);            //挿入位置
            }

            // The auto-tuning page is initialised last, after the grid, the trees, the filter and
            // the undo index are in place.
            InitAoutTuningTub();
            #endregion      
        }
        #endregion
        #endregion
    }
}
