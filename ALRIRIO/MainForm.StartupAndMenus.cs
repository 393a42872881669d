/*
 * Sets up the main MDI window, restores and saves its settings, and switches the menu bar and
 * toolbar to match whichever child window is active. The constructor first picks the UI culture
 * from the saved language, then builds the controls and wires events, connection info, the
 * trial-run references and the optional easy-menu child. Load then restores the window size, the
 * docking layout, the customizable-logic tool box and the window position. FormClosing can cancel
 * the close; otherwise it saves window state, settings and the docking layout. Each
 * ChangeMenu_…Active handler sets a fixed set of buttons and menu items for one kind of child,
 * then calls updateCustomizableLogicUIMask.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using AxGRPVGLDRLib;
using System.IO;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using WeifenLuo.WinFormsUI.Docking;
using ALRIRIO.FormSource.MainForm.SettingFile;
using ALRIRIO.FormSource.EasyMenuForm;
using ALRIRIO.FormSource.FuncCodeForm;

namespace ALRIRIO
{
	/// <summary>
	///
	/// 	メインフォームソースファイルです。
	///
	/// </summary>
	#region public クラス名 [ MainForm ] - ﾒｲﾝﾌｫｰﾑｸﾗｽｸﾗｽ
	public partial class MainForm : Form
	{
		#region ツールバーボタン有効状態プロパティ
		/// <summary>
		/// 保存ボタンの有効状態
		/// </summary>
		public bool TSB_Save_Enabled
		{
			// The TSB_ properties let other code read or set a toolbar button's Enabled state
			// directly. Every ChangeMenu_…Active handler below also sets the Enabled state of each
			// of these ten buttons, so a value written here lasts only until the next such handler
			// runs.
			get { return this.Save_ToolStripButton.Enabled; }
			set { this.Save_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// 印刷ボタンの有効状態
		/// </summary>
		public bool TSB_Print_Enabled
		{
			get { return this.Print_ToolStripButton.Enabled; }
			set { this.Print_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// 印刷プレビューボタンの有効状態
		/// </summary>
		public bool TSB_PrintPreview_Enabled
		{
			get { return this.PrintPreview_ToolStripButton.Enabled; }
			set { this.PrintPreview_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// カットアウトボタンの有効状態
		/// </summary>
		public bool TSB_Cutout_Enabled
		{
			get { return this.Cutout_ToolStripButton.Enabled; }
			set { this.Cutout_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// コピーボタンの有効状態
		/// </summary>
		public bool TSB_Copy_Enabled
		{
			get { return this.Copy_ToolStripButton.Enabled; }
			set { this.Copy_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// 貼付ボタンの有効状態
		/// </summary>
		public bool TSB_Putting_Enabled
		{
			get { return this.Putting_ToolStripButton.Enabled; }
			set { this.Putting_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// 機能コード情報ボタンの有効状態
		/// </summary>
		public bool TSB_FuncCodeInfo_Enabled
		{
			get { return this.FuncCodeInfo_ToolStripButton.Enabled; }
			set { this.FuncCodeInfo_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// 機能コード検索ボタンの有効状態
		/// </summary>
		public bool TSB_FuncCode_Enabled
		{
			// Despite its shorter name, this property reads and writes the function-code retrieval
			// button, not a separate function-code button.
			get { return this.FuncCodeRetrieval_ToolStripButton.Enabled; }
			set { this.FuncCodeRetrieval_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// リアルトレースボタンの有効状態
		/// </summary>
		public bool TSB_RealTime_Enabled
		{
			// Both the function-code and easy-menu activation handlers overwrite this button's
			// state with MainSetting.Default.RealTraceEnable.
			get { return this.RealTime_ToolStripButton.Enabled; }
			set { this.RealTime_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// ヒストリトレースボタンの有効状態
		/// </summary>
		public bool TSB_Historical_Enabled
		{
			get { return this.Historical_ToolStripButton.Enabled; }
			set { this.Historical_ToolStripButton.Enabled = value; }
		}
		#endregion
		#region 変数宣言
		//タブボタン用
		private object m_cComLock = new object();

		private Dictionary<int, ConnectionStatus> additionalInfo = new Dictionary<int, ConnectionStatus>();
		/// <summary>
		/// Field initializers run before the constructor body, so this collection already exists
		/// when the constructor passes it the chosen culture and menu position index.
		/// </summary>
		private WrapFuncCodeCollection funcCodeCollection = new WrapFuncCodeCollection();

		/// <summary>
		/// Created with the form, but only placed in the dock panel during Load. It is hidden again
		/// there unless a customizable-logic form is open.
		/// </summary>
		private CustomizableLogicToolBox m_toolBox = new CustomizableLogicToolBox();
		private short m_sCustomizableLogicStartStopKyoku = (short)(0x01);		// スタート・ストップを行った局（カスタマイズド・ロジック）

		/// <summary>
		/// Current page settings (Size, Source, Margins) for the document 
		/// being printed.
		/// </summary>
		private PageSettings _pageSettings = new PageSettings();

		/// <summary>
		/// Current printer settings (name, range, number of copies...) used 
		/// for the document being printed.
		/// </summary>
		private PrinterSettings _printerSettings = new PrinterSettings();

		/// <summary>
		/// The smallest margins that can be set in the print document-1/1000".
		/// </summary>
		private Margins _minMargins = new Margins(50, 50, 50, 50);
		#endregion
		#region 環境初期化処理
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <remarks>
		/// コンストラクタをオーバーライド
		/// </remarks>
		public MainForm()
		{
			Icon = ALRIRIO.Properties.Resources.idr_main;

            // culture and intPos are set together by the switch below: "ja-JP" goes with position
            // 0, and "en" goes with position 1. Both are later handed to
            // funcCodeCollection.IniFileSwitchTargetCountry.
            String culture = "";
            int intPos = 0;

            // 起動時の言語（日本語／英語）を設定する
            MainSetting.Default.Language = MainSetting.Default.SelectLanguage;

            // "ja" maps to ja-JP with position 0, and "us" maps to en with position 1. Any other
            // value, for example "fr", also gets en and position 1, but Language is rewritten to
            // "en". That value matches neither "ja" nor "us" in the later switches, so no language
            // menu item gets checked and Load leaves CustomizableLogicIni.Language unchanged.
            switch (MainSetting.Default.Language)
            {
                case "ja":
                    culture = "ja-JP";
                    intPos = 0;
                    break;

                case "us":
                    culture = "en";
                    intPos = 1;
                    break;
                default:
                    culture = "en";
                    MainSetting.Default.Language = "en";
                    intPos = 1;
                    break;
             }
            // This is assigned before InitializeComponent, so resource lookups made while the
            // controls are built use the chosen language. The true argument lets the user's own
            // overrides of that culture's settings apply.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(culture, true);

			// コンポーネント初期化
			InitializeComponent();

			//--------- 試運転用　初期設定処理 -------//
			//各メインコントロールのリファレンスを取得
			TrialRunGlobal.MainControlRef =  this.trialRunMainControl;
			// These static references must be stored after InitializeComponent, because the
			// trial-run controls, menu items, button and dock panel are only created there. Before
			// that call these fields are still null.
			TrialRunGlobal.TerminalControlRef = this.trialRunTerminalControl;

			//各メインコントロールの画面生成メニューを取得
			TrialRunGlobal.MainControlMenu = this.TrialRun_Drive_ToolStripMenuItem;
			TrialRunGlobal.TerminalControlMenu = this.TrialRun_Terminal_ToolStripMenuItem;

            //試運転ボタンを取得
            TrialRunGlobal.MainControlButton = this.TestOpr_ToolStripButton;

			//Mdiコンテナのリファレンスを取得
			TrialRunGlobal.DockPanelRef = this.dockPanel;
			//-------- ここまで -------//

            funcCodeCollection.IniFileSwitchTargetCountry(culture, intPos);
			#region 言語ごとのメニュー切り替え処理
            // Only "ja" and "us" check a menu item. For the "en" fallback set above, both language
            // items keep their designer state.
            switch (MainSetting.Default.Language)
            {
                case "ja":
                    this.Japanese_ToolStripMenuItem.Checked = true;
                    break;
                case "us":
                    this.English_ToolStripMenuItem.Checked = true;
                    break;
            }
			#endregion

			#region ツールバー初期化
			make_funk_cnt = 1;
			// ツールバー用画像ファイル読込
			Toolbar_bmp = ALRIRIO.Properties.Resources.Toolbar;
			// Pixels that are exactly Color.Silver in the toolbar bitmap become transparent, so
			// the button images draw without a silver background.
			Toolbar_bmp.MakeTransparent(Color.Silver);
			#endregion

			#region メニュー　ツールバー　インスタンス化
			// *----------------------------------------------------------*
			// *																				*
			// *				メニュー　ツールバーのインスタンス化				*
			// *																				*
			// *----------------------------------------------------------*
			ChangeMenu_NoActiveForm();
			//メニューイベント初期化
			MainMenuEventInit();
			//ツールバーイベント初期化
			ToolBarEventInit();
			#endregion

            
			#region mdiを利用しているので、ここでイベント設定をしないと動かない
			// *----------------------------------------------------------*
			// *																				*
			// *					mdiを利用しているので、							*
			// *			ここでイベント設定をしないと動かない					*
			// *																				*
			// *----------------------------------------------------------*
			this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            // Load fires only when the form is first shown, so everything in MainForm_Load runs
            // after the rest of this constructor has finished.
            Load += new EventHandler(MainForm_Load);
			LatestFileInit();
            DLL_API = new CommunicationAPI();
            GetConnectInfo();
            // *----------------------------------------------------------*
            // *																				*
            // *							フォーム生成							*
            // *																				*
            // *----------------------------------------------------------*
            // *------------- かんたんメニューのフォームを生成 -----------*
            if (EasyMenuFormSettings.Default.EasyMenu_Flg == false)
            {
                // The easy menu is created at startup only when EasyMenu_Flg is false.
                // EasyMenuForm_Making returns false without creating anything if a real-time trace
                // window is open or an easy menu already exists; that return value is not used
                // here.
                EasyMenuForm_Making();
            }
            
            // Margins values are measured in hundredths of an inch, so 50 on every side gives
            // half-inch margins as the starting page setup.
            this._pageSettings.Margins = this._minMargins;
            // A zero return counts as success. Any other value only shows the file-open warning;
            // construction continues and the connection check timer is still set up.
            int iRCD = API.Loader_Com_InitializeConnectInfo();
            if (iRCD != 0)
            {
                Common.dispError(Properties.Resources.WarnMsg_FileOpen);
            }
            ConnectCheckTimerInit();
            #endregion
        }
        /// <summary>
        /// Restores the saved window size first, because the centering step at the end uses
        /// this.Width and this.Height. It then sets up the customizable-logic language and message
        /// file, the docking layout and tool box, and the MDI client ordering, and finally restores
        /// the saved position or maximized state.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.TopMost = false;

            int iXLoc = 0;
            int iYLoc = 0;
            bool bCenter = false;

            this.Size = WindowSize.Default.MainForm_size;

            // This must run before CustomizableLogicIni.Read() below. For a Language value of "en"
            // neither case matches, and CustomizableLogicIni.Language keeps whatever value it
            // already had.
            switch (MainSetting.Default.Language)
            {
                case "ja":
                    CustomizableLogicIni.Language = CustomizableLogicDef.Languages.ja_jp;
                    break;
                case "us":
                    CustomizableLogicIni.Language = CustomizableLogicDef.Languages.en;
                    break;
            }

            // メッセージ出力ファイル（XML）読み込み
            CustomizableLogicIni.Read();

            #region メインフォームのドッキング配置
            // +---------------------------+
            // |メインフォームのドッキング配置				|
            // +---------------------------+
            DeserializeDockContent deserializeDockContent = new DeserializeDockContent(GetDockContentFromPersistString);
            // The layout is read only if the file exists, so the first run uses the default
            // arrangement. FormClosing writes the same path with SaveAsXml, so the layout at the
            // last close comes back at the next start. GetDockContentFromPersistString turns each
            // saved string back into a content window.
            if (System.IO.File.Exists(CustomizableLogicToolBox.LayoutFilePath))
            {
                this.dockPanel.LoadFromXml(CustomizableLogicToolBox.LayoutFilePath, deserializeDockContent);
            }
            // ツールボックスを表示する
            this.m_toolBox.Show(this.dockPanel);

            // カスタマイズロジック固定画像データファイルの設定を読み込む
            CustomizableLogicGlobal.LoadFixedImage();

            // カスタマイズ・ロジック局マスタ・ファイルを読み込む
            CustomizableLogicGlobal.LoadMasterFb();

            // 設定を読み込めたらツールボックスを初期化する
            if (CustomizableLogicGlobal.LoadSetting() == true)
            {
                // LoadFixedImage and LoadMasterFb run before LoadSetting. If LoadSetting returns
                // false, the tool box is still shown but Initialize is skipped.
                this.m_toolBox.Initialize();
            }

            // 表示状態が切り替わったとき用の設定
            this.m_toolBox.VisibleChanged += new EventHandler(this.CustomizableLogicToolBox_VisibleChanged);
            // The tool box is shown first so the dock panel places it, and is hidden again when no
            // customizable-logic form is open. The VisibleChanged handler is already attached at
            // this point, and updateCustomizableLogicUIMask runs afterwards so the menu buttons
            // match the final visibility.
            if (this.IsOpen_CustomizableLogicForm() == false)
            {
                this.m_toolBox.Hide();
            }
            // 表示状態に対応してメニューボタンの切り替え
            this.updateCustomizableLogicUIMask();
            // +---------------------------+

            MdiClient client = this.FindMDIClient();
            // If no MDI client is found, neither handler is attached. In the Layout handler, a
            // lower child index means nearer the front. Whenever the client's index is greater
            // than the dock panel's, the client sits behind it, and BringToFront is queued with
            // BeginInvoke so it runs after the current layout pass.
            if (client != null)
            {
                // リモート接続でのConstrol数の問題に対応するイベント
                // ToolWindow, DocumentWindowでMDIClient.Controls配下に無い気がするので
                client.ControlRemoved += new ControlEventHandler(MainForm_MDIClient_ControlRemoved);
                // Mono ignores the dock panel's region that lets the MDI area show through it
                client.BringToFront();
                // showing the trial run (also when shown already) brings the dock panel to the front again; the MDI area then goes on top of it
                this.Layout += (s, ev) => { if (this.Controls.GetChildIndex(client) > this.Controls.GetChildIndex(this.dockPanel)) this.BeginInvoke((MethodInvoker)delegate { client.BringToFront(); }); };
            }
            #endregion
            // When the form was maximized at close, the stored position is applied before
            // maximizing, so that is where the window returns to when restored. FormClosing does
            // not update that position while maximized, so it is the last position saved in the
            // Normal state.
            if (WindowSize.Default.WindowState == true)
            {
                Location = WindowSize.Default.MainForm_StatePos;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                // A negative X or Y is treated as no saved position and the window is centered
                // instead. For example, a saved point of (-1, 200) sets bCenter and ignores both
                // coordinates.
                if (WindowSize.Default.MainForm_StatePos.X >= 0)
                {
                    iXLoc = WindowSize.Default.MainForm_StatePos.X;
                }
                else
                {
                    bCenter = true;
                }
                if (WindowSize.Default.MainForm_StatePos.Y >= 0)
                {
                    iYLoc = WindowSize.Default.MainForm_StatePos.Y;
                }
                else
                {
                    bCenter = true;
                }
                // Centering uses only the primary screen's working-area size, not its origin. For
                // example, a 1920×1040 working area and a 1000×700 window give Left = 460 and Top
                // = 170; integer division drops any odd pixel.
                if (bCenter == true)
                {
                    Rectangle tmp = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                    int iWidthCenter = tmp.Width;
                    int iHeightCenter = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;

                    this.Left = (iWidthCenter - this.Width) / 2;
                    this.Top = (iHeightCenter - this.Height) / 2;
                }
                else
                {
                    // Only when both stored coordinates are zero or positive is the exact saved
                    // point used.
                    Location = new Point(iXLoc, iYLoc);
                }
            }
        }
        #endregion
        #region ウィンドウが閉じる時の処理

		/// <summary>
		/// 終了ボタンクリック
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If the trial-run controls cannot all be closed, the close is canceled before any
			// window state, settings or layout are saved.
			if(TrialRunGlobal.closeAllControls() == false)
			{
				e.Cancel = true;
				return;
			}

            // ウインドウの状態を保存する
            switch (this.WindowState)
            {
                // Normal saves size, position and the not-maximized flag. Minimized clears only
                // the flag, keeping the size and position from the last Normal save. Maximized
                // sets only the flag, so the window size and position stored before are kept. Any
                // other state leaves all three unchanged.
                case FormWindowState.Normal:
                    WindowSize.Default.MainForm_size = this.Size;
                    WindowSize.Default.MainForm_StatePos = this.DesktopLocation;
                    WindowSize.Default.WindowState = false;
                    break;
                case FormWindowState.Minimized:
                    WindowSize.Default.WindowState = false;
                    break;
                case FormWindowState.Maximized:
                    WindowSize.Default.WindowState = true;
                    break;
                default:
                    break;
            }

            // Mono saves a setting still at its default as a blank, so each gets its value first
            foreach (System.Configuration.ApplicationSettingsBase settings in new System.Configuration.ApplicationSettingsBase[] { MainSetting.Default, WindowSize.Default, CstmLogicSetting.Default })
            {
                // This pass covers all three setting objects, including CstmLogicSetting, and runs
                // for every close reason, even when the UserClosing checks below later cancel the
                // close.
                foreach (System.Configuration.SettingsPropertyValue value in settings.PropertyValues)
                {
                    // Reading and then writing back the same value turns a default that was never
                    // changed into an explicitly set value before any Save call.
                    value.PropertyValue = value.PropertyValue;
                }
            }

			// 終了時設定保存
            switch (e.CloseReason)
            {
                // ApplicationExitCall and None save the main and window settings only. Shutdown
                // and Task Manager closes also stop every monitor; they do no user checks and
                // never cancel.
                case CloseReason.ApplicationExitCall:
                case CloseReason.None:
                    MainSetting.Default.Save();
                    WindowSize.Default.Save();
                    break;

                // Here monitoring is stopped unconditionally instead of warning and cancelling,
                // because a system shutdown does not wait for the user.
                case CloseReason.WindowsShutDown:
                    MainSetting.Default.Save();
                    WindowSize.Default.Save();
                    CustomizableLogicForm.StopAllMonitor();
                    break;

                case CloseReason.TaskManagerClosing:
                    MainSetting.Default.Save();
                    WindowSize.Default.Save();
                    CustomizableLogicForm.StopAllMonitor();
                    break;

                case CloseReason.UserClosing:
                    //通信中の場合、メッセージを表示してキャンセル
                    if (CustomizableLogicForm.IsMonitoringFormExists() == true)
                    {
                        // The checks are made in order: an active monitor, then an open
                        // station-address dialog, then CanCloseAllForms. The first one that
                        // applies decides the result, and only the first two show a warning.
                        Common.dispWarning(CustomizableLogicResources.Communicating_CustomizableLogic2);
                        e.Cancel = true;
                    }
                    //局アドレス設定ダイアログを開いている場合、メッセージを表示してキャンセル
                    else if (CustomizableLogicForm.IsStepNoSettingDialogOpeningFormExists() == true)
                    {
                        Common.dispWarning(CustomizableLogicResources.StepNoSettingDialog_Opening2);
                        e.Cancel = true;
                    }
                    else
                    {
                        // カスタマイズ・ロジックを完全に閉じようとしている時（MdiChildren.Length == 0）のときだけキャンセルさせる
                        e.Cancel = !CustomizableLogicForm.CanCloseAllForms();
                    }

                    // These saves run whether or not e.Cancel was set above, so a canceled user
                    // close still writes the main and window settings.
                    MainSetting.Default.Save();
                    WindowSize.Default.Save();
                    break;

                default:
                    // Other reasons, such as an owner or MDI parent closing, save MainSetting
                    // only, so window size and position are not written for them. After the
                    // switch, the docking layout and CstmLogicSetting are saved for every reason,
                    // including canceled closes.
                    MainSetting.Default.Save();
                    break;
            }
            // +---------------------------+
            // |メインフォームのドッキング配置		|
            // +---------------------------+
            // カスタマイズ・ロジックの設定を保存する
            this.dockPanel.SaveAsXml(CustomizableLogicToolBox.LayoutFilePath);
            // +---------------------------+
            // カスタマイズド・ロジック 設定保存
            CstmLogicSetting.Default.Save();
        }

		#endregion
		#region ツールバーに表示させる説明処理
		/// <summary>
		/// ツールチップ用本体
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// ツールチップ用本体
		/// </remarks>
        public void DispInformationToStatusLabelAtMouseEnterMenu( object sender, System.EventArgs e )
		{
			// sender must be a ToolStripItem; any other type makes the cast throw
			// InvalidCastException. An item with no AccessibleDescription leaves the status label
			// empty.
			label_info.Text = (((ToolStripItem) sender).AccessibleDescription);
		}

		/// <summary>
		/// ツールチップ用削除処理
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// ツールチップ用削除処理
		/// </remarks>
        public void ClearInformationToStatusLabelAtMouseLeaveMenu( object sender, System.EventArgs e )
        {
            // This is the matching mouse-leave handler, so the status text is shown only while the
            // pointer is over a menu or toolbar item.
            label_info.Text = "";
        }
        #endregion
        #region フォームのマネージドを行う
        // *----------------------------------------------------------*
        // *																				*
        // *				フォームのマネージドを行う						*
        // *																				*
        // *----------------------------------------------------------*
        // *--------- かんたんメニューは絶対一つ存在している ---------*
        private bool IsExist_EasyMenuForm()
        {
            // FindIndex returns -1 when no MDI child is an EasyMenuForm. Any child of that type
            // counts, whether or not it is visible or active.
            int iIndex = Array.FindIndex( MdiChildren, ( Form f) => f is EasyMenuForm);
            if (iIndex >= 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 各画面のフォーム作成処理
        // *----------------------------------------------------------*
        // *																				*
        // *					各画面のフォーム作成処理						*
        // *																				*
        // *----------------------------------------------------------*
        /// <summary>
        /// かんたんメニュー
        /// </summary>
        /// <remarks>
        /// かんたんメニュー用フォーム作成処理
        /// </remarks>
        private bool EasyMenuForm_Making()
        {
			//現在リアルトレース画面が開いていれば、生成しない
			if(this.CheckRealTimeTrace())
			{
				// An open real-time trace window blocks creation. This is checked before the
				// existing-form test, so either condition returns false without creating anything.
				return false;
			}

            if (IsExist_EasyMenuForm())
            {
                //すでにあれば作らない
                return false;
            }

            // かんたんメニューフォーム
            EasyMenuForm mainChild_EasyMenu = new EasyMenuForm();

            // MdiParent is set before Show so the form opens inside the main window. The Activated
            // handler switches the menus to the easy-menu state each time this child gains focus.
            mainChild_EasyMenu.MdiParent = this;

            // アクティブ時イベント設定
            mainChild_EasyMenu.Activated += new EventHandler(this.ChangeMenu_EasyMenuFormActive);

            // 表示
            mainChild_EasyMenu.Show();

            // Returns true only when a new easy-menu form was actually created and shown.
            return true;
        }

        /// <summary>
        /// アクティブなフォーム無し時の、メニュー / ツールバーの有効無効設定
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// アクティブフォームの変更
        /// </remarks>
        private void ParentForm_MdiChildActivate(object sender, EventArgs e)
        {
			// With an active child, only the title changes: it becomes the fixed prefix followed
			// by the child's caption, and the menus are left to that child's Activated handler.
			// With no active child, the plain title returns and the no-active-form menu state is
			// applied.
			if (ActiveMdiChild != null)
			{
				this.Text = "FRENIC Loader - " + ActiveMdiChild.Text;
			}
			else
			{
				this.Text = "FRENIC Loader";
				ChangeMenu_NoActiveForm();
			}
		}
		#endregion
		#region メニュー / ツールバーの表示判定、ボタン表示文言の変更処理
		/// <summary>
		/// アクティブな画面が機能コード画面の場合の状態変更処理
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// メニュー / ツールバー表示を
		/// アクティブ時の状態に変更
		/// </remarks>
		private void ChangeMenu_FuncCodeFormActive(object sender, EventArgs e)
		{
			// ツールバー表示 //
			// Save
			this.Save_ToolStripButton.Enabled = true;
			// Print
			this.Print_ToolStripButton.Enabled = true;
			// PrintPreview
			this.PrintPreview_ToolStripButton.Enabled =  true;
			// CodeInfo
			this.FuncCodeInfo_ToolStripButton.Enabled = true;
			// FuncRetrieval
			this.FuncCodeRetrieval_ToolStripButton.Enabled = true;
			// RealTime
            this.RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
			// Real-time trace is enabled from the RealTraceEnable setting; the historical and
			// trace-back buttons are disabled and hidden. Among the handlers here, only this one
			// and the easy-menu handler enable real-time trace from a setting.
			this.RealTime_ToolStripButton.Visible = true;
			// Historical
			this.Historical_ToolStripButton.Enabled = false;
			this.Historical_ToolStripButton.Visible = false;
			// TraceBack
			this.TraceBack_ToolStripButton.Enabled = false;
			this.TraceBack_ToolStripButton.Visible = false;

			// ツールバー表示ここまで //

			// メニュー Ver2 //
			// ファイル（F）
			this.Close_ToolStripMenuItem.Visible = true;
			// The function-code view gets the full File menu: every item is both visible and
			// enabled.
			this.Close_ToolStripMenuItem.Enabled = true;
			this.Save_ToolStripMenuItem.Visible = true;
			this.Save_ToolStripMenuItem.Enabled = true;
			this.SaveAs_ToolStripMenuItem.Visible = true;
			this.SaveAs_ToolStripMenuItem.Enabled = true;
			this.Print_ToolStripMenuItem.Visible = true;
			this.Print_ToolStripMenuItem.Enabled = true;
			this.PrintPreview_ToolStripMenuItem.Visible = true;
			this.PrintPreview_ToolStripMenuItem.Enabled = true;
			this.PageSetup_ToolStripMenuItem.Visible = true;
			this.PageSetup_ToolStripMenuItem.Enabled = true;
			// FUNCSAFE
			this.FuncSafe_ToolStripMenuItem.Visible = false;
			// 編集（E）
			this.Edit_ToolStripMenuItem.Visible = true;
			// Of the activation handlers here, this is the only one that makes the Edit menu and
			// its items visible.
			this.Returns_ToolStripMenuItem.Visible = true;
			this.InitialValue_ToolStripMenuItem.Visible = true;
			this.Retrieval_ToolStripMenuItem.Visible = true;
			// ツール（T）
			this.FuncCodeInfo_ToolStripMenuItem.Visible = true;
			this.FuncCodeFont_ToolStripMenuItem.Visible = true;
			// ウインドウ（W）
			this.NewWindowToolStripMenuItem.Visible = true;
			// This is also the only handler here that shows the New Window item; the arrange
			// commands are enabled in every view.
			this.CasCadeToolStripMenuItem.Enabled = true;
			this.TileHorizontal_ToolStripMenuItem.Enabled = true;
			this.ArrangeIcons_ToolStripMenuItem.Enabled = true;
			this.TileVertical_ToolStripMenuItem.Enabled =  true;

			// The three trace menu items follow their settings, but the historical and trace-back
			// items are hidden, so only the real-time item can actually be used.
			this.RealTime_ToolStripMenuItem.Enabled = MainSetting.Default.RealTraceEnable;
			this.RealTime_ToolStripMenuItem.Visible = true;
			this.Historical_ToolStripMenuItem.Enabled = MainSetting.Default.HistTraceEnable;
			this.Historical_ToolStripMenuItem.Visible = false;
			this.TraceBack_ToolStripMenuItem.Enabled = MainSetting.Default.TraceBackEnable;
			this.TraceBack_ToolStripMenuItem.Visible = false;

			// *--------- メニュー / ツールバー Ver3 の下地の表示 ---------* //
			// カットアウト
			this.Cutout_ToolStripButton.Enabled = false;
			// コピー
			this.Copy_ToolStripButton.Enabled = false;
			// 貼付
			this.Putting_ToolStripButton.Enabled = false;


            // Every branch hides FuncCodeModeChange. VG5 and VGX check one mode item and clear the
            // other. Any other value leaves both check marks as they were, which is unlike the
            // trace-back handler's if/else.
            switch (GetVGXModeValue())
            {
                case (int)VGX_MODE.VG5:
                    this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;
                    this.VG5Mode_ToolStripMenuItem.Checked = true;
                    this.VGXMode_ToolStripMenuItem.Checked = false;
                    break;
                case (int)VGX_MODE.VGX:
                    this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;
                    this.VGXMode_ToolStripMenuItem.Checked = true;
                    this.VG5Mode_ToolStripMenuItem.Checked = false;
                    break;
                default:
                    this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;
                    break;
            }

		    // This runs after all the fixed settings above, as it does at the end of every
		    // ChangeMenu_…Active handler.
		    updateCustomizableLogicUIMask();
        }

		/// <summary>
		/// アクティブな画面が機能コード画面の場合の状態変更処理  ｔｒａｃｅＢａｃｋ用
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// メニュー / ツールバー表示を
		/// アクティブ時の状態に変更
		/// </remarks>
		private void ChangeMenu_FuncCodeFormActive_TraceBackMode(object sender, EventArgs e)
		{
			// ツールバー表示 //
			// Save
			this.Save_ToolStripButton.Enabled = true;
			// Print
			this.Print_ToolStripButton.Enabled = true;
			// PrintPreview
			this.PrintPreview_ToolStripButton.Enabled =  true;
			// CodeInfo
			this.FuncCodeInfo_ToolStripButton.Enabled = true;
			// FuncRetrieval
			this.FuncCodeRetrieval_ToolStripButton.Enabled = true;
			// RealTime
			this.RealTime_ToolStripButton.Enabled = false;
			// Unlike the normal function-code handler, real-time trace stays disabled here
			// whatever RealTraceEnable says.
			this.RealTime_ToolStripButton.Visible = true;
			// Historical
			this.Historical_ToolStripButton.Enabled = false;
			this.Historical_ToolStripButton.Visible = false;
			// TraceBack
			this.TraceBack_ToolStripButton.Enabled = false;
			this.TraceBack_ToolStripButton.Visible = false;

			// ツールバー表示ここまで //

			// メニュー Ver2 //
			// ファイル（F）
			this.Close_ToolStripMenuItem.Visible = true;
			// The File menu stays fully enabled, but further down Edit and New Window are hidden,
			// as they are in the trace views.
			this.Close_ToolStripMenuItem.Enabled = true;
			this.Save_ToolStripMenuItem.Visible = true;
			this.Save_ToolStripMenuItem.Enabled = true;
			this.SaveAs_ToolStripMenuItem.Visible = true;
			this.SaveAs_ToolStripMenuItem.Enabled = true;
			this.Print_ToolStripMenuItem.Visible = true;
			this.Print_ToolStripMenuItem.Enabled = true;
			this.PrintPreview_ToolStripMenuItem.Visible = true;
			this.PrintPreview_ToolStripMenuItem.Enabled = true;
			this.PageSetup_ToolStripMenuItem.Visible = true;
			this.PageSetup_ToolStripMenuItem.Enabled = true;
			// FUNCSAFE
			this.FuncSafe_ToolStripMenuItem.Visible = false;
			// 編集（E）
			this.Edit_ToolStripMenuItem.Visible = false;
			// ツール（T）
			this.FuncCodeInfo_ToolStripMenuItem.Visible = true;
			this.FuncCodeFont_ToolStripMenuItem.Visible = true;
			// ウインドウ（W）
			this.NewWindowToolStripMenuItem.Visible = false;
			this.CasCadeToolStripMenuItem.Enabled = true;
			this.TileHorizontal_ToolStripMenuItem.Enabled = true;
			this.ArrangeIcons_ToolStripMenuItem.Enabled = true;
			this.TileVertical_ToolStripMenuItem.Enabled = true;

			this.RealTime_ToolStripMenuItem.Enabled = false;
			this.RealTime_ToolStripMenuItem.Visible = true;
			this.Historical_ToolStripMenuItem.Enabled = false;
			this.Historical_ToolStripMenuItem.Visible = false;
			this.TraceBack_ToolStripMenuItem.Enabled = false;
			this.TraceBack_ToolStripMenuItem.Visible = false;

			// *--------- メニュー / ツールバー Ver3 の下地の表示 ---------* //
			// カットアウト
			this.Cutout_ToolStripButton.Enabled = false;
			// コピー
			this.Copy_ToolStripButton.Enabled = false;
			// 貼付
			this.Putting_ToolStripButton.Enabled = false;

			// トレースモード（M）は表示無し
			this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;

			// VGX-Loaderのモードに合わせて、メニューを表示
			if (GetVGXModeValue()  == (int)VGX_MODE.VG5)
			{
				// Any mode value other than VG5 checks the VGX item. For example, an unknown value
				// still gives VGX checked and VG5 cleared.
				VG5Mode_ToolStripMenuItem.Checked = true;
				VGXMode_ToolStripMenuItem.Checked = false;
			}
			else
			{
				VGXMode_ToolStripMenuItem.Checked = true;
				VG5Mode_ToolStripMenuItem.Checked = false;
			}

            // This runs after the mode check marks are set, as the last step of this handler.
            updateCustomizableLogicUIMask();
        }

		/// <summary>
		/// アクティブな画面がリアルトレース画面の場合の状態変更処理
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// メニュー / ツールバー表示を
		/// アクティブ時の状態に変更
		/// </remarks>
		private void ChangeMenu_RealTimeTraceFormActive(object sender, EventArgs e)
		{
			// メニュー / ツールバー表示を リアルトレース画面にあった状態に変更

			// ツールバー表示 //
			// Save
			this.Save_ToolStripButton.Enabled = true;
			// Print
			this.Print_ToolStripButton.Enabled = true;
			// PrintPreview
			this.PrintPreview_ToolStripButton.Enabled =  true;
			// CodeInfo
			this.FuncCodeInfo_ToolStripButton.Enabled = false;
			// FuncRetrieval
			this.FuncCodeRetrieval_ToolStripButton.Enabled = false;
			// RealTime
			this.RealTime_ToolStripButton.Enabled = false;
			// The real-time trace view turns off the function-code info and retrieval buttons, and
			// shows only a disabled real-time button from the trace group.
			this.RealTime_ToolStripButton.Visible = true;
			// Historical
			this.Historical_ToolStripButton.Enabled = false;
			this.Historical_ToolStripButton.Visible = false;
			// TraceBack
			this.TraceBack_ToolStripButton.Enabled = false;
			this.TraceBack_ToolStripButton.Visible = false;

			// ツールバー表示ここまで //

			// メニュー表示 //

			// ファイル（F）
			this.Close_ToolStripMenuItem.Visible = true;
			// File items stay visible and enabled, so the trace view can be saved, printed and
			// previewed.
			this.Close_ToolStripMenuItem.Enabled = true;
			this.Save_ToolStripMenuItem.Visible = true;
			this.Save_ToolStripMenuItem.Enabled = true;
			this.SaveAs_ToolStripMenuItem.Visible = true;
			this.SaveAs_ToolStripMenuItem.Enabled = true;
			this.Print_ToolStripMenuItem.Visible = true;
			this.Print_ToolStripMenuItem.Enabled = true;
			this.PrintPreview_ToolStripMenuItem.Visible = true;
			this.PrintPreview_ToolStripMenuItem.Enabled = true;
			this.PageSetup_ToolStripMenuItem.Visible = true;
			this.PageSetup_ToolStripMenuItem.Enabled = true;
			// 編集（E）
			this.Edit_ToolStripMenuItem.Visible = false;
			// 編集（E）に分離したFSを付ける用
			this.FuncSafe_ToolStripMenuItem.Visible = false;
			// ツール（T）
			this.FuncCodeInfo_ToolStripMenuItem.Visible = false;
			// The function-code Tools entries are hidden along with the mode menu, because they
			// apply only to function-code views.
			this.FuncCodeFont_ToolStripMenuItem.Visible = false;
			// トレースモード（M）は表示無し
			this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			// ウインドウ（W）
			this.NewWindowToolStripMenuItem.Visible = false;
			this.CasCadeToolStripMenuItem.Enabled = true;
			this.TileHorizontal_ToolStripMenuItem.Enabled = true;
			this.ArrangeIcons_ToolStripMenuItem.Enabled = true;
			this.TileVertical_ToolStripMenuItem.Enabled = true;

			// All trace menu items are disabled here whatever the settings say; only the real-time
			// item remains visible.
			this.RealTime_ToolStripMenuItem.Enabled = false;
			this.RealTime_ToolStripMenuItem.Visible = true;
			this.Historical_ToolStripMenuItem.Enabled = false;
			this.Historical_ToolStripMenuItem.Visible = false;
			this.TraceBack_ToolStripMenuItem.Enabled = false;
			this.TraceBack_ToolStripMenuItem.Visible = false;

			// *--------- メニュー / ツールバー Ver3 の下地の表示 ---------* //
			// ツールバー表示 //

			// カットアウト
			this.Cutout_ToolStripButton.Enabled = false;
			// コピー
			this.Copy_ToolStripButton.Enabled = false;
			// 貼付
			this.Putting_ToolStripButton.Enabled = false;

            // The cut, copy and paste buttons were disabled just above, so this runs with the
            // clipboard buttons off.
            updateCustomizableLogicUIMask();
        }

		/// <summary>
		/// アクティブな画面がヒストリトレース画面の場合の状態変更処理
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// メニュー / ツールバー表示を
		/// アクティブ時の状態に変更
		/// </remarks>
		private void ChangeMenu_HistoricalTraceFormActive(object sender, EventArgs e)
		{
			// メニュー / ツールバー表示を ヒストリトレース画面にあった状態に変更

			// ツールバー表示 //
			// Save

			this.Save_ToolStripButton.Enabled = true;
			// Print
			this.Print_ToolStripButton.Enabled = true;
			// PrintPreview
			this.PrintPreview_ToolStripButton.Enabled =  true;
			// CodeInfo
			this.FuncCodeInfo_ToolStripButton.Enabled = false;
			// FuncRetrieval
			this.FuncCodeRetrieval_ToolStripButton.Enabled = false;
			// RealTime
			this.RealTime_ToolStripButton.Enabled = false;
			// In the historical view all three trace buttons are visible but disabled.
			this.RealTime_ToolStripButton.Visible = true;
			// Historical
			this.Historical_ToolStripButton.Enabled = false;
			// Historical is made visible here, which the function-code and real-time handlers do
			// not do.
			this.Historical_ToolStripButton.Visible = true;
			// TraceBack
			this.TraceBack_ToolStripButton.Enabled = false;
			// The trace-back button is also visible here. The trace-back menu item below stays
			// hidden.
			this.TraceBack_ToolStripButton.Visible = true;

			// メニュー表示 //

			// ファイル（F）
			this.Close_ToolStripMenuItem.Visible = true;
			// As in the other trace views, the File menu is fully enabled.
			this.Close_ToolStripMenuItem.Enabled = true;
			this.Save_ToolStripMenuItem.Visible = true;
			this.Save_ToolStripMenuItem.Enabled = true;
			this.SaveAs_ToolStripMenuItem.Visible = true;
			this.SaveAs_ToolStripMenuItem.Enabled = true;
			this.Print_ToolStripMenuItem.Visible = true;
			this.Print_ToolStripMenuItem.Enabled = true;
			this.PrintPreview_ToolStripMenuItem.Visible = true;
			this.PrintPreview_ToolStripMenuItem.Enabled = true;
			this.PageSetup_ToolStripMenuItem.Visible = true;
			this.PageSetup_ToolStripMenuItem.Enabled = true;
			// 編集（E）
			this.Edit_ToolStripMenuItem.Visible = false;
			// 編集（E）に分離したFSを付ける用
			this.FuncSafe_ToolStripMenuItem.Visible = false;
			// ツール（T）
			this.FuncCodeInfo_ToolStripMenuItem.Visible = false;
			// The function-code font and info menu entries are hidden in this view.
			this.FuncCodeFont_ToolStripMenuItem.Visible = false;
			// トレースモード（M）は表示無し
			this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			// ウインドウ（W）
			this.NewWindowToolStripMenuItem.Visible = false;
			this.CasCadeToolStripMenuItem.Enabled = true;
			this.TileHorizontal_ToolStripMenuItem.Enabled = true;
			this.ArrangeIcons_ToolStripMenuItem.Enabled = true;
			this.TileVertical_ToolStripMenuItem.Enabled = true;

			this.RealTime_ToolStripMenuItem.Enabled = false;
			this.RealTime_ToolStripMenuItem.Visible = true;
			this.Historical_ToolStripMenuItem.Enabled = false;
			// The Historical menu item is visible here but disabled. This is the only handler here
			// that shows it.
			this.Historical_ToolStripMenuItem.Visible = true;
			this.TraceBack_ToolStripMenuItem.Enabled = false;
			this.TraceBack_ToolStripMenuItem.Visible = false;

			// *--------- メニュー / ツールバー Ver3 の下地の表示 ---------* //
			// ツールバー表示 //

			// カットアウト
			this.Cutout_ToolStripButton.Enabled = false;
			// コピー
			this.Copy_ToolStripButton.Enabled = false;
			// 貼付
			this.Putting_ToolStripButton.Enabled = false;

            // The customizable-logic mask is applied last, after the clipboard buttons are
            // disabled.
            updateCustomizableLogicUIMask();
        }

		/// <summary>
		/// アクティブな画面がトレースバック画面の場合の状態変更処理
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// メニュー / ツールバー表示を
		/// アクティブ時の状態に変更
		/// </remarks>
		private void ChangeMenu_TraceBackFormActive(object sender, EventArgs e)
		{
			// メニュー / ツールバー表示を トレースバック画面にあった状態に変更

			// ツールバー表示 //
			// Save
			this.Save_ToolStripButton.Enabled = true;
			// Print
			this.Print_ToolStripButton.Enabled = true;
			// PrintPreview
			this.PrintPreview_ToolStripButton.Enabled =  true;
			// CodeInfo
			this.FuncCodeInfo_ToolStripButton.Enabled = false;
			// FuncRetrieval
			this.FuncCodeRetrieval_ToolStripButton.Enabled = false;
			// RealTime
			this.RealTime_ToolStripButton.Enabled = false;
			// The trace-back view shows the same three disabled trace buttons as the historical
			// view.
			this.RealTime_ToolStripButton.Visible = true;
			// Historical
			this.Historical_ToolStripButton.Enabled = false;
			this.Historical_ToolStripButton.Visible = true;
			// TraceBack
			this.TraceBack_ToolStripButton.Enabled = false;
			this.TraceBack_ToolStripButton.Visible = true;
			// ツールバー表示ここまで //

			// メニュー表示 //

			// 追加(一番下)
			this.ToolStripMenuItem2.Enabled = false;
			// None of the other ChangeMenu_…Active handlers set this item, so it is the one
			// control whose state only this handler changes.
			this.ToolStripMenuItem2.Visible = false;

			// ファイル（F）
			this.Close_ToolStripMenuItem.Visible = true;
			// The File menu is fully enabled, matching the other trace views.
			this.Close_ToolStripMenuItem.Enabled = true;
			this.Save_ToolStripMenuItem.Visible = true;
			this.Save_ToolStripMenuItem.Enabled = true;
			this.SaveAs_ToolStripMenuItem.Visible = true;
			this.SaveAs_ToolStripMenuItem.Enabled = true;
			this.Print_ToolStripMenuItem.Visible = true;
			this.Print_ToolStripMenuItem.Enabled = true;
			this.PrintPreview_ToolStripMenuItem.Visible = true;
			this.PrintPreview_ToolStripMenuItem.Enabled = true;
			this.PageSetup_ToolStripMenuItem.Visible = true;
			this.PageSetup_ToolStripMenuItem.Enabled = true;
			// 編集（E）
			this.Edit_ToolStripMenuItem.Visible = false;
			// 編集（E）に分離したFSを付ける用
			this.FuncSafe_ToolStripMenuItem.Visible = false;
			// ツール（T）
			this.FuncCodeInfo_ToolStripMenuItem.Visible = false;
			// The function-code Tools entries are hidden here as well.
			this.FuncCodeFont_ToolStripMenuItem.Visible = false;
			
			// トレースモード（M）は表示無し
			this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			// ウインドウ（W）
			this.NewWindowToolStripMenuItem.Visible = false;
			this.CasCadeToolStripMenuItem.Enabled = true;
			this.TileHorizontal_ToolStripMenuItem.Enabled = true;
			this.ArrangeIcons_ToolStripMenuItem.Enabled = true;
			this.TileVertical_ToolStripMenuItem.Enabled = true;

			this.RealTime_ToolStripMenuItem.Enabled = false;
			this.RealTime_ToolStripMenuItem.Visible = true;
			this.Historical_ToolStripMenuItem.Enabled = false;
			// Unlike the historical handler, the Historical menu item is hidden here, so all the
			// trace menu items except real-time are hidden.
			this.Historical_ToolStripMenuItem.Visible = false;
			this.TraceBack_ToolStripMenuItem.Enabled = false;
			this.TraceBack_ToolStripMenuItem.Visible = false;

			// *--------- メニュー / ツールバー Ver3 の下地の表示 ---------* //
			// ツールバー表示 //

			// カットアウト
			this.Cutout_ToolStripButton.Enabled = false;
			// コピー
			this.Copy_ToolStripButton.Enabled = false;
			// 貼付
			this.Putting_ToolStripButton.Enabled = false;

            // This runs after all fixed states are set, ending the trace-back configuration.
            updateCustomizableLogicUIMask();
        }

		/// <summary>
		/// アクティブな画面がかんたんメニュー画面の場合の状態変更処理
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// メニュー / ツールバー表示を
		/// アクティブ時の状態に変更
		/// </remarks>
		private void ChangeMenu_EasyMenuFormActive(object sender, EventArgs e)
		{
			// メニュー / ツールバー表示を かんたんメニュー画面にあった状態に変更

			// ツールバー表示 //
			// Save

			this.Save_ToolStripButton.Enabled = false;
			// Print
			this.Print_ToolStripButton.Enabled = false;
			// PrintPreview
			this.PrintPreview_ToolStripButton.Enabled =  false;
			// CodeInfo
			this.FuncCodeInfo_ToolStripButton.Enabled = false;
			// FuncRetrieval
			this.FuncCodeRetrieval_ToolStripButton.Enabled = false;
			// RealTime
            this.RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
			// The easy menu disables save, print and preview on the toolbar. Real-time trace is
			// enabled only when RealTraceEnable is true, so it can be started from here.
			this.RealTime_ToolStripButton.Visible = true;
			// Historical
			this.Historical_ToolStripButton.Enabled = false;
			this.Historical_ToolStripButton.Visible = false;
			// TraceBack
			this.TraceBack_ToolStripButton.Enabled = false;
			this.TraceBack_ToolStripButton.Visible = false;
			// ツールバー表示ここまで //

			// ここから メニュー表示 //

			// ファイル（F）
			this.Close_ToolStripMenuItem.Visible = true;
			// Every File item is visible but disabled, because the easy menu has no document to
			// close, save or print.
			this.Close_ToolStripMenuItem.Enabled = false;
			this.Save_ToolStripMenuItem.Visible = true;
			this.Save_ToolStripMenuItem.Enabled = false;
			this.SaveAs_ToolStripMenuItem.Visible = true;
			this.SaveAs_ToolStripMenuItem.Enabled = false;
			this.Print_ToolStripMenuItem.Visible = true;
			this.Print_ToolStripMenuItem.Enabled = false;
			this.PrintPreview_ToolStripMenuItem.Visible = true;
			this.PrintPreview_ToolStripMenuItem.Enabled = false;
			this.PageSetup_ToolStripMenuItem.Visible = true;
			this.PageSetup_ToolStripMenuItem.Enabled = false;
			// 編集（E）
			this.Edit_ToolStripMenuItem.Visible = false;
			// 編集（E）に分離したFSを付ける用
			this.FuncSafe_ToolStripMenuItem.Visible = false;
			// ツール（T）
			this.FuncCodeInfo_ToolStripMenuItem.Visible = false;
			this.FuncCodeFont_ToolStripMenuItem.Visible = false;
			// トレースモード（M）は表示無し
			this.FuncCodeModeChange_ToolStripMenuItem.Visible = false;

			// ウインドウ（W）
            this.RealTime_ToolStripMenuItem.Enabled = MainSetting.Default.RealTraceEnable;
			// The real-time menu item follows the same RealTraceEnable setting as the toolbar
			// button above, so the two stay in step.
			this.RealTime_ToolStripMenuItem.Visible = true;
			this.Historical_ToolStripMenuItem.Enabled = false;
			this.Historical_ToolStripMenuItem.Visible = false;
			this.TraceBack_ToolStripMenuItem.Enabled = false;
			this.TraceBack_ToolStripMenuItem.Visible = false;

			// New Window stays hidden, while the arrange commands remain usable for the other
			// children.
			this.NewWindowToolStripMenuItem.Visible = false;
			this.CasCadeToolStripMenuItem.Enabled = true;
			this.TileHorizontal_ToolStripMenuItem.Enabled = true;
			this.ArrangeIcons_ToolStripMenuItem.Enabled = true;
			this.TileVertical_ToolStripMenuItem.Enabled = true;
			// ここまで メニュー表示 //

			// *--------- メニュー / ツールバー Ver3 の下地の表示 ---------* //
			// ツールバー表示 //

			// カットアウト
			this.Cutout_ToolStripButton.Enabled = false;
			// コピー
			this.Copy_ToolStripButton.Enabled = false;
			// 貼付
			this.Putting_ToolStripButton.Enabled = false;

            // This is the last step of the easy-menu activation, matching every other
            // ChangeMenu_…Active handler.
            updateCustomizableLogicUIMask();
        }
        #endregion
    }
    #endregion
}
