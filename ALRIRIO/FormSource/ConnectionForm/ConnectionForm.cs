/*
 * A dialog that shows the connection table from ConnectionApi in a grid, lets the user set or
 * clear a station name and code for each row, and checks each row's connection state. Load reads
 * the table twice: one copy is edited and the other is kept for Cancel to write back. save pushes
 * grid edits to the API after each dialog entry and each delete, not only on OK. A null code cell
 * marks an undefined row, and duplicate non-null codes stop OK, the connect check and closing.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ALRIRIO.FormSource.ConnectionForm
{
    public partial class ConnectionForm : Form
    {
        /// <summary>
        /// ConvertNumToSim shows code 256 as SIM_CODE in every mode, and ConvertSIMToNum turns
        /// SIM_CODE back into 256 when the form is not in TP mode.
        /// </summary>
        private const Int32 RS_MAX_CODE = 256; // SIM の制御コード
        /// <summary>
        /// In TP mode, code 2 is shown as SIM_CODE, and SIM_CODE is read back as 2.
        /// </summary>
        private const Int32 TP_MAX_CODE = 2; // SIM の制御コード

        public const string SIM_CODE = "SIM"; // SIM の表示文字列

        // 列の位置
        private enum indexCellContents : int
        {
            /// <summary>
            /// These values index cells directly, so their order must match the order of the grid's
            /// columns: Check, NO, State, Kisyu, Name, Code.
            /// </summary>
            Check = 0, // □
            NO, // NO
            State, // 状態
            Kisyu, // 機種
            Name, // 局名
            Code // 局番
        }
        /// <summary>
        /// Each read and write of the table, state query and ready step goes through this one
        /// instance.
        /// </summary>
        private ConnectionApi DLL_API;

        /// <summary>
        /// dataTable is the working copy that save fills from the grid; dataOldTable is the
        /// load-time snapshot that buttonCancel_Click sends back.
        /// </summary>
        private ConnectViewDataTable dataTable;
        private ConnectViewDataTable dataOldTable;

        /// <summary>
        /// Chooses which code maps to SIM_CODE in the two conversion methods.
        /// </summary>
        private bool isTP; // TPならtrue

        // 引数なしコンストラクタの隠蔽
        private ConnectionForm()
        {
        }

        // コンストラクタ
        public ConnectionForm(bool isTp, bool isActive)
        {
            InitializeComponent();

            isTP = isTp;

            // When isActive is false, OK and Setting are disabled. A double-click on a cell still
            // opens the input dialog.
            buttonOK.Enabled = isActive;
            buttonSetting.Enabled = isActive;

            // sortMode を 強制的に NotSortable へ書き換える
            foreach (DataGridViewColumn column in dataGridConnect.Columns)
            {
                // Column sorting is turned off so that row i always matches
                // dataTable.dataLines[i], which every loop here depends on.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DLL_API = new ConnectionApi();
        }

        private void ConnectionForm_Load(object sender, EventArgs e)
        {
            // Form_Load
            try
            {
                // Two separate reads are made so that edits to dataTable never reach the snapshot.
                dataTable = DLL_API.getData(); // データ取得
                dataOldTable = DLL_API.getData();
            }
            catch (System.IO.FileNotFoundException)
            {
                // After a read failure the form closes before any rows exist. The tables may still
                // be null then, which the closing handler checks for.
                Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
                this.Close(); // 閉じる
                return; // ここで終了
            }
            catch (Exception ex)
            {
                Common.dispWarning(ex.Message);
                this.Close(); // 閉じる
                return; // ここで終了
            }

            // row の 自動追加機能はOFFの代わり
            dataGridConnect.Rows.Clear(); // 一度全部削除
            // Rows are created once, one per connection, so grid row indexes and dataLines indexes
            // line up.
            dataGridConnect.Rows.Add(dataTable.nConnectionNum);// 最初の接続数分を作る

            // data の行数分ループ
            bool isConnect = DLL_API.getCheck();
            // A row with nID 0 is undefined: its check cell is read-only and its name, code, state
            // and model cells stay empty, so isCellNull reports it as null.
            for (Int32 i = 0; i < dataTable.nConnectionNum; i++)
            {
                // 参照する行を作る
                ConnectViewDataLine line = dataTable.dataLines[i];

                // NO
                dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.NO].Value = line.nNo;

                // 未定義 以外は文字が入る
                if (line.nID != 0)
                {
                    // □
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Check].ReadOnly = false;
                    // The check cell is made editable only for defined rows.
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Check].Value = line.getDispCheck();
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.NO].Value = line.nNo; // NO

                    if (isConnect)
                    {
                        // 状態
                        string kisyu = "";
                        // The loader is asked for a row's state only when the connection check
                        // setting is on; otherwise both columns show the unknown texts.
                        Int32 state = DLL_API.getState(i, ref kisyu);
                        // An empty model string or any state other than CONNECT shows the
                        // unknown-model text, even when a model string came back.
                        if (kisyu == "" || state != (Int32)GlobalConstants.ConnectState.CONNECT)
                        {
                            kisyu = Properties.Resources.Str_KisyuUnknown;
                        }
                        dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.State].Value = line.convertStateKeyToStr(state);
                        dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Kisyu].Value = kisyu; // 機種
                    }
                    else
                    {
                        dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.State].Value = Properties.Resources.Str_StatusUnknown;
                        dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Kisyu].Value = Properties.Resources.Str_KisyuUnknown;
                    }

                    // 局名
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Name].Value = line.szName;

                    // 局番
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Code].Value = ConvertNumToSim(line.nID);
                }
                else
                {
                    // □
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Check].ReadOnly = true;
                    // Undefined rows still show the check value from the data line, but the user
                    // cannot change it.
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Check].Value = line.getDispCheck();
                }
            }

            // 接続数1なら削除ボタンは無効にする
            if (dataTable.nConnectionNum == 1)
            {
                // With one connection, Delete is disabled, so that single row cannot be cleared.
                buttonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Example: code 2 in TP mode gives SIM_CODE, code 256 gives SIM_CODE in either mode, and
        /// code 5 gives "5".
        /// </summary>
        private string ConvertNumToSim(Int32 code)
        {
            // TP かつ 無変換指定
            if (isTP && code == TP_MAX_CODE)
            {
                return SIM_CODE;
            }

            if (code == RS_MAX_CODE)
            {
                return SIM_CODE;
            }
            else
            {
                return code.ToString();
            }
        }

        /// <summary>
        /// This is the reverse of ConvertNumToSim. Text other than SIM_CODE goes through
        /// Convert.ToInt32, so a non-numeric code cell throws.
        /// </summary>
        private Int32 ConvertSIMToNum(string code)
        {
            // TP かつ 無変換指定
            if (isTP && code == SIM_CODE)
            {
                return TP_MAX_CODE;
            }

            if (code == SIM_CODE)
            {
                return RS_MAX_CODE;
            }
            else
            {
                // Example: "0" gives 0, which is the nID that marks a row as undefined.
                return Convert.ToInt32(code);
            }
        }

        private void dataGridConnect_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // ダイアログを表示する
            procInputDialog();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Edits were already pushed by save during dialog entries and deletes, so writing the
            // snapshot back undoes them. Close still goes through FormClosing, which keeps the
            // form open if the grid has duplicate codes.
            DLL_API.setData(dataOldTable); // 設定データを戻す

            // 閉じる
            this.Close();
        }

        /// <summary>
        /// Duplicate codes leave the form open and unsaved. Otherwise the grid is saved and the
        /// form closed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // エラー判定
            if (isErrorDuplication())
            {
                return;
            }

            // OKなら保存をしてから、閉じる
            save();
            this.Close();
        }

        private void save()
        {
            // The loop covers only nConnectionNum rows, which equals the grid's row count set up
            // in Load.
            for (Int32 i = 0; i < dataTable.nConnectionNum; i++)
            {
                // A non-null code cell means the row is defined, and all of its cells are copied
                // into the data line. A null code cell only sets the line's state to NOT_DEFINED
                // and leaves its other fields as they were.
                if (!isCellNull(i, (Int32)indexCellContents.Code))
                {
                    dataTable.dataLines[i].setDispCheck(Convert.ToString(dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Check].Value)); // □
                    // The cast assumes the NO cell still holds the Int32 that Load put there.
                    dataTable.dataLines[i].nNo = (Int32)dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.NO].Value; // NO
                    dataTable.dataLines[i].setState((string)dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.State].Value); // 状態
                    dataTable.dataLines[i].szName = (string)dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Name].Value; // 局名
                    // The shown code text is turned back into a number, so SIM_CODE becomes 2 or
                    // 256 according to isTP.
                    dataTable.dataLines[i].nID = ConvertSIMToNum(dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Code].Value.ToString());
                }
                else
                {
                    dataTable.dataLines[i].nState = (Int32)GlobalConstants.ConnectState.NOT_DEFINED;
                }
            }

            DLL_API.setData(dataTable); // データ設定
        }

        private void buttonSetting_Click(object sender, EventArgs e)
        {
            // ダイアログを表示する
            procInputDialog();
        }

        private void buttonConnectCheck_Click(object sender, EventArgs e)
        {
            // エラー判定
            if (isErrorDuplication())
            {
                return;
            }

            // 変更があるかもしれないとき、保存する
            for (Int32 i = 0; i < dataTable.nConnectionNum; i++)
            {
                // save runs again for each row whose check cell reads "True", so any checked row
                // makes the grid be written to the API before states are queried.
                if (Convert.ToString(dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Check].Value) == "True")
                {
                    save();
                }
            }

            // The form is disabled and a wait cursor shown while the loader queries run in turn on
            // the UI thread. Both are restored after the loop.
            Cursor.Current = Cursors.WaitCursor;

            this.Enabled = false;

            // 通信状態を確認するため、接続事前処理
            DLL_API.ReadyState();

            for (Int32 i = 0; i < dataTable.nConnectionNum; i++)
            {
                // Only defined rows that are checked are queried. Other rows keep their displayed
                // state.
                if (dataTable.dataLines[i].nID != 0 &&
                    Convert.ToString(dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Check].Value) == "True")
                {
                    string kisyu = "";
                    Int32 state = DLL_API.getState(i, ref kisyu);

                    // The state is stored in the data line first, so getDispState and the CONNECT
                    // test both use the new value.
                    dataTable.dataLines[i].nState = state;
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.State].Value = dataTable.dataLines[i].getDispState();
                    // NUL characters are trimmed before the empty test, so a model buffer filled
                    // only with NULs counts as empty.
                    if (kisyu.Trim(new char[] { '\0' }) == "" ||
                        dataTable.dataLines[i].nState != (Int32)GlobalConstants.ConnectState.CONNECT)
                    {
                        kisyu = Properties.Resources.Str_KisyuUnknown;
                    }
                    dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Kisyu].Value = kisyu;
                }
            }

            this.Enabled = true;

            Cursor.Current = Cursors.Default;
        }

        private bool isCellNull(Int32 row, Int32 col)
        {
            // Only a null value counts as empty. An empty string or 0 does not.
            if (this.dataGridConnect.Rows[row].Cells[col].Value == null)
            {
                return true;
            }

            return false;
        }

        private void procInputDialog()
        {
            ConnectInputDialog dialog;
            // A filled row opens the dialog with its current name and numeric code. An empty row
            // gets the name "INV" plus its NO and uses the NO as the code, so row NO 3 starts as
            // "INV3" with code 3.
            if (!isCellNull(dataGridConnect.CurrentCell.RowIndex, (Int32)indexCellContents.Code))
            {
                dialog = new ConnectInputDialog((string)dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.NO].Value.ToString(), // NO
                                                 (string)dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Name].Value.ToString(), // 局名
                                                  ConvertSIMToNum(dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Code].Value.ToString()), // 局番
                                                   this.isTP); // TP
            }
            else
            {
                // This path casts the NO cell to Int32, so it relies on that cell still holding
                // the number Load stored.
                dialog = new ConnectInputDialog((string)dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.NO].Value.ToString(), // NO
                                                 "INV" + (string)dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.NO].Value.ToString(), // 局名 は自動 
                                                  (Int32)dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.NO].Value, // NO
                                                   this.isTP); // TP
            }
            // ShowDialog blocks here until the user closes the dialog, then isOK tells which way
            // it was closed.
            dialog.StartPosition = FormStartPosition.CenterParent;

            // ダイアログを表示して、ユーザの結果を取得
            dialog.ShowDialog();
            // 設定値を取得
            if (dialog.isOK)
            {
                // The new code is stored in its display form, so it is compared with other rows in
                // that form.
                this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Name].Value = dialog.getName(); // 局名
                this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Code].Value = ConvertNumToSim(dialog.getCode()); // 局番

                this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Check].ReadOnly = false; // □
                // The check value comes from the data line for this row, not from the dialog.
                this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Check].Value = dataTable.dataLines[this.dataGridConnect.CurrentCell.RowIndex].getDispCheck();
                // The new entry has not been checked yet, so state and model are reset to unknown.
                this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.State].Value = Properties.Resources.Str_StatusUnknown;
                this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Kisyu].Value = Properties.Resources.Str_KisyuUnknown;

                // This only shows the duplicate warning; its result is not used, and the values
                // stay in the grid.
                isErrorDuplication();
            }

            // save runs whether the dialog ended with OK or not, so the API always matches the
            // grid after the dialog.
            save();
        }

        // 重複している場合、アラート、エラーを返す
        private bool isErrorDuplication()
        {
            // Cell values are compared as objects with Contains, so the string "5" and the Int32 5
            // are not equal. Code cells set by the dialog and by Load both hold strings.
            ArrayList checkInt = new ArrayList();
            for (Int32 i = 0; i < dataTable.nConnectionNum; i++)
            {
                bool isContains = checkInt.Contains(dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Code].Value); // 局番
                bool isNull = (dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Code].Value == null);
                // Null codes are added to the list but never reported, so any number of undefined
                // rows pass. The first repeated non-null code warns and returns true.
                if (isContains && !isNull)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_RS485DoubleDefinition);
                    return true;
                }
                else
                {
                    checkInt.Add(dataGridConnect.Rows[i].Cells[(Int32)indexCellContents.Code].Value); // 局番
                }
            }
            return false;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Code is set to 0 rather than null first, so that save treats the row as defined and
            // writes an empty name, code 0 and an unchecked box into its data line.
            this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Name].Value = "";
            this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Code].Value = 0;
            this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Check].ReadOnly = true;
            this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Check].Value = "False";
            this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.State].Value = "";
            this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Kisyu].Value = "";

            save();

            // After saving, the code cell is set to null so the row appears undefined. Later saves
            // then only set its state to NOT_DEFINED.
            this.dataGridConnect.CurrentRow.Cells[(Int32)indexCellContents.Code].Value = null;
        }

        /// <summary>
        /// The null checks cover a failed load, where Close runs before the tables are read and
        /// isErrorDuplication would otherwise use a null dataTable. Any duplicate keeps the form
        /// open, whether it was closed by OK, Cancel or the window's close box.
        /// </summary>
        private void ConnectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 重複エラー有りなら、終了をキャンセルする
            e.Cancel = dataTable != null && dataOldTable != null && isErrorDuplication();
        }

        /// <summary>
        /// The body is empty. A click in a check cell only changes the grid cell, which save and
        /// the connect check read later.
        /// </summary>
        private void dataGridConnect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
