/*
 * Dialog for choosing which operation monitor items appear and in what order. The grid has one
 * combo column bound to a single-column table, holding one row per candidate item. The rows are
 * filled from the display-item file, whose [OperationMonitor] section has DisplayCount plus
 * Display0, Display1 and so on. Each combo list leaves out the IDs chosen in other rows, and any
 * selection change sets updateFlg. Saving or opening a file rewrites the display-item file path in
 * the system settings file and sets UpdateIniFile for the caller; closing with unsaved edits asks
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ALRIRIO.Class.CINIread;
using ALRIRIO.Properties;

namespace ALRIRIO.FormSource.DriveMonitor.Dialog
{
    /// <summary>
    /// 運転情報モニタ表示選択画面のクラスです。
    /// </summary>
    public partial class Dialog_SelectOperationMonitor : Form
    {
        /// <summary>
        /// 表示項目選択領域の名称です。
        /// </summary>
        private const String OPE_DS = "Operation";

        /// <summary>
        /// 表示項目選択領域のID部名です。
        /// </summary>
        private const String ID_COL = "ID";

        /// <summary>
        /// 表示項目選択領域の表示名です。
        /// </summary>
        private const String ITEM_COL = "運転状況";

        /// <summary>
        /// 設定ファイルを追記する際、使用するヘッダ情報その１です。
        /// </summary>
        private const String HEADER1 = ";=======================================================================";

        /// <summary>
        /// 設定ファイルを追記する際、使用するヘッダ情報その２です。
        /// </summary>
        private const String HEADER2 = ";運転情報モニタ表示項目";

        /// <summary>
        /// 設定ファイルを追記する際、使用するヘッダ情報その３です。
        /// </summary>
        private const String HEADER3 = ";=======================================================================";

        /// <summary>
        /// 設定ファイルを追記する際、使用するヘッダ情報その４です。
        /// </summary>
        private const String HEADER4 = "[OperationMonitor]";

        /// <summary>
        /// 設定ファイルを追記する際、使用する情報その１です。
        /// </summary>
        private const String KEY_OPE_FILE = "OperationMonitor";

        /// <summary>
        /// 設定ファイルを追記する際、使用する情報その２です。
        /// </summary>
        private const String KEY_OPE_COUNT = "DisplayCount";

        /// <summary>
        /// 設定ファイルに書き込む際のフォーマットその１です。
        /// </summary>
        private const String KEY_OPE_DISP = "Display{0}";

        /// <summary>
        /// 設定ファイルを追記する際、使用する情報その３です。
        /// </summary>
        private const String KEY_OPE_DISP_W = "Display{0}={1}:{2}";

        /// <summary>
        /// 設定ファイルに書き込む際のフォーマットその２です。
        /// </summary>
        private const String KEY_OPE_COUNT_W = "DisplayCount={0}";

        /// <summary>
        /// 設定ファイルを追記する際、使用する情報その４です。
        /// </summary>
        private const String KEY_FILE = "File";

        /// <summary>
        /// ファイルパスフィルタです。
        /// </summary>
        private const String FILE_FILTER = "txtファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";

        /// <summary>
        /// 主画面に返す表示項目の情報です。
        /// </summary>
        private List<OperationMonitorData> operationMonitorList;

        /// <summary>
        /// 表示項目選択領域にリストとして表示する情報です。
        /// </summary>
        private List<OperationMonitorData> operationMonitorAllList;

        /// <summary>
        /// 表示項目選択領域に関わる情報です。
        /// </summary>
        private DataSet dataSet;

        /// <summary>
        /// 元となる設定ファイルのパスです。
        /// </summary>
        private string filePath;

        /// <summary>
        /// 複製後の設定ファイルのパスです。
        /// </summary>
        private string defaultPath;

        /// <summary>
        /// 元となる設定ファイルの内容が更新されたかを判定するフラグです。
        /// </summary>
        private bool updateFlg;

        /// <summary>
        /// DataGridViewComboBoxEditingControlインスタンスです。
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBoxEditCtrl;

        // IniFileを書き換えたかどうか応答するプロパティです。

        /// <summary>
        /// 親画面に返却するフラグです。
        /// </summary>
        public bool UpdateIniFile { get; private set; }

        /// <summary>
        /// 運転情報モニタ表示選択画面のコンストラクタです。
        /// </summary>
        /// <param name="inData">渡される項目テーブル</param>
        /// <param name="inFile">起動モニタで使用するファイル名</param>
        /// <param name="inFile2">システムTab[0]で使用するファイル名</param>
        public Dialog_SelectOperationMonitor(List<OperationMonitorData> inData, String inFile, String inFile2)
        {
            // Order matters here. The candidate list must be stored before InitDataGridView builds
            // the combo list from it, and InitDataGridView must create the table before
            // SetOperationMonitorItem fills its rows.
            InitializeComponent();
            operationMonitorAllList = inData;
            filePath = inFile;
            // inFile2 is appended to the startup folder as it is, with no separator added, so it
            // must start with one.
            defaultPath = Application.StartupPath + inFile2;
            dataSet = new DataSet();
            InitDataGridView();
            SetOperationMonitorItem();
            UpdateIniFile = false;
        }

        /// <summary>
        /// ボタン（表示項目読込）を押下した際の処理です。
        /// </summary>
        /// <param name="sender">ボタン（表示項目読込）オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void button_openOpeFile_Click(object sender, EventArgs e)
        {
            // 表示項目設定ファイルが更新された場合
            if (updateFlg)
            {
                // 編集内容を保存しますか。
                var msg = string.Format(Resources.WarnMsg_NoSaveOpen);
                // Only Cancel stops the load. Any other answer goes on to the file dialog, and the
                // unsaved grid edits are replaced when the new file is loaded.
                DialogResult result = Common.dispInfoOKCancel(msg);

                // Cancelの場合は、表示項目ファイルの読み込みを行わない
                switch (result)
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.Cancel:
                        return;
                    default:
                        break;
                }
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd = new OpenFileDialog();
            ofd.InitialDirectory = Path.GetDirectoryName(filePath);  // 表示項目ファイルパスを初期ディレクトリに設定する

            // Text files are the first filter and all files the second; FilterIndex is 1-based, so
            // 1 selects the text filter.
            ofd.Filter = Resources.ErrorDlg_Text_Files
                + "|*.txt|"
                + Resources.ErrorDlg_All_Files
                + "|*.*";

            ofd.FilterIndex = 1;
            ofd.Title = Resources.Str_Open;
            ofd.RestoreDirectory = true;
            // Reopens the dialog until the chosen file passes CheckFile; cancelling at any point
            // leaves the current file and grid untouched.
            while (true)
            {
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    ofd.Dispose();
                    return;
                }

                if (CheckFile(ofd.FileName))
                {
                    break;
                }

                var msg = string.Format(Resources.InfoMsg_DifferentFileFormat);
                Common.dispInfoOK(msg);
            }

            // filePath must be set before SetOperationMonitorItem, which reads it. The grid then
            // matches the file, so updateFlg is cleared, and UpdateIniFile is set because
            // WriteMonitorSet rewrote the system settings file.
            filePath = ofd.FileName;
            ofd.Dispose();
            SetOperationMonitorItem();
            WriteMonitorSet(filePath);
            updateFlg = false;
            UpdateIniFile = true;
        }

        /// <summary>
        /// ボタン（表示項目保存）を押下した際の処理です
        /// </summary>
        /// <param name="sender">ボタン（表示項目保存）オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void button_saveOpeFile_Click(object sender, EventArgs e)
        {
            // The same save path is used by the close handler.
            SaveOpeFile();
        }

        /// <summary>
        /// ボタン（閉じる）を押下した際の処理です。
        /// </summary>
        /// <param name="sender">ボタン（閉じる）オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void button_closeOpeForm_Click(object sender, EventArgs e)
        {
            // 表示項目設定ファイルが更新された場合
            if (updateFlg)
            {
                var msg = string.Format(Resources.WarnMsg_NoSaveClose);

                // Yes saves, No closes without saving, and Cancel keeps the dialog open.
                DialogResult result = Common.dispInfoYesNoCancel(msg);

                // Cancelの場合はクローズしない
                switch (result)
                {
                    case DialogResult.Yes:
                        SaveOpeFile();
                        // SaveOpeFile clears updateFlg only after writing, so a cancelled save
                        // dialog keeps the flag set and aborts the close.
                        if (updateFlg)
                        {
                            return;
                        }
                        break;
                    case DialogResult.Cancel:
                        return;
                    default:
                        break;
                }
            }

            this.Close();
        }

        /// <summary>
        /// DataGridViewのセル編集前に行われる処理です。
        /// </summary>
        /// <param name="sender">DataGridViewオブジェクト</param>
        /// <param name="e">セル編集前のイベント引数</param>
        private void selectDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Builds a fresh combo list for the cell about to be edited, so each item can be
            // chosen in only one row.
            DataGridView dgv = (DataGridView)sender;
            DataTable selectedTable = dataSet.Tables[OPE_DS];
            List<string> selectedList = new List<string>();

            int i;
            for (i = 0; i < selectedTable.Rows.Count; i++)
            {
                // The row being edited is skipped, so its own current ID stays in its list and
                // remains selectable. Blank rows are skipped too.
                if ((selectedTable.Rows[i][ID_COL].ToString() != "") && (i != e.RowIndex))
                {
                    selectedList.Add(selectedTable.Rows[i][ID_COL].ToString());
                }
            }

            DataTable allDataTable = new DataTable("AllData");
            allDataTable.Columns.Add(ITEM_COL, typeof(string));
            allDataTable.Columns.Add(ID_COL, typeof(string));
            // The leading blank entry lets a row be cleared. Example: rows holding "3" and "5",
            // editing the row with "3", get a list of blank, "3", and every candidate except "5".
            allDataTable.Rows.Add("", "");

            for (i = 0; i < operationMonitorAllList.Count; i++)
            {
                if (!selectedList.Contains(operationMonitorAllList[i].ID))
                {
                    allDataTable.Rows.Add(operationMonitorAllList[i].DisplayName, operationMonitorAllList[i].ID);
                }
            }

            // これから編集するセルを取得
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgv.Rows[e.RowIndex].Cells[0];

            // 編集可能なリストを設定
            cell.DataSource = allDataTable;
        }

        /// <summary>
        /// DataGridViewComboBoxの編集コントロールが表示された際の処理です。
        /// </summary>
        /// <param name="sender">DataGridViewオブジェクト</param>
        /// <param name="e">編集されているコントロール値のイベント引数</param>
        private void selectDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // 編集中のコントロールを保持しておく
            dataGridViewComboBoxEditCtrl = (DataGridViewComboBoxEditingControl)e.Control;

            // Mono starts the editor on the list's first row: start it on the cell's item
            if (((DataGridView)sender).CurrentCell.Value is string)
            {
                // Positions the editor on the cell's stored ID.
                dataGridViewComboBoxEditCtrl.SelectedValue = ((DataGridView)sender).CurrentCell.Value;
            }

            // 値の変更時に呼び出されることをセットする
            dataGridViewComboBoxEditCtrl.SelectedIndexChanged += new EventHandler(this.dataGridViewComboBoxEditCtrl_SelectedIndexChanged);

        }

        /// <summary>
        /// DataGridViewComboBoxの値が変更された際に行われる処理です。
        /// </summary>
        /// <param name="sender">DataGridViewオブジェクト</param>
        /// <param name="e">編集されているコントロール値のイベント引数</param>
        private void dataGridViewComboBoxEditCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of selection while editing counts as an unsaved edit, even if the same
            // value is chosen again later.
            this.updateFlg = true;
        }

        /// <summary>
        /// DataGridViewのセル編集後に行われる処理です。
        /// </summary>
        /// <param name="sender">DataGridViewオブジェクト</param>
        /// <param name="e">編集されているコントロール値のイベント引数</param>
        private void selectDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // ComboBoxが取得している場合は破棄する
            if (dataGridViewComboBoxEditCtrl != null)
            {
                // Mono stores the chosen name in the cell: store its ID
                DataGridViewCell cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
                // When the cell holds the shown name rather than an ID, the ID is written back, so
                // the bound table keeps only IDs.
                if (Equals(cell.Value, dataGridViewComboBoxEditCtrl.Text) && dataGridViewComboBoxEditCtrl.SelectedValue != null)
                {
                    cell.Value = dataGridViewComboBoxEditCtrl.SelectedValue;
                }

                // イベントを取り削除する
                dataGridViewComboBoxEditCtrl.SelectedIndexChanged -= new EventHandler(this.dataGridViewComboBoxEditCtrl_SelectedIndexChanged);
                // Clearing the field lets the next EditingControlShowing attach to whatever
                // control is shown then.
                dataGridViewComboBoxEditCtrl = null;
            }

        }

        /// <summary>
        /// Mono shows a combo cell's value (the ID): show the item's name.
        /// </summary>
        /// <param name="sender">the DataGridView</param>
        /// <param name="e">the formatting event arguments</param>
        private void selectDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with index -1 and have no combo list.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // The cell's list is either the column's full table or the per-cell table from
            // CellBeginEdit; both have ID and name columns.
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            foreach (DataRow row in ((DataTable)cell.DataSource).Rows)
            {
                // The value is swapped only when it is the cell's own stored ID, so a value
                // already turned into a name is left alone.
                if (row[ID_COL].Equals(e.Value) && e.Value.Equals(cell.Value))
                {
                    e.Value = row[ITEM_COL];
                    break;
                }
            }
        }

        /// <summary>
        /// 表示項目選択DataGridView初期化を行います。
        /// </summary>
        private void InitDataGridView()
        {
            // DataSetにDatabaseのDataTableを追加
            dataSet.Tables.Add(OPE_DS);

            // DataTableを直接定義
            DataTable dt = dataSet.Tables[OPE_DS];

            // DataGridViewにDataSourceを設定
            selectDataGridView.DataSource = dt;

            // 列を自動生成しないように設定しておく
            selectDataGridView.AutoGenerateColumns = false;

            // The bound table has a single ID column; the combo column's DataPropertyName points
            // at it.
            dt.Clear();
            dt.Columns.Add(ID_COL, typeof(string));

            // 編集可能なリストとなるDataTableを作成
            DataTable allDataTable = new DataTable("AllData");
            allDataTable.Columns.Add(ITEM_COL, typeof(string));
            allDataTable.Columns.Add(ID_COL, typeof(string));

            // The blank first entry matches the empty ID that unselected rows hold.
            allDataTable.Rows.Add("", "");
            for (int i = 0; i < operationMonitorAllList.Count; i++)
            {
                allDataTable.Rows.Add(operationMonitorAllList[i].DisplayName, operationMonitorAllList[i].ID);
            }

            // DataGridViewComboBoxColumn型の列を作成
            DataGridViewComboBoxColumn dgvCmbBoxCol = new DataGridViewComboBoxColumn();
            // The cell stores the ID (ValueMember) but shows the name (DisplayMember).
            dgvCmbBoxCol.DataPropertyName = ID_COL;
            dgvCmbBoxCol.DataSource = allDataTable;
            dgvCmbBoxCol.ValueMember = ID_COL;
            dgvCmbBoxCol.DisplayMember = ITEM_COL;

            // ヘッダテキスト、列名を設定
            dgvCmbBoxCol.HeaderText = ITEM_COL;
            dgvCmbBoxCol.Name = ITEM_COL;

            // 編集コントロールの表示を常時表示ではなく、フォーカス時にドロップダウンボタンを表示させる
            dgvCmbBoxCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            // 列の追加
            selectDataGridView.Columns.Add(dgvCmbBoxCol);
            // Attached here, after the column exists, because the handler casts every cell to a
            // combo cell.
            selectDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.selectDataGridView_CellFormatting);

            // parameterノード列は名前または番号でソートできないようにする
            selectDataGridView.Columns[ITEM_COL].SortMode = DataGridViewColumnSortMode.NotSortable;

            // 複数コンボボックスの列幅調整
            selectDataGridView.Columns[ITEM_COL].Width = selectDataGridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4;
        }

        /// <summary>
        /// 表示項目設定ファイルのチェック処理です。
        /// </summary>
        /// <param name="file">設定ファイルのパス</param>
        /// <returns>true：妥当な表示項目設定ファイルの場合、false：無効な表示項目設定ファイル</returns>
        private bool CheckFile(string file)
        {
            // 妥当な表示項目設定ファイルかどうか
            bool validity = true;

            //設定ファイルをクラスに読み込み
            cIni inifile = new cIni(file);

            // A missing or empty DisplayCount makes the file invalid.
            if (inifile.GetIniString(KEY_OPE_FILE, KEY_OPE_COUNT) == "")
            {
                // ファイルを読み込んだ結果、情報取得ができない場合、妥当な表示項目設定ファイルではない
                validity = false;
            }
            else
            {
                // int型に変換し、返却値が整数値な場合("0000"や"+1"なども含む)に項目を確認する
                int n;
                // When TryParse fails, n is 0, so the loop below is skipped and the result stays
                // false.
                if (!int.TryParse(inifile.GetIniString(KEY_OPE_FILE, KEY_OPE_COUNT), out n))
                {
                    // 項目数が整数値でない場合、妥当な表示項目設定ファイルではない
                    validity = false;
                }

                // Example: DisplayCount=2 requires non-empty Display0 and Display1; the values
                // themselves are not checked. A negative count skips the loop and passes.
                for (int i = 0; i < n; i++)
                {
                    if (inifile.GetIniString(KEY_OPE_FILE, string.Format(KEY_OPE_DISP, i)) == "")
                    {
                        // 設定ファイルを読み込んだ結果、表示項目の情報が取得できない場合
                        validity = false;
                        break;
                    }
                }
            }

            return validity;
        }

        /// <summary>
        /// 表示項目選択画面表示時、カレントが持っている表示項目の情報を取得し、表示をおこなうメソッドです。
        /// </summary>
        private void SetOperationMonitorItem()
        {
            // 応答用の情報を取得
            SetDisplayOperationItem(filePath);
            // Rebuilds the rows from scratch, one per candidate, so the grid always has as many
            // rows as there are items to choose from.
            DataTable dt = dataSet.Tables[OPE_DS];
            dt.Rows.Clear();

            // 表示項目選択領域で選択されていない行は空欄行を追加する
            for (int i = 0; i < operationMonitorAllList.Count; i++)
            {
                dt.Rows.Add();
            }

            // 選択済みの表示項目のIDを設定する
            for (int i = 0; i < operationMonitorList.Count; i++)
            {
                // The chosen IDs fill the top rows in file order, and the remaining rows stay
                // blank.
                dt.Rows[i][ID_COL] = operationMonitorList[i].ID;
            }
        }

        /// <summary>
        /// 表示項目設定ファイルの保存を行います。
        /// </summary>
        private void SaveOpeFile()
        {
            // DataGridViewには、こちらで作成したリストのみの内容に更新されているため、
            // 表示部から情報を得る
            DataTable dt = dataSet.Tables[OPE_DS];

            // 表示項目を確認する
            StringBuilder outStr = new StringBuilder();

            // 設定ファイルのヘッダを作成する
            outStr.AppendLine(HEADER1);
            // The header lines form the comment banner and the [OperationMonitor] section line
            // that CheckFile and SetDisplayOperationItem read.
            outStr.AppendLine(HEADER2);
            outStr.AppendLine(HEADER3);
            outStr.AppendLine(HEADER4);

            // Entries are renumbered from 0 over non-blank rows. Rows "", "7", "", "2" give
            // Display0=7:name, Display1=2:name and DisplayCount=2.
            int cnt = 0;
            // 表示項目選択領域には、選択された項目分だけのID情報が格納されている
            // そのため、指定されたパスの設定ファイルを作り直す
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // 空欄行以外で処理を行う
                if (dt.Rows[i][ID_COL].ToString() != "")
                {
                    var id = dt.Rows[i][ID_COL].ToString();
                    // Returns an empty name when the ID is not a candidate; the entry is still
                    // written.
                    var displayID = getDisplayName(id);
                    outStr.AppendFormat(KEY_OPE_DISP_W, cnt, id, displayID);
                    outStr.AppendLine();
                    cnt++;
                }
            }

            // The count line ends the file with no trailing line break.
            outStr.AppendFormat(KEY_OPE_COUNT_W, cnt);

            string saveFile = String.Empty;

            /* フォームの初期化 */
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // ファイル名
                sfd.FileName = Path.GetFileName(filePath);

                // 初期ディレクトリ
                sfd.InitialDirectory = Path.GetDirectoryName(filePath);

                // 表示部に表示するファイルの種類のフィルタ条件を設定
                sfd.Filter = Resources.ErrorDlg_Text_Files
                    + "|*.txt|"
                    + Resources.ErrorDlg_All_Files
                    + "|*.*";

                sfd.FilterIndex = 1;

                // ダイアログを閉じる前にカレントディレクトリを以前のディレクトリに戻すかを制御
                sfd.RestoreDirectory = true;
                // Loops until a writable target is picked. Cancelling returns before anything is
                // written and leaves updateFlg unchanged.
                while (true)
                {
                    if (sfd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // 上書きした場合
                    if (File.Exists(sfd.FileName))
                    {
                        // 読み取り専用属性が付加されているかどうか
                        FileAttributes attr = File.GetAttributes(sfd.FileName);
                        // Only the read-only attribute is checked; other write failures would
                        // surface when the writer opens the file.
                        if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            // 「読み取り専用のファイルのため保存することが出来ません。」
                            // 「別名でしてください。」
                            var warnMsg = string.Format(Resources.WarnMsg_ReadOnlyFile);
                            Common.dispInfoOK(warnMsg);

                            // 再度、ファイルのオープン
                            continue;
                        }
                    }

                    // A new file or a writable existing one ends the loop.
                    break;
                }

                // The name is copied before the using block disposes the dialog.
                saveFile = sfd.FileName;
            }

            // 表示項目の詳細情報が書き込まれた設定ファイルを保存
            using (StreamWriter sw = new StreamWriter(saveFile, false, Encoding.GetEncoding("shift_jis")))
            {
                // The file is overwritten, not appended to, and encoded as Shift_JIS.
                sw.Write(outStr.ToString());
            }

            // 保存先のファイルを表示項目ファイルとし、システム設定ファイルに書き込む
            filePath = saveFile;
            // The saved file becomes the current display-item file, and its path is recorded in
            // the system settings file.
            WriteMonitorSet(filePath);

            updateFlg = false;
            UpdateIniFile = true;
        }

        /// <summary>
        /// 表示させる運転情報を設定ファイルから読み込み、表示項目のリストを作成するメソッドです。
        /// </summary>
        /// <param name="fileName">操作情報ファイル名</param>
        private void SetDisplayOperationItem(string fileName)
        {
            //設定ファイルをクラスに読み込み
            cIni inifile = new cIni(fileName);

            // A missing count means no items. Unlike CheckFile's TryParse, int.Parse throws on a
            // non-integer count.
            int operationCount = 0;
            if (inifile.GetIniString(KEY_OPE_FILE, KEY_OPE_COUNT) != "")
            {
                operationCount = int.Parse(inifile.GetIniString(KEY_OPE_FILE, KEY_OPE_COUNT));
            }

            // 応答用リストの初期化
            this.operationMonitorList = new List<OperationMonitorData>();

            // 起動時の指定ファイルに書いてある数だけループして取得していく
            for (int i = 0; i < operationCount; i++)
            {
                // getID returns -1 for an unparsable entry. Candidate IDs are also parsed as
                // integers, so a file value of 007 matches ID "7". Entries with no matching
                // candidate are skipped, so the list can be shorter than DisplayCount.
                int parameterID = getID(inifile.GetIniString(KEY_OPE_FILE, string.Format(KEY_OPE_DISP, i)));

                // 起動時の指定ファイルの表示文字列を調査
                for (int j = 0; j < operationMonitorAllList.Count; j++)
                {
                    // 起動時の指定ファイルにあるIDと一致するものがあった場合
                    if (parameterID == int.Parse(operationMonitorAllList[j]. ID))
                    {
                        // ListにIDの入ったクラスを引き当ててAddする
                        this.operationMonitorList.Add(this.operationMonitorAllList[j]);
                        // Only the first candidate with that ID is taken.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 設定ファイルから取得した表示項目情報を分解して、IDを返却するメソッドです。
        /// </summary>
        /// <param name="str">設定ファイルから読み込んだ表示項目情報（ID：表示名）</param>
        /// <returns>一致するIDの情報</returns>
        private int getID(string str)
        {
            // -1 is the result for any entry whose part before the first colon is not an integer.
            int ret = -1;

            // （：）で区切る
            string[] splitWord = str.Split(':');
            // Split always yields at least one element, so index 0 exists even for "" or a value
            // with no colon. Example: "12:Speed" gives 12, and "x:Speed" gives -1.
            string num = splitWord[0];

            try
            {
                // IDを整数に変換（変換できなかった場合は-１を返す）
                ret = int.Parse(num);
            }
            catch (Exception)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// 設定ファイルから取得した表示項目情報を分解して、表示名を返却するメソッドです。
        /// </summary>
        /// <param name="str">選択していた表示項目のID</param>
        /// <returns>一致する表示名</returns>
        private string getDisplayName(string str)
        {
            // 応答用
            string ret = "";

            // There is no break, so when IDs repeat the last matching name wins; with no match the
            // empty string is returned.
            for (int i = 0; i < this.operationMonitorAllList.Count; i++)
            {
                // 起動時の指定ファイルにあるIDと一致するものがあった場合
                if (str == operationMonitorAllList[i].ID)
                {
                    ret = operationMonitorAllList[i].DisplayName;
                }
            }

            return ret;
        }

        /// <summary>
        /// システム設定ファイルの内容を更新します。
        /// </summary>
        /// <param name="fileName">表示項目情報ファイル</param>
        private void WriteMonitorSet(string fileName)
        {
            // The system settings file is opened at the path built in the constructor, not at the
            // display-item file.
            cIni inifile = new cIni(defaultPath);

            // Stores the display-item file path under key File in the OperationMonitor section.
            inifile.SetIniString(KEY_OPE_FILE, KEY_FILE, fileName);
        }
    }
}
