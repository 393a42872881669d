/*
 * Wires the main MDI window's toolbar buttons to the work they start, and runs a background
 * polling loop that tracks inverter connection and alarm state for the status bar. File buttons
 * open function-code, trace, schedule and customizable-logic child windows after checking that no
 * real-time trace is running and that fewer than five function-code windows are open.
 * GetConnectCheck_SubThread cycles through the checked connection lines, queries each device under
 * m_cComLock and records alarm and processing flags in additionalInfo. StopConnectionCheck and
 * StartConnectionCheck pause and resume those queries through the same lock. The two UI timers
 * read currentConnect and additionalInfo to show the online text and a blinking alarm label.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ALRIRIO.FormSource.ConnectionForm;
using ALRIRIO.FormSource.FuncCodeForm;
using ALRIRIO.FormSource.MainForm;
using ALRIRIO.FormSource.MainForm.SettingFile;
using AlmeTo;
using LS_ELNEBEX_Tool;
using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
    public partial class MainForm : Form
    {
        private const int LIM_LOADER_CONNECTION_MAX_NUM = 32;
        /// <summary>
        /// Values compared against ConnectViewDataLine.nState. The polling loop writes UNKNOWN when
        /// connection checking is off, and the online timer treats ONLINE as the only state that
        /// can show the processing text.
        /// </summary>
        private const int ONL_INV_STATE_UNKNOWN = 0;
        private const int ONL_INV_STATE_ERROR = 1;
        private const int ONL_INV_STATE_ONLINE = 2;
        private const int ONL_INV_STATE_ONLINE_P = 3;
        /// <summary>
        /// Bit flags tested against the status byte returned by Loader_Func_Amp_Connect_Check; the
        /// loop acts on ALARM (bit 0) and PROCESSING (bit 2). For example, a status of 5 sets both
        /// the alarm and processing flags, while 4 sets processing only.
        /// </summary>
        private const int LCC_INV_STATUS_ALARM = 1;
        private const int LCC_INV_STATUS_DRIVING = 2;
        private const int LCC_INV_STATUS_PROCESSING = 4;
        private const int LCC_INV_STATUS_DRIVE_OPERATION = 8;
        private const int LCC_INV_STATUS_SPEED_SETTING = 16;
        /// <summary>
        /// Mask covering the top three bits of the status byte (32 + 64 + 128).
        /// </summary>
        private const int LCC_INV_STATUS_COMM_ERR = 224;
        /// <summary>
        /// Confirmation prompt text: another function may be communicating with the inverter,
        /// starting monitoring in that state will drop data, and the user is asked whether to start
        /// anyway.
        /// </summary>
        private const string ILM_RT_CONTINUANCE_PROCESSING = "他機能がインバータと通信している可能性があります。\nこの状態でモニタを開始すると、データの取りこぼしが発生します。\nモニタを開始しますか？";

        public const int X_INV_KISYU_VG1 = 6;
        //インバータType
        public const int X_INV_KISYU_VG7 = 7;

        private Thread threadConnectionCheck;
        private ConnectionApi connectData;
        /// <summary>
        /// Index into the checked connection lines of the line to poll next. The polling loop
        /// advances it by one per pass and resets it to 0 when no line is checked.
        /// </summary>
        private int m_nInvIndex;
        /// <summary>
        /// Line most recently chosen by the polling thread. The UI timers read it from the UI
        /// thread, so each takes a local copy before testing it.
        /// </summary>
        private ConnectViewDataLine currentConnect;
        /// <summary>
        /// Read and written only under m_cComLock. While true, the polling loop skips the device
        /// query and leaves the status flags unchanged.
        /// </summary>
        private bool isLockedConnectionCheck;

        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip;
        private ToolStrip ToolStrip;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripSeparator ToolStripSeparator2;
        private ToolStripSeparator ToolStripSeparator3;
        private ToolStripSeparator ToolStripSeparator5;
        private ToolStripMenuItem PageSetup_ToolStripMenuItem;
        private ToolStripMenuItem File_ToolStripMenuItem;
        private ToolStripMenuItem New_ToolStripMenuItem;
        private ToolStripMenuItem Open_ToolStripMenuItem;
        private ToolStripMenuItem Save_ToolStripMenuItem;
        private ToolStripMenuItem SaveAs_ToolStripMenuItem;
        private ToolStripMenuItem Print_ToolStripMenuItem;
        private ToolStripMenuItem PrintPreview_ToolStripMenuItem;
        private ToolStripMenuItem Exit_ToolStripMenuItem;
        private ToolStripMenuItem View_ToolStripMenuItem;
        private ToolStripMenuItem ToolBar_ToolStripMenuItem;
        private ToolStripMenuItem StatusBar_ToolStripMenuItem;
        private ToolStripMenuItem Window_ToolStripMenuItem;
        private ToolStripMenuItem CasCadeToolStripMenuItem;
        private ToolStripMenuItem TileVertical_ToolStripMenuItem;
        private ToolStripMenuItem ArrangeIcons_ToolStripMenuItem;
        private ToolTip ToolTip;
        private ToolStripMenuItem Menu_ToolStripMenuItem;
        private ToolStripMenuItem EasyMenu_ToolStripMenuItem;
        private ToolStripMenuItem SetUp_ToolStripMenuItem;
        private ToolStripMenuItem CommSet_ToolStripMenuItem;
        private ToolStripSeparator ToolStripSeparator9;
        private ToolStripButton New_ToolStripButton;
        private ToolStripMenuItem TileHorizontal_ToolStripMenuItem;
        private ToolStripMenuItem Help_ToolStripMenuItem;
        private ToolStripMenuItem Search_ToolStripMenuItem;
        private ToolStripSeparator ToolStripSeparator8;
        private ToolStripMenuItem About_ToolStripMenuItem;
        private ToolStripMenuItem Trace_ToolStripMenuItem;
        private ToolStripMenuItem RealTime_ToolStripMenuItem;
        private ToolStripMenuItem Historical_ToolStripMenuItem;
        private ToolStripMenuItem MultiMonitor_ToolStripMenuItem;
        private ToolStripMenuItem DrivingMonitor_ToolStripMenuItem;
        private ToolStripMenuItem FuncCodeSet_ToolStripMenuItem;
        private ToolStripMenuItem TrialRun_ToolStripMenuItem;
        private ToolStripSeparator ToolStripSeparator6;
        private ToolStripMenuItem Option_ToolStripMenuItem;
        private ToolStripSeparator ToolStripSeparator7;
        private ToolStripMenuItem ConnSearch_ToolStripMenuItem;
        private ToolStripSeparator ToolStripSeparator10;
        private ToolStripMenuItem Language_ToolStripMenuItem;
        private ToolStripMenuItem Japanese_ToolStripMenuItem;
        private ToolStripMenuItem English_ToolStripMenuItem;
        private ToolStripSeparator ToolStripSeparator11;
        private ToolStripSeparator ToolStripSeparator12;
        private ToolStripMenuItem Close_ToolStripMenuItem;
        private ToolStripSeparator ToolStripSeparator14;
        private ToolStripMenuItem LatestFile_ToolStripMenuItem;
        private DataGridViewTextBoxColumn Column1;
        private ToolStripMenuItem Main_ToolStripMenuItem;
        private ToolStripMenuItem Edit_ToolStripMenuItem;
        private ToolStripMenuItem Returns_ToolStripMenuItem;
        private ToolStripMenuItem InitialValue_ToolStripMenuItem;
        private ToolStripMenuItem Retrieval_ToolStripMenuItem;
        private ToolStripMenuItem NewWindowToolStripMenuItem;
        private ToolStripButton Open_ToolStripButton;
        private ToolStripButton Save_ToolStripButton;
        private ToolStripButton Exit_ToolStripButton;
        private ToolStripButton EasyMenu_ToolStripButton;
        private ToolStripButton Copy_ToolStripButton;
        private ToolStripButton Putting_ToolStripButton;
        private ToolStripButton ConnectedCheck_ToolStripButton;
        private ToolStripButton ConnectedRetrieval_ToolStripButton;
        private ToolStripButton ConnectSet_ToolStripButton;
        private ToolStripButton Version_ToolStripButton;
        private ToolStripButton FuncCodeRetrieval_ToolStripButton;
        private ToolStripButton FuncCode_ToolStripButton;
        private ToolStripButton RealTime_ToolStripButton;
        private ToolStripButton Historical_ToolStripButton;
        private ToolStripButton MultiMonitor_ToolStripButton;
        private ToolStripButton OprMonitor_ToolStripButton;
        private ToolStripButton TestOpr_ToolStripButton;
        private ToolStripButton ComSet_ToolStripButton;
        private ToolStripSeparator ToolStripSeparator4;
        private ToolStripButton Print_ToolStripButton;
        private ToolStripButton PrintPreview_ToolStripButton;
        private ToolStripButton Cutout_ToolStripButton;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel label_info;
        private Label label_OnlineStatus;
        private Label label_AlarmStatus;
        private ToolStripMenuItem LatestFile1_toolStripMenuItem;
        private ToolStripMenuItem LatestFile2_toolStripMenuItem;
        private ToolStripMenuItem LatestFile4_toolStripMenuItem;
        private ToolStripMenuItem LatestFile3_toolStripMenuItem;
        private ToolStripMenuItem LatestFile5_toolStripMenuItem;
        private ToolStripMenuItem LatestFile6_toolStripMenuItem;
        public ToolStripButton FuncCodeInfo_ToolStripButton;
        public ToolStripMenuItem FuncCodeInfo_ToolStripMenuItem;
        private ToolStripMenuItem MenuConnect_toolStripMenuItem;
        private ToolStripMenuItem Export_ToolStripMenuItem;
        private ToolStripMenuItem FuncCodeFont_ToolStripMenuItem;
        private ToolStripButton TraceBack_ToolStripButton;
        private ToolStripMenuItem TraceBack_ToolStripMenuItem;
        private ToolStripMenuItem FuncSafe_ToolStripMenuItem;
        private ToolStripMenuItem DateTime_ToolStripMenuItem;
        private ToolStripMenuItem FuncCodeModeChange_ToolStripMenuItem;
        private ToolStripMenuItem VGXMode_ToolStripMenuItem;
        private ToolStripMenuItem VG5Mode_ToolStripMenuItem;
        private System.Windows.Forms.Timer timerAlarm;
        private System.Windows.Forms.Timer timerOnline;
        private ToolStripMenuItem ToolStripMenuItem2;
        private ToolStripTextBox Exist_ToolStripMenuItem;
        private TrialRunMainControl trialRunMainControl;
        private ToolStripMenuItem TrialRun_Drive_ToolStripMenuItem;
        private ToolStripMenuItem TrialRun_Terminal_ToolStripMenuItem;
        private ToolStripMenuItem CustomizableLogic_ToolStripMenuItem;
        private ToolStripButton CustomizableLogic_ToolStripButton;
        private TrialRunTerminalControl trialRunTerminalControl;
        private ToolStripButton Schedule_ToolStripButton;
        private ToolStripMenuItem Schedule_ToolStripMenuItem;
        private DockPanel dockPanel;
        private ToolStripMenuItem CustomizableLogic_ToolBox_ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton CustomizableLogic_ToolBox_ToolStripButton;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton CustomizableLogic_Compare_ToolStripButton;
        private ToolStripButton CustomizableLogic_FunctionCode_ToolStripButton;
        private ToolStripButton CustomizableLogic_WriteToInverter_ToolStripButton;
        private ToolStripButton CustomizableLogic_Monitor_ToolStripButton;
        private ToolStripButton CustomizableLogic_Tree_ToolStripButton;
        private ToolStripButton CustomizableLogic_Output_ToolStripButton;
        private ToolStripMenuItem CustomizableLogic_Tree_ToolStripMenuItem;
        private ToolStripMenuItem CustomizableLogic_Output_ToolStripMenuItem;
        private ToolStripButton CustomizableLogic_StepNo_ToolStripButton;
        private ToolStripButton CustomizableLogic_U00StartStop_ToolStripButton;
        private ToolStripButton CustomizableLogic_TraceMonitor_ToolStripButton;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator18;

        /// <summary>
        /// Running counter that gives each new function-code window a distinct FormName such as
        /// Function0, Function1. It only grows, so closing windows does not free a number for
        /// reuse.
        /// </summary>
        private int make_funk_cnt;
        private Bitmap Toolbar_bmp;
        private Dialog_Opening opForm;
        private int nType;
        private CommunicationViewData dataComm;
        private CommunicationAPI DLL_API;

        #region イベントハンドラ

        #region ボタンクリック

        #region ファイル

        /// <summary>
        /// 新規ボタンクリック
        /// </summary>
        private void New_ToolStripButton_Click(object sender, EventArgs e)
        {
            //データトレースを開始中かをチェック
            foreach (Form fChild in this.MdiChildren)
            {
                // Child forms are matched by their full type name string, so this check stops
                // matching if RealTimeTraceForm's namespace or name changes. Any running trace
                // blocks creating a new file, and the handler returns before anything else is
                // touched.
                if (fChild.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealTimeTraceForm form = (RealTimeTraceForm)(Object)fChild;
                    //データトレース開始中
                    if (form.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return;
                    }
                }
            }
            // Counts open function-code windows; at most five may be open. With four open the new
            // one is still allowed; with five the handler warns and stops.
            int nFucnCount = 0;
            foreach (Form fChild in this.MdiChildren)
            {
                if(fChild.GetType().FullName == "ALRIRIO.FuncCodeForm")
                {
                    ++nFucnCount;
                }
            }
            if (5 <= nFucnCount)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
                return;
            }
            // Only the exception matters here: if listing connected inverters throws, no dialog is
            // shown. The returned list itself is not used.
            try
            {
                API.GetConnectionInverterList();
            }
            catch
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
                return;
            }
            
            string[] ampinv = null;
            Dialog_Initialization dlg = new Dialog_Initialization();

            dlg.StartPosition = FormStartPosition.CenterParent;
            //シリーズ選択コンボボックス追加
            dlg.AddComboBox_Type(0);

            // InitDialog must succeed before ShowDialog. On failure the dialog is disposed here,
            // because the method returns before the dispose at the end.
            if (!dlg.InitDialog())
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
                dlg.Dispose();
                return;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // An empty path after OK creates no window, but the dialog is still disposed
                // below.
                if (dlg.FilePath != "")
                {
                    FuncCodeForm FuncCodeSet_windows = new FuncCodeForm();
                    //アクティベート
                    FuncCodeSet_windows.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);

                    FuncCodeSet_windows.NKisyu = dlg.InvTypeIndex;
                    FuncCodeSet_windows.NInitSetVal = dlg.SelectTikiIndex;
                    FuncCodeSet_windows.NVolt = dlg.VoltageIndex;
                    FuncCodeSet_windows.NCapa = dlg.CapacityIndex;
                    FuncCodeSet_windows.NAmpNo = 0;
                    FuncCodeSet_windows.SaveFilePath = "";

                    // The number is assigned before the increment, so the first window is named
                    // Function0.
                    FuncCodeSet_windows.FormName = "Function" + make_funk_cnt.ToString();
                    make_funk_cnt++;

                    //「＼」で分割して最下部を取得
                    ampinv = dlg.FilePath.Split('\\');
                    // The last backslash segment is the bare file name; for example,
                    // C:\data\inv.fnc gives inv.fnc. A path with no backslash is kept whole.
                    FuncCodeSet_windows.FileName = ampinv[ampinv.Length - 1];
                    FuncCodeSet_windows.FIT_Label_SaveFileData = "";
                    FuncCodeSet_windows.FileNamePath = dlg.FilePath;
                    FuncCodeSet_windows.NAmpNo = 0; //常に0

                    // InitForm loads the file into the form and reports a LOAD_RETURN code. The
                    // window is attached to this MDI parent and shown only on NORMAL; on every
                    // other code it is disposed, so no hidden form remains.
                    int nReturn = FuncCodeSet_windows.InitForm(0);

                    if (nReturn == (int)LOAD_RETURN.NORMAL)
                    {
                        FuncCodeSet_windows.IsSaveFile = true;

                        //ウィンドウを開く
                        FuncCodeSet_windows.MdiParent = this;
                        FuncCodeSet_windows.Show();
                    }
                    else if (nReturn == (int)LOAD_RETURN.ERR_ILLEGAL_FILE)
                    {
                        //不正なファイル形式
                        Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
                        //ウィンドウを閉じる
                        FuncCodeSet_windows.Dispose();
                    }
                    else if (nReturn == (int)LOAD_RETURN.ERR_OPEN_FILE)
                    {
                        //ファイルエラー
                        Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
                        //ウィンドウを閉じる
                        FuncCodeSet_windows.Dispose();
                    }
                    else
                    {
                        //不正なファイル
                        Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
                        //ウィンドウを閉じる
                        FuncCodeSet_windows.Dispose();
                    }
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 開くボタンクリック
        /// </summary>
        private void Open_ToolStripButton_Click(object sender, EventArgs e)
        {
            //データトレースを開始中かをチェック
            foreach (Form fChild in this.MdiChildren)
            {
                // Same trace-running guard as the New handler: opening any file is refused while a
                // real-time trace is running.
                if (fChild.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealTimeTraceForm form = (RealTimeTraceForm)(Object)fChild;
                    //データトレース開始中
                    if (form.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return;
                    }
                }
            }
            string tmpInitialDirectory = "";
            int nFucnCount = 0;
            foreach (Form fChild in this.MdiChildren)
            {
                if (fChild.GetType().FullName == "ALRIRIO.FuncCodeForm")
                {
                    ++nFucnCount;
                }
            }
            // Starts in the last directory remembered in MainSetting, and falls back to the user's
            // Personal folder when no directory has been stored.
            OpenFileDialog dlg = new OpenFileDialog();
            //Loader.exeからのOpenDirectory取得処理
            if (MainSetting.Default.OpenDirectory != null)
            {
                dlg.InitialDirectory = MainSetting.Default.OpenDirectory;
            }
            else
            {
                dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            }
            if (!String.IsNullOrEmpty(tmpInitialDirectory))
            {
                dlg.InitialDirectory = tmpInitialDirectory;
            }
            // Stays false unless one of the form builders below succeeds. Unrecognised extensions
            // leave it false and so end in the open-failure warning.
            bool bOpenProcess = false;
            dlg.Filter = Properties.Resources.OpenDlg_Filter_All_Loader_Files;

            //キャンセル時処理を追加
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                //最後に触ったディレクトリを参照するように
                //"拡張子"で分割
                string[] partition = dlg.FileName.Split('.');

                //ファイル開く処理
                switch (partition[partition.Length - 1].ToLower())
                {
                    //ファンクションコード設定
                    case "fn1":
                    // The extension is the text after the last dot, lower-cased, so Setup.FNC is
                    // treated as fnc. Function-code files are refused once five function-code
                    // windows are open.
                    case "fnc":
                        //ファンクションコード設定最大数の超過チェックを追加
                        if (5 <= nFucnCount)
                        {
                            Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
                            dlg.Dispose();
                            return;
                        }
                        bOpenProcess = this.FuncCodeForm_Making_Inv_OpenFile(dlg.FileName);
                        break;
                    //トレース
                    case "rt1":
                    // These extensions are shared by several file kinds, so content checks decide
                    // in a fixed order: schedule first, then real-time, historical and traceback
                    // trace formats. Anything matching none of them is opened as a function-code
                    // file under the same five-window limit. The first match wins, so reordering
                    // the checks changes which window a file opens in.
                    case "ht1":
                    case "tb1":
                    case "csv":
                        //トレース波形は開くことができるように
                        {
                            //スケジューラファイルかどうか
                            if (ScheduleForm_IsCorrect(dlg.FileName))
                            {
                                bOpenProcess = this.ScheduleForm_Making(dlg.FileName);
                            }
                            //リアルタイムトレースかどうか
                            else if (RealTimeTraceFileParser.EqualTraceFile(dlg.FileName, TraceMode.RTM))
                            {
                                bOpenProcess = this.RealTimeTraceForm_Making(dlg.FileName, RealTimeTraceForm.TRACE_MODE.RTM);
                            }
                            //ヒストリカルトレースかどうか
                            else if (RealTimeTraceFileParser.EqualTraceFile(dlg.FileName, TraceMode.HIM))
                            {
                                bOpenProcess = this.RealTimeTraceForm_Making(dlg.FileName, RealTimeTraceForm.TRACE_MODE.HIM);
                            }
                            //トレースバックかどうか
                            else if (RealTimeTraceFileParser.EqualTraceFile(dlg.FileName, TraceMode.TRB))
                            {
                                // The parser's TRB mode maps to the form's TBM mode.
                                bOpenProcess = this.RealTimeTraceForm_Making(dlg.FileName, RealTimeTraceForm.TRACE_MODE.TBM);
                            }
                            else
                            {
                                //ファンクションコード設定最大数の超過チェックを追加
                                if (5 <= nFucnCount)
                                {
                                    Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
                                    dlg.Dispose();
                                    return;
                                }
                                bOpenProcess = this.FuncCodeForm_Making_Inv_OpenFile(dlg.FileName);
                            }
                        }
                        break;

                    //ユーザー定義ロジック
                    case "cmx":
                        bOpenProcess = this.CustomizableLogicForm_Making( dlg.FileName, true );
                        break;
                    default:
                        break;
                }

                // Any failure, including an extension not listed above, shows one generic
                // open-failure warning and leaves the remembered directory unchanged.
                if (bOpenProcess != true)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
                    dlg.Dispose();
                    return;
                }
                else
                {
                    //Loader.exeでの参照している最終フォルダを更新
                    int i = 0;
                    string OpenDirect = "";
                    string[] buff;

                    // Rebuilds the folder by joining every backslash segment except the last, each
                    // followed by a backslash; for example, C:\data\run.rt1 gives C:\data\.
                    buff = dlg.FileName.ToString().Split('\\');
                    for (; i < buff.Length - 1; i++)
                    {
                        OpenDirect = OpenDirect + buff[i] + "\\";
                    }


                    buff = dlg.FileName.ToString().Split('\\');
                    for (; i < buff.Length - 1; i++)
                    {
                        OpenDirect = OpenDirect + buff[i] + "\\";
                    }

                    //名前空間経由で参照
                    MainSetting.Default.OpenDirectory = OpenDirect;
                    // The folder is stored for the next open dialog and the full path is passed to
                    // LatestFileSet, both only after a successful open.
                    LatestFileSet(dlg.FileName);

                    dlg.Dispose();
                }
            }
            dlg.Dispose();
        }
        /// <summary>
        /// グループ編集ボタンクリック	
        /// </summary>
        private void EasyMenu_ToolStripButton_Click(object sender, EventArgs e)
        {
            EasyMenuForm_Making();
        }

        /// <summary>
        /// 終了ボタンクリック
        /// </summary>
        private void Exit_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region オプション
        /// <summary>
        /// バージョン情報ボタンクリック
        /// </summary>
        private void Version_ToolStripButton_Click(object sender, EventArgs e)
        {
            // Reuses the menu handler so the button and the About menu item behave alike.
            About_ToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// 通信設定ボタンクリック
        /// </summary>
        private void ComSet_ToolStripButton_Click(object sender, EventArgs e)
        {
            openCommunicationDialog();
        }
        /// <summary>
        /// スケジューラボタンクリック
        /// </summary>
        private void Schedule_ToolStripButton_Click( object sender, EventArgs e )
        {
            this.ScheduleForm_Making();
        }
        #endregion

        #region ファンクションコード設定
        /// <summary>
        /// ファンクションコード設定ボタンクリック
        /// </summary>
        private void FuncCode_ToolStripButton_Click(object sender, EventArgs e)
        {
            // TouchPanelFlg picks which kind of function-code window is built; both builders
            // receive true.
            if (MainSetting.Default.TouchPanelFlg == false)
            {
                //通常設定
                this.FuncCodeForm_Making_Inv(true);
            }
            else
            {
                this.FuncCodeForm_Making_TouchPanel(true);
            }
        }
        #endregion

        #region 接続確認対象機器設定

        /// <summary>
        /// 通信状態確認ボタンクリック
        /// </summary>
        private void ConnectedCheck_ToolStripButton_Click(object sender, EventArgs e)
        {
            //接続対象を見つけられたら接続確認開始を選択してたいら警告出す
            bool lbOldCheck = getCheck();
            // getCheck is read before the API call, so it holds the previous state. The button's
            // Checked value is taken as the requested state.
            bool lbNewCheck = ConnectedCheck_ToolStripButton.Checked;

            //切り替えテスト
            API.Loader_Com_ConectCheckSet(lbNewCheck);

            // The warning appears only when checking goes from on to off. Turning it on, or
            // leaving it unchanged, is silent.
            if (lbOldCheck && !lbNewCheck)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_SelectNotConnectCheck);
            }
        }

        #endregion

        #region スタックメニューボタン
        /// <summary>
        /// 印刷ボタンクリック
        /// </summary>
        private void Print_ToolStripButton_Click(object sender, EventArgs e)
        {
            // Print and preview act only on an active function-code or real-time trace window;
            // with any other active child, or none, the click does nothing. Both pass the same
            // page and printer settings, so a page setup made once applies to every print.
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm FCForm = (FuncCodeForm)ActiveMdiChild;
                FCForm.Print(this._pageSettings, this._printerSettings);
            }
            else if (IsActive_RealTimeTrace())
            {
                RealTimeTraceForm FCForm = (RealTimeTraceForm)ActiveMdiChild;
                FCForm.Print(this._pageSettings, this._printerSettings);
            }
        }
        /// <summary>
        /// The Save button shares the Save menu handler.
        /// </summary>
        private void Save_ToolStripButton_Click(object sender, EventArgs e)
        {
            Save_ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// 印刷プレビューボタンクリック
        /// </summary>
        private void PrintPreview_ToolStripButton_Click(object sender, EventArgs e)
        {
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm FCForm = (FuncCodeForm)ActiveMdiChild;
                FCForm.PrintPreview(this._pageSettings, this._printerSettings);
            }
            else if (IsActive_RealTimeTrace())
            {
                RealTimeTraceForm FCForm = (RealTimeTraceForm)ActiveMdiChild;
                FCForm.PrintPreview(this._pageSettings, this._printerSettings);
            }
        }
        /// <summary>
        /// The cut, copy and paste buttons run these handlers, which have no body, so clicking them
        /// has no effect.
        /// </summary>
        private void Cutout_ToolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void Copy_ToolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void Putting_ToolStripButton_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region ヘルプ


        #region ファンクションコード情報表示ボタンクリック
        /// <summary>
        /// ファンクションコード情報表示ボタンクリック
        /// </summary>
        private void FuncCodeInfo_ToolStripButton_Click(object sender, EventArgs e)
        {
            // The button's Checked value is taken as the requested state: checked opens the
            // information dialog, unchecked closes it. The active MDI child is cast to
            // FuncCodeForm, so this handler relies on a function-code window being active.
            if (FuncCodeInfo_ToolStripButton.Checked == true)
            {
                //ダイアログ表示
                //ファンクションコード情報チェック機能の処理
                FuncCodeForm fForm = (FuncCodeForm)ActiveMdiChild;
                // If the dialog did not open, the button is unchecked again so it matches what is
                // on screen. On success the menu item is checked to stay in step with the button.
                if (fForm.NewFuncInfoDialog(false))
                {
                    FuncCodeInfo_ToolStripMenuItem.Checked = true;
                }
                else
                {
                    //ダイアログ閉じている
                    FuncCodeInfo_ToolStripButton.Checked = false;
                }
            }
            else
            {

                //ダイアログを消す
                FuncCodeForm fForm = (FuncCodeForm)ActiveMdiChild;
                fForm.NewFuncInfoDialog(true);
            }
        }
        #endregion

        #endregion

        #region 検索
        /// <summary>
        /// 接続先機器確認ボタンクリック
        /// </summary>
        private void ConnectedRetrieval_ToolStripButton_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ファンクションコード現在値検索ボタンクリック
        /// </summary>
        private void FuncCodeRetrieval_ToolStripButton_Click(object sender, EventArgs e)
        {

            // When no child is active, the cast gives null, and the check below then does nothing.
            FuncCodeForm InvForm = ((FuncCodeForm)this.ActiveMdiChild);

            if (InvForm != null)
            {
                InvForm.Retrieval_Preparation_FuncCodeForm();
            }

            return;
        }

        /// <summary>
        /// リアルタイムトレースボタンクリック
        /// </summary>
        private void RealTime_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.RealTime_ToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// ヒストリカルトレースボタンクリック
        /// </summary>
        private void Historical_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.Historical_ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// トレースバック解析ボタンクリック
        /// </summary>
        private void TraceBack_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.TraceBack_ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// マルチモニタボタンクリック
        /// </summary>
        private void MultiMonitor_ToolStripButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 運転モニタボタンクリック
        /// </summary>
        private void OprMonitor_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.DriveMonitorForm_Making();
        }

        /// <summary>
        /// Makes the trial-run main control the visible one through the shared TrialRunGlobal
        /// switch.
        /// </summary>
        private void TestOpr_ToolStripButton_Click(object sender, EventArgs e)
        {
            TrialRunGlobal.switchControlVisible(TrialRunDef.Control.MainControl);
        }
        #endregion

        #region セーフティロックボタンクリック
        /// <summary>
        /// セーフティロックボタンクリック
        /// </summary>
        private void FuncSafe_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlocking applies only when a function-code window is active; otherwise the menu
            // click is ignored.
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm FCForm = (FuncCodeForm)ActiveMdiChild;
                FCForm.FuncSafeUnlock();
            }
        }
        #endregion

        #region オプションメニュー
        /// <summary>
        /// オプションボタンクリック
        /// </summary>
        private void Option_ToolStripButton_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 通信設定ボタンクリック

        /// <summary>
        /// 通信設定(ScopeInv)ボタンクリック
        /// </summary>
        private void ConnectSet_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.openConnectionDialog();
        }

        #endregion

        /// <summary>
        /// Calls the logic-window builder without a file path, unlike the Open handler, which
        /// passes the chosen file.
        /// </summary>
        private void CustomizedLogic_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.CustomizableLogicForm_Making();
        }
        #endregion

        //オンライン状態表示
        private void timerOnline_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the label is rebuilt and restarted at the end, so the
            // next interval is counted from when this update finishes.
            timerOnline.Stop();

            string str = "";
            // Takes one local copy of currentConnect because the polling thread can replace the
            // field at any time. Every test below then refers to the same line.
            ConnectViewDataLine connect = currentConnect;
            if (connect != null)
            {
                // The processing text replaces the normal state text only when the line is online
                // and the polling loop has recorded processing for its ID. Otherwise the line's
                // own display state is used, and with no current line the label is cleared.
                if (connect.nState == ONL_INV_STATE_ONLINE
                    && additionalInfo.ContainsKey(connect.nID)
                    && additionalInfo[connect.nID].isProcessing)
                {
                    str = string.Format(Properties.Resources.Str_StatusHeader, connect.nNo) + Properties.Resources.Str_StatusConnectedAndProcessing;
                }
                else
                {
                    str = string.Format(Properties.Resources.Str_StatusHeader, connect.nNo) + connect.getDispState();
                }
            }
            this.label_OnlineStatus.Text = str;

            timerOnline.Start();
        }

        /// <summary>
        /// Runs the polling loop until the thread is interrupted, which raises
        /// ThreadInterruptedException while the thread is blocked (for example in Thread.Sleep) and
        /// ends the method quietly. Each pass polls one checked connection line, so with N checked
        /// lines each device is queried once every N intervals. The method is unsafe because the
        /// device call takes a pointer to a local byte.
        /// </summary>
        private unsafe void GetConnectCheck_SubThread()
        {
            try
            {
                while (true)
                {
                    // Takes a fresh snapshot of the connection table on every pass, so lines
                    // checked or unchecked since the last pass take effect at once. Null entries
                    // are skipped.
                    ConnectViewDataTable cViewData = connectData.getData();
                    ConnectViewDataLine[] cCheckLine = Array.FindAll<ConnectViewDataLine>(cViewData.dataLines, delegate (ConnectViewDataLine line)
                    {
                        return line != null && line.bCheck == true;
                    });

                    // With no checked lines there is nothing to show, so the current line is
                    // cleared and the index restarts at 0.
                    if (cCheckLine.Length == 0)
                    {
                        currentConnect = null;
                        m_nInvIndex = 0;
                    }
                    else
                    {
                        if ((0 > m_nInvIndex) || (m_nInvIndex >= cCheckLine.Length))
                        {
                            currentConnect = cCheckLine[0];
                            m_nInvIndex = 1;
                        }
                        else
                        {
                            currentConnect = cCheckLine[m_nInvIndex];
                            m_nInvIndex++;
                        }

                        //----------【以下接続確認が無い際には飛ばす】----------
                        if (getCheck() == false)//接続確認しない場合にはオフライン色にして飛ばす
                        {
                            // When connection checking is off, the line is marked UNKNOWN without
                            // contacting the device, and additionalInfo is left as it was.
                            currentConnect.nState = ONL_INV_STATE_UNKNOWN;
                        }
                        else
                        {
                            // retVal starts at -1, so a paused check (isLockedConnectionCheck
                            // true) falls through as a non-zero result and updates nothing.
                            byte localUCAlarm = 0;
                            // 第1引数はAMP-PCから見たインバータ接続先アドレス
                            int retVal = -1;
                            // The lock covers both reading the pause flag and making the device
                            // call. StopConnectionCheck therefore cannot return while a query
                            // started under the old flag is still running.
                            lock (m_cComLock)
                            {
                                if (!isLockedConnectionCheck)
                                {
                                    retVal = API.Loader_Func_Amp_Connect_Check(currentConnect.nID, &localUCAlarm);
                                }
                            }
                            // Only a zero return updates the flags; any other result leaves the
                            // stored alarm and processing state untouched.
                            if (retVal == 0)
                            {
                                // The first successful reply for an ID creates its entry with both
                                // flags cleared, so the alarm test below starts from a known "no
                                // alarm" state.
                                if(!additionalInfo.ContainsKey(currentConnect.nID)){
                                    ConnectionStatus newConnectionStatus = new ConnectionStatus();
                                    newConnectionStatus.isAlarm = false;
                                    newConnectionStatus.isProcessing = false;

                                    additionalInfo.Add(currentConnect.nID, newConnectionStatus);
                                }
                                // The warning box is shown only on the change from no alarm to
                                // alarm; while the alarm bit stays set on later passes, the flag
                                // is just kept true. Clearing the bit resets the flag, so a later
                                // alarm warns again.
                                if ((localUCAlarm & LCC_INV_STATUS_ALARM) == LCC_INV_STATUS_ALARM)
                                {
                                    if (!additionalInfo[currentConnect.nID].isAlarm)
                                    {
                                        String alareMessage = string.Format(Properties.Resources.WarnMsg_AlarmFound, currentConnect.nID);
                                        Common.dispWarning(alareMessage);
                                    }
                                    additionalInfo[currentConnect.nID].isAlarm = true;
                                }
                                else
                                {
                                    additionalInfo[currentConnect.nID].isAlarm = false;
                                }
                                // Processing is set and cleared from bit 2 of the same status
                                // byte. The local variable in the else branch refers to the same
                                // entry object held in additionalInfo, so both branches change the
                                // shared state that the online timer reads.
                                if ((localUCAlarm & LCC_INV_STATUS_PROCESSING) == LCC_INV_STATUS_PROCESSING)
                                {
                                    additionalInfo[currentConnect.nID].isProcessing = true;
                                }
                                else
                                {
                                    ConnectionStatus oldConnectionStatus = additionalInfo[currentConnect.nID];
                                    oldConnectionStatus.isProcessing = false;
                                }
                            }
                        }
                    }

                    // Waits the interval returned by getCheckInterval between passes; interrupting
                    // the thread during this wait ends the loop.
                    Thread.Sleep(this.getCheckInterval());
                }
            }
            catch (ThreadInterruptedException)
            {

            }
        }

        /// <summary>
        /// Makes the alarm label blink. A tick that finds text clears it, and the next tick sets it
        /// again if the current line's alarm flag is still true, so the text shows on every other
        /// tick. Without a current line, or without a recorded status for it, the label is cleared.
        /// </summary>
        private void timerAlarm_Tick(object sender, EventArgs e)
        {
            ConnectViewDataLine connect = currentConnect;
            if ((this.label_AlarmStatus.Text != "") || (connect == null) || (!additionalInfo.ContainsKey(connect.nID)))
            {
                this.label_AlarmStatus.Text = "";
                return;
            }
            if (additionalInfo[connect.nID].isAlarm)
            {
                this.label_AlarmStatus.Text = string.Format(Properties.Resources.Str_StatusAlarmExist, connect.nNo);
            }
        }

        /// <summary>
        /// Pauses device queries from the polling loop. Because it takes m_cComLock, it returns
        /// only after any query already in progress has finished. Call StartConnectionCheck to
        /// resume.
        /// </summary>
        public void StopConnectionCheck()
        {
            lock (m_cComLock)
            {
                this.isLockedConnectionCheck = true;
            }
        }

        /// <summary>
        /// Resumes queries; the polling loop picks this up on its next pass.
        /// </summary>
        public void StartConnectionCheck()
        {
            lock (m_cComLock)
            {
                this.isLockedConnectionCheck = false;
            }
        }

        #region CustomizableLogic

        /// <summary>
        /// The menu item's Checked value stands for the tool box being visible, so the button hides
        /// it when checked and shows it otherwise. The mask update runs after the show or hide so
        /// that it sees the new visibility.
        /// </summary>
        private void CustomizableLogic_ToolBox_ToolStripButton_Click( object sender, EventArgs e )
        {
            if( this.CustomizableLogic_ToolBox_ToolStripMenuItem.Checked ){
                this.m_toolBox.Hide();
            }else{
                this.m_toolBox.Show();
            }
            this.updateCustomizableLogicUIMask();
        }

        /// <summary>
        /// Sets the project window's visibility to the opposite of the button's Checked value. With
        /// no active customizable logic form, the click does nothing.
        /// </summary>
        private void CustomizableLogic_Tree_ToolStripButton_Click( object sender, EventArgs e )
        {
            CustomizableLogicForm cForm = GetActivateCustomizableLogicForm();
            if( cForm != null ){
                cForm.ProjectWindowVisible = !this.CustomizableLogic_Tree_ToolStripButton.Checked;                
            }
        }

        /// <summary>
        /// Same pattern for the output window: its visibility is set to the opposite of the
        /// button's Checked value, and nothing happens without an active logic form.
        /// </summary>
        private void CustomizableLogic_Output_ToolStripButton_Click( object sender, EventArgs e )
        {
            CustomizableLogicForm cForm = GetActivateCustomizableLogicForm();
            if( cForm != null ){
                cForm.OutputWindowVisible = !this.CustomizableLogic_Output_ToolStripButton.Checked;                
            }
        }
        #endregion

        #endregion
    }
}
