/*
 * Lets the user pick which items from four full item lists (input, output, input analog, output
 * analog) an I/O monitor shows, and reads and writes that pick as an ini-style text file. The
 * constructor binds each of the four grids to its own table in one DataSet; that table's single ID
 * column backs a combo column listing a blank entry plus every item, and the tables are then
 * filled from the file at filePath. While a cell is edited, its dropdown is rebuilt without the
 * IDs chosen in other rows of the same grid, and any selection change marks the dialog as having
 * unsaved edits. Saving writes the non-blank IDs in row order; both saving and opening another
 * file record that file's path in a second ini file and set UpdateIniFile for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;

using ALRIRIO.Class.CINIread;
using ALRIRIO.Properties;

namespace ALRIRIO.FormSource.DriveMonitor.Dialog
{
    public partial class Dialog_SelectIOMonitor : Form
    {
        #region 定数宣言
        #region datasource名

        /// <summary>
        /// Each name is both a table name in dataSet and the key used to pick which grid's table to
        /// fill, read or write.
        /// </summary>
        private const string INPUT_DS = "Input";
        private const string OUTPUT_DS = "Output";
        private const string INPUT_ANALOG_DS = "InputAnalog";
        private const string OUTPUT_ANALOG_DS = "OutputAnalog";

        #endregion

        #region datatable column名

        /// <summary>
        /// ID_COL is the only column of each grid table and the value column of every dropdown
        /// source; ITEM_COL is the dropdown display column and also the combo column's name.
        /// </summary>
        private const string ID_COL = "ID";
        private const string ITEM_COL = "項目";

        #endregion

        #region ファイル出力 key

        /// <summary>
        /// Read-side section and keys; {0} takes the zero-based entry index, so the third input
        /// entry is read from DispX2.
        /// </summary>
        private const string KEY_IO_FILE = "IOMonitor";
        private const string KEY_IO_COUNT_X = "DisplayXCount";
        private const string KEY_IO_COUNT_Y = "DisplayYCount";
        private const string KEY_IO_COUNT_AX = "DisplayAXCount";
        private const string KEY_IO_COUNT_AY = "DisplayAYCount";
        private const string KEY_IO_DISP_X = "DispX{0}";
        private const string KEY_IO_DISP_Y = "DispY{0}";
        private const string KEY_IO_DISP_AX = "DispAX{0}";
        private const string KEY_IO_DISP_AY = "DispAY{0}";

        #endregion

        #region ファイル出力 Value

        /// <summary>
        /// Written at the top of every saved file: the ';' lines are ini comments and HEADER4 opens
        /// the section named by KEY_IO_FILE, so saved files read back through SetDisplayItem.
        /// </summary>
        private const string HEADER1 = ";=======================================================================";
        private const string HEADER2 = ";I/Oモニタ表示項目";
        private const string HEADER3 = ";=======================================================================";
        private const string HEADER4 = "[IOMonitor]";

        /// <summary>
        /// Write-side formats taking index, ID and display name, e.g. "DispX0=12:Pump"; on reading,
        /// getID keeps only the part before ':', so the name is informational.
        /// </summary>
        private const string KEY_IO_DISP_X_W = "DispX{0}={1}:{2}";
        private const string KEY_IO_DISP_Y_W = "DispY{0}={1}:{2}";
        private const string KEY_IO_DISP_AX_W = "DispAX{0}={1}:{2}";
        private const string KEY_IO_DISP_AY_W = "DispAY{0}={1}:{2}";

        /// <summary>
        /// Written after each category's entries with the number of entries actually written.
        /// </summary>
        private const string KEY_IO_COUNT_X_W = "DisplayXCount={0}";
        private const string KEY_IO_COUNT_Y_W = "DisplayYCount={0}";
        private const string KEY_IO_COUNT_AX_W = "DisplayAXCount={0}";
        private const string KEY_IO_COUNT_AY_W = "DisplayAYCount={0}";

        /// <summary>
        /// Key, under section KEY_IO_FILE of the default ini file, holding the monitor file path
        /// last opened or saved.
        /// </summary>
        private const string KEY_FILE = "File";

        private const string FILE_FILTER = "txtファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";

        #endregion
        #endregion

        #region プロパティ
        /// <summary>
        /// False after construction and set true by every successful open or save, both of which
        /// rewrite the default ini file.
        /// </summary>
        public bool UpdateIniFile { get; private set; }
        #endregion

        #region コントローラ名
        
        /// <summary>
        /// Selected items in file order, null until SetDisplayItem runs in the constructor and
        /// replaced on each reload.
        /// </summary>
        private List<IOMonitorData> ioMonitorInputList = null;
        private List<IOMonitorData> ioMonitorOutputList = null;
        private List<IOMonitorData> ioMonitorInputAnalogList = null;
        private List<IOMonitorData> ioMonitorOutputAnalogList = null;
        
        /// <summary>
        /// Every choosable item per category; the constructor replaces these with the caller's
        /// lists, which drive dropdown contents, grid row counts and ID-to-name lookups.
        /// </summary>
        private List<IOMonitorData> ioMonitorInputAllList = new List<IOMonitorData>();
        private List<IOMonitorData> ioMonitorOutputAllList = new List<IOMonitorData>();
        private List<IOMonitorData> ioMonitorInputAnalogAllList = new List<IOMonitorData>();
        private List<IOMonitorData> ioMonitorOutputAnalogAllList = new List<IOMonitorData>();

        /// <summary>
        /// One table per grid, named by the *_DS constants; these tables are the grids' data
        /// sources and hold the current selections.
        /// </summary>
        private DataSet dataSet = null;

        /// <summary>
        /// filePath is the monitor file shown and the starting point of both file dialogs;
        /// defaultPath is the ini file WriteMonitorSet records filePath into.
        /// </summary>
        private string filePath = "";
        private string defaultPath = "";

        /// <summary>
        /// Set by any combo selection change, cleared after a successful open or save; open and
        /// close ask for confirmation while it is set.
        /// </summary>
        private bool updateFlg = false;
        
        /// <summary>
        /// Non-null only between EditingControlShowing and CellEndEdit of one cell edit.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBoxEditCtrl = null;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// Order matters: controls must exist before grids are set up, and grid tables must exist
        /// before SetIOMonitorItem fills them.
        /// </summary>
        public Dialog_SelectIOMonitor(List<IOMonitorData> inData, List<IOMonitorData> outData,
                                        List<IOMonitorData> inAnaData, List<IOMonitorData> outAnaData,
                                        string inFile, string inFile2)
        {
            InitializeComponent();
            
            //全表示アイテムリストの作成
            this.ioMonitorInputAllList = inData;
            this.ioMonitorOutputAllList = outData;
            this.ioMonitorInputAnalogAllList = inAnaData;
            this.ioMonitorOutputAnalogAllList = outAnaData;

            this.filePath = inFile;
            // Joined by plain concatenation with no separator added, so inFile2 must carry its own
            // leading separator.
            this.defaultPath = Application.StartupPath + inFile2;
            
            // Must be created before InitAllDataGridView, which adds the four tables to it.
            this.dataSet = new DataSet();

            //DataGridViewの初期化
            InitAllDataGridView();
            
            //設定値の表示
            SetIOMonitorItem();

            //iniファイルの更新が必要かどうか
            this.UpdateIniFile = false;
        }
        #endregion

        #region ファイルメニュー機能

        #region "ファイルを開く"ボタン実行

        /// <summary>
        /// Loads another monitor file, replacing the grids' contents, and makes it the one recorded
        /// in the default ini file.
        /// </summary>
        private void button_openIOFile_Click(object sender, EventArgs e)
        {
            //ファイルの保存
            if (this.updateFlg == true)
            {
                string str = string.Format(Resources.WarnMsg_NoSaveOpen);
                // Cancel keeps the current unsaved edits; OK lets the reload discard them.
                DialogResult dr = Common.dispInfoOKCancel(str);

                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            // OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // はじめに表示されるフォルダを指定する
            openFileDialog1.InitialDirectory = Path.GetDirectoryName(this.filePath);
            // [ファイルの種類]に表示される選択肢を指定する
            openFileDialog1.Filter = Resources.ErrorDlg_Text_Files + "|*.txt|" + Resources.ErrorDlg_All_Files + "|*.*";
            openFileDialog1.FilterIndex = 1;
            // タイトルを設定する
            openFileDialog1.Title = Resources.Str_Open;
            // ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            openFileDialog1.RestoreDirectory = true;

            // ダイアログを表示する
            while (true)
            {
                // Keeps reprompting until the user picks a file that passes CheckFile or cancels.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // OKボタンがクリックされたとき

                    if (!CheckFile(openFileDialog1.FileName))
                    {
                        string str = string.Format(Resources.InfoMsg_DifferentFileFormat);
                        Common.dispInfoOK(str);
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    // Cancelling leaves filePath, grid contents and both flags unchanged.
                    openFileDialog1.Dispose();
                    return;
                }
            }
            // filePath must change before SetIOMonitorItem, which reads from it.
            this.filePath = openFileDialog1.FileName;
            openFileDialog1.Dispose();

            //設定値の表示
            SetIOMonitorItem();

            //デフォルトのiniファイルの更新
            WriteMonitorSet(this.filePath);

            // The grids now match the file just opened, so nothing is unsaved.
            this.updateFlg = false;
            this.UpdateIniFile = true;
        }


        #endregion

        #region "ファイル保存"ボタン実行

        private void button_saveIOFile_Click(object sender, EventArgs e)
        {
            SaveIOFile();
        }

        #endregion

        #region "閉じる"ボタン実行

        /// <summary>
        /// Closes the dialog, first offering to save when edits are unsaved: Yes saves, No
        /// discards, Cancel stays open.
        /// </summary>
        private void button_closeIOForm_Click(object sender, EventArgs e)
        {
            if (this.updateFlg == true)
            {
                string str = string.Format(Resources.WarnMsg_NoSaveClose);
                DialogResult dr = Common.dispInfoYesNoCancel(str);

                switch (dr)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        SaveIOFile();
                        // SaveIOFile leaves updateFlg set when its dialog is cancelled, so the
                        // close is aborted instead of losing the edits.
                        if (this.updateFlg == true)
                        {
                            return;
                        }
                        break;
                    // No (or any other result) closes without saving.
                    default:
                        break;
                }
            }
            Close();
        }

        #endregion

        #region 各DataGridView セル編集開始前処理

        /// <summary>
        /// Rebuilds the edited cell's dropdown so an item already chosen in another row of the same
        /// grid cannot be chosen twice.
        /// </summary>
        private void DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            System.Windows.Forms.DataGridView gridView = (System.Windows.Forms.DataGridView)sender;
            DataTable dt = (DataTable)gridView.DataSource;
            //編集中以外の行で選択済みのIDを取得
            List<int> checkColors = new List<int>();
            for (int index = 0; index < dt.Rows.Count; index++)
            {
                // DBNull and "" both give "", so unset rows and rows set to the blank entry are
                // skipped; the edited row is excluded so its own item stays in its list.
                if (dt.Rows[index][ID_COL].ToString() != "" && index != e.RowIndex)
                {
                    checkColors.Add(int.Parse(dt.Rows[index][ID_COL].ToString()));
                }
            }
            //ドロップダウンリストの項目をデータソースに追加
            List<IOMonitorData> aiList = new List<IOMonitorData>();

            //各オブジェクト名に応じて、全項目リストを作成
            if (gridView.Name == "inputDataGridView") 
            {
                aiList = ioMonitorInputAllList;
            }
            else if (gridView.Name == "outputDataGridView") 
            {
                aiList = ioMonitorOutputAllList;
            }
            else if (gridView.Name == "inputAnalogDataGridView") 
            {
                aiList = ioMonitorInputAnalogAllList;
            }
            else if (gridView.Name == "outputAnalogDataGridView") 
            {
                aiList = ioMonitorOutputAnalogAllList;
            }

            // Example: with all-list IDs 1, 2, 3 and another row holding 2, the new list is blank,
            // 1, 3.
            DataTable dtInput = new DataTable("AllData");
            dtInput.Columns.Add(ITEM_COL, typeof(System.String));
            dtInput.Columns.Add(ID_COL, typeof(System.String));

            //1行目は空白
            dtInput.Rows.Add("", "");
            for (int i = 0; i < aiList.Count; i++)
            {
                //編集中以外の行で未選択の利用可能な項目
                if (checkColors.Contains(aiList[i].ID) == false)
                {
                    dtInput.Rows.Add(aiList[i].DisplayName,aiList[i].ID);
                }
            }
            //ドロップダウンリストの項目と表示項目の設定
            DataGridViewComboBoxCell dgvCmb = (DataGridViewComboBoxCell)gridView.Rows[e.RowIndex].Cells[0];
            // Only this cell's list is replaced; other cells keep theirs until they are edited.
            dgvCmb.DataSource = dtInput;
        }

        #endregion

        #region 各DataGridView 表示セルをドロップダウンリストに編集中
        /// <summary>
        /// 各DataGridView セルをドロップダウンリストを編集中
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Cast holds because each grid's only column is a combo column.
            dataGridViewComboBoxEditCtrl = (DataGridViewComboBoxEditingControl)e.Control;
            // Mono starts the editor on the list's first row: start it on the cell's item
            if (((System.Windows.Forms.DataGridView)sender).CurrentCell.Value is string)
            {
                // Unset rows hold DBNull, not a string, so they keep the editor's default item.
                dataGridViewComboBoxEditCtrl.SelectedValue = ((System.Windows.Forms.DataGridView)sender).CurrentCell.Value;
            }
            // Hooked per edit and unhooked in CellEndEdit, so any selection change made while
            // editing marks the dialog as having unsaved edits.
            dataGridViewComboBoxEditCtrl.SelectedIndexChanged += new EventHandler(dataGridViewComboBoxEditCtrl_SelectedIndexChanged);
        }
        private void dataGridViewComboBoxEditCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateFlg = true;
        }
        #endregion

        #region 各DataGridView 編集後の後処理

        /// <summary>
        /// Runs after each cell edit; skipped when no combo editor was shown.
        /// </summary>
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewComboBoxEditCtrl != null)
            {
                // Mono stores the chosen name in the cell: store its ID
                DataGridViewCell cell = ((System.Windows.Forms.DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Example: picking "Pump" with ID "12" leaves "Pump" in the cell, which equals the
                // editor text, so "12" is stored instead.
                if (Equals(cell.Value, dataGridViewComboBoxEditCtrl.Text) && dataGridViewComboBoxEditCtrl.SelectedValue != null)
                {
                    cell.Value = dataGridViewComboBoxEditCtrl.SelectedValue;
                }
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in EditingControlShowing and handlers do not pile up across
                // edits.
                dataGridViewComboBoxEditCtrl.SelectedIndexChanged -= new EventHandler(dataGridViewComboBoxEditCtrl_SelectedIndexChanged);
                dataGridViewComboBoxEditCtrl = null;
            }
        }
        #endregion

        #region DataGridView item names under Mono
        /// <summary>
        /// Mono shows a combo cell's value (the ID): show the item's name
        /// </summary>
        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells report an index of -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Uses the cell's own list, which CellBeginEdit may have narrowed, rather than the
            // column's.
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)((System.Windows.Forms.DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            foreach (DataRow row in ((DataTable)cell.DataSource).Rows)
            {
                // The value shown must be both the cell's stored value and an ID in its list; e.g.
                // stored "12" displays "Pump", while DBNull matches no string ID and stays empty.
                if (row[ID_COL].Equals(e.Value) && e.Value.Equals(cell.Value))
                {
                    e.Value = row[ITEM_COL];
                    break;
                }
            }
        }
        #endregion
        #endregion

        #region 機能
        #region デジーグリッドビュの初期化関数

        /// <summary>
        /// DataGridViewの初期化
        /// </summary>
        private void InitAllDataGridView()
        {
            // Each name is added once; adding the same table name to a DataSet twice throws.
            InitDataGridView(this.inputDataGridView,INPUT_DS,ioMonitorInputAllList);
            InitDataGridView(this.outputDataGridView, OUTPUT_DS, ioMonitorOutputAllList);
            InitDataGridView(this.inputAnalogDataGridView, INPUT_ANALOG_DS, ioMonitorInputAnalogAllList);
            InitDataGridView(this.outputAnalogDataGridView, OUTPUT_ANALOG_DS, ioMonitorOutputAnalogAllList);
        }

        private void InitDataGridView(DataGridView gridView,string name,List<IOMonitorData>allList)
        {
            // DataTableを作成
            this.dataSet.Tables.Add(name);
            // The table has no columns yet when bound, and auto-generation is switched off before
            // ID is added, so the combo column is the grid's only column, which the cell casts and
            // Cells[0] rely on.
            DataTable dt = dataSet.Tables[name];

            //データソースの設定
            gridView.DataSource = dt;

            //列を自動で作成しないようにする
            gridView.AutoGenerateColumns = false;

            //行のクリア
            dt.Clear();

            //DataTableの生成
            dt.Columns.Add(ID_COL, typeof(System.String));

            //ドロップダウンリストの項目をデータソースに追加
            DataTable dtInput = new DataTable("AllData");
            dtInput.Columns.Add(ITEM_COL, typeof(System.String));
            dtInput.Columns.Add(ID_COL, typeof(System.String));

            //1行目は空白いれる
            dtInput.Rows.Add("", "");
            for (int i = 0; i < allList.Count; i++)
            {
                dtInput.Rows.Add(allList[i].DisplayName, allList[i].ID);
            }
            //コンボボックス作製
            DataGridViewComboBoxColumn cmbc = new DataGridViewComboBoxColumn();
            // Binds the combo to the table's ID column: the cell stores an ID and shows the
            // matching name.
            cmbc.DataPropertyName = ID_COL;
            cmbc.DataSource = dtInput;
            cmbc.ValueMember = ID_COL;		//実際のデータ
            cmbc.DisplayMember = ITEM_COL;	//表示文字

            cmbc.HeaderText = ITEM_COL;
            cmbc.Name = ITEM_COL;

            // No dropdown button is drawn until a cell is edited.
            cmbc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            //ドロップダウンリストをセットする
            gridView.Columns.Add(cmbc);
            // One subscription per grid, since each grid is set up once.
            gridView.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_CellFormatting);
            gridView.Columns[ITEM_COL].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Fills the grid width, leaving room for a vertical scrollbar plus a small margin, so
            // no horizontal scrolling is needed.
            gridView.Columns[ITEM_COL].Width = gridView.ClientRectangle.Width -
                SystemInformation.VerticalScrollBarWidth - 4;
        }
        #endregion

        #region コントロールに表示項目を設定する

        /// <summary>
        /// IOモニタ表示項目の読み込みと表示
        /// </summary>
        private void SetIOMonitorItem()
        {
            //リストの取得
            SetDisplayItem(this.filePath);

            // Re-reads filePath, then sizes each grid to its all-list count so every item could be
            // chosen at once.
            SetIOMonitorItem( INPUT_DS, this.ioMonitorInputAllList.Count, this.ioMonitorInputList);
            SetIOMonitorItem( OUTPUT_DS, this.ioMonitorOutputAllList.Count, this.ioMonitorOutputList);
            SetIOMonitorItem( INPUT_ANALOG_DS, this.ioMonitorInputAnalogAllList.Count, this.ioMonitorInputAnalogList);
            SetIOMonitorItem( OUTPUT_ANALOG_DS, this.ioMonitorOutputAnalogAllList.Count, this.ioMonitorOutputAnalogList);
        }

        /// <summary>
        /// 各コントロールに表示項目を設定する
        /// </summary>
        private void SetIOMonitorItem(string tableName,int allCount,List<IOMonitorData> detailList)
        {
            //選択中のID取得
            DataTable dtSeted = dataSet.Tables[tableName];
            // Clears previous rows so a reload does not append to them.
            dtSeted.Rows.Clear();

            for (int i = 0; i < allCount; i++)
            {
                dtSeted.Rows.Add();
            }
            //リストから表示
            for (int i = 0; i < detailList.Count; i++)
            {
                // Selections fill rows from the top in file order; the remaining rows stay DBNull
                // and show as empty.
                dtSeted.Rows[i][ID_COL] = detailList[i].ID;
            }

        }

        #endregion
        #endregion

        #region スクリーンテーブル　ファイル入出力

        #region IOモニタファイル保存

        /// <summary>
        /// Builds the file text from the grids first, then asks where to save, refusing existing
        /// read-only files.
        /// </summary>
        private void SaveIOFile()
        {
            StringBuilder datFileBuilder = new StringBuilder();
            datFileBuilder.AppendLine(HEADER1);
            datFileBuilder.AppendLine(HEADER2);
            datFileBuilder.AppendLine(HEADER3);
            datFileBuilder.AppendLine(HEADER4);

            // Each category's entries are followed by its count line, in the order input, output,
            // input analog, output analog.
            WriteDetailFile(datFileBuilder, INPUT_DS,KEY_IO_DISP_X_W, KEY_IO_COUNT_X_W, ioMonitorInputAllList);
            WriteDetailFile(datFileBuilder, OUTPUT_DS,KEY_IO_DISP_Y_W, KEY_IO_COUNT_Y_W, ioMonitorOutputAllList);
            WriteDetailFile(datFileBuilder, INPUT_ANALOG_DS,KEY_IO_DISP_AX_W, KEY_IO_COUNT_AX_W, ioMonitorInputAnalogAllList);
            WriteDetailFile(datFileBuilder, OUTPUT_ANALOG_DS,KEY_IO_DISP_AY_W, KEY_IO_COUNT_AY_W, ioMonitorOutputAnalogAllList);

            string saveFilePath = string.Empty;

            //別のファイルを保存できるようにする
            using (SaveFileDialog sfd = new SaveFileDialog())
            {

                // 保存ファイル名に表示されるファイル
                sfd.FileName = Path.GetFileName(this.filePath);

                // [ファイルの種類(T)]で表示されるファイルを指定
                sfd.Filter = FILE_FILTER;
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;
                sfd.InitialDirectory = Path.GetDirectoryName(this.filePath);
                //ダイアログを表示する
                while (true)
                {
                    // Reprompts after the read-only warning until a writable target is chosen or
                    // the dialog is cancelled.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        //プロパティを取得
                        if (File.Exists(sfd.FileName))
                        {
                            //読み込み専用チェック
                            FileAttributes attribute = File.GetAttributes(sfd.FileName);
                            if ((attribute & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                string str = string.Format(Resources.WarnMsg_ReadOnlyFile);
                                Common.dispInfoOK(str);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Cancel leaves updateFlg set, which the close handler checks to abort
                        // closing.
                        return;
                    }
                }
                saveFilePath = sfd.FileName;
            }

            // Overwrites any existing file, encoded as Shift_JIS.
            using (StreamWriter sw = new StreamWriter(saveFilePath, false, Encoding.GetEncoding("shift_jis")))
            {
                // 文字列を出力する
                sw.Write(datFileBuilder.ToString());
            }
            // The saved file becomes the current file and is recorded in the default ini file.
            this.filePath = saveFilePath;

            //デフォルトのiniファイルの更新
            WriteMonitorSet(this.filePath);

            this.updateFlg = false;
            this.UpdateIniFile = true;
        }

        #endregion

        #region IOモニタ設定をIOモニタファイルに書き込む

        /// <summary>
        /// Appends one category's entries and count to txtBuffer from its table's non-blank rows.
        /// </summary>
        private void WriteDetailFile(StringBuilder txtBuffer,string name,string dispKey, string countKey, List<IOMonitorData> allList)
        {
            DataTable dtSeted = dataSet.Tables[name];


            //書き出し
            int count = 0;
            // Rows with no ID are skipped and indices renumbered: rows 5, empty, 7 become
            // DispX0=5:…, DispX1=7:… and DisplayXCount=2.
            for (int i = 0; i < dtSeted.Rows.Count; i++)
            {
                if (dtSeted.Rows[i][ID_COL].ToString() != "")
                {
                    string[] arg1 = { count.ToString(), dtSeted.Rows[i][ID_COL].ToString(),
                                      getDisplayName(int.Parse(dtSeted.Rows[i][ID_COL].ToString()),allList) };
                    // The string array binds as the params object array, so {0}, {1} and {2} take
                    // index, ID and name.
                    txtBuffer.AppendFormat(dispKey, arg1);
                    txtBuffer.AppendLine();
                    count++;
                }
            }
            txtBuffer.AppendFormat(countKey, count);
            txtBuffer.AppendLine();
            txtBuffer.AppendLine();
        }
        #endregion
        #endregion

        #region iniファイル入出力

        #region IOモニタファイル読み込み

        /// <summary>
        /// IOモニタファイル読み込み
        /// </summary>
        ///<param name="fileName">read file name</param>
        private void SetDisplayItem(string fileName)
        {
            // Reads all four categories from the same file into the selected-item lists.
            cIni dispReader = new cIni(fileName);

            ioMonitorInputList = SetDisplayItem( dispReader, KEY_IO_COUNT_X, KEY_IO_DISP_X,ioMonitorInputAllList);
            ioMonitorOutputList = SetDisplayItem( dispReader, KEY_IO_COUNT_Y, KEY_IO_DISP_Y,ioMonitorOutputAllList);
            ioMonitorInputAnalogList = SetDisplayItem( dispReader, KEY_IO_COUNT_AX, KEY_IO_DISP_AX,ioMonitorInputAnalogAllList);
            ioMonitorOutputAnalogList = SetDisplayItem( dispReader, KEY_IO_COUNT_AY, KEY_IO_DISP_AY,ioMonitorOutputAnalogAllList);
        }

        /// <summary>
        /// Returns the items named by entries 0 to count-1 in file order; an empty or missing count
        /// gives an empty list.
        /// </summary>
        private List<IOMonitorData> SetDisplayItem(cIni dispReader, string keyCount, string keyDisp, List<IOMonitorData> allList)
        {
            List<IOMonitorData> detailList = new List<IOMonitorData>();

            int aiCount = 0;
            if (dispReader.GetIniString(KEY_IO_FILE, keyCount) != "")
            {
                aiCount = int.Parse(dispReader.GetIniString(KEY_IO_FILE, keyCount));
            }
            for (int i = 0; i < aiCount; i++)
            {
                // A value that does not parse gives -1 from getID.
                int colorID = getID(dispReader.GetIniString(KEY_IO_FILE, string.Format(keyDisp, i)));

                for (int j = 0; j < allList.Count; j++)
                {
                    // An ID found in no all-list item is dropped, so later entries move up one
                    // row.
                    if (colorID == allList[j].ID)
                    {
                        detailList.Add(allList[j]);
                        break;
                    }
                }
            }
            return detailList;
        }

        /// <summary>
        /// ファイル妥当性チェック
        /// </summary>
        /// <param name="file">ファイル</param>
        private bool CheckFile(string file)
        {
            // Decides whether a picked file is accepted by the open handler.
            cIni dispReader = new cIni(file);
            bool retflg = true;

            // Non-short-circuit & checks all four categories, and the file passes only if every
            // one passes.
            retflg = CheckDetail(dispReader, KEY_IO_COUNT_X, KEY_IO_DISP_X) &
                     CheckDetail(dispReader, KEY_IO_COUNT_Y, KEY_IO_DISP_Y) &
                     CheckDetail(dispReader, KEY_IO_COUNT_AX, KEY_IO_DISP_AX) &
                     CheckDetail(dispReader, KEY_IO_COUNT_AY, KEY_IO_DISP_AY);
            return retflg;
        }
        /// <summary>
        /// ファイル妥当性チェック
        /// </summary>
        private bool CheckDetail(cIni dispReader, string keyCount, string keyDisp)
        {
            bool retflg = true;
            // A missing or empty count fails the category.
            if (dispReader.GetIniString(KEY_IO_FILE, keyCount) == "")
            {
                retflg = false;
            }
            else
            {
                int iCount;
                if (!int.TryParse(dispReader.GetIniString(KEY_IO_FILE, keyCount), out iCount))
                {
                    return false;
                }
                // Every entry key from 0 to count-1 must be present and non-empty; a zero or
                // negative count needs none.
                for (int i = 0; i < iCount; i++)
                {
                    if (dispReader.GetIniString(KEY_IO_FILE, string.Format(keyDisp, i)) == "")
                    {
                        retflg = false;
                        break;
                    }
                }
            }
            return retflg;
        }


        /// <summary>
        /// 文字列からIDを返す
        /// </summary>
        private int getID(string str)
        {
            // Returns the number before the first ':', or -1 when it does not parse.
            int ret = -1;

            // Example: "12:Pump" gives "12" and so 12; a value without ':' is parsed whole.
            string ColorName = str.Split(':')[0];

            try
            {
                ret = int.Parse(ColorName);
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// IDから表示名を返す
        /// </summary>
        private string getDisplayName(int str, List<IOMonitorData> allList)
        {
            // Returns "" when no item has the ID; if several match, the last one's name wins.
            string ret = "";

            for (int i = 0; i < allList.Count; i++)
            {
                if (str == allList[i].ID)
                {
                    ret = allList[i].DisplayName;
                }
            }
            return ret;
        }

        #endregion

        #region IOモニタ設定の書き込み

        /// <summary>
        /// IOモニタ設定書き込み関数
        /// </summary>
        /// <param name="fileName">wirte filepath name</param>
        void WriteMonitorSet(string fileName)
        {
            // Records the current monitor file path in the default ini file under section
            // KEY_IO_FILE, key KEY_FILE.
            cIni iniInfo = new cIni(this.defaultPath);

            iniInfo.SetIniString(KEY_IO_FILE,KEY_FILE,fileName);
        }

        #endregion
        #endregion
    }
}
