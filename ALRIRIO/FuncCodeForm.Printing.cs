/*
 * Prints and previews the function-code grid through a shared PrintDocument pipeline. Print and
 * PrintPreview each wire the same begin, page and end handlers to a new document and show a
 * dialog. pd_BeginPrint resets the paging fields and creates the font and pens, and pd_EndPrint
 * disposes them. On the first page of a pass, MakePrintData turns the visible grid rows into
 * header texts, column X positions, alignments and row items. Each page then draws the title, page
 * number, column headers and as many rows as fit, with _currentDataLine carrying the position
 * across pages. The selected tree node picks the comparison layout, and byPrintFlg picks a compact
 * multi-column layout over one code per line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using WeifenLuo.WinFormsUI.Docking;
using ALRIRIO.Class;

namespace ALRIRIO
{
    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// 印刷設定
        /// </summary>
        /// <param name="pageSettings">ページ設定</param>
        /// <param name="printerSettings">印刷設定</param>
        public void Print(PageSettings pageSettings, PrinterSettings printerSettings)
        {
            // A fresh document is built on every call, and the handlers are attached before the
            // dialog opens so any print it starts goes through them. The passed page and printer
            // settings become the document's defaults.
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            pd.BeginPrint += new PrintEventHandler(this.pd_BeginPrint);
            pd.EndPrint += new PrintEventHandler(this.pd_EndPrint);

            PrintDialog printDia = new PrintDialog();
            printDia.Document = pd;
            // Printing starts only on OK, so cancelling leaves nothing printed. pd.Print raises
            // BeginPrint, then PrintPage once per page, then EndPrint.
            if (printDia.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
            printDia.Dispose();
        }

        /// <summary>
        /// 印刷設定
        /// </summary>
        /// <param name="pageSettings">ページ設定</param>
        /// <param name="printerSettings">印刷設定</param>
        public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings)     // Preview
        {
            // Wired exactly like Print, so the preview shows the same pages the printer would get.
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            pd.BeginPrint += new PrintEventHandler(this.pd_BeginPrint);
            pd.EndPrint += new PrintEventHandler(this.pd_EndPrint);

            PrintPreviewDialog printDia = new PrintPreviewDialog();
            // The wheel zooms the preview through PrintPreviewDialog_MouseWheel instead of leaving
            // it at the dialog's default scale.
            printDia.MouseWheel += new MouseEventHandler(PrintPreviewDialog_MouseWheel);
            printDia.Document = pd;
            printDia.WindowState = FormWindowState.Maximized;
            printDia.ShowIcon = false;
            // The preview renders its pages itself through these handlers. pd.Print runs a second
            // full pass only when ShowDialog returns OK, and BeginPrint resets the state so that
            // pass starts again at page one.
            if (printDia.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
            printDia.Dispose();
        }

        // Beginイベント
        private void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            // BeginPrint runs at the start of every pass, including each preview render. Resetting
            // here stops a second pass from resuming at the previous pass's data line and page
            // number.
            _currentLine = -1;
            _currentPage = 1;
            _maxPage = 1;
            // The font and pens live for one pass only and are disposed in pd_EndPrint. PrintPage
            // and MakePrintData use them, so they must exist before the first page.
            _font = new Font("ＭＳ ゴシック", 9);
            _thinPen = new Pen(Brushes.Black, 1);
            _thickPen = new Pen(Brushes.Black, 2);
            // A line is the font height plus a 5-unit gap. MakePrintData also divides the page
            // height by this value, so changing the font changes how many rows each column holds.
            _lineHeight = _font.Height + 5;
            // HeaderDrawing tells the next PrintPage call that it is on the first page: it must
            // build the print data and draw the file information.
            _status = PrintStatus.HeaderDrawing;
            _currentDataLine = 0;
            _colPerLine = 0;

            // 基本情報の編集
            UpdateFileInfo();
       }

        // Endイベント
        private void pd_EndPrint(object sender, PrintEventArgs e)
        {
            // Releases the GDI objects created in pd_BeginPrint; the next pass creates new ones.
            _font.Dispose();
            _thinPen.Dispose();
            _thickPen.Dispose();
        }

        // ページ印刷イベント
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // y is the running vertical draw position, starting at the top margin; every drawn
            // line advances it.
            Graphics g = e.Graphics;
            Rectangle margin = e.MarginBounds;
            float y = margin.Top;

            if (_status == PrintStatus.HeaderDrawing)
            {
                // MakePrintData runs once per pass, after BeginPrint has set the _font and
                // _lineHeight it depends on. Comment lines drop "\r" before splitting on "\n", so
                // CRLF and LF text both give one entry per line; an empty box gives one empty
                // entry.
                MakePrintData(e);
                _commentItems = new List<String>(FIT_richTextBox_Comment.Text.Replace("\r", "").Split('\n'));
            }

            // ページ見出し（タイトルとページ番号）
            string page = _currentPage.ToString();
            g.DrawString(this.Text, _font, Brushes.Black, margin.Left, y);
            // The page number is right-aligned by subtracting its measured width from the right
            // margin.
            g.DrawString(page, _font, Brushes.Black, margin.Right - g.MeasureString(page, _font).Width, y);
            y += _lineHeight;
            g.DrawLine(_thickPen, margin.Left, y, margin.Right, y);
            y += 5;

            // 基本情報（最初のページだけ）
            if (_status == PrintStatus.HeaderDrawing)
            {
                // Each label string is joined to its value, and each entry prints on its own line.
                string[] infos = { _fileNameStr + FIT_Label_FileNameData, _invModelStr + _invModelItem,
                                   _definitionFileStr + FIT_Label_NowFileData, _readDataStr + FIT_Label_ReadDateData, _commentStr };
                foreach (string info in infos)
                {
                    g.DrawString(info, _font, Brushes.Black, margin.Left, y);
                    y += _lineHeight;
                }
                foreach (string comment in _commentItems)
                {
                    // Comment lines go below the comment label line, indented by twice
                    // COLUMNS_HEADER_WIDTH.
                    g.DrawString(comment, _font, Brushes.Black, margin.Left + COLUMNS_HEADER_WIDTH * 2, y);
                    y += _lineHeight;
                }
                y += 5;
                // After this switch, later pages skip both MakePrintData and this block, so their
                // column headers follow the title rule directly.
                _status = PrintStatus.DataDrawing;
            }

            // 列見出し
            for (int i = 0; i < _headerItem._text.Length && i < _headerItemX.Count; i++)
            {
                // Column headers repeat on every page. The loop stops at the shorter of the header
                // texts and the positions, so a mismatch drops columns instead of throwing.
                g.DrawString(_headerItem._text[i], _font, Brushes.Black, _headerItemX[i], y);
            }
            y += _lineHeight;
            g.DrawLine(_thinPen, margin.Left, y, margin.Right, y);
            y += 3;

            // データ
            while (_currentDataLine < _dataItems.Count)
            {
                // The check runs before each row is drawn. If the row would cross the bottom
                // margin, the page number advances, HasMorePages asks for another PrintPage call,
                // and _currentDataLine stays put, so the next page starts with this row. For
                // example, with Bottom 1000, y 990 and a line height of 17, 1007 exceeds 1000 and
                // the row moves to the next page.
                if (y + _lineHeight > margin.Bottom)
                {
                    _currentPage++;
                    e.HasMorePages = true;
                    return;
                }
                PrintItem item = _dataItems[_currentDataLine];
                for (int i = 0; i < item._text.Length && i < _dataItemsX.Count; i++)
                {
                    // A null cell text prints as nothing instead of failing.
                    string text = item._text[i] ?? "";
                    float x = _dataItemsX[i];
                    // For right-aligned columns the stored X is the right edge, so the text's
                    // width is subtracted. For example, an edge of 400 and a text 30 wide start
                    // drawing at 370.
                    if (_dataItemAlignment[i] == Alignment.Right)
                    {
                        x -= g.MeasureString(text, _font).Width;
                    }
                    g.DrawString(text, _font, Brushes.Black, x, y);
                }
                y += _lineHeight;
                _currentDataLine++;
            }
            // Reached only when every data row has been drawn, so the current page is the last
            // one.
            _maxPage = _currentPage;
            e.HasMorePages = false;
        }

        // プレビューのマウスホイールで拡大・縮小する
        private void PrintPreviewDialog_MouseWheel(object sender, MouseEventArgs e)
        {
            // The handler does nothing unless the event comes from a PrintPreviewDialog.
            PrintPreviewDialog dialog = sender as PrintPreviewDialog;
            if (dialog == null)
            {
                return;
            }
            // Each wheel event moves the zoom by 0.1, whatever the size of Delta; for example, 1.0
            // becomes 1.1 on an upward turn. A step that would leave the range 0.1 to 5.0 is
            // dropped and the zoom stays as it was.
            double zoom = dialog.PrintPreviewControl.Zoom + (e.Delta > 0 ? 0.1 : -0.1);
            if (zoom >= 0.1 && zoom <= 5.0)
            {
                dialog.PrintPreviewControl.Zoom = zoom;
            }
        }

        /// <summary>
        /// Builds everything PrintPage draws for the whole pass from the current grid and tree
        /// state: the header texts, the X positions, the alignments, the row items and the inverter
        /// text. It needs _font and _lineHeight from pd_BeginPrint.
        /// </summary>
        private void MakePrintData(PrintPageEventArgs e)
        {
            int colCount = 0;            // １ページに印刷するコード数
            // Holds the grid column indices to collect. A column's position in this list is its
            // text index in each collected item: 0 FuncCodeNo, 1 FuncCodeName, 2 SetValue, 3
            // InfoFunction, 4 FactorySetting.
            List<byte> _selDispColumns = new List<byte>();
            _selDispColumns.Add( (int)DataGridViewHandler.GridDataType.FuncCodeNo );
            _selDispColumns.Add( (int)DataGridViewHandler.GridDataType.FuncCodeName );
            _selDispColumns.Add( (int)DataGridViewHandler.GridDataType.SetValue );
            _selDispColumns.Add( (int)DataGridViewHandler.GridDataType.InfoFunction );
            _selDispColumns.Add( (int)DataGridViewHandler.GridDataType.FactorySetting );

            colCount = _selDispColumns.Count;

            // 比較表示かどうか
            bool leComparison = false;
            // Comparison mode applies only when the selected tree node is at level 1 and named
            // "ComparisonNode".
            if ((LET_treeView_FuncCode.SelectedNode.Level == 1) &&
                (LET_treeView_FuncCode.SelectedNode.Name == "ComparisonNode"))
            {
                leComparison = true;
            }

            Rectangle margin = e.MarginBounds;
            // charPer is one hundredth of the printable width, so the positions below are
            // percentages of it. For example, a width of 700 gives 7, and 5 + 13.5 percent gives
            // (int)129.5 = 129 units past the left margin, plus COLUMNS_HEADER_WIDTH.
            float charPer = (float)margin.Width / 100;

            // 列ヘッダデータ編集
            _headerItemX = new List<int>();

            if (leComparison) {
                // Compact comparison layout: three code, source and destination groups side by
                // side across the page.
                if( byPrintFlg != 0 ) {
                    _headerItem = new PrintItem( 9 );
                    _headerItem._text[0] = _fNoStr;
                    _headerItem._text[1] = _sourceStr;
                    _headerItem._text[2] = _destinationStr;
                    _headerItem._text[3] = _fNoStr;
                    _headerItem._text[4] = _sourceStr;
                    _headerItem._text[5] = _destinationStr;
                    _headerItem._text[6] = _fNoStr;
                    _headerItem._text[7] = _sourceStr;
                    _headerItem._text[8] = _destinationStr;

                    // colCount replaces the five collected columns with the header count. Since
                    // _colPerLine is 1, each row item gets exactly as many texts as there are
                    // headers.
                    colCount = 9;
                    _colPerLine = 1;

                    // 列文字位置
                    _headerItemX.Add( e.MarginBounds.Left + COLUMNS_HEADER_WIDTH ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)( charPer * ( 5 + 3 ) ) + COLUMNS_HEADER_WIDTH);  // 比較元
                    _headerItemX.Add( e.MarginBounds.Left + (int)( charPer * ( 5 + 13.5f ) ) + COLUMNS_HEADER_WIDTH); // 比較先

                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 29)) + COLUMNS_HEADER_WIDTH); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 37)) + COLUMNS_HEADER_WIDTH); // 比較元
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 47.5f)) + COLUMNS_HEADER_WIDTH); // 比較先
                    
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 63)) + COLUMNS_HEADER_WIDTH); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 71)) + COLUMNS_HEADER_WIDTH); // 比較元
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 81.5f)) + COLUMNS_HEADER_WIDTH); // 比較先
                }
                else {
                    // One code per line: code, name, source and destination.
                    _headerItem = new PrintItem(4);
                    _headerItem._text[0] = _fNoStr;
                    _headerItem._text[1] = _functionCodeNameStr;
                    _headerItem._text[2] = _sourceStr;
                    _headerItem._text[3] = _destinationStr;

                    colCount = 4;
                    _colPerLine = 1;

                    // 列文字位置
                    _headerItemX.Add( e.MarginBounds.Left + COLUMNS_HEADER_WIDTH ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * 10 ) );  // 名称
                    // The two value columns are placed back from the right margin, so they keep to
                    // the right edge whatever the page width.
                    _headerItemX.Add( e.MarginBounds.Right - (int)(charPer * 20) - COLUMNS_HEADER_WIDTH ); // 比較元
                    _headerItemX.Add( e.MarginBounds.Right - (int)(charPer * 10) - COLUMNS_HEADER_WIDTH ); // 比較先
                }

            }
            else {
                if( byPrintFlg != 0 ) {
                    // Compact normal layout: five code and set-value pairs side by side.
                    _headerItem = new PrintItem( 10 );
                    _headerItem._text[0] = _fNoStr;
                    _headerItem._text[1] = _setValueStr;
                    _headerItem._text[2] = _fNoStr;
                    _headerItem._text[3] = _setValueStr;
                    _headerItem._text[4] = _fNoStr;
                    _headerItem._text[5] = _setValueStr;
                    _headerItem._text[6] = _fNoStr;
                    _headerItem._text[7] = _setValueStr;
                    _headerItem._text[8] = _fNoStr;
                    _headerItem._text[9] = _setValueStr;

                    colCount = 10;
                    _colPerLine = 1;

                    // 列文字位置
                    _headerItemX.Add( e.MarginBounds.Left + COLUMNS_HEADER_WIDTH ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)( charPer * ( 5 ) ) + COLUMNS_HEADER_WIDTH );  // 設定値

                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 17)) ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 22)) ); // 設定値

                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 38)) ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 43)) ); // 設定値
                    
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 59)) ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 64)) ); // 設定値
                    
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 80)) ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * (5 + 85)) ); // 設定値
                }
                else {
                    // One code per line: code, name, set value and factory setting.
                    _headerItem = new PrintItem(4);
                    _headerItem._text[0] = _fNoStr;
                    _headerItem._text[1] = _functionCodeNameStr;
                    _headerItem._text[2] = _setValueStr;
                    _headerItem._text[3] = _factorySettingStr;

                    colCount = 4;
                    _colPerLine = 1;

                    // 列文字位置
                    _headerItemX.Add( e.MarginBounds.Left + COLUMNS_HEADER_WIDTH ); // Ｆコード
                    _headerItemX.Add( e.MarginBounds.Left + (int)(charPer * 10) );  // 名称
                    _headerItemX.Add( e.MarginBounds.Right - (int)(charPer * 27) - COLUMNS_HEADER_WIDTH ); // 設定値
                    _headerItemX.Add( e.MarginBounds.Right - (int)(charPer * 14) - COLUMNS_HEADER_WIDTH ); // 初期値
                }
            }

            // インバータ情報
            string currentInv;
            // A nonzero return is taken as failure, and the model text becomes empty.
            if (funcCodeCollection.getCurrentInverterModel(out currentInv) != 0)
            {
                currentInv = "";
            }
            if (leComparison)
            {
                string invName = funcCodeCollection.getCmpInverterName();
                string fileName = funcCodeCollection.getCmpFileName();
                // The comparison target is the inverter name, or the file name when the name is
                // empty.
                string compareTo = invName != "" ? invName : fileName;
                _invModelItem = currentInv + _invModelCompStr + compareTo;
            }
            else
            {
                _invModelItem = currentInv;
            }

            // 印刷用功能コードデータ収集
            List<PrintItem> collectFuncCode = new List<PrintItem>();
            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                // Only visible rows are collected, so rows hidden by a filter are not printed.
                if (row.Visible == true)     // Visibleはフィルタリング情報
                {
                    PrintItem itm = new PrintItem(_selDispColumns.Count);
                    for (int i = 0; i < _selDispColumns.Count; i++)
                    {
                        string str = "";
                        // A cell with a null Value prints as an empty string; otherwise its
                        // displayed, formatted text is used.
                        if ( row.Cells[ _selDispColumns[ i ] ].Value != null ){
                            str = row.Cells[_selDispColumns[i]].FormattedValue.ToString();
                            if (row.Cells[_selDispColumns[i]].GetType() == typeof(Class.DataGridViewCustomComboBoxCell))
                            {
                                // For the custom combo cells, only the text before the first ':'
                                // is kept, trimmed, then cut at the first space. For example, "12
                                // A : label" becomes "12".
                                string[] splitString = str.Split(':');
                                splitString[0] = splitString[0].Trim();
                                splitString = splitString[0].Split(' ');
                                str = splitString[0];
                            }
                        }
                        itm._text[i] = str;
                    }
                    collectFuncCode.Add(itm);
                }
            }

            // 印刷データ格納バッファ
            _dataItemsX = new List<int>();
            // The X and alignment lists are always added in pairs, so the same index describes one
            // column in both. PrintPage reads the alignment at every index below
            // _dataItemsX.Count.
            _dataItemAlignment = new List<Alignment>();

            if (leComparison)
            {
                // ファンクションコード
                if( byPrintFlg != 0 ) {
                    // rowsPerCol is the number of rows per column in the first block, with 12 line
                    // heights kept off the page height. For example, a height of 900 and a line
                    // height of 17 give 900 / 17 = 52, minus 12 = 40.
                    int rowsPerCol = ( e.MarginBounds.Height / _lineHeight ) - 12;
                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    // A right-aligned value's right edge is set to the header's X plus the
                    // header's measured width, so values end where their header text ends.
                    _dataItemsX.Add(_headerItemX[1] + (int)e.Graphics.MeasureString(_headerItem._text[1], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[2] + (int)e.Graphics.MeasureString(_headerItem._text[2], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItemsX.Add(_headerItemX[3]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[4] + (int)e.Graphics.MeasureString(_headerItem._text[4], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[5] + (int)e.Graphics.MeasureString(_headerItem._text[5], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItemsX.Add(_headerItemX[6]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[7] + (int)e.Graphics.MeasureString(_headerItem._text[7], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[8] + (int)e.Graphics.MeasureString(_headerItem._text[8], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItems = new List<PrintItem>();

                    // The arrays are sized by the grid's full row count, hidden rows included. A
                    // row index here never exceeds the item's position in the collected list, so
                    // it stays in bounds. The empty-string fill makes unused slots print blank.
                    string[,] functionCode1 = new string[ LET_dataGridView.Rows.Count, 3 ];
                    string[,] source1 = new string[ LET_dataGridView.Rows.Count, 3 ];
                    string[,] destination1 = new string[ LET_dataGridView.Rows.Count, 3 ];

                    // Ｆコード番号配列初期化
                    for( int i = 0; i < LET_dataGridView.Rows.Count; i++ ) {
                        for( int j = 0; j < 3; j++ ) {
                            functionCode1[ i, j ] = "";
                            source1[ i, j ] = "";
                            destination1[ i, j ] = "";
                        }
                    }

                    // 列ごとに振り分ける
                    int index = 0, col1Index = 0, col2Index = 0, colIndex = 0;
                    // Items fill column 0 downward for rowsPerCol rows, then column 1 on the same
                    // rows, then column 2. The array row is col1Index + col2Index, where col2Index
                    // is the first row of the current block. For example, with 40 rows, item 45
                    // lands in row 5, column 1.
                    foreach (PrintItem item in collectFuncCode) {
                        if( index < rowsPerCol * 1 ) {
                            functionCode1[ col1Index + col2Index, 0 ] = item._text[0];
                            source1[ col1Index + col2Index, 0 ] = item._text[2];
                            destination1[ col1Index + col2Index, 0 ] = item._text[4];
                        }
                        else if( index < rowsPerCol * 2 ) {
                            functionCode1[ col1Index + col2Index, 1 ] = item._text[0];
                            source1[ col1Index + col2Index, 1 ] = item._text[2];
                            destination1[ col1Index + col2Index, 1 ] = item._text[4];
                        }
                        else if( index < rowsPerCol * 3 ) {
                            functionCode1[ col1Index + col2Index, 2 ] = item._text[0];
                            source1[ col1Index + col2Index, 2 ] = item._text[2];
                            destination1[ col1Index + col2Index, 2 ] = item._text[4];
                        }

                        index++;
                        col1Index++;

                        // When the first block of 3 × rowsPerCol items is full, the next block
                        // starts at row rowsPerCol and is 8 rows taller; pages after the first
                        // skip the file information. Later blocks start rowsPerCol rows further
                        // down, and col1Index wraps to 0 at the end of each column.
                        if( index == rowsPerCol * 3 && colIndex == 0 ) {
                            index = 0;
                            colIndex++;
                            col2Index = rowsPerCol;
                            rowsPerCol = rowsPerCol + 8;
                            col1Index = 0;
                        }
                        else if( index == rowsPerCol * 3 ) {
                            index = 0;
                            colIndex++;
                            col2Index = col2Index + rowsPerCol;
                            col1Index = 0;
                        }
                        else if( col1Index == rowsPerCol ) {
                            col1Index = 0;
                        }
                    }

                    // 配列に格納してあるデータをPrintItemに格納する。
                    for( int i = 0; i < rowsPerCol + col2Index && i < LET_dataGridView.Rows.Count; i++ ) {
                        // Rows are built up to the end of the current block, capped by the grid
                        // row count. For example, 50 items with 40 rows per column give 40 rows;
                        // row i holds items i and i + 40, and the third group stays blank.
                        PrintItem itm = new PrintItem(colCount * _colPerLine);
                        itm._text[0] = functionCode1[ i, 0 ];
                        itm._text[1] = source1[ i, 0 ];
                        itm._text[2] = destination1[ i, 0 ];
                        itm._text[3] = functionCode1[ i, 1 ];
                        itm._text[4] = source1[ i, 1 ];
                        itm._text[5] = destination1[ i, 1 ];
                        itm._text[6] = functionCode1[ i, 2 ];
                        itm._text[7] = source1[ i, 2 ];
                        itm._text[8] = destination1[ i, 2 ];
                        _dataItems.Add(itm);
                    }
                }
                else {
                    // 列アイテム位置
                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[1]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[2] + (int)e.Graphics.MeasureString(_headerItem._text[2], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[3] + (int)e.Graphics.MeasureString(_headerItem._text[3], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    // 印刷データ編集
                    _dataItems = new List<PrintItem>();
                    // One output row per collected row. The source comes from collected index 2
                    // (SetValue) and the destination from index 4 (FactorySetting).
                    foreach (PrintItem item in collectFuncCode)
                    {
                        PrintItem itm = new PrintItem(colCount * _colPerLine);
                        itm._text[0] = item._text[0];
                        itm._text[1] = item._text[1];
                        itm._text[2] = item._text[2];
                        itm._text[3] = item._text[4];
                        _dataItems.Add(itm);
                    }
                }
            }
            else
            {
                // 列アイテム位置
                if( byPrintFlg != 0 ) {
                    // Uses the same row budget as the comparison layout, but with five columns per
                    // block.
                    int rowsPerCol = ( e.MarginBounds.Height / _lineHeight ) - 12;
                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[1] + (int)e.Graphics.MeasureString(_headerItem._text[1], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[2]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[3] + (int)e.Graphics.MeasureString(_headerItem._text[3], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItemsX.Add(_headerItemX[4]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[5] + (int)e.Graphics.MeasureString(_headerItem._text[5], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[6]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[7] + (int)e.Graphics.MeasureString(_headerItem._text[7], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItemsX.Add(_headerItemX[8]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[9] + (int)e.Graphics.MeasureString(_headerItem._text[9], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItems = new List<PrintItem>();

                    // Sized and blank-filled as in the comparison layout; each slot holds one code
                    // and its set value.
                    string[,] functionCode1 = new string[ LET_dataGridView.Rows.Count, 5 ];
                    string[,] setValue = new string[ LET_dataGridView.Rows.Count, 5 ];

                    // Ｆコード番号配列初期化
                    for( int i = 0; i < LET_dataGridView.Rows.Count; i++ ) {
                        for( int j = 0; j < 5; j++ ) {
                            functionCode1[ i, j ] = "";
                            setValue[ i, j ] = "";
                        }
                    }

                    // 列ごとに振り分ける
                    int index = 0, col1Index = 0, col2Index = 0, colIndex = 0;
                    // The same column-major fill as the comparison layout, except that a block
                    // holds 5 × rowsPerCol items across five columns before the next block starts.
                    foreach (PrintItem item in collectFuncCode) {
                        if( index < rowsPerCol * 1 ) {
                            functionCode1[ col1Index + col2Index, 0 ] = item._text[0];
                            setValue[ col1Index + col2Index, 0 ] = item._text[2];
                        }
                        else if( index < rowsPerCol * 2 ) {
                            functionCode1[ col1Index + col2Index, 1 ] = item._text[0];
                            setValue[ col1Index + col2Index, 1 ] = item._text[2];
                        }
                        else if( index < rowsPerCol * 3 ) {
                            functionCode1[ col1Index + col2Index, 2 ] = item._text[0];
                            setValue[ col1Index + col2Index, 2 ] = item._text[2];
                        }
                        else if( index < rowsPerCol * 4 ) {
                            functionCode1[ col1Index + col2Index, 3 ] = item._text[0];
                            setValue[ col1Index + col2Index, 3 ] = item._text[2];
                        }
                        else if( index < rowsPerCol * 5 ) {
                            functionCode1[ col1Index + col2Index, 4 ] = item._text[0];
                            setValue[ col1Index + col2Index, 4 ] = item._text[2];
                        }

                        index++;
                        col1Index++;

                        // The first block is followed by blocks that are 8 rows taller, as in the
                        // comparison layout; later blocks shift col2Index by the current
                        // rowsPerCol.
                        if( index == rowsPerCol * 5 && colIndex == 0 ) {
                            index = 0;
                            colIndex++;
                            col2Index = rowsPerCol;
                            rowsPerCol = rowsPerCol + 8;
                            col1Index = 0;
                        }
                        else if( index == rowsPerCol * 5 ) {
                            index = 0;
                            colIndex++;
                            col2Index = col2Index + rowsPerCol;
                            col1Index = 0;
                        }
                        else if( col1Index == rowsPerCol ) {
                            col1Index = 0;
                        }
                    }

                    // 配列に格納してあるデータをPrintItemに格納する。
                    for( int i = 0; i < rowsPerCol + col2Index && i < LET_dataGridView.Rows.Count; i++ ) {
                        // Same row bound as the comparison layout. Each output row pairs code and
                        // set value for all five columns, with blank slots printing empty.
                        PrintItem itm = new PrintItem(colCount * _colPerLine);
                        itm._text[0] = functionCode1[ i, 0 ];
                        itm._text[1] = setValue[ i, 0 ];
                        itm._text[2] = functionCode1[ i, 1 ];
                        itm._text[3] = setValue[ i, 1 ];
                        itm._text[4] = functionCode1[ i, 2 ];
                        itm._text[5] = setValue[ i, 2 ];
                        itm._text[6] = functionCode1[ i, 3 ];
                        itm._text[7] = setValue[ i, 3 ];
                        itm._text[8] = functionCode1[ i, 4 ];
                        itm._text[9] = setValue[ i, 4 ];
                        _dataItems.Add(itm);
                    }
                }
                else {
                    // 列アイテム位置
                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[1]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[2] + (int)e.Graphics.MeasureString(_headerItem._text[2], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[3] + (int)e.Graphics.MeasureString(_headerItem._text[3], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    // 印刷データ編集
                    _dataItems = new List<PrintItem>();
                    // Copies the first four collected cells unchanged, in grid column order.
                    foreach (PrintItem item in collectFuncCode)
                    {
                        PrintItem itm = new PrintItem(colCount * _colPerLine);
                        itm._text[0] = item._text[0];
                        itm._text[1] = item._text[1];
                        itm._text[2] = item._text[2];
                        itm._text[3] = item._text[3];
                        _dataItems.Add(itm);
                    }
                }
            }
        }
    }
}
