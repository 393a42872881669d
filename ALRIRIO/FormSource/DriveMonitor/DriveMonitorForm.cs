/*
 * Polls one selected inverter and shows the results on four tabs: digital and analog I/O, system
 * and maintenance values, alarm history, and operation values. The constructor reads the display
 * settings from the ini file and checks the connection. InitDataGridViews then builds one
 * DataTable per grid inside dataSet, binds each table to its grid, and allocates a string buffer
 * per table. During polling, the BackgroundWorker reads only the visible tab's function codes into
 * those buffers through PrdAdaptor. On the UI thread, refleshTimer copies the same buffers into
 * the bound tables. isTimerRun gates both loops, so every handler that reconfigures or saves data
 * stops the timer first and restores its earlier state afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ALRIRIO.Class;
using CINIread = ALRIRIO.Class.CINIread;
using ALRIRIO.FormSource.ConnectionForm;
using ALRIRIO.FormSource.DriveMonitor.Dialog;
using System.Globalization;

namespace ALRIRIO.FormSource.DriveMonitor
{
    public partial class DriveMonitorForm : Form
    {
        #region define
        // 表示行数
        private const int ROW_MAX_A = 16;           // 標準の表示数
        /// <summary>
        /// The four I/O grids pad their tables to ROW_MAX_B rows, and the system, maintenance,
        /// alarm and operation grids pad to ROW_MAX_A. A list of 5 items therefore still shows 18
        /// or 16 rows, and a list of 25 shows 25.
        /// </summary>
        private const int ROW_MAX_B = 18;           // 最低表示数

        // 表示高さ
        private const int ROW_HIGHT_A = 24;        // 標準の行高さ
        private const int ROW_HIGHT_B = 24;        // 最低表示高さ

        // DataSetのテーブル名
        private const string SYS_DS = "System";         // システム情報
        /// <summary>
        /// These names are the keys for dataSet.Tables. Each Init* method except the operation one
        /// calls Tables.Add unconditionally, and DataSet throws DuplicateNameException on a
        /// repeated name. InitDataGridViews may therefore only run on an empty dataSet, either on
        /// first use or after ClearDataGridView.
        /// </summary>
        private const string MNT_DS = "Maintenance";    // 保全情報
        private const string ALT_DS = "Alart";          // 警告履歴

        private const string INPUT_DS = "Input";        // 入力装置
        private const string OUTPUT_DS = "Output";      // 出力装置
        private const string INPUT_ANALOG_DS = "InputAnalog";   // アナログ入力
        private const string OUTPUT_ANALOG_DS = "OutputAnalog"; // アナログ出力
        private const string OPE_DS = "Operation";              // 運転監視

        /// <summary>
        /// Batch size for PrdAdaptor.ReadMonitorFuncCode. A list of 23 codes is read in three calls
        /// of 10, 10 and 3. IsConnect also uses this value as the size of its state-text buffer.
        /// </summary>
        private const int MAX_OPE_CNT = 10;             // 一回で取得できるコードの数

        /// <summary>
        /// A leading backslash lets each of these names be appended directly to
        /// Application.StartupPath. KEY_IO_FILE and KEY_OPE_FILE serve both as the section names in
        /// MONITOR.SET and as the section names inside the display files.
        /// </summary>
        private const string MONITOR_SET = @"\MONITOR.SET";
        private const string KEY_IO_FILE = "IOMonitor";
        private const string KEY_OPE_FILE = "OperationMonitor";
        /// <summary>
        /// GetDisplayItemFile falls back to these files in the start-up folder when MONITOR.SET
        /// does not name an existing file.
        /// </summary>
        private const string DEFAULT_IO_FILE = @"\IOMoniterDisplay.txt";
        private const string DEFAULT_OPE_FILE = @"\OperationMoniterDisplay.txt";

        /// <summary>
        /// These strings are both the text shown in the Normal and State columns and the keys that
        /// GetBackgroundColor compares against. Any other text in a State cell, such as ERR_TXT,
        /// gets a white background.
        /// </summary>
        private const string CLOSE = "Close";
        private const string OPEN = "Open";

        /// <summary>
        /// All four CSV exports write through this code page.
        /// </summary>
        private const string CSV_ENCODE = "shift_jis";
        /// <summary>
        /// PrdAdaptor returns this text for a code it could not read, and FormatInverterData,
        /// ReadInverterData and GetKwHpSwitchCodeValue also return it on failure. Readers compare
        /// against it before parsing a value.
        /// </summary>
        private const string ERR_TXT = "[READ_ERR]";

        /// <summary>
        /// These readonly fields are set from resources in the constructor and used as DataTable
        /// column names and row-indexer keys. If two of these resources had the same text,
        /// Columns.Add would throw a duplicate-column exception when a grid is built.
        /// </summary>
        private readonly string ITEM_COL;               // "項目"
        private readonly string VALUE_COL;              // "値"

        private readonly string TERM_NAME_COL;			// "端子番号"
        private readonly string TERM_FNC_COL;		    // "機能"
        private readonly string NORMAL_COL;			    // "正常状態"
        private readonly string STATE_COL;			    // "状態"
        private readonly string UNIT_COL;               // "単位"

        /// <summary>
        /// This text goes into the alarm-status text box at start-up and whenever the active-alarm
        /// read returns "---".
        /// </summary>
        private readonly string NON_ALARM;         

        /// <summary>
        /// INIファイル
        /// </summary>
        private const string APP_INI = @"\XLoader.ini";

        /// <summary>
        /// 接続先状態
        /// </summary>
        private const int KEY_STATUS_UNKNOWN = 0;
        /// <summary>
        /// IsConnect treats only KEY_CONNECTED as connected. Every other state value, including
        /// these two, counts as not connected.
        /// </summary>
        private const int KEY_NOT_CONNECT = 1;
        private const int KEY_CONNECTED = 2;

        #endregion

        #region フィールド/プロパティ

        /// <summary>
        /// Chosen in the constructor from the Language setting ("en-US" for "us", otherwise
        /// "ja-JP"). The worker thread applies it as its UI culture.
        /// </summary>
        private string culture;

        /// <summary>
        /// Holds every table bound to the grids. ClearDataGridView empties it so that
        /// InitDataGridViews can add the same table names again.
        /// </summary>
        private DataSet dataSet;

        /// <summary>
        /// Each collection is loaded from driveIniPath. The I/O and operation collections are
        /// reloaded or re-ordered later by SetDisplayItem and SetDisplayOperationItem.
        /// </summary>
        private SystemMonitorDataCollection systemMonitorData;
        private AlarmMonitorDataCollection alarmMonitorData;
        private OperationMonitorDataCollection operationMonitorData;
        private IOMonitorDataCollection ioMonitorData;

        // 入出力信号のバッファー
        private string[] inputBuffer;
        /// <summary>
        /// The worker thread fills these buffers and the timer reads them on the UI thread. Index k
        /// in each buffer matches row k of the table with the same name. Each buffer is reallocated
        /// whenever the matching count changes, so its length follows the current item count.
        /// </summary>
        private string[] outputBuffer;
        private string[] inputAnalogBuffer;
        private string[] outputAnalogBuffer;
        private string[] operationBuffer;

        // インバータから取得したファンクションコードのバッファー
        private string[] systemBuffer;
        /// <summary>
        /// When IsSerialDisplay is set, systemBuffer has one slot more than SystemItemCount, and
        /// its last slot holds the serial number.
        /// </summary>
        private string[] maintenanceBuffer;
        private string[] alarmBuffer;
        /// <summary>
        /// Holds the text of the active alarm, which RefleshAlartDataFridView copies into
        /// textBox_AlarmStatus.
        /// </summary>
        private string alarmNewBuffer;

        // ログ保存ファイル名連番管理用カウンター
        private int systemCsvNo;
        /// <summary>
        /// Each counter starts at 1 and is raised only when a save dialog returns OK. The first I/O
        /// export therefore suggests I_O_monitor1.csv, and the next suggests I_O_monitor2.csv only
        /// after the first was confirmed.
        /// </summary>
        private int ioCsvNo;
        private int alartCsvNo;
        private int operationCsvNo;

        // Iniファイル格納パス
        private string driveIniPath;

        // タイマー稼働状態（終了処理中に呼ばれた時は実行しない）
        private bool isTimerRun = false;

        // 表示選択
        private int selectedTabIndex;
        /// <summary>
        /// The worker reads these copies instead of tabControl or alarmComboBox, because those
        /// controls belong to the UI thread. Only the SelectedIndexChanged handlers update them.
        /// </summary>
        private int selectedAlarmConboIndex;

        // 選択インバータインデックス
        private int invSelectedIndex;

        // タイマーイベント周期(ms単位)
        private int dispInterval;

        // リトライ回数
        private int retryCount;
        // リトライ毎の処理時間間隔
        private int timeOut;

        /// <summary>
        /// Set only after a successful connection check. Load starts the timer and worker only when
        /// this is true. The inverter-change handler passes it to AlartDisconnect, so the
        /// disconnect warning appears only if a connection had existed before.
        /// </summary>
        private bool startFlag;

        /// <summary>
        /// Filled by API.Loader_Com_ConectSetGet in the constructor, which returns early on a
        /// non-zero result.
        /// </summary>
        private stConnectedSetData_View connectData;

        // インバータ最大周波数
        private string maxFrequency;

        /// <summary>
        /// Each path is resolved again by GetDisplayItemFile each time it is needed, and is passed
        /// to the selection dialogs as the file they edit.
        /// </summary>
        private string displayIOFilePath;
        private string displayOperationFilePath;

        // 局番
        private short kyoku = 0;

        private delegate void Action();
        #endregion

        #region DLL imports

        /// <summary>
        /// 選択中の接続先番号の取得
        /// </summary>
        /// <param name="nAmp"></param>
        /// <returns></returns>
        private unsafe static int Loader_Func_ConnectionNo_Get(int* nAmp) { return API.Loader_Func_ConnectionNo_Get(nAmp); }

        #endregion

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// The call order matters. InitInverterList runs before the ini settings are read, and the
        /// column-name resources are assigned before InitDataGridViews uses them. The grids are
        /// built only when a connection check succeeds. On the early returns, startFlag stays false
        /// and no table is created.
        /// </summary>
        public DriveMonitorForm()
        {
            InitializeComponent();
            // Paired with PrdAdaptor.EndCommunication in DriveMonitorForm_FormClosing.
            PrdAdaptor.StartCommunicationWithoutPortLock(this);
            // Setting the index raises alarmComboBox_SelectedIndexChanged, which copies 0 into
            // selectedAlarmConboIndex.
            this.alarmComboBox.SelectedIndex = 0;
            this.Icon = Properties.Resources.idr_moni;
            // Runs while retryCount and timeOut are still 0. A TryConnect call at this point would
            // loop zero times and return false at once.
            InitInverterList();

            // 言語設定に応じたINIファイルのパスを取得
            CINIread.cIni ini = new CINIread.cIni(Application.StartupPath + APP_INI);
            // Any Language value other than "us" selects the JPath entry and the ja-JP culture.
            string language = FormSource.MainForm.SettingFile.MainSetting.Default.Language;
            if (language == "us")
            {
                driveIniPath = Application.StartupPath + "\\" + ini.GetIniString("DriveMonitoerINF", "EPath");
                culture = "en-US";
            }
            else
            {
                driveIniPath = Application.StartupPath + "\\" + ini.GetIniString("DriveMonitoerINF", "JPath");
                culture = "ja-JP";
            }

            // These readonly fields can only be assigned inside a constructor, and they must be
            // set before InitDataGridViews adds columns under these names.
            TERM_NAME_COL = Properties.Resources.GridCol_Terminal;
            TERM_FNC_COL = Properties.Resources.GridCol_Function;
            NORMAL_COL = Properties.Resources.GridCol_Normal;
            STATE_COL = Properties.Resources.GridCol_Status;
            ITEM_COL = Properties.Resources.GridCol_Item;
            VALUE_COL = Properties.Resources.GridCol_Value;
            NON_ALARM = Properties.Resources.Str_NoAlarm;
            UNIT_COL = Properties.Resources.GridCol_Unit;

            // The same variable is reused to open the monitor ini. A value that is not a valid
            // integer makes Convert.ToInt32 throw, and the constructor fails.
            ini = new CINIread.cIni(driveIniPath);
            dispInterval = Convert.ToInt32(ini.GetIniString("DriveMonitor", "DispInterval"));
            retryCount = Convert.ToInt32(ini.GetIniString("DriveMonitor", "RetryCnt"));
            timeOut = Convert.ToInt32(ini.GetIniString("DriveMonitor", "TimeOut"));

            // All four collections read the same ini path. SetIOMonitorItem and
            // SetOperationMonitorItem later reduce and reorder them to match the display files.
            systemMonitorData = new SystemMonitorDataCollection(driveIniPath);
            alarmMonitorData = new AlarmMonitorDataCollection(driveIniPath);
            ioMonitorData = new IOMonitorDataCollection(driveIniPath);
            operationMonitorData = new OperationMonitorDataCollection(driveIniPath);

            // The DataSet starts empty. Tables are added only by InitDataGridViews, which is
            // reached only after a successful connection check.
            dataSet = new DataSet();
            this.textBox_AlarmStatus.Text = NON_ALARM;
            this.alarmComboBox.SelectedIndex = 0;

            // All four export counters start at 1, so the first suggested file name of each kind
            // ends in 1.
            systemCsvNo = 1;
            ioCsvNo = 1;
            alartCsvNo = 1;
            operationCsvNo = 1;

            // Replaces the designer's 500 ms with the DispInterval value read from the ini.
            this.refleshTimer.Interval = dispInterval;

            // On a non-zero result, the constructor leaves the designer's button states in place,
            // does not set startFlag, and does not build the grids.
            if (API.Loader_Com_ConectSetGet(ref connectData) != 0)
            {
                return;
            }

            // TryConnect blocks the UI thread while it retries. With RetryCnt 3 and TimeOut 1000
            // it can wait about three seconds before returning false.
            if (!TryConnect())
            {
                this.button_SaveIOMonCSV.Enabled = false;
                this.button_LoadIniFile.Enabled = false;
                this.button_SaveSysMonCSV.Enabled = false;
                this.button_SaveAlmMonCSV.Enabled = false;
                // Shows the connection warning and disables the alarm controls. The worker has not
                // been started at this point.
                AlartDisconnect(true);
                return;
            }

            this.button_SaveIOMonCSV.Enabled = true;
            this.button_LoadIniFile.Enabled = true;
            this.button_SaveSysMonCSV.Enabled = true;
            this.button_SaveAlmMonCSV.Enabled = true;
            // startFlag must be set here so that DriveMonitorForm_Load starts the timer and the
            // worker.
            startFlag = true;
            // Builds every table, reads the display files, and performs the first inverter read,
            // for the maximum frequency value.
            InitDataGridViews();
        }

        ~DriveMonitorForm()
        {
            base.Dispose();
        }
        #endregion

        #region Form Event
        /// <summary>
        /// Polling starts here rather than in the constructor, so it begins only once the form is
        /// loading. If the monitor ini is missing, the form shows a warning, disables the inverter
        /// and alarm controls, and never starts the timer or the worker.
        /// </summary>
        private void DriveMonitorForm_Load(object sender, EventArgs e)
        {
            if (!File.Exists(driveIniPath))
            {
                string message = string.Format(Properties.Resources.WarnMsg_NotExistFile, driveIniPath);
                Common.dispWarning(message);
                this.alarmComboBox.Enabled = false;
                this.button_ResetAlarm.Enabled = false;
                this.button_InitAlarmHistory.Enabled = false;
                this.comboBox_INV_Target.Enabled = false;
                this.button_LoadIniFile.Enabled = false;
                this.button_LoadOpeIniFile.Enabled = true;
                return;
            }
            // label2 stays visible only when the monitor ini is missing.
            this.label2.Visible = false;
            // startFlag is true only if the constructor's connection check succeeded.
            if (startFlag)
            {
                TimerStart();
                this.backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Stopping the timer first clears isTimerRun, so the worker stops issuing reads.
        /// CancelAsync then sets CancellationPending, which the worker's loop checks on its next
        /// pass. Communication is ended last.
        /// </summary>
        private void DriveMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            TimerStop();
            this.backgroundWorker.CancelAsync();
            this.backgroundWorker.Dispose();
            // Processes pending messages once before communication is closed.
            Application.DoEvents();
            PrdAdaptor.EndCommunication(this);
        }

        /// <summary>
        /// Runs on the UI thread, so it can read tabControl directly. It copies only the visible
        /// tab's buffers, which the worker fills for that same tab.
        /// </summary>
        private void refleshTimer_Tick(object sender, EventArgs e)
        {
            // Tab order 0 to 3 is I/O, system, alarm, operation, matching the order of the pages
            // added in the designer and the switch in backgroundWorker_DoWork.
            switch (this.tabControl.SelectedIndex)
            {
                case 0:
                    RefleshIODataGridView();
                    break;
                case 1:
                    RefleshSystemDataGridView();
                    break;
                case 2:
                    RefleshAlartDataFridView();
                    break;
                case 3:
                    RefleshOperationDataGridView();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on a pool thread until it is cancelled or a connection check fails. Each pass
        /// checks for cancellation, skips the pass while isTimerRun is false, confirms the
        /// connection, and then reads one tab's data. There is no delay between passes other than
        /// the blocking reads and TryConnect's sleeps.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Applies the chosen language to resource lookups made on this thread during the
            // reads.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture, true);

            while (true)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // While polling is paused, the loop continues without sleeping and checks
                // CancellationPending on every pass. A CancelAsync during a pause therefore ends
                // the worker promptly.
                if (!isTimerRun)
                {
                    continue;
                }
                // Every pass confirms the connection, and that check can block for up to
                // retryCount × timeOut ms. On failure the worker ends with Result set to -1.
                if (!TryConnect())
                {
                    e.Result = -1;
                    return;
                }
                // Uses the int copy kept by tabControl_SelectedIndexChanged, so a tab switch takes
                // effect on the next pass.
                switch (selectedTabIndex)
                {
                    case 0:
                        ReadIOMonitorData();
                        break;
                    case 1:
                        ReadSystemMonitorData();
                        break;
                    case 2:
                        ReadAlarmMonitorData();
                        break;
                    case 3:
                        ReadOperationMonitorData();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Publishes the new tab index to the worker thread.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedTabIndex = this.tabControl.SelectedIndex;
        }

        /// <summary>
        /// Publishes the chosen alarm-history entry to the worker thread, which uses it as the
        /// HistoryCode index in ReadAlarmMonitorData.
        /// </summary>
        private void alarmComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedAlarmConboIndex = this.alarmComboBox.SelectedIndex;
        }

        /// <summary>
        /// Switches polling to another inverter. A failed connection check clears every table. A
        /// successful check rebuilds the grids and restarts polling only when the timer is not
        /// running. Any exception thrown in this method ends up in the single catch.
        /// </summary>
        private void comboBox_INV_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Called before the same-index check, so reselecting the current inverter still
                // calls ChangeTargetInverter. The check then returns, because invSelectedIndex
                // already matches.
                API.ChangeTargetInverter(this.comboBox_INV_Target.SelectedIndex);
                if (invSelectedIndex == this.comboBox_INV_Target.SelectedIndex)
                {
                    return;
                }
                invSelectedIndex = this.comboBox_INV_Target.SelectedIndex;
                // The station number is re-read for the new target. Every later PrdAdaptor read
                // and write passes kyoku.
                kyoku = PrdAdaptor.ReadKyoku();

                // Uses the retryCount and timeOut read in the constructor, and checks the
                // connection at index invSelectedIndex.
                if (!TryConnect())
                {
                    this.button_SaveIOMonCSV.Enabled = false;
                    this.button_LoadIniFile.Enabled = false;
                    this.button_SaveSysMonCSV.Enabled = false;
                    this.button_SaveAlmMonCSV.Enabled = false;
                    AlartDisconnect(startFlag);
                    // Removes all tables so that a later successful selection can add them again
                    // through InitDataGridViews without a duplicate-name error.
                    ClearDataGridView();
                    return;
                }

                this.button_SaveIOMonCSV.Enabled = true;
                this.button_LoadIniFile.Enabled = true;
                this.button_SaveSysMonCSV.Enabled = true;
                this.button_SaveAlmMonCSV.Enabled = true;
                startFlag = true;

                // When polling is already running, the existing tables are kept. Otherwise they
                // are rebuilt before polling restarts.
                if (!isTimerRun)
                {
                    InitDataGridViews();
                    if (startFlag)
                    {
                        TimerStart();
                        // RunWorkerAsync throws InvalidOperationException if the worker is still
                        // busy after this single DoEvents. That exception is caught below and
                        // reported as a change error.
                        if (this.backgroundWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }
                        this.backgroundWorker.RunWorkerAsync();
                    }
                }
            }
            catch
            {
                // Catches failures from ChangeTargetInverter, ReadKyoku, the grid rebuild or the
                // worker start. Controls stay in whatever state they reached before the exception.
                Common.dispWarning(Properties.Resources.InfoMsg_ConnectChangeError);
            }
        }
        #endregion

        #region Tab "IOMonitor"
        #region public method

        /* =============================================
         * Event for ButtonClick
         * Output CSV file as IO_Monitor.
         * =============================================*/
        /// <summary>
        /// I/O監視情報 - CSVファイルに「入力コンタクト」「出力コンタクト」「アナログ入力」「アナログ出力」の情報を出力する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SaveIOMonCSV_Click(object sender, EventArgs e)
        {
            // CSVファイルを出力する。
            bool boolean = this.isTimerRun;
            // The earlier timer state is saved so the finally block can restore it. The form and
            // its MDI parent are disabled during the export, and MdiParent is dereferenced both
            // here and in finally, so the form must be an MDI child.
            try
            {
                TimerStop();
                this.MdiParent.Enabled = false;
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // These tables exist only after a successful connection, which is also when the
                // save button is enabled. A missing table would throw on first use and end in the
                // file-error warning.
                System.Data.DataTable inTable = dataSet.Tables[INPUT_DS];
                System.Data.DataTable outTable = dataSet.Tables[OUTPUT_DS];
                System.Data.DataTable ainTable = dataSet.Tables[INPUT_ANALOG_DS];
                System.Data.DataTable aoutTable = dataSet.Tables[OUTPUT_ANALOG_DS];
                int tableRowCnt;

                // 表示行数取得 大きいほうを採用
                if (inTable.Rows.Count > outTable.Rows.Count)
                {
                    tableRowCnt = inTable.Rows.Count;
                }
                else
                {
                    tableRowCnt = outTable.Rows.Count;
                }
                // Every CSV line covers all four tables, so the line count is the largest table's
                // row count. For example, 18, 18, 20 and 18 rows give 20 lines.
                tableRowCnt = Math.Max(tableRowCnt, ainTable.Rows.Count);
                tableRowCnt = Math.Max(tableRowCnt, aoutTable.Rows.Count);

                // 行数分のデータを作成
                StringBuilder StrBuilder = new StringBuilder();
                // ヘッダ作成
                StrBuilder.AppendFormat("{0},", inTable.Columns[TERM_NAME_COL].Caption);
                StrBuilder.AppendFormat("{0},", inTable.Columns[TERM_FNC_COL].Caption);
                StrBuilder.AppendFormat("{0},", inTable.Columns[NORMAL_COL].Caption);
                StrBuilder.AppendFormat("{0},", inTable.Columns[STATE_COL].Caption);

                // Each line has 16 fields. The input block writes a comma after each of its four
                // fields, the output block writes no comma after its last field, and the two
                // analog blocks put a comma before each field.
                StrBuilder.AppendFormat("{0},", outTable.Columns[TERM_NAME_COL].Caption);
                StrBuilder.AppendFormat("{0},", outTable.Columns[TERM_FNC_COL].Caption);
                StrBuilder.AppendFormat("{0},", outTable.Columns[NORMAL_COL].Caption);
                // Column captions equal the resource-based column names, because DataColumn
                // captions default to the column name.
                StrBuilder.AppendFormat("{0}", outTable.Columns[STATE_COL].Caption);

                StrBuilder.AppendFormat(",{0}", ainTable.Columns[TERM_NAME_COL].Caption);
                StrBuilder.AppendFormat(",{0}", ainTable.Columns[TERM_FNC_COL].Caption);
                StrBuilder.AppendFormat(",{0}", ainTable.Columns[UNIT_COL].Caption);
                StrBuilder.AppendFormat(",{0}", ainTable.Columns[VALUE_COL].Caption);

                StrBuilder.AppendFormat(",{0}", aoutTable.Columns[TERM_NAME_COL].Caption);
                StrBuilder.AppendFormat(",{0}", aoutTable.Columns[TERM_FNC_COL].Caption);
                StrBuilder.AppendFormat(",{0}", aoutTable.Columns[UNIT_COL].Caption);
                StrBuilder.AppendFormat(",{0}", aoutTable.Columns[VALUE_COL].Caption);

                StrBuilder.AppendLine();

                // Values are written as they are, without quotes or escaping.
                for (int cnt = 0; cnt < tableRowCnt; cnt++)
                {
                    if (cnt < inTable.Rows.Count)
                    {
                        StrBuilder.AppendFormat("{0},", inTable.Rows[cnt][TERM_NAME_COL].ToString());
                        StrBuilder.AppendFormat("{0},", inTable.Rows[cnt][TERM_FNC_COL].ToString());
                        StrBuilder.AppendFormat("{0},", inTable.Rows[cnt][NORMAL_COL].ToString());
                        StrBuilder.AppendFormat("{0},", inTable.Rows[cnt][STATE_COL].ToString());
                    }
                    else
                    {
                        // Four commas produce the four empty input fields plus the separator, so
                        // later columns keep their positions.
                        StrBuilder.AppendFormat(",,,,");
                    }

                    if (cnt < outTable.Rows.Count)
                    {
                        StrBuilder.AppendFormat("{0},", outTable.Rows[cnt][TERM_NAME_COL].ToString());
                        StrBuilder.AppendFormat("{0},", outTable.Rows[cnt][TERM_FNC_COL].ToString());
                        StrBuilder.AppendFormat("{0},", outTable.Rows[cnt][NORMAL_COL].ToString());
                        StrBuilder.AppendFormat("{0}", outTable.Rows[cnt][STATE_COL].ToString());
                    }
                    else
                    {
                        // Three commas produce four empty output fields, because the output block
                        // has no trailing comma.
                        StrBuilder.AppendFormat(",,,");
                    }

                    if (cnt < ainTable.Rows.Count)
                    {
                        StrBuilder.AppendFormat(",{0}", ainTable.Rows[cnt][TERM_NAME_COL].ToString());
                        StrBuilder.AppendFormat(",{0}", ainTable.Rows[cnt][TERM_FNC_COL].ToString());
                        StrBuilder.AppendFormat(",{0}", ainTable.Rows[cnt][UNIT_COL].ToString());
                        StrBuilder.AppendFormat(",{0}", ainTable.Rows[cnt][VALUE_COL].ToString());
                    }
                    else
                    {
                        // The analog blocks put commas before their fields, so four commas produce
                        // four empty fields here as well.
                        StrBuilder.AppendFormat(",,,,");
                    }
                    if (cnt < aoutTable.Rows.Count)
                    {
                        StrBuilder.AppendFormat(",{0}", aoutTable.Rows[cnt][TERM_NAME_COL].ToString());
                        StrBuilder.AppendFormat(",{0}", aoutTable.Rows[cnt][TERM_FNC_COL].ToString());
                        StrBuilder.AppendFormat(",{0}", aoutTable.Rows[cnt][UNIT_COL].ToString());
                        StrBuilder.AppendFormat(",{0}", aoutTable.Rows[cnt][VALUE_COL].ToString());
                    }
                    else
                    {
                        StrBuilder.AppendFormat(",,,,");
                    }
                    StrBuilder.AppendLine();
                }

                // 作成した文字列をCSVデータ作成（保存先を選ばせる）
                string saveFilePath = string.Empty;

                // The suggested name uses the current counter. Cancelling returns from inside the
                // try, and the finally block still re-enables the form and restores the timer.
                using (SaveFileDialog saveFile = new SaveFileDialog())
                {
                    saveFile.FileName = string.Format("I_O_monitor{0}.csv", ioCsvNo.ToString());
                    saveFile.Filter = Properties.Resources.Monitor_CsvFilter;
                    DialogResult result = saveFile.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        saveFilePath = saveFile.FileName;
                        // The counter advances only on OK, so the next suggestion uses the next
                        // number even if the write below fails.
                        ioCsvNo++;
                    }
                    else
                    {
                        return;
                    }
                }
                // The false argument overwrites an existing file rather than appending to it.
                using (StreamWriter sw = new StreamWriter(saveFilePath,
                    false, System.Text.Encoding.GetEncoding(CSV_ENCODE)))
                {
                    sw.Write(StrBuilder.ToString()); //CSVファイルの書き込み
                }

            }
            catch //ファイル保存失敗時
            {
                // Catches any exception thrown from the moment the timer was stopped, not only
                // file-write errors, and shows the same message for all of them.
                Common.dispWarning(Properties.Resources.WarnMsg_FileMakeWrong); //警告メッセージを出す。
            }
            finally
            {
                this.Enabled = true;
                this.MdiParent.Enabled = true;
                this.Cursor = Cursors.Default;
                // Restores polling only if it was running before the click. Otherwise polling
                // stays stopped.
                if (boolean)
                {
                    TimerStart();
                }
                else
                {
                    TimerStop();
                }
            }
        }

        /// <summary>
        /// Rebuilds the I/O collection from the monitor ini and re-applies the display file to the
        /// existing tables. Exceptions are swallowed here.
        /// </summary>
        private void button_LoadIniFile_Click(object sender, EventArgs e)
        {
            bool boolean = this.isTimerRun;
            try
            {
                TimerStop();
                this.button_LoadIniFile.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                // The new collection replaces the old one, and SetIOMonitorItem resets its counts
                // from the display file.
                this.ioMonitorData = new IOMonitorDataCollection(driveIniPath);

                SetIOMonitorItem();
                // These two restores sit inside the try, so they run only when SetIOMonitorItem
                // returns normally.
                this.Cursor = Cursors.Default;
                this.button_LoadIniFile.Enabled = true;
            }
            catch
            {
            }
            finally
            {
                if (boolean)
                {
                    TimerStart();
                }
                else
                {
                    TimerStop();
                }
            }
        }

        /// <summary>
        /// I/O監視 - 表示項目の選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LoadIOFile_Click(object sender, EventArgs e)
        {
            // Opens the I/O item selection dialog with every available item and the display file
            // currently in effect. After the dialog closes, the form reapplies the choice only
            // when the dialog reports that the file was updated.
            bool boolean = this.isTimerRun;
            TimerStop();
            this.MdiParent.Enabled = false;
            this.Enabled = false;
            // The dialog edits whichever display file GetDisplayItemFile resolves: the one named
            // in MONITOR.SET if it exists, otherwise the default.
            this.displayIOFilePath = this.GetDisplayItemFile(DEFAULT_IO_FILE, KEY_IO_FILE);
            Form selectMonitor = new Dialog_SelectIOMonitor(
                this.ioMonitorData.GetAllInputList(), this.ioMonitorData.GetAllOutputList(),
                this.ioMonitorData.GetAllInputAnalogList(), this.ioMonitorData.GetAllOutputAnalogList(),
                this.displayIOFilePath, MONITOR_SET);
            selectMonitor.ShowDialog(this);
            // Read before Dispose, because the dialog object is released on the next line.
            bool boolean2 = ((Dialog_SelectIOMonitor)selectMonitor).UpdateIniFile;
            selectMonitor.Dispose();
            if (boolean2)
            {
                this.Cursor = Cursors.WaitCursor;
                // The grids are refreshed immediately only if polling was running. Otherwise the
                // new selection takes effect the next time SetIOMonitorItem runs.
                if (boolean)
                {
                    SetIOMonitorItem();
                    // Reallocated after SetIOMonitorItem, because SetDisplayItem inside it changes
                    // the four counts. The timer is stopped at this point, so neither the refresh
                    // nor the worker uses the old buffers in between.
                    this.inputBuffer = new string[this.ioMonitorData.InputCount];
                    this.outputBuffer = new string[this.ioMonitorData.OutputCount];
                    this.inputAnalogBuffer = new string[this.ioMonitorData.InputAnalogCount];
                    this.outputAnalogBuffer = new string[this.ioMonitorData.OutputAnalogCount];
                }
            }
            this.Enabled = true;
            this.MdiParent.Enabled = true;
            this.Activate();
            this.Cursor = Cursors.Default;
            if (boolean)
            {
                TimerStart();
            }
            else
            {
                TimerStop();
            }
        }
        #endregion
        #region private method
        /// <summary>
        /// DataGrigViewの初期化処理（項目が可変する表示の初期化）
        /// </summary>
        private void InitDataGridViews()
        {
            // I/O装置情報用の表部格子初期設定
            this.InitIODataGridView(this.inputDataGridView, INPUT_DS, this.ioMonitorData.InputCount);
            // The I/O tables are sized from the counts loaded by the collection constructor and
            // padded to 18 rows. SetIOMonitorItem then replaces those counts with the display-file
            // counts, and the buffers below are sized from the new counts.
            this.InitIODataGridView(this.outputDataGridView, OUTPUT_DS, this.ioMonitorData.OutputCount);
            this.InitIOAnalogDataGridView(this.inputAnalogDataGridView, INPUT_ANALOG_DS, this.ioMonitorData.InputAnalogCount);
            this.InitIOAnalogDataGridView(this.outputAnalogDataGridView, OUTPUT_ANALOG_DS, this.ioMonitorData.OutputAnalogCount);
            // Issues inverter reads on the UI thread (ReadInverterNumber for each displayed item)
            // while it fills the name, function and normal-state columns.
            this.SetIOMonitorItem();
            inputBuffer = new string[this.ioMonitorData.InputCount];
            outputBuffer = new string[this.ioMonitorData.OutputCount];
            inputAnalogBuffer = new string[this.ioMonitorData.InputAnalogCount];
            outputAnalogBuffer = new string[this.ioMonitorData.OutputAnalogCount];

            // システム情報用の表部格子初期設定
            this.InitSystemDataGridView(this.systemGridView, SYS_DS, this.systemMonitorData.SystemItemCount);
            this.InitSystemDataGridView(this.maintenanceGridView, MNT_DS, this.systemMonitorData.MaintenanceItemCount);
            this.SetSystemMonitorItem(systemMonitorData);
            // The extra slot holds the serial number. For 12 system items the buffer has 13 slots,
            // and slot 12 holds the serial.
            if (systemMonitorData.IsSerialDisplay)
            {
                this.systemBuffer = new string[systemMonitorData.SystemItemCount + 1];
            }
            else
            {
                this.systemBuffer = new string[systemMonitorData.SystemItemCount];
            }
            // Maintenance items follow the system items in systemMonitorData, but their buffer is
            // indexed from 0.
            this.maintenanceBuffer = new string[systemMonitorData.MaintenanceItemCount];

            // 警告履歴用の表部格子初期設定
            this.InitDataGridViewAlarmMonitor(this.alarmGridView, ALT_DS, this.alarmMonitorData.DisplayCount);
            // Fills names and units once. ReadAlarmMonitorData only updates the value column.
            this.SetAlarmMonitoritem();
            this.alarmBuffer = new string[alarmMonitorData.DisplayCount];
            this.alarmNewBuffer = string.Empty;

            // 運転監視用の表部格子初期設定
            this.InitOperationDataGridView(this.operationGridView, OPE_DS, this.operationMonitorData.OperationItemAllCount);
            // The table is sized from OperationItemAllCount, every selectable item, so any later
            // selection fits. The buffer is sized from OperationItemCount, the items currently
            // selected.
            this.SetOperationMonitorItem();
            this.operationBuffer = new string[operationMonitorData.OperationItemCount];
            // Read once through ReadInverterData, so this holds either formatted text or ERR_TXT.
            // Format type "22" rows later pass it as FormatInverterData's second value, and
            // ERR_TXT there fails ushort.Parse and yields ERR_TXT.
            maxFrequency = this.ReadInverterData("n03", "1");

            // DataGridViewに行選択機能を無効化
            DataGridViewCellStyle cellStyle = this.inputDataGridView.DefaultCellStyle;
            // Copying the normal colours into the selection colours makes a selected row look
            // unselected. The same style object is then assigned to all eight grids.
            cellStyle.SelectionBackColor = cellStyle.BackColor;
            cellStyle.SelectionForeColor = cellStyle.ForeColor;
            this.inputDataGridView.DefaultCellStyle = cellStyle;
            this.outputDataGridView.DefaultCellStyle = cellStyle;
            this.inputAnalogDataGridView.DefaultCellStyle = cellStyle;
            this.outputAnalogDataGridView.DefaultCellStyle = cellStyle;
            this.systemGridView.DefaultCellStyle = cellStyle;
            this.maintenanceGridView.DefaultCellStyle = cellStyle;
            this.alarmGridView.DefaultCellStyle = cellStyle;
            this.operationGridView.DefaultCellStyle = cellStyle;
        }

        #region Initialize I/O Monitor
        /// <summary>
        /// Builds a four-column digital I/O table and binds it to the grid. The grid generates its
        /// columns from the bound table, so the loop below sees the four columns just added.
        /// </summary>
        private void InitIODataGridView(DataGridView gridView, string name, int rowcount)
        {            
            //　DataTable作成
            this.dataSet.Tables.Add(name);
            // Tables.Add throws DuplicateNameException if the name already exists, which is why
            // the table set must be empty before this runs.
            System.Data.DataTable dataTable = this.dataSet.Tables[name];

            //　DataGridViewの初期化
            gridView.DataSource = dataTable;

            // DataColumnの初期化
            dataTable.Columns.Clear();
            dataTable.Columns.Add(TERM_NAME_COL, typeof(string));
            dataTable.Columns.Add(TERM_FNC_COL, typeof(string));
            dataTable.Columns.Add(NORMAL_COL, typeof(string));
            dataTable.Columns.Add(STATE_COL, typeof(string));

            //ソートの不可　編集モード無効
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Four equal widths fill the client area minus a scrollbar and a 4-pixel margin. A
                // 420-pixel grid with a 17-pixel scrollbar gives (420 − 17 − 4) / 4 = 99 pixels
                // per column.
                column.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 4;
            }

            //　行の高さ調整
            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            //DataGridViewに対するDataRowの追加
            int cnt;

            // For example, 5 items give 18 rows and 25 items give 25 rows. SetIOMonitorItem and
            // RefleshIODataGridView address rows by item index, so the item count must not exceed
            // the row count created here.
            if (rowcount < ROW_MAX_B)
            {
                cnt = ROW_MAX_B;
            }
            else
            {
                cnt = rowcount;
            }

            // テーブル行削除を行う。
            dataTable.Rows.Clear();

            // 行追加
            for (int i = 0; i < cnt; i++)
            {
                dataTable.Rows.Add();
            }
        }
        /// <summary>
        /// Same construction as InitIODataGridView, but the analog tables have Unit and Value
        /// columns instead of Normal and State.
        /// </summary>
        private void InitIOAnalogDataGridView(DataGridView gridView, string name, int rowcount)
        {
            //　DataTable作成
            this.dataSet.Tables.Add(name);
            System.Data.DataTable dataTable = this.dataSet.Tables[name];

            //　DataGridViewの初期化
            gridView.DataSource = dataTable;

            // DataColumnの初期化
            dataTable.Columns.Clear();
            dataTable.Columns.Add(TERM_NAME_COL, typeof(string));
            dataTable.Columns.Add(TERM_FNC_COL, typeof(string));
            dataTable.Columns.Add(UNIT_COL, typeof(string));
            dataTable.Columns.Add(VALUE_COL, typeof(string));

            //ソートの不可　編集モード無効
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 4;
            }

            //　行の高さ調整
            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            //DataGridViewに対するDataRowの追加
            int cnt;

            // Analog grids use the same 18-row minimum as the digital ones.
            if (rowcount < ROW_MAX_B)
            {
                cnt = ROW_MAX_B;
            }
            else
            {
                cnt = rowcount;
            }

            // テーブル行削除を行う。
            dataTable.Rows.Clear();

            // 行追加
            for (int i = 0; i < cnt; i++)
            {
                dataTable.Rows.Add();
            }
        }
        /// <summary>
        /// Removes every column from each of the eight tables and then the tables themselves. This
        /// lets InitDataGridViews add the same names again and leaves the bound grids without
        /// columns. Each table must exist, because a missing one returns null and the first Columns
        /// access throws.
        /// </summary>
        private void ClearDataGridView()
        {
            if (dataSet == null)
            {
                return;
            }
            // 列設定削除
            System.Data.DataTable dataTable = dataSet.Tables[INPUT_DS];
            // Columns are removed from the highest index down, so each RemoveAt index remains
            // valid as the collection shrinks.
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            dataTable = dataSet.Tables[OUTPUT_DS];
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            dataTable = dataSet.Tables[INPUT_ANALOG_DS];
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            dataTable = dataSet.Tables[OUTPUT_ANALOG_DS];
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            dataTable = dataSet.Tables[SYS_DS];
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            dataTable = dataSet.Tables[MNT_DS];
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            dataTable = dataSet.Tables[ALT_DS];
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            dataTable = dataSet.Tables[OPE_DS];
            for (int i = dataTable.Columns.Count - 1; i > -1; i--)
            {
                dataTable.Columns.RemoveAt(i);
            }
            // テーブル削除を行う。
            dataSet.Tables.Clear();
        }
        #endregion

        #region Set IO Monitor Item
        /// <summary>
        /// I/O監視項目 － ユーザ表示項目設定処理（ファイル読み込みして表示項目設定）
        /// </summary>
        private void SetIOMonitorItem()
        {
            // Without the monitor ini no function text can be looked up, so the tables are left
            // unchanged.
            if (!File.Exists(driveIniPath))
            {
                return;
            }

            // Used to turn a read function number into display text through the collection's
            // key-name patterns.
            CINIread.cIni ini = new CINIread.cIni(this.driveIniPath);
            // Must run before the loop, because it resets the four counts and places the displayed
            // items, in order: inputs, outputs, analog inputs, analog outputs.
            SetDisplayItem();
            // Blanks all four I/O tables and their state colours, so rows beyond the new counts
            // show nothing.
            ClearTable();

            //INポート
            for (int i = 0; i < this.ioMonitorData.Count; i++)
            {
                // Items with an empty display name are skipped, and their rows stay blank after
                // ClearTable.
                if (this.ioMonitorData[i].DisplayName != string.Empty)
                {
                    // The item's position picks the table. With counts 3, 2, 1 and 1, indices 0–2
                    // are inputs, 3–4 are output rows 0–1, 5 is analog-input row 0, and 6 is
                    // analog-output row 0.
                    if (i < this.ioMonitorData.InputCount)
                    {
                        // 入力ポート
                        DataTable dataTable = this.dataSet.Tables[INPUT_DS];
                        // 表示名称
                        dataTable.Rows[i][TERM_NAME_COL] = this.ioMonitorData[i].DisplayName;
                        // ReadInverterNumber returns 0xFFFF only when the native read raised an
                        // SEHException. In that case the configured function text is shown as it
                        // is.
                        ushort num = this.ReadInverterNumber(this.ioMonitorData[i].DisplayFunction);
                        if (num == 65535)
                        {
                            dataTable.Rows[i][TERM_FNC_COL] = this.ioMonitorData[i].DisplayFunction;
                        }
                        else
                        {
                            // Numbers of 1000 and above are reduced by 1000 before the key lookup.
                            // Both 5 and 1005 therefore format the input key pattern with 5.
                            if (num >= 1000)
                            {
                                num = (ushort)(num - 1000);
                            }
                            string KeyName = string.Format(IOMonitorDataCollection.XValueName, num);
                            // 表示
                            dataTable.Rows[i][TERM_FNC_COL] = ini.GetIniString(IOMonitorDataCollection.SectionName, KeyName);
                        }
                        // 状態表示 正常状態
                        if (this.ioMonitorData[i].NomalFunctionCode.ToUpper() == "OPEN")
                        {
                            dataTable.Rows[i][NORMAL_COL] = OPEN;
                        }
                        else if (this.ioMonitorData[i].NomalFunctionCode.ToUpper() == "CLOSE")
                        {
                            dataTable.Rows[i][NORMAL_COL] = CLOSE;
                        }
                        else
                        {
                            // Here NomalFunctionCode holds a function code rather than the literal
                            // OPEN or CLOSE, which are matched case-insensitively above. The
                            // number read from that code decides the normal state.
                            num = this.ReadInverterNumber(this.ioMonitorData[i].NomalFunctionCode);
                            // For inputs, results 9 and 30 flip the outcome relative to other
                            // values, and the 1000 offset flips it again. For example, 1009 and
                            // 1030 give Open, 1012 gives Close, 9 gives Close and 12 gives Open. A
                            // failed read (0xFFFF) becomes 64535 and gives Close.
                            if (num >= 1000)
                            {
                                num = (ushort)(num - 1000);
                                if (num == 9 || num == 30)
                                {
                                    dataTable.Rows[i][NORMAL_COL] = OPEN;
                                }
                                else
                                {
                                    dataTable.Rows[i][NORMAL_COL] = CLOSE;
                                }
                            }
                            else
                            {
                                if (num == 9 || num == 30)
                                {
                                    dataTable.Rows[i][NORMAL_COL] = CLOSE;
                                }
                                else
                                {
                                    dataTable.Rows[i][NORMAL_COL] = OPEN;
                                }
                            }

                        }
                    }

                    // OUTポート
                    else if (i < this.ioMonitorData.InputCount + this.ioMonitorData.OutputCount)
                    {
                        // Output rows start at 0, so the item index is shifted down by InputCount.
                        DataTable dataTable = this.dataSet.Tables[OUTPUT_DS];
                        // 表示名称
                        dataTable.Rows[i - this.ioMonitorData.InputCount][TERM_NAME_COL] = this.ioMonitorData[i].DisplayName;
                        // Unlike inputs, an output with no configured function gets an empty
                        // function cell and triggers no read.
                        if (this.ioMonitorData[i].DisplayFunction != string.Empty)
                        {
                            ushort num = this.ReadInverterNumber(this.ioMonitorData[i].DisplayFunction);
                            if (num == 65535)
                            {
                                dataTable.Rows[i - this.ioMonitorData.InputCount][TERM_FNC_COL] = this.ioMonitorData[i].DisplayFunction;
                            }
                            else
                            {
                                // 表示機能
                                if (num >= 1000)
                                {
                                    num = (ushort)(num - 1000);
                                }
                                string KeyName = string.Format(IOMonitorDataCollection.YValueName, num);
                                dataTable.Rows[i - this.ioMonitorData.InputCount][TERM_FNC_COL]
                                    = ini.GetIniString(IOMonitorDataCollection.SectionName, KeyName);
                            }
                        }
                        else
                        {
                            dataTable.Rows[i - this.ioMonitorData.InputCount][TERM_FNC_COL] = string.Empty;
                        }
                        // 状態表示 正常状態
                        if (this.ioMonitorData[i].NomalFunctionCode.ToUpper() == "OPEN")
                        {
                            dataTable.Rows[i - this.ioMonitorData.InputCount][NORMAL_COL] = OPEN;
                        }
                        else if (this.ioMonitorData[i].NomalFunctionCode.ToUpper() == "CLOSE")
                        {
                            dataTable.Rows[i - this.ioMonitorData.InputCount][NORMAL_COL] = CLOSE;
                        }
                        else
                        {
                            // For outputs only the 1000 threshold matters: 1000 and above gives
                            // Close, anything below gives Open. A failed SEH read (0xFFFF) gives
                            // Close, and any other read failure (0) gives Open.
                            ushort num = this.ReadInverterNumber(this.ioMonitorData[i].NomalFunctionCode);
                            if (num >= 1000)
                            {
                                dataTable.Rows[i - this.ioMonitorData.InputCount][NORMAL_COL] = CLOSE;
                            }
                            else
                            {
                                dataTable.Rows[i - this.ioMonitorData.InputCount][NORMAL_COL] = OPEN;
                            }
                        }
                    }
                    // INアナログポート
                    else if (i < this.ioMonitorData.InputCount + this.ioMonitorData.OutputCount + this.ioMonitorData.InputAnalogCount)
                    {
                        // The analog input row index subtracts both digital counts. With 3 inputs
                        // and 2 outputs, item 5 maps to row 0.
                        DataTable dataTable = this.dataSet.Tables[INPUT_ANALOG_DS];
                        // No 1000 offset is applied to analog function numbers before the AX key
                        // lookup.
                        int rowCount = i - this.ioMonitorData.InputCount - this.ioMonitorData.OutputCount;
                        // 表示名称
                        dataTable.Rows[rowCount][TERM_NAME_COL] = this.ioMonitorData[i].DisplayName;
                        if (this.ioMonitorData[i].DisplayFunction != string.Empty)
                        {
                            ushort num = this.ReadInverterNumber(this.ioMonitorData[i].DisplayFunction);
                            // The same 0xFFFF fallback as for digital items: the configured text
                            // is shown when the native read failed.
                            if (num == 65535)
                            {
                                dataTable.Rows[rowCount][TERM_FNC_COL] = this.ioMonitorData[i].DisplayFunction;
                            }
                            else
                            {
                                // 表示機能
                                string KeyName = string.Format(IOMonitorDataCollection.AXValueName, num);
                                dataTable.Rows[rowCount][TERM_FNC_COL]
                                    = ini.GetIniString(IOMonitorDataCollection.SectionName, KeyName);
                            }
                        }
                        else
                        {
                            dataTable.Rows[rowCount][TERM_FNC_COL] = string.Empty;
                        }
                        // 単位表示
                        dataTable.Rows[rowCount][UNIT_COL] =
                            this.ioMonitorData[i].DisplayUnit;
                    }
                    // OUTアナログポート
                    else
                    {
                        // The analog output row index subtracts the inputs, outputs and analog
                        // inputs that come before it.
                        DataTable dataTable = this.dataSet.Tables[OUTPUT_ANALOG_DS];
                        int rowCount = i - this.ioMonitorData.InputCount - this.ioMonitorData.OutputCount - this.ioMonitorData.InputAnalogCount;
                        // 表示名称
                        dataTable.Rows[rowCount][TERM_NAME_COL] = this.ioMonitorData[i].DisplayName;
                        if (this.ioMonitorData[i].DisplayFunction != string.Empty)
                        {
                            ushort num = this.ReadInverterNumber(this.ioMonitorData[i].DisplayFunction);
                            if (num == 65535)
                            {
                                dataTable.Rows[rowCount][TERM_FNC_COL] = this.ioMonitorData[i].DisplayFunction;
                            }
                            else
                            {
                                // 表示機能
                                string KeyName = string.Format(IOMonitorDataCollection.AYValueName, num);
                                dataTable.Rows[rowCount][TERM_FNC_COL]
                                    = ini.GetIniString(IOMonitorDataCollection.SectionName, KeyName);
                            }
                        }
                        else
                        {
                            dataTable.Rows[rowCount][TERM_FNC_COL] = string.Empty;
                        }

                        // A read result of exactly 0 selects variant 0. Any other result,
                        // including 0xFFFF from a failed read, selects variant 1.
                        int dispID = this.ReadInverterNumber(this.ioMonitorData[i].NomalFunctionCode);
                        // The chosen variant is also written back into the item's DisplayUnit,
                        // FunctionCode and FormatType. ReadIOMonitorData then reads and formats
                        // this analog output with the chosen code and format.
                        if (dispID == 0)
                        {
                            dataTable.Rows[rowCount][UNIT_COL]
                                = this.ioMonitorData[i].DisplayUnit0;
                            this.ioMonitorData[i].DisplayUnit
                                = this.ioMonitorData[i].DisplayUnit0;
                            this.ioMonitorData[i].FunctionCode
                                = this.ioMonitorData[i].FunctionCode0;
                            this.ioMonitorData[i].FormatType
                                = this.ioMonitorData[i].FormatType0;
                        }
                        else
                        {
                            dataTable.Rows[rowCount][UNIT_COL]
                                = this.ioMonitorData[i].DisplayUnit1;
                            this.ioMonitorData[i].DisplayUnit
                                = this.ioMonitorData[i].DisplayUnit1;
                            this.ioMonitorData[i].FunctionCode
                                = this.ioMonitorData[i].FunctionCode1;
                            this.ioMonitorData[i].FormatType
                                = this.ioMonitorData[i].FormatType1;
                        }
                    }
                }

            }
        }
        #endregion
        #endregion
        #endregion

        #region Tab "Alarm_Monitor"

        #region public method

        /// <summary>
        /// Writes the alarm table as Item, Value, Unit lines, including the padded blank rows,
        /// using the same disable, restore and warning pattern as the other exports.
        /// </summary>
        private void button_SaveAlmMonCSV_Click(object sender, EventArgs e)
        {
            bool boolean = this.isTimerRun;
            try
            {
                TimerStop();
                this.MdiParent.Enabled = false;
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // 表示しているバッファ情報からDataGridViewに設定

                System.Data.DataTable table = dataSet.Tables[ALT_DS];

                // 行数分のデータを作成
                StringBuilder StrBuilder = new StringBuilder();
                // ヘッダ作成
                StrBuilder.AppendFormat("{0},", table.Columns[ITEM_COL].Caption);
                StrBuilder.AppendFormat("{0}", table.Columns[VALUE_COL].Caption);
                // Each line has three fields. The unit field takes a leading comma because the
                // value field has no trailing one.
                StrBuilder.AppendFormat(",{0}", table.Columns[UNIT_COL].Caption);
                StrBuilder.AppendLine();

                // Covers every table row, so the padding rows beyond DisplayCount become lines
                // with empty values.
                for (int cnt = 0; cnt < table.Rows.Count; cnt++)
                {
                    // 1行分のデータ追加
                    StrBuilder.AppendFormat("{0},", table.Rows[cnt][ITEM_COL].ToString());
                    StrBuilder.AppendFormat("{0}", table.Rows[cnt][VALUE_COL].ToString());
                    StrBuilder.AppendFormat(",{0}", table.Rows[cnt][UNIT_COL].ToString());
                    StrBuilder.AppendLine();
                }

                // 作成した文字列をCSVデータ作成（保存先を選ばせる）
                string saveFilePath = string.Empty;

                using (SaveFileDialog saveFile = new SaveFileDialog())
                {
                    // Uses the alarm counter, which advances only when the dialog returns OK.
                    saveFile.FileName = string.Format("Alarm_monitor{0}.csv", this.alartCsvNo.ToString());
                    saveFile.Filter = Properties.Resources.Monitor_CsvFilter;
                    DialogResult result = saveFile.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        saveFilePath = saveFile.FileName;
                        this.alartCsvNo++;
                    }
                    else
                    {
                        return;
                    }
                }
                using (StreamWriter sw = new StreamWriter(saveFilePath,
                    false, System.Text.Encoding.GetEncoding(CSV_ENCODE)))
                {
                    sw.Write(StrBuilder.ToString()); //CSVファイルの書き込み
                }
            }
            catch //ファイル保存失敗時
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileMakeWrong); //警告メッセージを出力する。
            }
            finally
            {
                this.Enabled = true;
                this.MdiParent.Enabled = true;
                this.Cursor = Cursors.Default;
                if (boolean)
                {
                    TimerStart();
                }
                else
                {
                    TimerStop();
                }
            }
        }
        #region Alarm, reset, Initialize
        /// <summary>
        /// After confirmation, writes 1 to the configured reset function code. WriteInverterData
        /// catches its own exceptions and returns false, and no message follows either way.
        /// </summary>
        private void button_ResetAlarm_Click(object sender, EventArgs e)
        { 
            // Cancel leaves the inverter untouched. Any other result proceeds to the write.
            DialogResult result = Common.dispInfoOKCancel(Properties.Resources.InfoMsg_AlarmReset);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                // アラームリセットを行なう
                ushort value = 1;
                // Uses ResetFunctionCode from the alarm settings loaded from driveIniPath.
                this.WriteInverterData(this.alarmMonitorData.ResetFunctionCode, value);
            }
            catch
            {
            }

        }
        /// <summary>
        /// After confirmation, writes the configured initialise value to the configured function
        /// code. Both come from the alarm settings in driveIniPath.
        /// </summary>
        private void button_InitAlarmHistory_Click(object sender, EventArgs e)
        {
            DialogResult result = Common.dispInfoOKCancel(Properties.Resources.InfoMsg_AlarmInit);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                // 警告履歴の初期化を行なう
                this.WriteInverterData(this.alarmMonitorData.InitializeFunctionCode, this.alarmMonitorData.InitializeValue);
            }
            catch
            {
            }
        }
        #endregion
        #endregion
        #region private method

        #region Initialize AlarmMonitor
        /// <summary>
        /// Builds the three-column alarm table (Item, Value, Unit) and pads it to at least 16 rows.
        /// </summary>
        private void InitDataGridViewAlarmMonitor(DataGridView gridView, string name, int rowcount)
        {
            //　DataTable作成
            this.dataSet.Tables.Add(name);
            System.Data.DataTable dataTable = this.dataSet.Tables[name];

            //　DataGridViewの初期化
            gridView.DataSource = dataTable;

            // DataColumnの初期化
            dataTable.Columns.Clear();
            // These names must match the keys used by SetAlarmMonitoritem,
            // RefleshAlartDataFridView and the alarm export.
            dataTable.Columns.Add(new DataColumn(ITEM_COL, typeof(string)));
            dataTable.Columns.Add(new DataColumn(VALUE_COL, typeof(string)));
            dataTable.Columns.Add(new DataColumn(UNIT_COL, typeof(string)));

            //ソートの不可　編集モード無効
            foreach (DataGridViewColumn column in alarmGridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // The loop walks alarmGridView, the only grid this method is called with. Each
                // column gets a third of the usable width.
                column.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 3;
            }

            //　行の高さ調整
            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            //DataGridViewに対するDataRowの追加
            int cnt;

            // Padding to at least 16 rows ensures that rows 0 to DisplayCount − 1 always exist for
            // the writes that follow.
            if (rowcount < ROW_MAX_A)
            {
                cnt = ROW_MAX_A;
            }
            else
            {
                cnt = rowcount;
            }

            // テーブルの行を削除する。
            dataTable.Rows.Clear();

            // 行追加
            for (int i = 0; i < cnt; i++)
            {
                dataTable.Rows.Add();
            }
        }
        /// <summary>
        /// Writes the item name and unit for each displayed alarm entry once. Values come later
        /// from the alarm buffer.
        /// </summary>
        private void SetAlarmMonitoritem()
        {
            System.Data.DataTable table = this.dataSet.Tables[ALT_DS];
            // The table has max(16, DisplayCount) rows, so every index written here exists.
            for (int i = 0; i < alarmMonitorData.DisplayCount; i++)
            {
                table.Rows[i][ITEM_COL] = alarmMonitorData.GetItemName(i);
                table.Rows[i][UNIT_COL] = alarmMonitorData.GetUnit(i);
            }
        }
        #endregion
        #endregion

        #endregion

        #region Tab "System_Monitor"

        /// <summary>
        /// システムモニタ - CSVファイルへ出力する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SaveSysMonCSV_Click(object sender, EventArgs e)
        {
            // Writes the system and maintenance tables side by side as Item, Value, Item, Value
            // lines, with as many lines as the longer table.
            bool boolean = this.isTimerRun;
            try
            {
                TimerStop();
                this.MdiParent.Enabled = false;
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // 表示しているバッファ情報からDataGridViewに設定

                System.Data.DataTable sysTable = dataSet.Tables[SYS_DS];
                System.Data.DataTable mntTable = dataSet.Tables[MNT_DS];
                int tableRowCnt;

                // 表示行数取得 大きいほうを採用
                if (sysTable.Rows.Count > mntTable.Rows.Count)
                {
                    // For example, 16 system rows and 20 maintenance rows give 20 lines.
                    tableRowCnt = sysTable.Rows.Count;
                }
                else
                {
                    tableRowCnt = mntTable.Rows.Count;
                }

                // 行数分のデータを作成
                StringBuilder StrBuilder = new StringBuilder();
                // ヘッダ作成
                StrBuilder.AppendFormat("{0},", sysTable.Columns[ITEM_COL].Caption);
                // The last header field has no trailing comma, so each line has exactly four
                // fields.
                StrBuilder.AppendFormat("{0},", sysTable.Columns[VALUE_COL].Caption);
                StrBuilder.AppendFormat("{0},", mntTable.Columns[ITEM_COL].Caption);
                StrBuilder.AppendFormat("{0}", mntTable.Columns[VALUE_COL].Caption);
                StrBuilder.AppendLine();

                for (int cnt = 0; cnt < tableRowCnt; cnt++)
                {
                    if (cnt < sysTable.Rows.Count)
                    {
                        StrBuilder.AppendFormat("{0},", sysTable.Rows[cnt][ITEM_COL].ToString());
                        StrBuilder.AppendFormat("{0},", sysTable.Rows[cnt][VALUE_COL].ToString());
                    }
                    else
                    {
                        // Two commas stand for the empty system item and value, together with the
                        // separator before the maintenance block.
                        StrBuilder.AppendFormat(",,");
                    }

                    if (cnt < mntTable.Rows.Count)
                    {
                        StrBuilder.AppendFormat("{0},", mntTable.Rows[cnt][ITEM_COL].ToString());
                        StrBuilder.AppendFormat("{0}", mntTable.Rows[cnt][VALUE_COL].ToString());
                    }
                    else
                    {
                        // One comma produces the two empty maintenance fields, because that block
                        // has no trailing comma.
                        StrBuilder.AppendFormat(",");
                    }
                    StrBuilder.AppendLine();
                }


                // 作成した文字列をCSVデータ作成（保存先を選ばせる）
                string saveFilePath = string.Empty;

                using (SaveFileDialog saveFile = new SaveFileDialog())
                {
                    // Uses the system counter, which advances only when the dialog returns OK.
                    saveFile.FileName = string.Format("System_monitor{0}.csv", systemCsvNo.ToString());
                    saveFile.Filter = Properties.Resources.Monitor_CsvFilter;
                    DialogResult result = saveFile.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        saveFilePath = saveFile.FileName;
                        systemCsvNo++;
                    }
                    else
                    {
                        return;
                    }
                }

                using (StreamWriter sw = new StreamWriter(saveFilePath,
                    false, System.Text.Encoding.GetEncoding(CSV_ENCODE)))
                {
                    sw.Write(StrBuilder.ToString()); //CSVファイルの書き込み
                }
            }
            catch //ファイル保存失敗時
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileMakeWrong); //警告メッセージを出力する。
            }
            finally
            {
                this.Enabled = true;
                this.MdiParent.Enabled = true;
                this.Cursor = Cursors.Default;
                if (boolean)
                {
                    TimerStart();
                }
                else
                {
                    TimerStop();
                }
            }
        }
        #region private method

        #region Initialize SystemMonitor
        /// <summary>
        /// Builds a two-column Item/Value table, used for both the system grid and the maintenance
        /// grid, each padded to at least 16 rows.
        /// </summary>
        private void InitSystemDataGridView(DataGridView gridView, string name, int rowcount)
        {
            //　DataTable作成
            this.dataSet.Tables.Add(name);
            System.Data.DataTable dataTable = this.dataSet.Tables[name];

            //　DataGridViewの初期化
            gridView.DataSource = dataTable;

            // DataColumnの初期化
            dataTable.Columns.Clear();
            dataTable.Columns.Add(new DataColumn(ITEM_COL, typeof(string)));
            dataTable.Columns.Add(new DataColumn(VALUE_COL, typeof(string)));

            //ソートの不可　編集モード無効
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Each column gets half of the client width minus the scrollbar and a 4-pixel
                // margin.
                column.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 2;
            }

            //　行の高さ調整
            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            //DataGridViewに対するDataRowの追加
            int cnt;

            // Padding keeps spare rows. SetSystemMonitorItem relies on a spare row for the serial
            // number.
            if (rowcount < ROW_MAX_A)
            {
                cnt = ROW_MAX_A;
            }
            else
            {
                cnt = rowcount;
            }

            // テーブルの内容を削除する。
            dataTable.Rows.Clear();

            // 行追加
            for (int i = 0; i < cnt; i++)
            {
                dataTable.Rows.Add();
            }
        }
        #endregion

        #region Set SystemMonitor
        /// <summary>
        /// The first SystemItemCount entries of the collection go to the system table, and the rest
        /// go to the maintenance table starting at row 0.
        /// </summary>
        private void SetSystemMonitorItem(SystemMonitorDataCollection data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                // With 12 system items, entry 12 becomes maintenance row 0 and entry 13 becomes
                // maintenance row 1.
                if (i < data.SystemItemCount)
                {
                    System.Data.DataTable sysTable = this.dataSet.Tables[SYS_DS];
                    sysTable.Rows[i][ITEM_COL] = data[i].DisplayName;
                }
                else
                {
                    System.Data.DataTable mntTable = this.dataSet.Tables[MNT_DS];
                    mntTable.Rows[i - data.SystemItemCount][ITEM_COL] = data[i].DisplayName;
                }
            }

            // シリアル番号の表示名
            if (data.IsSerialDisplay)
            {
                // The serial row sits at index SystemItemCount, which exists only while the table
                // has a spare row. That holds when SystemItemCount is below 16, so padding adds
                // rows. For 10 items the serial goes in row 10 of 16.
                System.Data.DataTable sysTable = this.dataSet.Tables[SYS_DS];
                sysTable.Rows[data.SystemItemCount][ITEM_COL] = data.SerialDisplay;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Tab "Operation_Monitor"

        #region public method
        #region Load Option File "OperationMonitor"
        /// <summary>
        /// 操作モニタ - 情報読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LoadOpeIniFile_Click(object sender, EventArgs e)
        {
            // Opens the operation item selection dialog. When the dialog reports an updated file
            // and polling was running, the operation rows and buffer are refreshed to the new
            // selection.
            bool boolean = this.isTimerRun;
            TimerStop();
            this.MdiParent.Enabled = false;
            this.Enabled = false;
            // The dialog edits the operation display file named in MONITOR.SET, or the default
            // file when none is set or found.
            this.displayOperationFilePath = this.GetDisplayItemFile(DEFAULT_OPE_FILE, KEY_OPE_FILE);
            Form selectMonitor = new ALRIRIO.FormSource.DriveMonitor.Dialog.Dialog_SelectOperationMonitor(
                this.operationMonitorData.GetAllList(), this.displayOperationFilePath, MONITOR_SET);
            selectMonitor.ShowDialog(this);
            bool boolean2 = ((ALRIRIO.FormSource.DriveMonitor.Dialog.Dialog_SelectOperationMonitor)selectMonitor).UpdateIniFile;
            selectMonitor.Dispose();
            // Read from the dialog before it is disposed.
            if (boolean2)
            {
                this.Cursor = Cursors.WaitCursor;
                // The new selection is applied at once only while polling was running. Otherwise
                // it takes effect the next time SetOperationMonitorItem runs.
                if (boolean)
                {
                    SetOperationMonitorItem();
                    // Resized after SetOperationMonitorItem, which updates OperationItemCount from
                    // the display file.
                    this.operationBuffer = new string[this.operationMonitorData.OperationItemCount];
                }
            }
            this.Enabled = true;
            this.MdiParent.Enabled = true;
            this.Activate();
            this.Cursor = Cursors.Default;
            if (boolean)
            {
                TimerStart();
            }
            else
            {
                TimerStop();
            }
        }
        #endregion
        #region Save Csv File "OperationMonitor"

        /// <summary>
        /// 操作モニタ - 情報をCSVファイルに保存する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SaveOpeMonCSV_Click(object sender, EventArgs e)
        {
            // Writes the operation table as Item, Value lines, including blank padding rows, using
            // the same disable, restore and warning pattern as the other exports.
            bool boolean = this.isTimerRun;
            try
            {
                TimerStop();
                this.MdiParent.Enabled = false;
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                System.Data.DataTable table = dataSet.Tables[OPE_DS];
                int tableRowCnt;

                // Uses every table row, whether or not it is currently displayed.
                tableRowCnt = table.Rows.Count;

                // 行数分のデータを作成
                StringBuilder StrBuilder = new StringBuilder();
                // ヘッダ作成
                StrBuilder.AppendFormat("{0},", table.Columns[ITEM_COL].Caption);
                StrBuilder.AppendFormat("{0}", table.Columns[VALUE_COL].Caption);
                StrBuilder.AppendLine();

                for (int cnt = 0; cnt < tableRowCnt; cnt++)
                {
                    // 1行分のデータ追加
                    StrBuilder.AppendFormat("{0},", table.Rows[cnt][ITEM_COL].ToString());
                    StrBuilder.AppendFormat("{0}", table.Rows[cnt][VALUE_COL].ToString());

                    // 改行
                    StrBuilder.AppendLine();
                }

                // 作成した文字列をCSVデータ作成（保存先を選ばせる）
                string saveFilePath = string.Empty;

                using (SaveFileDialog saveFile = new SaveFileDialog())
                {
                    // Uses the operation counter, which advances only when the dialog returns OK.
                    saveFile.FileName = string.Format("Operation_monitor{0}.csv", this.operationCsvNo.ToString());
                    saveFile.Filter = Properties.Resources.Monitor_CsvFilter;
                    DialogResult result = saveFile.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        saveFilePath = saveFile.FileName;
                        this.operationCsvNo++;
                    }
                    else
                    {
                        return;
                    }
                }

                using (StreamWriter sw = new StreamWriter(saveFilePath,
                    false, System.Text.Encoding.GetEncoding(CSV_ENCODE)))
                {
                    sw.Write(StrBuilder.ToString()); //CSVファイルの書き込み
                }
            }
            catch //ファイル保存失敗時
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileMakeWrong); //警告メッセージを出す。
            }
            finally
            {
                this.Enabled = true;
                this.MdiParent.Enabled = true;
                this.Cursor = Cursors.Default;
                if (boolean)
                {
                    TimerStart();
                }
                else
                {
                    TimerStop();
                }
            }
        }
        #endregion
        #endregion
        #region private method
        #region Initialize OperationMonitor
        /// <summary>
        /// Unlike the other Init methods, this one reuses an existing table of the same name
        /// instead of always adding a new one.
        /// </summary>
        private void InitOperationDataGridView(DataGridView gridView, string name, int rowcount)
        {
            //　DataTable作成
            System.Data.DataTable dataTable = this.dataSet.Tables[name];
            // dataSet.Tables returns null for an unknown name, so the table is added only when it
            // is absent.
            if (dataTable == null)
            {
                this.dataSet.Tables.Add(name);
                dataTable = this.dataSet.Tables[name];
            }

            //　DataGridViewの初期化
            gridView.DataSource = dataTable;

            // Rebuilding the columns on a reused table discards any previous columns before Item
            // and Value are added again.
            dataTable.Columns.Clear();
            dataTable.Columns.Add(new DataColumn(ITEM_COL, typeof(string)));
            dataTable.Columns.Add(new DataColumn(VALUE_COL, typeof(string)));

            //ソートの不可　編集モード無効
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 2;
            }

            //　行の高さ調整
            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            //DataGridViewに対するDataRowの追加
            int cnt;

            // The row count comes from OperationItemAllCount, so every selectable item has a row.
            if (rowcount < ROW_MAX_A)
            {
                cnt = ROW_MAX_A;
            }
            else
            {
                cnt = rowcount;
            }

            dataTable.Rows.Clear();

            // 行追加
            for (int i = 0; i < cnt; i++)
            {
                dataTable.Rows.Add();
            }
        }
        #endregion
        #region Set OperationMonitor Item
        /// <summary>
        /// Reapplies the operation display file and writes the item names. Rows past the selected
        /// count are blanked so that a shorter selection leaves no stale names or values.
        /// </summary>
        private void SetOperationMonitorItem()
        {
            // Must run first, because it resets OperationItemCount, which the loop uses as its
            // boundary.
            this.SetDisplayOperationItem();
            System.Data.DataTable table = dataSet.Tables[OPE_DS];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Only names are written for selected rows. Their values arrive through the buffer
                // on the next refresh.
                if (i < this.operationMonitorData.OperationItemCount)
                {
                    table.Rows[i][ITEM_COL] = this.operationMonitorData[i].DisplayName;
                }
                else
                {
                    // The value is blanked too, because RefleshOperationDataGridView only writes
                    // rows below OperationItemCount.
                    table.Rows[i][ITEM_COL] = "";
                    table.Rows[i][VALUE_COL] = "";
                }
            }
        }
        #endregion
        #endregion

        #endregion

        #region 共通
        /// <summary>
        /// 接続先インバータ一覧の初期化
        /// </summary>
        private unsafe void InitInverterList()
        {
            // Fills the inverter combo box and selects the connection number that the loader
            // reports as current. The station number for later reads is then fetched.
            string[] list;

            try
            {
                // If the list cannot be fetched, a warning is shown and the combo box stays empty.
                list = API.GetConnectionInverterList();
                comboBox_INV_Target.Items.AddRange(list);
            }
            catch
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
            }

            // Starts at -1 and is filled through a pointer, which is why the method is marked
            // unsafe.
            int nAmp = -1;
            int* np_Amp = &nAmp;
            Loader_Func_ConnectionNo_Get(np_Amp);
            // Counts as selected, so the change handler does not check the link before the retry count is read
            invSelectedIndex = nAmp;
            comboBox_INV_Target.SelectedIndex = nAmp;

            // Sets the station number passed to every later PrdAdaptor call.
            kyoku = PrdAdaptor.ReadKyoku();
        }
        #region Read Data
        /// <summary>
        /// Runs on the worker thread and fills the four I/O buffers. Digital inputs and outputs
        /// each use one read of their distinct function codes, with one bit taken per terminal.
        /// Analog values are read in batches of MAX_OPE_CNT.
        /// </summary>
        private void ReadIOMonitorData()
        {
            // I/O装置情報

            if (this.ioMonitorData.InputCount > 0)
            {
                // Terminals that share a function code are read only once. Each terminal then
                // selects its own bit from the shared value.
                List<string> list = new List<string>();
                for (int i = 0; i < this.ioMonitorData.InputCount; i++)
                {
                    // Terminals with an empty function code are left out, and their buffer slots
                    // keep their previous content.
                    if (ioMonitorData[i].FunctionCode != "" &&
                        !list.Contains(ioMonitorData[i].FunctionCode))
                    {
                        list.Add(ioMonitorData[i].FunctionCode);
                    }
                }
                string[] allCodeData = list.ToArray();
                // resultData[j] is the value for allCodeData[j], so each terminal finds its value
                // by matching its code against allCodeData.
                string[] resultData = PrdAdaptor.ReadMonitorFuncCode(kyoku, (short)allCodeData.Length, allCodeData);
                for (int i = 0; i < this.ioMonitorData.InputCount; i++)
                {
                    for (int j = 0; j < allCodeData.Length; j++)
                    {
                        if (allCodeData[j] == ioMonitorData[i].FunctionCode)
                        {
                            if (resultData[j] != ERR_TXT)
                            {
                                ushort tmp =
                                    Convert.ToUInt16(resultData[j]);
                                // The value is shifted right by the bit position and masked with
                                // 1. For a value of 5 (binary 101), bit 2 gives 1, which means
                                // Close, and bit 1 gives 0, which means Open.
                                if (((tmp >> this.ioMonitorData[i].ReferenceBitPositon) & 0x1) == 1)
                                {
                                    inputBuffer[i] = CLOSE;
                                }
                                else
                                {
                                    inputBuffer[i] = OPEN;
                                }
                            }
                            else
                            {
                                // An unreadable code is shown as ERR_TXT, and GetBackgroundColor
                                // turns that cell white.
                                inputBuffer[i] = ERR_TXT;
                            }
                        }
                    }
                }
            }

            // 出力端子状態取得
            if (this.ioMonitorData.OutputCount > 0)
            {
                // Output terminals follow the inputs in the collection, so every collection index
                // is shifted by InputCount.
                int offset = ioMonitorData.InputCount;
                List<string> list = new List<string>();
                for (int i = 0; i < this.ioMonitorData.OutputCount; i++)
                {
                    if (ioMonitorData[i + offset].FunctionCode != "" &&
                        !list.Contains(ioMonitorData[i + offset].FunctionCode))
                    {
                        list.Add(ioMonitorData[i + offset].FunctionCode);
                    }
                }
                string[] allCodeData = list.ToArray();
                string[] resultData = PrdAdaptor.ReadMonitorFuncCode(kyoku, (short)allCodeData.Length, allCodeData);
                for (int i = 0; i < this.ioMonitorData.OutputCount; i++)
                {
                    for (int j = 0; j < allCodeData.Length; j++)
                    {
                        if (allCodeData[j] == ioMonitorData[i + offset].FunctionCode)
                        {
                            if (resultData[j] != ERR_TXT)
                            {
                                ushort tmp =
                                    Convert.ToUInt16(resultData[j]);
                                if (((tmp >> this.ioMonitorData[i+offset].ReferenceBitPositon) & 0x1) == 1)
                                {
                                    outputBuffer[i] = CLOSE;
                                }
                                else
                                {
                                    outputBuffer[i] = OPEN;
                                }
                            }
                            else
                            {
                                outputBuffer[i] = ERR_TXT;
                            }
                        }
                    }
                }
            }

            // アナログ入出力取得
            int readCntTmp = MAX_OPE_CNT;
            // Analog items follow the digital ones, so muchCnt is the collection offset of the
            // first analog input. Analog inputs and outputs are read together as one list.
            int muchCnt = ioMonitorData.InputCount + ioMonitorData.OutputCount;
            int analogCnt = ioMonitorData.InputAnalogCount + ioMonitorData.OutputAnalogCount;
            // Rounds up to whole batches. For example, 3 analog inputs and 9 analog outputs make
            // 12 items, read in two batches of 10 and 2.
            int roopCnt = analogCnt / MAX_OPE_CNT;
            if ((analogCnt % MAX_OPE_CNT) != 0)
            {
                roopCnt++;
            }
            for (int j = 0; j < roopCnt; j++)
            {
                // Only the last batch can be short, and only when the total is not a multiple of
                // MAX_OPE_CNT.
                if ((j == (roopCnt - 1)) && ((analogCnt % MAX_OPE_CNT) != 0))
                {
                    readCntTmp = (short)(analogCnt % MAX_OPE_CNT);
                }
                else
                {
                    readCntTmp = MAX_OPE_CNT;
                }
                string[] readFuncArray = new string[readCntTmp];
                string[] readValueArray = new string[readCntTmp];

                for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < analogCnt); i++)
                {
                    // Batch j, position i reads collection item i + j × MAX_OPE_CNT + muchCnt. For
                    // analog outputs, that item's FunctionCode may have been chosen in
                    // SetIOMonitorItem.
                    readFuncArray[i] = ioMonitorData[i + j * MAX_OPE_CNT + muchCnt].FunctionCode;
                }

                // Returns one text value per code, in the same order as readFuncArray.
                readValueArray = PrdAdaptor.ReadMonitorFuncCode(kyoku, (short)readCntTmp, readFuncArray);//ファンクションコードから電算へ中装置情報を問い合わせる。

                for (int i = 0; i < readCntTmp && ((i + j * MAX_OPE_CNT) < analogCnt); i++)
                {
                    // An empty result leaves the buffer slot unchanged, so the grid keeps showing
                    // the last value.
                    if (readValueArray[i] != "")
                    {
                        //情報を格納。（表示内容を格納する。）
                        IOMonitorData ioMonitorTmp = this.ioMonitorData[i + j * MAX_OPE_CNT + muchCnt];
                        string tmp = FormatInverterData(readValueArray[i], ioMonitorTmp.FormatType);
                        // Analog positions below InputAnalogCount are inputs, and the rest go to
                        // the output buffer. With 3 inputs, position 5 writes
                        // outputAnalogBuffer[2].
                        if ((i + j * MAX_OPE_CNT) < ioMonitorData.InputAnalogCount)
                        {
                            inputAnalogBuffer[i + j * MAX_OPE_CNT] = tmp;
                        }
                        else
                        {
                            outputAnalogBuffer[i + j * MAX_OPE_CNT - ioMonitorData.InputAnalogCount] = tmp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and reads the system items and then the maintenance items, in
        /// batches of MAX_OPE_CNT. The serial number is inserted between them. Each system value is
        /// formatted by one of four rules chosen per item.
        /// </summary>
        private void ReadSystemMonitorData()
        {

            #region Read SystemDataCode
            int readCntTmp = MAX_OPE_CNT;
            // Batch count is rounded up. For example, 23 system items are read in batches of 10,
            // 10 and 3.
            int roopCnt = this.systemMonitorData.SystemItemCount / MAX_OPE_CNT;

            // 残りのmonitor項目
            if ((this.systemMonitorData.SystemItemCount % MAX_OPE_CNT) != 0)
            {
                roopCnt++;
            }

            for (int j = 0; j < roopCnt; j++)
            {
                // Only the final batch is shortened, to the remainder of the division.
                if ((j == (roopCnt - 1)) && ((this.systemMonitorData.SystemItemCount % MAX_OPE_CNT) != 0))
                {
                    readCntTmp = (short)(systemMonitorData.SystemItemCount % MAX_OPE_CNT);
                }
                else
                {
                    readCntTmp = MAX_OPE_CNT;
                }
                string[] readFuncArray = new string[readCntTmp];
                string[] readValueArray = new string[readCntTmp];

                for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < systemMonitorData.SystemItemCount); i++)
                {
                    // System items occupy the start of the collection, so no offset is applied.
                    readFuncArray[i] = systemMonitorData[i + j * MAX_OPE_CNT].Function;
                }

                readValueArray = PrdAdaptor.ReadMonitorFuncCode(kyoku, (short)readCntTmp, readFuncArray);//ファンクションコードから電算へ中装置情報を問い合わせる。

                // Created and read from its file again for every batch. FuncNo names the code
                // whose value identifies the model.
                TrialRunKisyu tri = new TrialRunKisyu();
                tri.readFromFile();
                ushort getRead = 0;
                ushort readKisyu = 0;

                // 機種の情報を取得する。
                bool isNextProceed = GetFuncCodeValue(readFuncArray, readValueArray, tri.FuncNo, out getRead);
                // The model value is converted only when it was found in this batch or read
                // directly. Otherwise readKisyu stays 0 and the kW/HP branch is skipped.
                if (isNextProceed)
                {
                    // The converted value is then used to decide and format kW/HP-switched codes.
                    readKisyu = PrdAdaptor.ConvertInverterKisyuCodeToApply(getRead);
                }

                for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < systemMonitorData.SystemItemCount); i++)
                {
                    if (readValueArray[i] != "")
                    {
                        //情報を格納。（表示内容を格納する。）
                        SystemMonitorData systemMonitorTmp = this.systemMonitorData[i + j * MAX_OPE_CNT];
                        string tmp = "";
                        // The model-code item shows a composed type name, built by
                        // GetInvTypeDisplay from the model, capacity and initial-setting codes.
                        if (systemMonitorTmp.Function.Equals(WrapInvTypeDisplay.GetModelFuncCode()))
                        {
                            // 機種を表示する
                            string funcno = GetInvTypeDisplay(readFuncArray, readValueArray);
                            tmp = funcno;
                        }
                        // kW/HP切替の対象となる機能コードの場合
                        else if (isNextProceed && WrapFuncCode.IsKwHpTriggerCode((int)readKisyu, systemMonitorTmp.Function))
                        {
                            // The raw value is parsed as ushort and formatted together with a unit
                            // chosen for the converted model value.
                            tmp = GetKwHpSwitchCodeValue(readKisyu, systemMonitorTmp.Function, ushort.Parse(readValueArray[i]));
                        }
                        else if (3 <= i && i <= 4)
                        {
                            // Here i is the position within the batch, so this branch applies to
                            // items 3, 4, 13, 14, 23, 24 and so on. It formats through FormatEx1,
                            // with a display list selected by the item's FormatType read as an
                            // integer.
                            try
                            {
                                // A parse failure or an out-of-range FormatType index is caught
                                // and shown as ERR_TXT.
                                tmp = DataFormater.FormatEx1(ushort.Parse(readValueArray[i]), i, this.systemMonitorData.DispList[int.Parse(systemMonitorTmp.FormatType)]);
                            }
                            catch
                            {
                                tmp = ERR_TXT;
                            }
                        }
                        else
                        {
                            // All other items go through the common formatter, which returns
                            // ERR_TXT when the value does not parse.
                            tmp = FormatInverterData(readValueArray[i], systemMonitorTmp.FormatType);
                        }

                        // An empty read skips this assignment, so the slot keeps its previous
                        // text.
                        this.systemBuffer[i + j * MAX_OPE_CNT] = tmp;
                    }
                }
            }
            #endregion

            #region Serial Number
            // シリアル番号を追加
            if (this.systemMonitorData.IsSerialDisplay)
            {
                // Written into the last slot, which exists only when IsSerialDisplay made the
                // buffer one slot longer.
                systemBuffer[systemBuffer.Length - 1] = PrdAdaptor.GetSerialCode(kyoku);
            }
            #endregion

            #region Read MaintenanceData
            readCntTmp = MAX_OPE_CNT;
            // Maintenance items are batched the same way as the system items, in separate calls.
            roopCnt = this.systemMonitorData.MaintenanceItemCount / MAX_OPE_CNT;

            // 残りのmonitor項目
            if ((this.systemMonitorData.MaintenanceItemCount % MAX_OPE_CNT) != 0)
            {
                roopCnt++;
            }

            for (int j = 0; j < roopCnt; j++)
            {
                if ((j == (roopCnt - 1)) && ((this.systemMonitorData.MaintenanceItemCount % MAX_OPE_CNT) != 0))
                {
                    readCntTmp = (short)(systemMonitorData.MaintenanceItemCount % MAX_OPE_CNT);
                }
                else
                {
                    readCntTmp = MAX_OPE_CNT;
                }
                string[] readFuncArray = new string[readCntTmp];
                string[] readValueArray = new string[readCntTmp];

                for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < systemMonitorData.MaintenanceItemCount); i++)
                {
                    // Maintenance items follow the system items in the collection, hence the
                    // SystemItemCount offset. They are written to maintenanceBuffer starting at 0.
                    readFuncArray[i] = systemMonitorData[i + j * MAX_OPE_CNT + this.systemMonitorData.SystemItemCount].Function;
                }

                readValueArray = PrdAdaptor.ReadMonitorFuncCode(kyoku, (short)readCntTmp, readFuncArray);//ファンクションコードから電算へ中装置情報を問い合わせる。

                for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < systemMonitorData.MaintenanceItemCount); i++)
                {
                    if (readValueArray[i] != "")
                    {
                        //情報を格納。（表示内容を格納する。）
                        SystemMonitorData systemMonitorTmp = this.systemMonitorData[i + j * MAX_OPE_CNT + this.systemMonitorData.SystemItemCount];
                        // Maintenance values always use the common formatter. None of the model or
                        // kW/HP rules apply to them.
                        string tmp = FormatInverterData(readValueArray[i], systemMonitorTmp.FormatType);
                        this.maintenanceBuffer[i + j * MAX_OPE_CNT] = tmp;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Finds the value for one function code. It takes the value from the batch results when
        /// the code is present there, and otherwise reads it from the inverter. It returns true
        /// only when a value was obtained, and usValue stays 0 otherwise.
        /// </summary>
        private bool GetFuncCodeValue(string[] str, string[] rst, string strFuncCode, out ushort usValue)
        {
            bool boRet = false;
            usValue = 0;

        	// 中装置の値の取得
            bool isExist = false;
            int i = -1;
	        // The search stops at the shorter of the two arrays, and i is left at the matching
	        // index.
	        for (i = 0; ((i<str.Length) && (i<rst.Length)); i++)
	        {
		        if (strFuncCode.Equals(str[i]))
		        {
			        isExist = true;
                    break;
		        }
	        }
            // When the code is present, its text must parse as ushort. An empty or ERR_TXT result
            // fails the parse and returns false, without falling back to a direct read.
            if (isExist && (i < str.Length) && (i < rst.Length))
            {
                try
                {
                    // ushort.Parse throws before assigning anything, so a failed parse leaves
                    // usValue at 0.
                    usValue = ushort.Parse(rst[i]);
                    boRet = true;
                }
                catch
                { }
            }
	        // 取得済みの値に含まれていなければ
	        else
	        {
                // 中装置を読み出す。
                try
                {
                    // Codes missing from the batch cost one extra single-code read. Any exception
                    // leaves the result false.
                    usValue = PrdAdaptor.ReadFuncCode(kyoku, strFuncCode);
                    boRet = true;
                }
                catch
                {
                }
	        }

            // Callers use the bool to decide whether the value is usable.
            return boRet;
        }
        /// <summary>
        /// Returns the unit-adjusted text from the wrapper, or ERR_TXT when the wrapper reports
        /// failure.
        /// </summary>
        private string GetKwHpSwitchCodeValue(ushort usKisyu, string strFuncCode, ushort usValue)
        {
            string strRet = ERR_TXT;
            string strTmp = string.Empty;

            // The wrapper returns its text through the ref string, and the bool tells whether that
            // text is valid.
            if (WrapFuncCode.GetKwHpDisplayUnit(usKisyu, strFuncCode, usValue, ref strTmp))
            {
                strRet = strTmp;
            }

            return strRet;
        }
        /// <summary>
        /// Builds the model text from three codes. Each value comes from the batch results when
        /// present, otherwise from a direct read, and any value that could not be obtained is
        /// passed as 0.
        /// </summary>
        private string GetInvTypeDisplay(string[] str, string[] rst)
        {
            ushort usModel = 0;
            ushort usCapa = 0;
            ushort usInitVal = 0;

            // The bool results are ignored, so a missing code simply contributes 0 to the name.
            GetFuncCodeValue(str, rst, WrapInvTypeDisplay.GetModelFuncCode(), out usModel);
            GetFuncCodeValue(str, rst, WrapInvTypeDisplay.GetCapacityFuncCode(), out usCapa);
            GetFuncCodeValue(str, rst, WrapInvTypeDisplay.GetInitSetValFuncCode(), out usInitVal);

            // The three numbers are combined by PrdAdaptor into the displayed model text.
            return PrdAdaptor.CreateInverterTypeName(usModel, usCapa, usInitVal);
        }
        /// <summary>
        /// Runs on the worker thread. It reads the active alarm for the status box, and then the
        /// selected history entry's detail codes into alarmBuffer. Combo positions 0 to 3 use
        /// batched reads. Higher positions read all codes in one call and match results back by
        /// code.
        /// </summary>
        private void ReadAlarmMonitorData()
        {
            //　履歴１発生中警報ファンクションコード情報取得
            string value = this.ReadInverterData("X00", "41");
            // A formatted value of "---" is replaced by the no-alarm text. Any other text,
            // including ERR_TXT, is shown as it is.
            if (value == "---")
            {
                this.alarmNewBuffer = NON_ALARM;
            }
            else
            {
                this.alarmNewBuffer = value;
            }

            int index = this.selectedAlarmConboIndex;
            // The combo index selects the history entry. The combo has ten items, so HistoryCode
            // must have at least as many entries.
            AlarmMonitorData data = this.alarmMonitorData.HistoryCode[index];
            // Reads the entry's own function code first, to decide whether its details are worth
            // reading.
            value = this.ReadInverterData(data.FunctionCode, "41");
            // When the entry reads "---", every displayed row gets the first format string and no
            // detail reads are made.
            if (value == "---")
            {
                for (int i = 0; i < this.alarmMonitorData.DisplayCount; i++)
                {
                    this.alarmBuffer[i] = this.alarmMonitorData.Format[0];
                }
                return;
            }

            // Positions 0 to 3 read DisplayCount codes in batches of MAX_OPE_CNT. Higher positions
            // take the collect-and-match path below.
            if (index < 4)
            {
                int readCntTmp = MAX_OPE_CNT;
                int roopCnt = this.alarmMonitorData.DisplayCount / MAX_OPE_CNT;
                if ((this.alarmMonitorData.DisplayCount % MAX_OPE_CNT) != 0)
                {
                    roopCnt++;
                }



                for (int j = 0; j < roopCnt; j++)
                {
                    if ((j == (roopCnt - 1)) && ((this.alarmMonitorData.DisplayCount % MAX_OPE_CNT) != 0))
                    {
                        readCntTmp = (short)(alarmMonitorData.DisplayCount % MAX_OPE_CNT);
                    }
                    else
                    {
                        readCntTmp = MAX_OPE_CNT;
                    }
                    string[] readFuncArray = new string[readCntTmp];
                    string[] readValueArray = new string[readCntTmp];

                    for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < alarmMonitorData.DisplayCount); i++)
                    {
                        // Details come from the two-dimensional indexer: the history entry first,
                        // then the row.
                        readFuncArray[i] = alarmMonitorData[index, i + j * MAX_OPE_CNT].FunctionCode;
                    }

                    // Returns one value per code, in the same order as readFuncArray.
                    readValueArray = PrdAdaptor.ReadMonitorFuncCode(kyoku, (short)readCntTmp, readFuncArray);//ファンクションコードから電算へ中装置情報を問い合わせる。

                    for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < alarmMonitorData.DisplayCount); i++)
                    {
                        string result;
                        // An empty result skips the row, so its previous text remains.
                        if (readValueArray[i] != "")
                        {
                            AlarmMonitorData data1 = this.alarmMonitorData[index, i + j * MAX_OPE_CNT];
                            //１番目のデータはそのまま変換し、それ以外は上位バイトを取得する。
                            if (data1.FormatType == "41")
                            {
                                // For format "41", only row 0 goes through the formatter. Every
                                // later row shows just its high byte.
                                if ((i + j * MAX_OPE_CNT) == 0)
                                {
                                    result = FormatInverterData(readValueArray[i], data1.FormatType);
                                }
                                else
                                {
                                    ushort tmp = ushort.Parse(readValueArray[i]);
                                    // Keeps the upper byte. For example, 0x1234 becomes 0x12,
                                    // which is shown as "18".
                                    int mask = (int)(tmp & 0xff00) >> 8;
                                    result = mask.ToString();
                                }
                            }
                            // 最大周波数を利用する
                            else if (data1.FormatType == "22")
                            {
                                // Format "22" needs the inverter's maximum frequency as a second
                                // value. If that value was ERR_TXT, this row shows ERR_TXT.
                                result = FormatInverterData(readValueArray[i], maxFrequency, data1.FormatType);
                            }
                            else
                            {
                                // ここでは運転中データは表示しない
                                if (data1.FunctionCode == "X35")
                                {
                                    // For combo positions 1, 2 and 3, the X35 row always shows
                                    // "---" and its read value is discarded.
                                    if ((index == 1) || (index == 2) || (index == 3))
                                    {
                                        result = "---";
                                        this.alarmBuffer[i + j * MAX_OPE_CNT] = result;
                                        continue;
                                    }
                                }

                                result = FormatInverterData(readValueArray[i], data1.FormatType);
                            }

                            this.alarmBuffer[i + j * MAX_OPE_CNT] = result;
                        }
                    }
                }
            }
            else
            {
                // 表示対象のファンクションコードを集める。
                List<string> list = new List<string>();
                // Codes are collected in row order, skipping empty ones. Duplicates are kept, so
                // each occurrence is sent in the one read call.
                for (int i = 0; i < this.alarmMonitorData.DisplayCount; i++)
                {
                    if (alarmMonitorData[index, i].FunctionCode != "")
                    {
                        // The list may be shorter than DisplayCount, so later rows are matched by
                        // code rather than by position.
                        list.Add(alarmMonitorData[index, i].FunctionCode);
                    }
                }
                string[] allCodeData = list.ToArray();
                // One call reads every collected code, and resultData follows the order of
                // allCodeData.
                string[] resultData = PrdAdaptor.ReadMonitorFuncCode(kyoku,
                    (short)allCodeData.Length, allCodeData);

                for (int i = 0; i < this.alarmMonitorData.DisplayCount; i++)
                {
                    if (alarmMonitorData[index, i].FunctionCode == "")
                    {
                        value = "---";
                    }
                    else
                    {
                        AlarmMonitorData data2 = this.alarmMonitorData[index, i];
                        string readValue = "";
                        // The loop keeps the last matching result, which agrees with the others
                        // when the same code appears more than once.
                        for (int j = 0; j < allCodeData.Length; j++)
                        {
                            if (allCodeData[j] == data2.FunctionCode)
                            {
                                // Stays "" when no code matches, and such rows show "---" below.
                                readValue = resultData[j];
                            }
                        }
                        // Rows whose result is missing or empty show "---" instead of an old
                        // value.
                        if (readValue != "")
                        {
                            if (data2.FormatType == "41")
                            {
                                if (i == 0)
                                {
                                    value = FormatInverterData(readValue, data2.FormatType);
                                }
                                else
                                {
                                    // 警告履歴の表示情報は詳細内容2バイトから表示情報１バイト分出力する。
                                    ushort rawValue = ushort.Parse(readValue);
                                    // Keeps the upper byte, as in the batched path. For example,
                                    // 0xAB00 becomes 171.
                                    value = (((rawValue & 0xFF00) >> 8)).ToString();
                                }
                            }
                            else
                            {
                                value = FormatInverterData(readValue, data2.FormatType);
                            }
                        }
                        else
                        {
                            value = "---";
                        }
                    }
                    // Every row is written on this path, unlike the batched path, which skips rows
                    // with empty results.
                    this.alarmBuffer[i] = value;
                }
            }

        }
        #endregion
        #region Refresh Data
        /// <summary>
        /// Runs on the UI thread. It copies the alarm buffer into the Value column and the
        /// active-alarm text into the status box.
        /// </summary>
        private void RefleshAlartDataFridView()
        {
            // 表示しているバッファ情報からDataGridViewに設定
            string value;

            //値表示
            for (int j = 0; j < this.alarmMonitorData.DisplayCount; j++)
            {
                // Buffer index j is table row j. The table has at least DisplayCount rows, so
                // every index exists.
                value = this.alarmBuffer[j];
                this.dataSet.Tables[ALT_DS].Rows[j][VALUE_COL] = value;
            }
            // 発生中警報
            this.textBox_AlarmStatus.Text = this.alarmNewBuffer;
        }
        /// <summary>
        /// Copies the system values, the serial number when shown, and the maintenance values from
        /// their buffers into the Value column of each table.
        /// </summary>
        private void RefleshSystemDataGridView()
        {
            // システムモニタ
            for (int i = 0; i < this.systemMonitorData.SystemItemCount; i++)
            { 
                string value = systemBuffer[i];
                dataSet.Tables[SYS_DS].Rows[i][VALUE_COL] = value;
            }

            // シリアル番号
            if (this.systemMonitorData.IsSerialDisplay)
            {
                // The serial slot is the buffer's last index, which equals SystemItemCount.
                // SetSystemMonitorItem wrote the serial label into that same row.
                int i = this.systemBuffer.Length - 1;
                string value = systemBuffer[i];
                dataSet.Tables[SYS_DS].Rows[i][VALUE_COL] = value;
            }

            // 保全情報
            for (int i = 0; i < this.systemMonitorData.MaintenanceItemCount; i++)
            {
                string value = this.maintenanceBuffer[i];
                this.dataSet.Tables[MNT_DS].Rows[i][VALUE_COL] = value;
            }
        }

        /// <summary>
        /// Copies the digital states with their colours, and then the analog values. Each row's
        /// background is chosen from its normal state and current state.
        /// </summary>
        private void RefleshIODataGridView()
        {
            for (int j = 0; j < this.ioMonitorData.OutputCount; j++)
            {
                this.dataSet.Tables[OUTPUT_DS].Rows[j][STATE_COL] =
                    this.outputBuffer[j];
                // The colour depends on the row's Normal text and the new state. For example,
                // Normal Close with state Open gives Color10.
                this.outputDataGridView.Rows[j].Cells[STATE_COL].Style.BackColor =
                    GetBackgroundColor(((string)this.dataSet.Tables[OUTPUT_DS].Rows[j][NORMAL_COL]), this.outputBuffer[j]);
                // Matching the selection colours to the new background keeps the colour visible
                // when the row is selected.
                this.outputDataGridView.Rows[j].Cells[STATE_COL].Style.SelectionBackColor =
                    this.outputDataGridView.Rows[j].Cells[STATE_COL].Style.BackColor;
                this.outputDataGridView.Rows[j].Cells[STATE_COL].Style.SelectionForeColor =
                    this.outputDataGridView.Rows[j].Cells[STATE_COL].Style.ForeColor;
            }

            // Inputs are handled the same way as the outputs above, using the input table and
            // grid.
            for (int j = 0; j < this.ioMonitorData.InputCount; j++)
            {
                dataSet.Tables[INPUT_DS].Rows[j][STATE_COL] =
                    inputBuffer[j];
                this.inputDataGridView.Rows[j].Cells[STATE_COL].Style.BackColor =
                    GetBackgroundColor(((string)dataSet.Tables[INPUT_DS].Rows[j][NORMAL_COL]), inputBuffer[j]);
                this.inputDataGridView.Rows[j].Cells[STATE_COL].Style.SelectionBackColor =
                    this.inputDataGridView.Rows[j].Cells[STATE_COL].Style.BackColor;
                this.inputDataGridView.Rows[j].Cells[STATE_COL].Style.SelectionForeColor =
                    this.inputDataGridView.Rows[j].Cells[STATE_COL].Style.ForeColor;
            }

            // Analog rows have no colour logic. Only the Value column is refreshed.
            for (int j = 0; j < this.ioMonitorData.InputAnalogCount; j++)
            {
                dataSet.Tables[INPUT_ANALOG_DS].Rows[j][VALUE_COL] =
                    inputAnalogBuffer[j];
            }

            for (int j = 0; j < this.ioMonitorData.OutputAnalogCount; j++)
            {
                dataSet.Tables[OUTPUT_ANALOG_DS].Rows[j][VALUE_COL] =
                    outputAnalogBuffer[j];
            }
        }

        /// <summary>
        /// Copies the selected operation values into rows 0 to OperationItemCount − 1. Rows past
        /// that were blanked by SetOperationMonitorItem.
        /// </summary>
        private void RefleshOperationDataGridView()
        {
            //運転情報
            for (int i = 0; i < this.operationMonitorData.OperationItemCount; i++)
            {
                string value = this.operationBuffer[i];
                this.dataSet.Tables[OPE_DS].Rows[i][VALUE_COL] = value;
            }
        }

        /// <summary>
        /// Runs on the worker thread and reads the selected operation items in batches of
        /// MAX_OPE_CNT into operationBuffer. Format "22" rows also use the maximum frequency.
        /// </summary>
        private void ReadOperationMonitorData()
        {
            int readCntTmp = MAX_OPE_CNT;
            // Batch count is rounded up. For example, 12 selected items are read as 10 and 2.
            int roopCnt = this.operationMonitorData.OperationItemCount / MAX_OPE_CNT;

            // 残りのmonitor項目
            if ((this.operationMonitorData.OperationItemCount % MAX_OPE_CNT) != 0)
            {
                roopCnt++;
            }

            for (int j = 0; j < roopCnt; j++)
            {
                if ((j == (roopCnt - 1)) && ((this.operationMonitorData.OperationItemCount % MAX_OPE_CNT) != 0))
                {
                    readCntTmp = (short)(operationMonitorData.OperationItemCount % MAX_OPE_CNT);
                }
                else
                {
                    readCntTmp = MAX_OPE_CNT;
                }
                string[] readFuncArray = new string[readCntTmp];
                string[] readValueArray = new string[readCntTmp];

                for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < operationMonitorData.OperationItemCount); i++)
                {
                    readFuncArray[i] = operationMonitorData[i + j * MAX_OPE_CNT].Function;
                }

                // Returns one value per code, in the same order as readFuncArray.
                readValueArray = PrdAdaptor.ReadMonitorFuncCode(kyoku, (short)readCntTmp, readFuncArray);//ファンクションコードから電算へ中装置情報を問い合わせる。

                for (int i = 0; (i < readCntTmp) && ((i + j * MAX_OPE_CNT) < operationMonitorData.OperationItemCount); i++)
                {
                    if (readValueArray[i] != "")
                    {
                        OperationMonitorData data = this.operationMonitorData[i + j * MAX_OPE_CNT];
                        string result = "";
                        // Format "22" passes maxFrequency as the second value. All other formats
                        // are converted from the single read value.
                        if (data.FormatType == "22")
                        {
                            // 最大周波数による処理が必要
                            result = FormatInverterData(readValueArray[i], this.maxFrequency, data.FormatType);
                        }
                        else
                        {
                            result = FormatInverterData(readValueArray[i], data.FormatType);
                        }
                        // An empty read skips this assignment, so the slot keeps its previous
                        // value.
                        this.operationBuffer[i + j * MAX_OPE_CNT] = result;
                    }
                }
            }
        }
        #endregion
        #region Write/Read InverterData
        /// <summary>
        /// インバータへデータを書き込む。
        /// </summary>
        /// <param name="functionCode">ファンクションコード</param>
        /// <param name="value">値</param>
        private bool WriteInverterData(string functionCode, ushort value)
        {
            // Returns true when the write call returns, and false when it throws. No exception
            // reaches the caller.
            try
            {
                // Uses the station number chosen for the current inverter.
                PrdAdaptor.WriteFuncCode(kyoku, functionCode, value);
                return true;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Returns the read value. It returns 0xFFFF when the native call raised an SEHException
        /// and 0 for any other exception, so a failed read in that second case looks the same as a
        /// real 0.
        /// </summary>
        private ushort ReadInverterNumber(string code)
        {
            try
            {
                // Single-code overload, with the result used directly as a number.
                return PrdAdaptor.ReadMonitorFuncCode(kyoku, code);
            }
            catch(System.Runtime.InteropServices.SEHException)
            {
                // SetIOMonitorItem checks for this exact value to fall back to the configured
                // text.
                return 0xffff;
            }
            catch(Exception)
            {

                // Callers treat 0 as an ordinary value. For analog outputs it selects variant 0.
                return 0;
            }
        }

        /// <summary>
        /// インバータのデータを読み出す。
        /// </summary>
        /// <param name="code1">読み出すファンクションコード</param>
        /// <param name="code2">読み出すファンクションコードその２</param>
        /// <param name="type">読み出した値を変換するフォーマット</param>
        /// <returns>読み出した値</returns>
        private string ReadInverterData(string code1, string code2, string type, List<string> list)
        {
            // Reads one or two function codes from the inverter and formats them with
            // DataFormater, passing 0 as the second value when code2 is empty. Any exception from
            // reading or formatting returns ERR_TXT.
            try
            {
                // An empty code2 means only one read is made.
                if (code2 != string.Empty)
                {
                    return DataFormater.Format(PrdAdaptor.ReadFuncCode(kyoku, code1),
                        PrdAdaptor.ReadFuncCode(kyoku, code2), list, type);
                }
                else
                {
                    return DataFormater.Format(PrdAdaptor.ReadFuncCode(kyoku, code1),
                        0, list, type);
                }
            }
            catch//インバータ通信エラー時はERR_TXTを返す。
            {
                // The caller cannot tell a communication failure from a formatting failure,
                // because both return ERR_TXT.
                return ERR_TXT;                
            }
        }

        /// <summary>
        /// インバータのデータを読み出す。
        /// </summary>
        /// <param name="code">読み出すファンクションコード</param>
        /// <param name="type">読み出した値を変換するフォーマット</param>
        /// <returns>読み出した値</returns>
        private string ReadInverterData(string code, string type, List<string> list)
        {
            // Single-code overload, with code2 left empty.
            return this.ReadInverterData(code, string.Empty, type, list);
        }

        /// <summary>
        /// インバータのデータを読み出す。
        /// </summary>
        /// <param name="code1">読み出すファンクションコード</param>
        /// <param name="code2">読み出すファンクションコードその２</param>
        /// <param name="type">読み出した値を変換するフォーマット</param>
        /// <returns>読み出した値</returns>
        private string ReadInverterData(string code1, string code2, string type)
        {
            // Overload without a list, which passes null to DataFormater.
            return this.ReadInverterData(code1, code2, type, null);
        }

        /// <summary>
        /// インバータのデータを読み出す。
        /// </summary>
        /// <param name="code">読み出すファンクションコード</param>
        /// <param name="type">読み出した値を変換するフォーマット</param>
        /// <returns>読み出した値</returns>
        private string ReadInverterData(string code, string type)
        {
            // The simplest overload, used for the maximum-frequency and alarm reads. It passes an
            // empty code2 and a null list.
            return this.ReadInverterData(code, string.Empty, type);
        }
        #endregion
        #region Control Timer

        /// <summary>
        /// isTimerRun is set together with the timer, because it also gates the worker loop.
        /// Starting the timer therefore resumes inverter reads as well as the refresh.
        /// </summary>
        private void TimerStart()
        {
            this.refleshTimer.Enabled = true;
            this.isTimerRun = true;
        }

        /// <summary>
        /// Clearing isTimerRun makes the worker skip its reads as well. Handlers call this before
        /// they change buffers or tables.
        /// </summary>
        private void TimerStop()
        {
            this.refleshTimer.Enabled = false;
            this.isTimerRun = false;
        }
        #endregion
        #region Connection

        /// <summary>
        /// 接続エラー時にデータ更新を停止する 
        /// </summary>
        private void AlartDisconnect(bool flg)
        {
            // dataに更新するのを停止。
            TimerStop();
            // Only requests cancellation. The worker stops when its loop next checks
            // CancellationPending.
            this.backgroundWorker.CancelAsync();
            // The caller decides whether the warning is shown. The constructor always shows it,
            // and the inverter handler shows it only if a connection existed before.
            if (flg)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_InverterConnectErr);
            }
            // Only the alarm controls are disabled here. The save and load buttons are handled by
            // the callers.
            this.alarmComboBox.Enabled = false;
            this.button_ResetAlarm.Enabled = false;
            this.button_InitAlarmHistory.Enabled = false;
        }


        /// <summary>
        /// 接続確認 
        /// </summary>
        /// <returns></returns>
        private unsafe bool IsConnect()
        {
            // Requests fresh state from the loader, and then queries the connection selected by
            // invSelectedIndex.
            API.Loader_Com_StateReady();

            // Starts at -1, so a call that never sets the state counts as not connected.
            int state = -1;          // 状態値
            // The buffer has MAX_OPE_CNT bytes and receives the connection's state text through a
            // pinned pointer.
            byte[] byteState =       // 接続先情報バッファ。 
                new byte[MAX_OPE_CNT];
            fixed (byte* pdata = byteState)
            {
                // fixed pins the array, so the pointer stays valid for the duration of the call.
                API.Loader_Com_StateGet(invSelectedIndex, &state, (char*)pdata);
            }
            // Code page 932 is the Windows Japanese code page, used to decode the returned bytes.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(932);
            // (contents)を　文字列情報に変換。
            string strState = encoding.GetString(byteState);

            // 接続ステータスを調査。
            if (state == KEY_CONNECTED)
            {
                // Only the connected state returns true. Unknown and not-connected states both
                // return false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 接続試行
        /// </summary>
        /// <returns></returns>
        private bool TryConnect()
        {
            // Makes up to retryCount checks and sleeps timeOut ms after each failure, including
            // the last one. A retryCount of 0 returns false at once, and 3 tries with 500 ms block
            // for about 1.5 seconds.
            for (int i = 0; i < retryCount; i++)
            {
                // Blocks the calling thread. This is the UI thread in the constructor and the
                // inverter handler, and the worker thread in the poll loop.
                if (IsConnect())
                {
                    return true;
                }
                // Uses the TimeOut setting read from the monitor ini in the constructor.
                Thread.Sleep(timeOut);
            }
            // Reached only after every try has failed.
            return false;
        }
        #endregion
        #region LcdAction
        /// <summary>
        /// インバータから送信されたデータを指正な書式に変更する。
        /// </summary>
        /// <param name="data1">送信された値１</param>
        /// <param name="data2">送信された値２</param>
        /// <param name="type">変更を適用するフォーマット</param>
        /// <returns>変換された値</returns>
        private string FormatInverterData(string data1, string data2, string type, List<string> list)
        {
            // Parses the text values read from the inverter and formats them with DataFormater.
            // Text that is not a ushort, such as "", ERR_TXT or a value above 65535, makes the
            // parse throw and returns ERR_TXT.
            try
            {
                // An empty data2 means single-value formats, which pass 0 as the second value.
                if (data2 != string.Empty)
                {
                    // For format "22", data2 is the maximum-frequency text, which must also parse
                    // as ushort.
                    return DataFormater.Format(ushort.Parse(data1), ushort.Parse(data2), list, type);
                }
                else
                {
                    return DataFormater.Format(ushort.Parse(data1), 0, list, type);
                }
            }
            catch//変換できない場合はERR_TXTを返す。
            {
                // Every parse or formatter failure returns the same marker.
                return ERR_TXT;
            }
        }

        /// <summary>
        /// インバータから送信されたデータを指正なフォーマットに変更する。
        /// </summary>
        /// <param name="data">送信された値</param>
        /// <param name="type">変更を適用するフォーマット</param>
        /// <returns>変換された値</returns>
        private string FormatInverterData(string data, string type, List<string> list)
        {
            // Single-value overload that keeps the list.
            return this.FormatInverterData(data, string.Empty, type, list);
        }

        /// <summary>
        /// インバータから送信されたデータを指正な書式に変更する。
        /// </summary>
        /// <param name="data1">送信された値１</param>
        /// <param name="data2">送信された値２</param>
        /// <param name="type">変更を適用するフォーマット</param>
        /// <returns>変換された値</returns>
        private string FormatInverterData(string data1, string data2, string type)
        {
            // Two-value overload without a list, used for format "22" rows.
            return this.FormatInverterData(data1, data2, type, null);
        }

        /// <summary>
        /// インバータから送信されたデータを指正なフォーマットに変更する。
        /// </summary>
        /// <param name="data">送信された値</param>
        /// <param name="type">変更を適用するフォーマット</param>
        /// <returns>変換された値</returns>
        private string FormatInverterData(string data, string type)
        {
            // The most common overload: one value, no list.
            return this.FormatInverterData(data, string.Empty, type);
        }
        #endregion
        #region Initialize Table
        /// <summary>
        /// Picks a state-cell colour from the normal state and the current state, using the four
        /// colours loaded with the I/O settings.
        /// </summary>
        private Color GetBackgroundColor(string normal, string state)
        {
            // Any normal text other than Open, including Close or an empty cell, takes the second
            // pair of colours.
            if (normal == OPEN)
            {
                if (state == OPEN)
                {
                    return ioMonitorData.Color00;
                }
                else if (state == CLOSE)
                {
                    return ioMonitorData.Color01;
                }
            }
            else
            {
                if (state == OPEN)
                {
                    return ioMonitorData.Color10;
                }
                else if (state == CLOSE)
                {
                    return ioMonitorData.Color11;
                }
            }
            // Reached when the state is neither Open nor Close, such as ERR_TXT or an unread slot.
            return Color.White;
        }




        /// <summary>
        /// Blanks every cell of the four I/O tables and resets the digital state colours.
        /// SetIOMonitorItem calls it before refilling, so leftover rows show nothing.
        /// </summary>
        private void ClearTable()
        {
            System.Data.DataTable dataTable;

            // All four I/O tables must exist, because a missing one returns null and the loop
            // would throw.
            dataTable = dataSet.Tables[INPUT_DS];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i][TERM_NAME_COL] = "";
                dataTable.Rows[i][TERM_FNC_COL] = "";
                dataTable.Rows[i][NORMAL_COL] = "";
                dataTable.Rows[i][STATE_COL] = "";
            }

            dataTable = dataSet.Tables[OUTPUT_DS];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i][TERM_NAME_COL] = "";
                dataTable.Rows[i][TERM_FNC_COL] = "";
                dataTable.Rows[i][NORMAL_COL] = "";
                dataTable.Rows[i][STATE_COL] = "";
            }

            dataTable = dataSet.Tables[INPUT_ANALOG_DS];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i][TERM_NAME_COL] = "";
                dataTable.Rows[i][TERM_FNC_COL] = "";
                dataTable.Rows[i][UNIT_COL] = "";
                dataTable.Rows[i][VALUE_COL] = "";
            }

            dataTable = dataSet.Tables[OUTPUT_ANALOG_DS];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i][TERM_NAME_COL] = "";
                dataTable.Rows[i][TERM_FNC_COL] = "";
                dataTable.Rows[i][UNIT_COL] = "";
                dataTable.Rows[i][VALUE_COL] = "";
            }

            // Resetting the state cell's colour to the Normal cell's colour removes any earlier
            // state colouring. The selection colours follow so that a selected row looks the same.
            for (int i = 0; i < this.inputDataGridView.RowCount; i++)
            {
                this.inputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor =
                    this.inputDataGridView.Rows[i].Cells[NORMAL_COL].Style.BackColor;
                this.inputDataGridView.Rows[i].Cells[STATE_COL].Style.SelectionBackColor =
                    this.inputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor;
                this.inputDataGridView.Rows[i].Cells[STATE_COL].Style.SelectionForeColor =
                    this.inputDataGridView.Rows[i].Cells[STATE_COL].Style.ForeColor;
            }
            for (int i = 0; i < this.outputDataGridView.RowCount; i++)
            {
                this.outputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor =
                    this.outputDataGridView.Rows[i].Cells[NORMAL_COL].Style.BackColor;
                this.outputDataGridView.Rows[i].Cells[STATE_COL].Style.SelectionBackColor =
                    this.outputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor;
                this.outputDataGridView.Rows[i].Cells[STATE_COL].Style.SelectionForeColor =
                    this.outputDataGridView.Rows[i].Cells[STATE_COL].Style.ForeColor;
            }

        }
        #endregion
        #region Set Display IO
        /// <summary>
        /// Reads the four item counts from the I/O display file, resets the collection to those
        /// counts, and places the items named in the file in order: inputs, outputs, analog inputs,
        /// analog outputs.
        /// </summary>
        private void SetDisplayItem()
        {
            // The path is resolved again on each call, so a change to MONITOR.SET takes effect the
            // next time this runs.
            this.displayIOFilePath = this.GetDisplayItemFile(DEFAULT_IO_FILE, KEY_IO_FILE);
            CINIread.cIni ini = new CINIread.cIni(displayIOFilePath);
            // A missing or empty count is treated as 0. Text that is not a number makes
            // Int32.Parse throw.
            if (ini.GetIniString(KEY_IO_FILE, "DisplayXCount") == "")
            {
                this.ioMonitorData.InputCount = 0;
            }
            else
            {
                // The same rule applies to all four counts: empty means 0, and anything else must
                // parse as an integer.
                this.ioMonitorData.InputCount = Int32.Parse(ini.GetIniString(KEY_IO_FILE, "DisplayXCount"));
            }
            if (ini.GetIniString(KEY_IO_FILE, "DisplayYCount") == "")
            {
                this.ioMonitorData.OutputCount = 0;
            }
            else
            {
                this.ioMonitorData.OutputCount = Int32.Parse(ini.GetIniString(KEY_IO_FILE, "DisplayYCount"));
            }
            if (ini.GetIniString(KEY_IO_FILE, "DisplayAXCount") == "")
            {
                this.ioMonitorData.InputAnalogCount = 0;
            }
            else
            {
                this.ioMonitorData.InputAnalogCount = Int32.Parse(ini.GetIniString(KEY_IO_FILE, "DisplayAXCount"));
            }
            if (ini.GetIniString(KEY_IO_FILE, "DisplayAYCount") == "")
            {
                this.ioMonitorData.OutputAnalogCount = 0;
            }
            else
            {
                this.ioMonitorData.OutputAnalogCount = Int32.Parse(ini.GetIniString(KEY_IO_FILE, "DisplayAYCount"));
            }


            // Called after all four counts are set, and before the slots are filled by index.
            this.ioMonitorData.RefreshDataList();

            // Each DispX{i} value starts with an ID before a colon. For example, "12:…" fills
            // input slot i with the input item whose ID is 12.
            for (int i = 0; i < this.ioMonitorData.InputCount; i++)
            {
                int itemID = getID(ini.GetIniString(KEY_IO_FILE, string.Format("DispX{0}", i)));
                // Slots are filled by position. Input i goes to index i, and output i goes to
                // index InputCount + i.
                this.ioMonitorData[i] = this.ioMonitorData.GetInputData(itemID);
            }
            for (int i = 0; i < this.ioMonitorData.OutputCount; i++)
            {
                int itemID = getID(ini.GetIniString(KEY_IO_FILE, string.Format("DispY{0}", i)));
                // Later groups are offset by every group before them, which matches the index
                // ranges used in SetIOMonitorItem.
                this.ioMonitorData[this.ioMonitorData.InputCount + i] = this.ioMonitorData.GetOutputData(itemID);
            }
            for (int i = 0; i < this.ioMonitorData.InputAnalogCount; i++)
            {
                int itemID = getID(ini.GetIniString(KEY_IO_FILE, string.Format("DispAX{0}", i)));
                this.ioMonitorData[this.ioMonitorData.InputCount + this.ioMonitorData.OutputCount + i] = this.ioMonitorData.GetInputAnalogData(itemID);
            }
            for (int i = 0; i < this.ioMonitorData.OutputAnalogCount; i++)
            {
                int itemID = getID(ini.GetIniString(KEY_IO_FILE, string.Format("DispAY{0}", i)));
                this.ioMonitorData[this.ioMonitorData.InputCount + this.ioMonitorData.OutputCount + this.ioMonitorData.InputAnalogCount + i] = this.ioMonitorData.GetOutputAnalogData(itemID);
            }

        }

        /// <summary>
        /// Returns the integer before the first colon of an entry, or -1 when that part is not a
        /// number.
        /// </summary>
        private int getID(string str)
        {
            // -1 is returned unchanged for text such as "abc" or an empty string.
            int ret = -1;
            // Split keeps the whole string when there is no colon, so "7" parses as 7 and "7:name"
            // also gives 7.
            string IDKey = str.Split(':')[0];
            try
            {
                // Int32.Parse accepts surrounding whitespace, so " 7 :x" gives 7.
                ret = Int32.Parse(IDKey);
            }
            catch (Exception)
            {
                
            }
            // The caller passes the ID to the collection's lookup methods as it is.
            return ret;
        }
        #endregion

        #region Set Display Ope
        /// <summary>
        /// Reads the selected operation count and item IDs from the operation display file, and
        /// updates the operation collection through its RefreshDataList and indexer.
        /// </summary>
        private void SetDisplayOperationItem()
        {
            // The path is resolved again on each call from MONITOR.SET, or the default file.
            this.displayOperationFilePath = this.GetDisplayItemFile(DEFAULT_OPE_FILE, KEY_OPE_FILE);
            CINIread.cIni ini = new CINIread.cIni(displayOperationFilePath);
            // An empty DisplayCount means 0 selected items, and SetOperationMonitorItem then
            // blanks every row.
            if (ini.GetIniString(KEY_OPE_FILE, "DisplayCount") == "")
            {
                this.operationMonitorData.OperationItemCount = 0;
            }
            else
            {
                this.operationMonitorData.OperationItemCount = Int32.Parse(ini.GetIniString(KEY_OPE_FILE, "DisplayCount"));
            }

            // Called after the count is set and before the items are assigned.
            this.operationMonitorData.RefreshDataList();

            // Each Display{i} key supplies one ID through getID. A key that is missing or not a
            // number gives -1.
            for (int i = 0; i < this.operationMonitorData.OperationItemCount; i++)
            {
                // The ID is passed to GetData as it is, including -1.
                int itemID = getID(ini.GetIniString(KEY_OPE_FILE, string.Format("Display{0}", i)));
                this.operationMonitorData[0] = this.operationMonitorData.GetData(itemID);
            }
        }
        #endregion
        #region Set
        #region ini
        /// <summary>
        /// 表示モニタ項目情報ファイル名の取得
        /// </summary>
        /// <param name="defaultFile">デフォルトの表示モニタ項目情報ファイル名</param>
        /// <param name="key">モニタ用設定ファイルのセクション名</param>
        private string GetDisplayItemFile(string defaultFile, string key)
        {
            //デフォルトのファイルパス
            string filePath = Application.StartupPath + defaultFile;
            //モニタ用設定ファイルパス
            string setFilePath = Application.StartupPath + MONITOR_SET;

            // 既にファイルが設定されているかチェック
            if (File.Exists(setFilePath))
            {
                // The path named in MONITOR.SET is used only when both MONITOR.SET and the file it
                // names exist. For example, a File entry that names a deleted file falls back to
                // the default in the start-up folder.
                CINIread.cIni monitorselect = new CINIread.cIni(setFilePath);
                // The section is KEY_IO_FILE or KEY_OPE_FILE, and its File entry holds a full
                // path.
                string tempFilePath = monitorselect.GetIniString(key, "File");

                //File.Existsでファイルの存在チェック
                if (File.Exists(tempFilePath))
                {
                    // A File entry that is missing or empty fails File.Exists and also keeps the
                    // default path.
                    filePath = tempFilePath;
                }
            }

            // Always returns a path, even when the default file does not exist. In that case the
            // display counts read from it come back empty and are treated as 0.
            return filePath;
        }
        #endregion
        #endregion
        #endregion

    }
}
