/*
 * Modal dialog that edits a waveform trace configuration held in an RtmWaveInfo and its auto-trace
 * record. It covers the channel layout, the per-channel analog and digital details, sampling
 * period, pre-trigger position, trigger condition, auto-trace start time and file saving. The
 * constructor fills the sampling list for the trace mode and builds four analog and eight digital
 * detail pages with their summary rows. It then loads each page through InitData, picks the
 * inverter and copies the stored values into the controls, reporting failure through the ref bRet
 * flag. Radio-button handlers keep analogChCount and digitalChCount in step with the chosen layout
 * and enable only the matching pages. OK checks the auto-trace time, writes everything back
 * through SaveRtmInfo and closes, Cancel just closes, isOKClosed tells the caller which one
 * happened, and closing disposes the run-time pages, so nothing that reads the channel arrays may
 * run after the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALRIRIO;
using System.Text;

namespace PriroLin
{
	/// <summary>
	/// Dialog_WaveDetailsSetting の概要の説明です。
	/// </summary>
	public class Dialog_WaveDetailsSetting : System.Windows.Forms.Form
	{
        /// <summary>
        /// Byte flag values written into the byte-typed on/off fields of the trace records
        /// (bExCmdFlg, bAuto, bSave, bSaveSize); when Update_EtcTub reads them back, any non-zero
        /// byte counts as on, not only TRUE.
        /// </summary>
        public const byte FALSE = 0;
        public const byte TRUE = 1;

        /// <summary>
        /// Number of fixed millisecond labels (1ms to 200ms) the constructor can add; its loop runs
        /// from a start position up to, but not including, this count, so positions 0 to 7 each map
        /// to one label.
        /// </summary>
        const int MAX_SAMPLING_INDEX = 8;

        // A-chタブ配列
        TabPage[] A_ChTab;

        // A-ch詳細配列
        A_WaveDetailsSetting[] A_ChDetail;


        // アナログch数
        private short analogChCount;

        // A-ch確認画面配列
        CHSetting[] A_ChSetting;

        // D-chタブ配列
        TabPage[] D_ChTab;

        // D-ch詳細配列
        D_WaveDetailsSetting[] D_ChDetail;

        // デジタルch数
        private short digitalChCount;

        // D-ch確認画面配列
        CHSetting[] D_ChSetting;

        /// <summary>
        /// Auto-trace record taken from rtm in the constructor; SaveRtmInfo writes the auto trace,
        /// auto save, file name and save size choices into it, and Update_EtcTub reads the same
        /// fields back into the controls.
        /// </summary>
        private readonly AUTO_TRACEINF autoTrace;
        /// <summary>
        /// Trace configuration being edited; every channel page receives the same reference in
        /// InitTabPage, and SaveRtmInfo writes the layout, sampling and trigger values into its
        /// m_stRtmWaveInf.
        /// </summary>
        private readonly RtmWaveInfo rtm;
        /// <summary>
        /// Settings source passed to every detail page; Update_EtcTub reads the pre-trigger limit
        /// and the maximum data count from its entry (3, 3).
        /// </summary>
        private readonly SettingInfo setting;
        /// <summary>
        /// Trace mode chosen by the caller; it decides the sampling list, the file extension
        /// appended on save (.RT1, .HT1 or .TB1) and the filter of the save dialog.
        /// </summary>
        private readonly ALRIRIO.RealTimeTraceForm.TRACE_MODE mode;
        /// <summary>
        /// Connection info read in the constructor and handed to all twelve channel pages; the
        /// FormClosed handler disposes it and sets it to null.
        /// </summary>
        private ConnectInfo connect;
		/// <summary>
		/// True only when the OK path ran SaveRtmInfo before closing; Cancel sets it false and any
		/// other close leaves it at its default false.
		/// </summary>
		private bool updated;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Raised when the sampling selection moves away from the stored sampling index; this class
        /// never sets it back to false, so it tells the caller whether the rate differed at any
        /// point while the dialog was open.
        /// </summary>
        public bool bStopflg;
        #region Forms members

		/// <summary>
		/// Controls created by InitializeComponent; the per-channel detail pages and the summary
		/// rows are not among them and are built at run time by InitTabPage and
		/// InitCHConfirmationTab.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage_AnaConfirm;
        private System.Windows.Forms.TabPage tabPage11;
		private System.Windows.Forms.GroupBox groupBox_SelectCh;
        private System.Windows.Forms.GroupBox groupBox_A0;
        private System.Windows.Forms.GroupBox groupBox_A0_D;
		private System.Windows.Forms.RadioButton radioButton_A0_D4;
		private System.Windows.Forms.RadioButton radioButton_A0_D3;
		private System.Windows.Forms.RadioButton radioButton_A0_D2;
		private System.Windows.Forms.RadioButton radioButton_A0_D1;
		private System.Windows.Forms.RadioButton radioButton_A0_D0;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox comboBox8;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox textBox2;

		private System.Windows.Forms.ComboBox comboBox21;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.ComboBox comboBox25;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.ComboBox comboBox29;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.ComboBox comboBox33;
		private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label97;
		private System.Windows.Forms.GroupBox groupBox_SmpTime;
        private System.Windows.Forms.Label label_SmpTime1;
        private System.Windows.Forms.GroupBox groupBox_AutoSave;
        private System.Windows.Forms.CheckBox checkBox_AutoSave;
        private System.Windows.Forms.GroupBox groupBox_AutoTrace;
        private System.Windows.Forms.Label dateTimePicker_Date_Label;
        private System.Windows.Forms.Label dateTimePicker_Time_Label;
        private System.Windows.Forms.CheckBox checkBox_AutTrace;
		private System.Windows.Forms.GroupBox groupBox_TrgPos;
        private System.Windows.Forms.ComboBox comboBox_SmpTime1;
        private System.Windows.Forms.GroupBox groupBox_SpecialCommand;
        private System.Windows.Forms.CheckBox checkBox_ExtraCmmand;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.TextBox textBox_fileName;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.GroupBox groupBox_TrgDetect;
        private System.Windows.Forms.RadioButton radioButton_TrgAnd;
        private System.Windows.Forms.RadioButton radioButton_TrgOr;
        private System.Windows.Forms.RadioButton radioButton_A0;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Date;
        private System.Windows.Forms.RadioButton radioButton_A0_D8;
        private System.Windows.Forms.RadioButton radioButton_A0_D7;
        private System.Windows.Forms.RadioButton radioButton_A0_D6;
        private System.Windows.Forms.RadioButton radioButton_A0_D5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_SaveSize;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.TrackBar trackBar_PreTrg;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Time;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.NumericUpDown numericUpDown_FileAllSize;
        private System.Windows.Forms.NumericUpDown numericUpDown_File1Size;
        private System.Windows.Forms.TabPage tabPage_DigiConfirm;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.Label label203;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabControl tabControl_Analog;
        private System.Windows.Forms.TabPage tabPage_AnaDummy;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabControl tabControl_Digital;
        private System.Windows.Forms.TabPage tabPage_DigiDummy;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreTrg;
        private System.Windows.Forms.GroupBox groupBox_TargetInv;
        private System.Windows.Forms.ComboBox comboBox_InvName;
        private System.Windows.Forms.Label label_TargetInv;
        private System.Windows.Forms.CheckBox checkBox_SaveFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radioButton_A4;
        private System.Windows.Forms.GroupBox groupBox_A4_D;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButton_A3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_A2;
        private System.Windows.Forms.GroupBox groupBox_A3_D;
        private System.Windows.Forms.RadioButton radioButton_A3_D5;
        private System.Windows.Forms.RadioButton radioButton_A3_D4;
        private System.Windows.Forms.RadioButton radioButton_A3_D3;
        private System.Windows.Forms.RadioButton radioButton_A3_D2;
        private System.Windows.Forms.RadioButton radioButton_A3_D1;
        private System.Windows.Forms.RadioButton radioButton_A3_D0;
        private System.Windows.Forms.GroupBox groupBox_A2_D;
        private System.Windows.Forms.RadioButton radioButton_A2_D6;
        private System.Windows.Forms.RadioButton radioButton_A2_D5;
        private System.Windows.Forms.RadioButton radioButton_A2_D4;
        private System.Windows.Forms.RadioButton radioButton_A2_D3;
        private System.Windows.Forms.RadioButton radioButton_A2_D2;
        private System.Windows.Forms.RadioButton radioButton_A2_D1;
        private System.Windows.Forms.RadioButton radioButton_A2_D0;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_A1;
        private System.Windows.Forms.GroupBox groupBox_A1_D;
        private System.Windows.Forms.RadioButton radioButton_A1_D7;
        private System.Windows.Forms.RadioButton radioButton_A1_D6;
        private System.Windows.Forms.RadioButton radioButton_A1_D5;
        private System.Windows.Forms.RadioButton radioButton_A1_D4;
        private System.Windows.Forms.RadioButton radioButton_A1_D3;
        private System.Windows.Forms.RadioButton radioButton_A1_D2;
        private System.Windows.Forms.RadioButton radioButton_A1_D1;
        private System.Windows.Forms.RadioButton radioButton_A1_D0;
        private System.Windows.Forms.Label label3;
        #endregion

        /// <summary>
        /// Private, so callers must use the full constructor; it does not call InitializeComponent,
        /// so no controls or channel arrays exist on an instance built this way.
        /// </summary>
        private Dialog_WaveDetailsSetting()
        {
            // フォームデザイナ サポートに必要です。
        }

        /// <summary>
        /// Builds the dialog in a fixed order: sampling list, stored references, channel pages,
        /// channel layout, per-channel data, inverter list, then the other-settings tab. bRet
        /// starts true and turns false when a channel page cannot load its data or the inverter
        /// list cannot be read; the constructor then returns early and skips every later step, so
        /// the caller has to check bRet before showing the form.
        /// </summary>
        public Dialog_WaveDetailsSetting(
            RtmWaveInfo rtmInfo, 
            SettingInfo setinfo,
            bool isTracing,
            ALRIRIO.RealTimeTraceForm.TRACE_MODE mode,
            bool bSaveFile,
            ref bool bRet)
        {
            // Stored first because the sampling list below and every detail page built in
            // InitTabPage depend on the mode.
            this.mode = mode;

            bRet = true;
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // While a trace is running the OK button is disabled, so nothing can be written back
            // through it; Cancel still closes the dialog.
            if (isTracing)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
            // A fixed single border stops the user from resizing the dialog.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // 2008-03-05.冗長振りとサンプリング時間の対象外を変更
            comboBox_SmpTime1.Items.Clear();

            // The list is rebuilt per mode, discarding the designer's resource items: RTM gets
            // only millisecond labels, HIM gets three Time set labels ahead of them, and TBM gets
            // a single Time set 3 ahead of them. Update_EtcTub relies on these positions when it
            // selects the stored index.
            if (this.mode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.RTM)
            {
                // The window title is the same resource string in all three modes; only the list
                // contents differ.
                this.Text = this.Text = ALRIRIO.Properties.Resources.Str_Trace_Advanced; // リアルタイムトレース詳細設定";
            }
            else if (this.mode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.HIM)
            {
                this.Text = this.Text = ALRIRIO.Properties.Resources.Str_Trace_Advanced; // "詳細設定（冗長）";
                // In HIM mode the Time set labels occupy positions 0 to 2, so a stored sampling
                // index of 0, 1 or 2 maps straight to the same combo position.
                comboBox_SmpTime1.Items.Add("Time set 1");
                comboBox_SmpTime1.Items.Add("Time set 2");
                comboBox_SmpTime1.Items.Add("Time set 3");
            }
            else if (this.mode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.TBM)
            {
                this.Text = this.Text = ALRIRIO.Properties.Resources.Str_Trace_Advanced; // "詳細設定（トレースバック）";
                // Clearing again leaves Time set 3 alone at position 0, which is why Update_EtcTub
                // subtracts 2 from the stored index in this mode.
                comboBox_SmpTime1.Items.Clear();
                comboBox_SmpTime1.Items.Add("Time set 3");
            }

            // 2008-03-03.サンプリング値の変更　<--- Start.
            int i;
            // With bSaveFile the full range from 1ms is offered; otherwise the list starts at the
            // stored nSamplingSettingIndex and the faster rates are left out. For example a
            // setting index of 2 adds the six labels 5ms, 10ms, 20ms, 50ms, 100ms and 200ms.
            if (bSaveFile)
            {
                i = 0;
            }
            else
            {
                i = rtmInfo.m_stRtmWaveInf.nSamplingSettingIndex;
            }

            // A start value of MAX_SAMPLING_INDEX or more adds no millisecond label at all,
            // leaving only the Time set labels of the mode.
            for (; i < MAX_SAMPLING_INDEX; i++)
            {
                // Each position maps to one fixed label; SaveRtmInfo and GetSamplingIndex later
                // parse these exact strings, so a label changed here must be changed there as
                // well.
                switch (i)
                {
                    case 0:
                        comboBox_SmpTime1.Items.Add("1ms");
                        break;
                    case 1:
                        comboBox_SmpTime1.Items.Add("2ms");
                        break;
                    case 2:
                        comboBox_SmpTime1.Items.Add("5ms");
                        break;
                    case 3:
                        comboBox_SmpTime1.Items.Add("10ms");
                        break;
                    case 4:
                        comboBox_SmpTime1.Items.Add("20ms");
                        break;
                    case 5:
                        comboBox_SmpTime1.Items.Add("50ms");
                        break;
                    case 6:
                        comboBox_SmpTime1.Items.Add("100ms");
                        break;
                    case 7:
                        comboBox_SmpTime1.Items.Add("200ms");
                        break;
                }
            }
            // Selecting the first entry raises SelectedIndexChanged, but rtm is still null at this
            // point, so the handler returns before comparing indices; the stored selection is
            // applied later by Update_EtcTub.
            comboBox_SmpTime1.SelectedIndex = 0;

            // rtm, setting and autoTrace are readonly and assigned here, before InitTabPage, which
            // passes rtm and setting on to every channel page.
            this.rtm = rtmInfo;
            this.setting = setinfo;
            this.autoTrace = rtm.getAutoTraceInf();
            // The connection info is read before the pages are built because each detail page
            // receives it; it stays alive until the form closes.
            this.connect = new ConnectInfo();
            this.connect.readConnectInfo();

            // The channel pages must exist before the layout step below, because the radio
            // handlers fired there index A_ChTab, D_ChTab and A_ChDetail.
            InitTabPage();
            // The summary rows are created now but filled only when their tab is selected.
            InitCHConfirmationTab();

            //--------------------------------------------
            // CH構成
            //--------------------------------------------
            radioButton_A1.Checked = true;
            // Checking A1 above runs radioButton_A1_CheckedChanged; checking A1_D0 here does not
            // change digitalChCount, because the D0 to D8 handlers are attached only inside
            // Update_CHConstitutionTub, which then applies the stored layout.
            radioButton_A1_D0.Checked = true;
            Update_CHConstitutionTub();

            //--------------------------------------------
            // A-chタブ
            //--------------------------------------------
            int result = 0;

            // All four analog pages load their data even when fewer channels are active; a result
            // of -1 shows the connection warning and ends construction with bRet false.
            for (int anach = 0; anach < 4; anach++)
            {
                result = A_ChDetail[anach].InitData();
                if (result == -1)
                {
                    //エラーだよ
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_ConnectLook);
                    bRet = false;
                    return;
                }
            }

            //--------------------------------------------
            // D-chタブ
            //--------------------------------------------
            for (int digch = 0; digch < 8; digch++)
            {
                // The same rule holds for the eight digital pages: any -1 aborts the rest of the
                // constructor, including the inverter list and the other-settings tab.
                result = D_ChDetail[digch].InitData();
                if (result == -1)
                {
                    //エラーだよ
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_ConnectLook);
                    bRet = false;
                    return;
                }
            }

            // 収録ﾕﾆｯﾄ名
            CONNECTINF ci = connect.getConnectInfo(rtm.getAnalogWaveInf(0).nInvNo);
            // Default selection when no listed inverter matches the connection of analog channel
            // 0, looked up through its nInvNo; the loop keeps the last matching entry, not the
            // first.
            int t = 0;
            try
            {
                // Any exception while reading the list or cutting the ID out of an entry is caught
                // below and ends construction with bRet false.
                string[] unit = API.GetConnectionInverterList();
                comboBox_InvName.Items.AddRange(unit);
                for (int j = 0; j < unit.Length; j++)
                {
                    // Characters 6 to 8 of each entry hold the ID field; an entry shorter than
                    // nine characters throws here and lands in the catch.
                    string id = unit[j].Substring(6, 3);
                    // The ID is right-aligned in a three-character field before comparing, so nID
                    // 5 becomes two spaces followed by 5 and matches an entry whose three
                    // characters from position 6 are the same.
                    if (string.Format("{0, 3}", ci.nID) == id)
                    {
                        t = j;
                    }
                }
            }
            catch
            {
                bRet = false;
                return;
            }
            // Setting the index raises comboBox_InvName_SelectedIndexChanged, which passes it to
            // every analog and digital page.
            comboBox_InvName.SelectedIndex = t;

            //--------------------------------------------
            // その他タブ
            //--------------------------------------------
            this.Update_EtcTub();

        }  //Dialog()

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void InitTabPage()
        {

            //--------------------------------------
            // A-chタブ
            //--------------------------------------
            A_ChTab = new TabPage[4];
            A_ChDetail = new A_WaveDetailsSetting[4];

            // Page i belongs to channel i: a tab titled A-Ch1 to A-Ch4 holding a detail control
            // built with the channel index and the shared mode, rtm, connection and settings.
            for (int i = 0; i < 4; i++)
            {
                A_ChTab[i] = new TabPage("A-Ch" + (i + 1).ToString());
                A_ChDetail[i] = new A_WaveDetailsSetting(i, this.mode, this.rtm, connect, setting);
                // Only analog pages register this observer; it lets a page report a change in its
                // recording setting so the form can re-apply the one-trigger rule across all four
                // pages.
                A_ChDetail[i].AddObserver_AnalogTriggerSetting(this.OnUpdateAnalogTriggerSetting);
                this.tabControl_Analog.Controls.Add(A_ChTab[i]);
                // The detail control is the only control on its tab, so ResetAnaChTabSetting
                // enabling or disabling a tab's controls enables or disables that page as a whole.
                A_ChTab[i].Controls.Add(A_ChDetail[i]);
            }


            //--------------------------------------
            // D-chタブ
            //--------------------------------------
            D_ChTab = new TabPage[8];
            D_ChDetail = new D_WaveDetailsSetting[8];

            for (int i = 0; i < 8; i++)
            {
                // Digital tabs are titled D-Ch1 to D-Ch8 in the same way and register no observer;
                // their trigger state is handled in ResetDigiChTabSetting.
                D_ChTab[i] = new TabPage("D-Ch" + (i + 1).ToString());
                D_ChDetail[i] = new D_WaveDetailsSetting(i, this.mode, this.rtm, connect, setting);
                this.tabControl_Digital.Controls.Add(D_ChTab[i]);
                D_ChTab[i].Controls.Add(D_ChDetail[i]);
            }

            // The designer's placeholder pages are removed and disposed once the real pages are in
            // place, leaving only A-Ch1 to A-Ch4 and D-Ch1 to D-Ch8 in the inner tab controls.
            this.tabControl_Analog.Controls.Remove(tabPage_AnaDummy);
            tabPage_AnaDummy.Dispose();
            tabPage_AnaDummy = null;

            this.tabControl_Digital.Controls.Remove(tabPage_DigiDummy);
            tabPage_DigiDummy.Dispose();
            tabPage_DigiDummy = null;
        } // InitTabPage()

        /// <summary>
        /// CH確認画面を初期化します。
        /// </summary>
        private void InitCHConfirmationTab()
        {
            //--------------------------------------
            // A-ch確認画面
            //--------------------------------------
            A_ChSetting = new CHSetting[4];

            for (int i = 0; i < 4; i++)
            {
                A_ChSetting[i] = new CHSetting();
                this.tabPage_AnaConfirm.Controls.Add(A_ChSetting[i]);
                // Rows are stacked 28 pixels apart from y = 17, so analog row 3 (i = 2) sits at y
                // = 73.
                A_ChSetting[i].Location = new System.Drawing.Point(10, 17 + (i * 28));
                // Rows start visible; viewAnalogChSetting hides the rows beyond analogChCount each
                // time the tab is shown.
                A_ChSetting[i].Visible = true;
            }
            //--------------------------------------
            // D-ch確認画面
            //--------------------------------------
            D_ChSetting = new CHSetting[8];

            for (int i = 0; i < 8; i++)
            {
                D_ChSetting[i] = new CHSetting();
                this.tabPage_DigiConfirm.Controls.Add(D_ChSetting[i]);
                // The digital rows use the same spacing, so row 8 (i = 7) sits at y = 213.
                D_ChSetting[i].Location = new System.Drawing.Point(10, 17 + (i * 28));
                D_ChSetting[i].Visible = true;
            }
        } // InitCHConfirmationTab()

        #region Forms event handlers

		/// <summary>
		/// OKボタンが押下された時に発生するイベントです。入力データを格納します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
            // With auto trace on, the start moment is assembled from the date picker's calendar
            // date and the time picker's hour, minute and second. A moment already past shows a
            // warning and returns without saving or closing; for example today's date with
            // 09:00:00 fails once the clock reads 09:00:01.
            if (checkBox_AutTrace.Checked)
            {
                DateTime start_date = dateTimePicker_Date.Value;
                DateTime startdate_old = dateTimePicker_Time.Value;

                DateTime ret_wdate = new DateTime(start_date.Year, start_date.Month, start_date.Day,
                    startdate_old.Hour, startdate_old.Minute, startdate_old.Second);

                DateTime currenttime = System.DateTime.Now;
                if (currenttime > ret_wdate)
                {
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_Err_TimeOver);
                    return;
                }
            }



            // Every active channel is marked for display before saving; channels beyond the
            // current counts keep whatever flag they had.
            for (int i = 0; i < analogChCount; i++)
            {
                rtm.getAnalogWaveInf(i).bDispFlg = 1;
            }

            for (int i = 0; i < digitalChCount; i++)
            {
                rtm.getDigitalWaveInf(i).bDispFlg = 1;
            }
            // SaveRtmInfo must run before Close, because closing runs FinalizeForm, which disposes
            // and nulls the channel detail arrays that SaveRtmInfo reads.
            SaveRtmInfo();

            // Set only after the save has finished, so isOKClosed reports true for this path
            // alone.
            updated = true;
            Close();
		} // button_OK_Click()

        /// <summary>
        /// Cancelボタンが押下された時に発生するイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written back; edits stay in the controls and are discarded with them when
            // the form closes.
            updated = false;
            Close();
        } // button_Cancel_Click()

		#endregion


		/// <summary>
		/// OKボタンが押下され終了したかを戻すメソッドです。
		/// </summary>
		public bool isOKClosed()
		{
			// Meaningful once the dialog has closed: false after Cancel, the close box or any
			// close before OK saved.
			return updated;
		} // isOKClosed()

		/// <summary>
		/// 入力ＧＵＩからＲＴＭの情報をデータベースに格納するメソッドです。
		/// </summary>
		public void SaveRtmInfo()
		{
            //----------------------------------------
            // RTM情報格納
            //----------------------------------------

            //-----------------------
            // CH構成
            //-----------------------
            for (int i = 0; i < 24; i++)
            {
                // Every slot of the 24-entry channel kind table is first reset to 2; the loops
                // below then mark analog channels 0 from slot 0 and digital channels 1 from slot
                // 8. For example 2 analog and 3 digital give slots 0-1 = 0, 2-7 = 2, 8-10 = 1 and
                // 11-23 = 2.
                rtm.m_stRtmWaveInf.byChKind[i] = 2;
            }

            for (int i = 0; i < 4; i++)
            {
                // Each page writes its own fields into the shared rtm; the analog call is given
                // the channel index, the digital call takes none.
                A_ChDetail[i].SetEditData(i);
            }

            for (int i = 0; i < 8; i++)
            {
                D_ChDetail[i].SetEditData();
            }

            // The counts come from the radio-button layout held in the form, not from the pages.
            rtm.m_stRtmWaveInf.nNumOfAnalogCh = analogChCount;
            rtm.m_stRtmWaveInf.nNumOfDigitalCh = digitalChCount;

            int analogNo = 0;
            for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
            {
                rtm.m_stRtmWaveInf.byChKind[analogNo] = 0;
                analogNo += 1;
            }
            int digitalNo = 0;
            for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfDigitalCh; i++)
            {
                // Digital channels always start at slot 8 whatever the analog count, so with 4
                // analog channels slots 4 to 7 stay 2.
                rtm.m_stRtmWaveInf.byChKind[digitalNo + 8] = 1;
                digitalNo += 1;
            }

            //-----------------------
            // その他
            //-----------------------
            string strSmpTime = this.comboBox_SmpTime1.Text; // 2008-03-05.Mod_添字ずれ修正
            // A Time set choice keeps the stored sampling time only when the same set was already
            // stored; switching to another set stores 0.05. Example: stored index 6 with time 10,
            // user picks Time set 1, so nSamplingIndex becomes 0 and nSamplingTime 0.05.
            if (strSmpTime == "Time set 1")
            {
                if (rtm.m_stRtmWaveInf.nSamplingIndex != 0)
                {
                    strSmpTime = "0.05";
                }
                else
                {
                    strSmpTime = rtm.m_stRtmWaveInf.nSamplingTime.ToString();
                }

                rtm.m_stRtmWaveInf.nSamplingIndex = 0;
            }
            else if (strSmpTime == "Time set 2")
            {
                if (rtm.m_stRtmWaveInf.nSamplingIndex != 1)
                {
                    strSmpTime = "0.05";
                }
                else
                {
                    strSmpTime = rtm.m_stRtmWaveInf.nSamplingTime.ToString();
                }

                rtm.m_stRtmWaveInf.nSamplingIndex = 1;
            }
            else if (strSmpTime == "Time set 3")
            {
                if (rtm.m_stRtmWaveInf.nSamplingIndex != 2)
                {
                    strSmpTime = "0.05";
                }
                else
                {
                    strSmpTime = rtm.m_stRtmWaveInf.nSamplingTime.ToString();
                }

                rtm.m_stRtmWaveInf.nSamplingIndex = 2;
            }
            else
            {
                // The ms test has to come before the s test, since every ms label also ends in s.
                // The suffix is cut off and the number picks an index from 3 upward while also
                // becoming the sampling time: 20ms gives 20, index 7 and time 20. A number missing
                // from the table leaves nSamplingIndex as it was.
                if (strSmpTime.EndsWith("ms"))
                {
                    strSmpTime = strSmpTime.Substring(0, strSmpTime.Length - 2);

                    // 2008-03-05.Mod_ 手動入力サンプリングタイムを元に、インデックス値を設定するように変更
                    switch (strSmpTime)
                    {
                        case "1":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 3;
                                break;
                            }
                        case "2":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 4;
                                break;
                            }
                        case "5":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 5;
                                break;
                            }
                        case "10":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 6;
                                break;
                            }
                        case "20":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 7;
                                break;
                            }
                        case "30":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 8;
                                break;
                            }
                        case "50":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 9;
                                break;
                            }
                        case "100":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 10;
                                break;
                            }
                        case "200":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 11;
                                break;
                            }
                        case "500":
                            {
                                rtm.m_stRtmWaveInf.nSamplingIndex = 12;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                }
                else if (strSmpTime.EndsWith("s") == true)
                {
                    // Seconds text, as written by Update_EtcTub for index 13, becomes milliseconds
                    // by dropping the s and appending three zeros, so 1s becomes 1000 with index
                    // 13.
                    strSmpTime = strSmpTime.Substring(0, strSmpTime.Length - 1);
                    strSmpTime += "000";
                    rtm.m_stRtmWaveInf.nSamplingIndex = 13;
                }

            }

            // The remaining text is parsed with the current culture; text that matched no branch
            // is parsed as it stands, and text that is not a number throws here.
            rtm.m_stRtmWaveInf.nSamplingTime = Double.Parse(strSmpTime);
            // The pre-trigger position is taken from the track bar, which the up-down control
            // keeps in step.
            rtm.m_stRtmWaveInf.nNumOfPreTrig = (short)trackBar_PreTrg.Value;

            // Trigger condition byte: 0x00 when OR is chosen, 0x01 otherwise, that is AND.
            if (radioButton_TrgOr.Checked == true)
            {
                rtm.m_stRtmWaveInf.byTrgCondition = 0x00;
            }
            else
            {
                rtm.m_stRtmWaveInf.byTrgCondition = 0x01;
            }
            if (checkBox_ExtraCmmand.Checked == true)
            {
                // The three flags below are stored as TRUE or FALSE bytes straight from their
                // checkboxes, even when their groups were disabled by Update_EtcTub.
                rtm.m_stRtmWaveInf.bExCmdFlg = TRUE;
            }
            else
            {
                rtm.m_stRtmWaveInf.bExCmdFlg = FALSE;
            }

            if (checkBox_AutTrace.Checked == true)
            {
                autoTrace.bAuto = TRUE;
            }
            else
            {
                autoTrace.bAuto = FALSE;
            }

            // The start time is stored even when auto trace is off; it is built from the date
            // picker's date and the time picker's time as in button_OK_Click and turned into a
            // long by Utility.GetTime.
            DateTime start_date = dateTimePicker_Date.Value;
            DateTime startdate_old = dateTimePicker_Time.Value;

            long ret_wdate;
            ret_wdate = Utility.GetTime(start_date.Year, start_date.Month, start_date.Day,
                startdate_old.Hour, startdate_old.Minute, startdate_old.Second);
            autoTrace.tStartTime = ret_wdate;


            if (checkBox_AutoSave.Checked == true)
            {
                autoTrace.bSave = TRUE;
            }
            else
            {
                autoTrace.bSave = FALSE;
            }
            // A name that already ends in .RT1, .HT1 or .TB1 and is longer than those four
            // characters is kept unchanged, whatever the current mode; the check is
            // case-sensitive, so .rt1 does not count.
            if ((textBox_fileName.Text.EndsWith(".RT1")
                || textBox_fileName.Text.EndsWith(".HT1")
                || textBox_fileName.Text.EndsWith(".TB1")) && textBox_fileName.Text.Length > 4)
            {
                autoTrace.szSaveFile = textBox_fileName.Text;
            }
            else
            {
                // Otherwise the mode's extension is appended. In RTM and HIM an empty name is
                // first replaced by a default name from resources, so run01 in HIM gives run01.HT1
                // and an empty box gives that default plus .HT1; TBM appends .TB1 to the text as
                // typed, even when it is empty.
                string strFileName = textBox_fileName.Text;
                switch (this.mode)
                {
                    case ALRIRIO.RealTimeTraceForm.TRACE_MODE.RTM:
                        if (strFileName.Length == 0)
                        {
                            strFileName = ALRIRIO.Properties.Resources.Str_RealTimeTrace;
                        }
                        autoTrace.szSaveFile = strFileName + ".RT1";
                        break;
                    case ALRIRIO.RealTimeTraceForm.TRACE_MODE.HIM:
                        if (strFileName.Length == 0)
                        {
                            strFileName = ALRIRIO.Properties.Resources.Str_HistoricalTrace;
                        }
                        autoTrace.szSaveFile = strFileName + ".HT1";
                        break;
                    case ALRIRIO.RealTimeTraceForm.TRACE_MODE.TBM:
                        autoTrace.szSaveFile = textBox_fileName.Text + ".TB1";
                        break;
                    default:
                        break;
                }
            }
            if (checkBox_SaveFile.Checked == true)
            {
                // This flag comes from checkBox_SaveFile, which Update_EtcTub forces off in
                // TRC_MODE and TRC_TBACK.
                autoTrace.bSaveSize = TRUE;
            }
            else
            {
                autoTrace.bSaveSize = FALSE;
            }

            // The up-down values are converted to int and narrowed to short; the designer limits
            // both to at most 10000, which fits in a short.
            int temp = Convert.ToInt32(numericUpDown_File1Size.Value);
            autoTrace.nSaveSize = (short)temp;
            temp = Convert.ToInt32(numericUpDown_FileAllSize.Value);
            autoTrace.nSaveSizeAll = (short)temp;

		}


        /// <summary>
        /// アナログCH収録設定が更新された時に発生するイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateAnalogTriggerSetting(Object sender, System.EventArgs e)
        {
            // The first pass counts active channels (index below analogChCount) whose recording
            // setting is checked and switches off trigger settings on inactive ones. In the second
            // pass, once any channel is checked, each unchecked page loses its trigger settings
            // and the checked ones are left alone; with none checked, all four are enabled.
            // Example: 3 active with only A-Ch2 checked gives a count of 1, and A-Ch1, A-Ch3 and
            // A-Ch4 are disabled.
            int checkedCount = 0;

            for (int i = 0; i < 4; i++)
            {
                if (i < analogChCount)
                {
                    if (A_ChDetail[i].isSettingChecked())
                    {
                        checkedCount++;
                    }
                }
                else
                {
                    A_ChDetail[i].EnableTrgSetting(false);
                }
            }

            for (int i = 0; i < 4; i++)
            {
                if (checkedCount > 0)
                {
                    if (A_ChDetail[i].isSettingChecked() == false)
                    {
                        A_ChDetail[i].EnableTrgSetting(false);
                    }
                }
                else
                {
                    A_ChDetail[i].EnableTrgSetting(true);
                }
            }
        } // OnUpdateAnalogTriggerSetting()

        /// <summary>
        /// デジタルCH収録設定が更新された時に発生するイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateDigitalTriggerSetting(Object sender, System.EventArgs e)
        {
            // Switches off trigger settings on pages at or beyond digitalChCount; pages below that
            // count are left exactly as they are.
            for (int i = 0; i < 8; i++)
            {
                if (i >= digitalChCount)
                {
                    D_ChDetail[i].EnableTrgSetting(false);
                }
            }
        } // OnUpdateDigitalTriggerSetting()

        #region Forms Event Handlers

        private void Dialog_WaveDetailsSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The connection is disposed before FinalizeForm tears down the pages that were given
            // it; once this handler ends, the channel arrays are null.
            connect.Dispose();
            connect = null;

            FinalizeForm();
        } // Dialog_WaveDetailsSetting_FormClosed()

        /// <summary>
        /// フォームの終了処理を行います。
        /// </summary>
        private void FinalizeForm()
        {
            //----------------------------------------------------
            // A-ch確認画面解放
            //----------------------------------------------------
            for (int i = 0; i < 4; i++)
            {
                // Each summary row is detached from its tab before disposal, then its array slot
                // is nulled.
                this.tabPage_AnaConfirm.Controls.Remove(A_ChSetting[i]);
                A_ChSetting[i].Dispose();
                A_ChSetting[i] = null;
            }

            //----------------------------------------------------
            // D-ch確認画面解放
            //----------------------------------------------------
            for (int i = 0; i < 8; i++)
            {
                this.tabPage_DigiConfirm.Controls.Remove(D_ChSetting[i]);
                D_ChSetting[i].Dispose();
                D_ChSetting[i] = null;
            }

            #region A-chタブ解放
            //----------------------------------------------------
            // A-chタブ解放
            //----------------------------------------------------
            this.tabControl_Analog.Visible = false;
            // The analog tab control is hidden first, then each detail control is disposed before
            // the tab page that contains it.
            for (int i = 0; i < 4; i++)
            {
                A_ChDetail[i].Dispose();
                A_ChDetail[i] = null;
                A_ChTab[i].Dispose();
                A_ChTab[i] = null;
            }

            // The arrays themselves are dropped too, so any later call into SaveRtmInfo, the view
            // methods or the radio handlers would meet a null array.
            A_ChDetail = null;
            A_ChTab = null;

            this.tabControl_Digital.Visible = false;
            // The digital pages are released the same way, the tab control hidden first.
            for (int i = 0; i < 8; i++)
            {
                D_ChDetail[i].Dispose();
                D_ChDetail[i] = null;
                D_ChTab[i].Dispose();
                D_ChTab[i] = null;
            }
            #endregion


            D_ChDetail = null;
            D_ChTab = null;



        } // FinalizeForm()

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Summary rows are refreshed only when their tab becomes selected, so they show the
            // state of the detail pages at that moment.
            if (this.tabControl1.SelectedTab == this.tabPage_AnaConfirm)
            {
                viewAnalogChSetting();
            }
            else if (this.tabControl1.SelectedTab == this.tabPage_DigiConfirm)
            {
                viewDigitalChSetting();
            }
        } // tabControl1_SelectedIndexChanged()

        /// <summary>
        /// アナログCH確認用画面を表示します。
        /// </summary>
        private void viewAnalogChSetting()
        {
            // The out strings are overwritten by every GetCHSetting call, so these initial values
            // only satisfy definite assignment.
            string lineName = "";
            string viewState = "";
            string analogFilterType = "";
            string triggerKind = "";
            string invNo = "";

            for (int i = 0; i < 4; i++)
            {
                // Active channels get their row filled from page i with the label
                // A_WaveDetailsSetting.GetChStr(i + 1); rows for inactive channels are hidden.
                if (i < analogChCount)
                {
                    A_ChSetting[i].Visible = true;

                    A_ChDetail[i].GetCHSetting(out lineName, out viewState, out analogFilterType, out triggerKind, out invNo);

                    A_ChSetting[i].ChName = A_WaveDetailsSetting.GetChStr(i + 1);
                    A_ChSetting[i].LineName = lineName;
                    A_ChSetting[i].ViewState = viewState;
                    A_ChSetting[i].AnalogFilter = analogFilterType;
                    A_ChSetting[i].Trigger = triggerKind;
                    A_ChSetting[i].InvNo = invNo;
                    // The row is greyed out whenever the page's isVisible reports false.
                    A_ChSetting[i].Enabled = A_ChDetail[i].isVisible();
                }
                else
                {
                    A_ChSetting[i].Visible = false;
                }
            }

        } // viewAnalogChSetting()

        /// <summary>
        /// デジタルCH確認用画面を表示します。
        /// </summary>
        private void viewDigitalChSetting()
        {
            string lineName = "";
            string viewState = "";
            string triggerKind = "";
            string invNo = "";

            for (int i = 0; i < 8; i++)
            {
                // Same as the analog view but without a filter column; labels come from
                // D_WaveDetailsSetting.GetChStr and rows at or beyond digitalChCount are hidden.
                if (i < digitalChCount)
                {
                    D_ChSetting[i].Visible = true;

                    D_ChDetail[i].GetCHSetting(out lineName, out viewState, out triggerKind, out invNo);

                    D_ChSetting[i].ChName = D_WaveDetailsSetting.GetChStr(i + 1);
                    D_ChSetting[i].LineName = lineName;
                    D_ChSetting[i].ViewState = viewState;
                    D_ChSetting[i].Trigger = triggerKind;
                    D_ChSetting[i].InvNo = invNo;
                    D_ChSetting[i].Enabled = D_ChDetail[i].isVisible();
                }
                else
                {
                    D_ChSetting[i].Visible = false;
                }
            }
        } // viewDigitalChSetting()


        /// <summary>
        /// The checkbox value is read only when SaveRtmInfo runs; nothing happens on the change
        /// itself.
        /// </summary>
        private void checkBox_ExtraCmmand_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void comboBox_SmpTime1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // rtm is still null when the constructor selects the first sampling entry, so that
            // early selection is ignored.
            if (this.rtm == null)
            {
                return;
            }

            // Compares the stored index with the index the new selection would be saved under; any
            // difference sets bStopflg. Example: stored 6 (10ms), user picks 20ms, which maps to
            // 7, so the flag is set.
            if ((this.rtm.m_stRtmWaveInf.nSamplingIndex) !=
                GetSamplingIndex(Convert.ToString(this.comboBox_SmpTime1.SelectedItem)))
            {
                bStopflg = true;
            }
        }

        /// <summary>
        /// Maps a combo label to the same sampling index that SaveRtmInfo stores: 0 to 2 for Time
        /// set 1 to 3, and 3 upward for millisecond labels. Labels other than these, such as a
        /// seconds value or an empty selection, return -1.
        /// </summary>
        private static int GetSamplingIndex(string text)
        {
            switch (text)
            {
                case "Time set 1": return 0;
                case "Time set 2": return 1;
                case "Time set 3": return 2;
                case "1ms": return 3;
                case "2ms": return 4;
                case "5ms": return 5;
                case "10ms": return 6;
                case "20ms": return 7;
                case "50ms": return 9;
                case "100ms": return 10;
                case "200ms": return 11;
                default: return -1;
            }
        }

        private void radioButton_Digital_Nothing_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// その他タブの表示を更新します。
        /// </summary>
        private void Update_EtcTub()
        {
            // サンプリング周期
            if (rtm.m_stRtmWaveInf.nSamplingIndex < 3)
            {
                // Stored indices 0 to 2 are Time set entries. In TBM the only one is Time set 3 at
                // position 0, so index 2 becomes position 0; other modes use the index as the
                // position directly, which matches the HIM list with Time set 1 to 3 at positions
                // 0 to 2.
                if (this.mode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.TBM)
                {
                    comboBox_SmpTime1.SelectedIndex =
                        (rtm.m_stRtmWaveInf.nSamplingIndex - 2);
                }
                else
                {
                    comboBox_SmpTime1.SelectedIndex = rtm.m_stRtmWaveInf.nSamplingIndex;
                }
            }
            else if (rtm.m_stRtmWaveInf.nSamplingIndex == 13)
            {
                // Index 13 holds a whole number of seconds expressed in milliseconds; the first
                // digit plus s is shown, so 1000 displays as 1s, which SaveRtmInfo turns back into
                // 1000.
                comboBox_SmpTime1.Text = rtm.m_stRtmWaveInf.nSamplingTime.ToString().Substring(0, 1) + "s";
            }
            else
            {
                // Other indices show the stored time with ms appended, so 10 becomes 10ms, one of
                // the labels the constructor added.
                comboBox_SmpTime1.Text = rtm.m_stRtmWaveInf.nSamplingTime.ToString() + "ms";
            }

            // Pre-Trig
            this.trackBar_PreTrg.Maximum = this.setting.getRealTimeTraceInfo(3, 3).nNumOfRealMaxPreTrigData - 1;
            // The limit is the (3, 3) pre-trigger count minus one, and the up-down control gets
            // the same maximum so the two stay interchangeable; a count of 500 gives 0 to 499, the
            // designer's default.
            this.numericUpDown_PreTrg.Maximum = this.trackBar_PreTrg.Maximum;
 
            // In TRC_TBACK mode every group on this tab except sampling is disabled and reset to
            // off or zero, and the method returns before the stored trigger, auto-trace and save
            // values are loaded; SaveRtmInfo then writes those reset values.
            if (rtm.Mode == TraceMode.TRC_TBACK)
            {
                this.groupBox_TrgPos.Enabled = false;
                this.groupBox_TrgDetect.Enabled = false;
                this.groupBox_SpecialCommand.Enabled = false;
                this.groupBox_AutoTrace.Enabled = false;
                this.groupBox_AutoSave.Enabled = false;
                this.groupBox_SaveSize.Enabled = false;
                trackBar_PreTrg.Value = 0;
                checkBox_ExtraCmmand.Checked = false;
                checkBox_AutTrace.Checked = false;
                checkBox_AutoSave.Checked = false;
                checkBox_SaveFile.Checked = false;
                return;
            }

            // Pre-Trig
            if (rtm.m_stRtmWaveInf.nNumOfPreTrig > this.trackBar_PreTrg.Maximum)
            {
                // A stored pre-trigger count above the new maximum falls back to 0 rather than
                // being clamped to the maximum.
                trackBar_PreTrg.Value = 0;
            }
            else
            {
                trackBar_PreTrg.Value = rtm.m_stRtmWaveInf.nNumOfPreTrig;
            }

            // トリガ条件
            if (rtm.m_stRtmWaveInf.byTrgCondition == 0)
            {
                radioButton_TrgOr.Checked = true;
            }
            else
            {
                // Any non-zero condition byte shows as AND, matching the 0x01 that SaveRtmInfo
                // writes for it.
                radioButton_TrgAnd.Checked = true;
            }
            // 特別指令
            if (rtm.m_stRtmWaveInf.bExCmdFlg == 0)
            {
                checkBox_ExtraCmmand.Checked = false;
            }
            else
            {
                checkBox_ExtraCmmand.Checked = true;
            }
            // 自動トレース
            if (autoTrace.bAuto == 0)
            {
                checkBox_AutTrace.Checked = false;
            }
            else
            {
                checkBox_AutTrace.Checked = true;
            }
            // 自動トレース 収録日時
            long tempTime = autoTrace.tStartTime;
            // tStartTime counts seconds from the base DateTime built here; that base has an
            // unspecified kind, which ToLocalTime treats as UTC, so the pickers show local time. A
            // value of 3600 shows one hour after the base, shifted into the local zone.
            DateTime aDay = new DateTime(1970, 1, 1);
            DateTime lc = aDay.AddSeconds(tempTime).ToLocalTime();
            // Both pickers get the same value; the date picker shows the date part and the time
            // picker the time part, and OK and SaveRtmInfo recombine them.
            dateTimePicker_Time.Value = lc;
            dateTimePicker_Date.Value = lc;
            //自動トレース 自動保存
            if (autoTrace.bSave == 0)
            {
                checkBox_AutoSave.Checked = false;
            }
            else
            {
                checkBox_AutoSave.Checked = true;
            }
            //自動トレース 保存先ファイル名
            textBox_fileName.Text = autoTrace.szSaveFile;


            // In TRC_MODE the save-size group is disabled and unchecked, and the method returns
            // before the size values are loaded.
            if (this.rtm.Mode == TraceMode.TRC_MODE)
            {
                this.groupBox_SaveSize.Enabled = false;
                checkBox_SaveFile.Checked = false;
                return;
            }

            // 保存容量
            checkBox_SaveFile.Checked = (autoTrace.bSaveSize != 0);
            // The single-file size is not editable and is derived as nNumOfRealMaxData / 8 from
            // settings entry (3, 3), so 4000 gives 500; it must fall within the designer's range
            // of 2 to 10000, or NumericUpDown throws on assignment.
            this.numericUpDown_File1Size.Enabled = false;
            this.numericUpDown_File1Size.Value = this.setting.getRealTimeTraceInfo(3, 3).nNumOfRealMaxData / 8;
            // The total size comes back from the auto-trace record and must lie within 1 to 10000
            // for the same reason.
            this.numericUpDown_FileAllSize.Value = autoTrace.nSaveSizeAll;
            
        } // Update_EtcTub()

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to checkBox_AutTrace in InitializeComponent; the date and time pickers and
            // their labels are usable only while auto trace is checked.
            bool isAuto = checkBox_AutTrace.Checked;
            dateTimePicker_Time_Label.Enabled = isAuto;
            dateTimePicker_Date_Label.Enabled = isAuto;
            dateTimePicker_Time.Enabled = isAuto;
            dateTimePicker_Date.Enabled = isAuto;
        }

        private void checkBox_AutoSave_CheckedChanged(object sender, EventArgs e)
        {
            // The name box, the browse button and both labels follow the auto-save checkbox.
            label149.Enabled = checkBox_AutoSave.Checked;
            textBox_fileName.Enabled = checkBox_AutoSave.Checked;
            button17.Enabled = checkBox_AutoSave.Checked;
            label150.Enabled = checkBox_AutoSave.Checked;
        }

        private void checkBox_SaveFile_CheckedChanged(object sender, EventArgs e)
        {
            // Only the total-size controls follow this checkbox; the single-file size stays
            // disabled as set in Update_EtcTub.
            label204.Enabled = checkBox_SaveFile.Checked;
            label206.Enabled = checkBox_SaveFile.Checked;
            label205.Enabled = checkBox_SaveFile.Checked;
            numericUpDown_FileAllSize.Enabled = checkBox_SaveFile.Checked;
            label207.Enabled = checkBox_SaveFile.Checked;
        }

        private void trackBar_PreTrg_ValueChanged(object sender, EventArgs e)
        {
            // The track bar and the up-down update each other; the exchange stops after one round
            // because neither control raises ValueChanged when given the value it already holds.
            numericUpDown_PreTrg.Value = trackBar_PreTrg.Value;
        }

        private void numericUpDown_PreTrg_ValueChanged(object sender, EventArgs e)
        {
            // The cast to int drops any fraction; the up-down maximum is kept equal to the track
            // bar maximum, so the value stays in range.
            trackBar_PreTrg.Value = (int)numericUpDown_PreTrg.Value;
        }

        #endregion

        #region コードのジェネレートは生成したコードにあてはめるメソッド。コードエディタで内容を変更しないでください。
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_WaveDetailsSetting));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_TargetInv = new System.Windows.Forms.GroupBox();
            this.comboBox_InvName = new System.Windows.Forms.ComboBox();
            this.label_TargetInv = new System.Windows.Forms.Label();
            this.groupBox_SelectCh = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButton_A4 = new System.Windows.Forms.RadioButton();
            this.groupBox_A4_D = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButton_A3 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_A2 = new System.Windows.Forms.RadioButton();
            this.groupBox_A3_D = new System.Windows.Forms.GroupBox();
            this.radioButton_A3_D5 = new System.Windows.Forms.RadioButton();
            this.radioButton_A3_D4 = new System.Windows.Forms.RadioButton();
            this.radioButton_A3_D3 = new System.Windows.Forms.RadioButton();
            this.radioButton_A3_D2 = new System.Windows.Forms.RadioButton();
            this.radioButton_A3_D1 = new System.Windows.Forms.RadioButton();
            this.radioButton_A3_D0 = new System.Windows.Forms.RadioButton();
            this.groupBox_A2_D = new System.Windows.Forms.GroupBox();
            this.radioButton_A2_D6 = new System.Windows.Forms.RadioButton();
            this.radioButton_A2_D5 = new System.Windows.Forms.RadioButton();
            this.radioButton_A2_D4 = new System.Windows.Forms.RadioButton();
            this.radioButton_A2_D3 = new System.Windows.Forms.RadioButton();
            this.radioButton_A2_D2 = new System.Windows.Forms.RadioButton();
            this.radioButton_A2_D1 = new System.Windows.Forms.RadioButton();
            this.radioButton_A2_D0 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_A1 = new System.Windows.Forms.RadioButton();
            this.groupBox_A0 = new System.Windows.Forms.GroupBox();
            this.radioButton_A0 = new System.Windows.Forms.RadioButton();
            this.groupBox_A1_D = new System.Windows.Forms.GroupBox();
            this.radioButton_A1_D7 = new System.Windows.Forms.RadioButton();
            this.radioButton_A1_D6 = new System.Windows.Forms.RadioButton();
            this.radioButton_A1_D5 = new System.Windows.Forms.RadioButton();
            this.radioButton_A1_D4 = new System.Windows.Forms.RadioButton();
            this.radioButton_A1_D3 = new System.Windows.Forms.RadioButton();
            this.radioButton_A1_D2 = new System.Windows.Forms.RadioButton();
            this.radioButton_A1_D1 = new System.Windows.Forms.RadioButton();
            this.radioButton_A1_D0 = new System.Windows.Forms.RadioButton();
            this.groupBox_A0_D = new System.Windows.Forms.GroupBox();
            this.radioButton_A0_D8 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D7 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D6 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D5 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D4 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D3 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D2 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D1 = new System.Windows.Forms.RadioButton();
            this.radioButton_A0_D0 = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControl_Analog = new System.Windows.Forms.TabControl();
            this.tabPage_AnaDummy = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabControl_Digital = new System.Windows.Forms.TabControl();
            this.tabPage_DigiDummy = new System.Windows.Forms.TabPage();
            this.tabPage_AnaConfirm = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.tabPage_DigiConfirm = new System.Windows.Forms.TabPage();
            this.label199 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.groupBox_SaveSize = new System.Windows.Forms.GroupBox();
            this.checkBox_SaveFile = new System.Windows.Forms.CheckBox();
            this.label207 = new System.Windows.Forms.Label();
            this.label206 = new System.Windows.Forms.Label();
            this.numericUpDown_FileAllSize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_File1Size = new System.Windows.Forms.NumericUpDown();
            this.label205 = new System.Windows.Forms.Label();
            this.label204 = new System.Windows.Forms.Label();
            this.groupBox_TrgDetect = new System.Windows.Forms.GroupBox();
            this.radioButton_TrgAnd = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgOr = new System.Windows.Forms.RadioButton();
            this.groupBox_SpecialCommand = new System.Windows.Forms.GroupBox();
            this.checkBox_ExtraCmmand = new System.Windows.Forms.CheckBox();
            this.groupBox_AutoSave = new System.Windows.Forms.GroupBox();
            this.label150 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.textBox_fileName = new System.Windows.Forms.TextBox();
            this.label149 = new System.Windows.Forms.Label();
            this.checkBox_AutoSave = new System.Windows.Forms.CheckBox();
            this.groupBox_AutoTrace = new System.Windows.Forms.GroupBox();
            this.dateTimePicker_Time = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_Date_Label = new System.Windows.Forms.Label();
            this.dateTimePicker_Time_Label = new System.Windows.Forms.Label();
            this.checkBox_AutTrace = new System.Windows.Forms.CheckBox();
            this.groupBox_TrgPos = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_PreTrg = new System.Windows.Forms.NumericUpDown();
            this.trackBar_PreTrg = new System.Windows.Forms.TrackBar();
            this.groupBox_SmpTime = new System.Windows.Forms.GroupBox();
            this.comboBox_SmpTime1 = new System.Windows.Forms.ComboBox();
            this.label_SmpTime1 = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.comboBox33 = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_TargetInv.SuspendLayout();
            this.groupBox_SelectCh.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox_A4_D.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox_A3_D.SuspendLayout();
            this.groupBox_A2_D.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_A0.SuspendLayout();
            this.groupBox_A1_D.SuspendLayout();
            this.groupBox_A0_D.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl_Analog.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl_Digital.SuspendLayout();
            this.tabPage_AnaConfirm.SuspendLayout();
            this.tabPage_DigiConfirm.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox_SaveSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileAllSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_File1Size)).BeginInit();
            this.groupBox_TrgDetect.SuspendLayout();
            this.groupBox_SpecialCommand.SuspendLayout();
            this.groupBox_AutoSave.SuspendLayout();
            this.groupBox_AutoTrace.SuspendLayout();
            this.groupBox_TrgPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreTrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_PreTrg)).BeginInit();
            this.groupBox_SmpTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage_AnaConfirm);
            this.tabControl1.Controls.Add(this.tabPage_DigiConfirm);
            this.tabControl1.Controls.Add(this.tabPage11);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.groupBox_TargetInv);
            this.tabPage1.Controls.Add(this.groupBox_SelectCh);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox_TargetInv
            // 
            this.groupBox_TargetInv.Controls.Add(this.comboBox_InvName);
            this.groupBox_TargetInv.Controls.Add(this.label_TargetInv);
            resources.ApplyResources(this.groupBox_TargetInv, "groupBox_TargetInv");
            this.groupBox_TargetInv.Name = "groupBox_TargetInv";
            this.groupBox_TargetInv.TabStop = false;
            // 
            // comboBox_InvName
            // 
            this.comboBox_InvName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InvName.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_InvName, "comboBox_InvName");
            this.comboBox_InvName.Name = "comboBox_InvName";
            this.comboBox_InvName.SelectedIndexChanged += new System.EventHandler(this.comboBox_InvName_SelectedIndexChanged);
            // 
            // label_TargetInv
            // 
            resources.ApplyResources(this.label_TargetInv, "label_TargetInv");
            this.label_TargetInv.Name = "label_TargetInv";
            // 
            // groupBox_SelectCh
            // 
            this.groupBox_SelectCh.Controls.Add(this.groupBox7);
            this.groupBox_SelectCh.Controls.Add(this.groupBox_A4_D);
            this.groupBox_SelectCh.Controls.Add(this.groupBox5);
            this.groupBox_SelectCh.Controls.Add(this.groupBox3);
            this.groupBox_SelectCh.Controls.Add(this.groupBox_A3_D);
            this.groupBox_SelectCh.Controls.Add(this.groupBox_A2_D);
            this.groupBox_SelectCh.Controls.Add(this.groupBox1);
            this.groupBox_SelectCh.Controls.Add(this.groupBox_A0);
            this.groupBox_SelectCh.Controls.Add(this.groupBox_A1_D);
            this.groupBox_SelectCh.Controls.Add(this.groupBox_A0_D);
            resources.ApplyResources(this.groupBox_SelectCh, "groupBox_SelectCh");
            this.groupBox_SelectCh.Name = "groupBox_SelectCh";
            this.groupBox_SelectCh.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButton_A4);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // radioButton_A4
            // 
            resources.ApplyResources(this.radioButton_A4, "radioButton_A4");
            this.radioButton_A4.Name = "radioButton_A4";
            this.radioButton_A4.UseVisualStyleBackColor = true;
            this.radioButton_A4.CheckedChanged += new System.EventHandler(this.radioButton_A4_CheckedChanged);
            // 
            // groupBox_A4_D
            // 
            this.groupBox_A4_D.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox_A4_D, "groupBox_A4_D");
            this.groupBox_A4_D.Name = "groupBox_A4_D";
            this.groupBox_A4_D.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButton_A3);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // radioButton_A3
            // 
            resources.ApplyResources(this.radioButton_A3, "radioButton_A3");
            this.radioButton_A3.Name = "radioButton_A3";
            this.radioButton_A3.UseVisualStyleBackColor = true;
            this.radioButton_A3.CheckedChanged += new System.EventHandler(this.radioButton_A3_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_A2);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioButton_A2
            // 
            resources.ApplyResources(this.radioButton_A2, "radioButton_A2");
            this.radioButton_A2.Name = "radioButton_A2";
            this.radioButton_A2.UseVisualStyleBackColor = true;
            this.radioButton_A2.CheckedChanged += new System.EventHandler(this.radioButton_A2_CheckedChanged);
            // 
            // groupBox_A3_D
            // 
            this.groupBox_A3_D.Controls.Add(this.radioButton_A3_D5);
            this.groupBox_A3_D.Controls.Add(this.radioButton_A3_D4);
            this.groupBox_A3_D.Controls.Add(this.radioButton_A3_D3);
            this.groupBox_A3_D.Controls.Add(this.radioButton_A3_D2);
            this.groupBox_A3_D.Controls.Add(this.radioButton_A3_D1);
            this.groupBox_A3_D.Controls.Add(this.radioButton_A3_D0);
            resources.ApplyResources(this.groupBox_A3_D, "groupBox_A3_D");
            this.groupBox_A3_D.Name = "groupBox_A3_D";
            this.groupBox_A3_D.TabStop = false;
            // 
            // radioButton_A3_D5
            // 
            resources.ApplyResources(this.radioButton_A3_D5, "radioButton_A3_D5");
            this.radioButton_A3_D5.Name = "radioButton_A3_D5";
            this.radioButton_A3_D5.TabStop = true;
            this.radioButton_A3_D5.UseVisualStyleBackColor = true;
            // 
            // radioButton_A3_D4
            // 
            resources.ApplyResources(this.radioButton_A3_D4, "radioButton_A3_D4");
            this.radioButton_A3_D4.Name = "radioButton_A3_D4";
            this.radioButton_A3_D4.TabStop = true;
            this.radioButton_A3_D4.UseVisualStyleBackColor = true;
            // 
            // radioButton_A3_D3
            // 
            resources.ApplyResources(this.radioButton_A3_D3, "radioButton_A3_D3");
            this.radioButton_A3_D3.Name = "radioButton_A3_D3";
            this.radioButton_A3_D3.TabStop = true;
            this.radioButton_A3_D3.UseVisualStyleBackColor = true;
            // 
            // radioButton_A3_D2
            // 
            resources.ApplyResources(this.radioButton_A3_D2, "radioButton_A3_D2");
            this.radioButton_A3_D2.Name = "radioButton_A3_D2";
            this.radioButton_A3_D2.TabStop = true;
            this.radioButton_A3_D2.UseVisualStyleBackColor = true;
            // 
            // radioButton_A3_D1
            // 
            resources.ApplyResources(this.radioButton_A3_D1, "radioButton_A3_D1");
            this.radioButton_A3_D1.Name = "radioButton_A3_D1";
            this.radioButton_A3_D1.TabStop = true;
            this.radioButton_A3_D1.UseVisualStyleBackColor = true;
            // 
            // radioButton_A3_D0
            // 
            resources.ApplyResources(this.radioButton_A3_D0, "radioButton_A3_D0");
            this.radioButton_A3_D0.Name = "radioButton_A3_D0";
            this.radioButton_A3_D0.TabStop = true;
            this.radioButton_A3_D0.UseVisualStyleBackColor = true;
            // 
            // groupBox_A2_D
            // 
            this.groupBox_A2_D.Controls.Add(this.radioButton_A2_D6);
            this.groupBox_A2_D.Controls.Add(this.radioButton_A2_D5);
            this.groupBox_A2_D.Controls.Add(this.radioButton_A2_D4);
            this.groupBox_A2_D.Controls.Add(this.radioButton_A2_D3);
            this.groupBox_A2_D.Controls.Add(this.radioButton_A2_D2);
            this.groupBox_A2_D.Controls.Add(this.radioButton_A2_D1);
            this.groupBox_A2_D.Controls.Add(this.radioButton_A2_D0);
            resources.ApplyResources(this.groupBox_A2_D, "groupBox_A2_D");
            this.groupBox_A2_D.Name = "groupBox_A2_D";
            this.groupBox_A2_D.TabStop = false;
            // 
            // radioButton_A2_D6
            // 
            resources.ApplyResources(this.radioButton_A2_D6, "radioButton_A2_D6");
            this.radioButton_A2_D6.Name = "radioButton_A2_D6";
            this.radioButton_A2_D6.TabStop = true;
            this.radioButton_A2_D6.UseVisualStyleBackColor = true;
            // 
            // radioButton_A2_D5
            // 
            resources.ApplyResources(this.radioButton_A2_D5, "radioButton_A2_D5");
            this.radioButton_A2_D5.Name = "radioButton_A2_D5";
            this.radioButton_A2_D5.TabStop = true;
            this.radioButton_A2_D5.UseVisualStyleBackColor = true;
            // 
            // radioButton_A2_D4
            // 
            resources.ApplyResources(this.radioButton_A2_D4, "radioButton_A2_D4");
            this.radioButton_A2_D4.Name = "radioButton_A2_D4";
            this.radioButton_A2_D4.TabStop = true;
            this.radioButton_A2_D4.UseVisualStyleBackColor = true;
            // 
            // radioButton_A2_D3
            // 
            resources.ApplyResources(this.radioButton_A2_D3, "radioButton_A2_D3");
            this.radioButton_A2_D3.Name = "radioButton_A2_D3";
            this.radioButton_A2_D3.TabStop = true;
            this.radioButton_A2_D3.UseVisualStyleBackColor = true;
            // 
            // radioButton_A2_D2
            // 
            resources.ApplyResources(this.radioButton_A2_D2, "radioButton_A2_D2");
            this.radioButton_A2_D2.Name = "radioButton_A2_D2";
            this.radioButton_A2_D2.TabStop = true;
            this.radioButton_A2_D2.UseVisualStyleBackColor = true;
            // 
            // radioButton_A2_D1
            // 
            resources.ApplyResources(this.radioButton_A2_D1, "radioButton_A2_D1");
            this.radioButton_A2_D1.Name = "radioButton_A2_D1";
            this.radioButton_A2_D1.TabStop = true;
            this.radioButton_A2_D1.UseVisualStyleBackColor = true;
            // 
            // radioButton_A2_D0
            // 
            resources.ApplyResources(this.radioButton_A2_D0, "radioButton_A2_D0");
            this.radioButton_A2_D0.Name = "radioButton_A2_D0";
            this.radioButton_A2_D0.TabStop = true;
            this.radioButton_A2_D0.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_A1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton_A1
            // 
            resources.ApplyResources(this.radioButton_A1, "radioButton_A1");
            this.radioButton_A1.Name = "radioButton_A1";
            this.radioButton_A1.UseVisualStyleBackColor = true;
            this.radioButton_A1.CheckedChanged += new System.EventHandler(this.radioButton_A1_CheckedChanged);
            // 
            // groupBox_A0
            // 
            this.groupBox_A0.Controls.Add(this.radioButton_A0);
            resources.ApplyResources(this.groupBox_A0, "groupBox_A0");
            this.groupBox_A0.Name = "groupBox_A0";
            this.groupBox_A0.TabStop = false;
            // 
            // radioButton_A0
            // 
            resources.ApplyResources(this.radioButton_A0, "radioButton_A0");
            this.radioButton_A0.Name = "radioButton_A0";
            this.radioButton_A0.UseVisualStyleBackColor = true;
            this.radioButton_A0.CheckedChanged += new System.EventHandler(this.radioButton_A0_CheckedChanged);
            // 
            // groupBox_A1_D
            // 
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D7);
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D6);
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D5);
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D4);
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D3);
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D2);
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D1);
            this.groupBox_A1_D.Controls.Add(this.radioButton_A1_D0);
            resources.ApplyResources(this.groupBox_A1_D, "groupBox_A1_D");
            this.groupBox_A1_D.Name = "groupBox_A1_D";
            this.groupBox_A1_D.TabStop = false;
            // 
            // radioButton_A1_D7
            // 
            resources.ApplyResources(this.radioButton_A1_D7, "radioButton_A1_D7");
            this.radioButton_A1_D7.Name = "radioButton_A1_D7";
            this.radioButton_A1_D7.TabStop = true;
            this.radioButton_A1_D7.UseVisualStyleBackColor = true;
            // 
            // radioButton_A1_D6
            // 
            resources.ApplyResources(this.radioButton_A1_D6, "radioButton_A1_D6");
            this.radioButton_A1_D6.Name = "radioButton_A1_D6";
            this.radioButton_A1_D6.TabStop = true;
            this.radioButton_A1_D6.UseVisualStyleBackColor = true;
            // 
            // radioButton_A1_D5
            // 
            resources.ApplyResources(this.radioButton_A1_D5, "radioButton_A1_D5");
            this.radioButton_A1_D5.Name = "radioButton_A1_D5";
            this.radioButton_A1_D5.TabStop = true;
            this.radioButton_A1_D5.UseVisualStyleBackColor = true;
            // 
            // radioButton_A1_D4
            // 
            resources.ApplyResources(this.radioButton_A1_D4, "radioButton_A1_D4");
            this.radioButton_A1_D4.Name = "radioButton_A1_D4";
            this.radioButton_A1_D4.TabStop = true;
            this.radioButton_A1_D4.UseVisualStyleBackColor = true;
            // 
            // radioButton_A1_D3
            // 
            resources.ApplyResources(this.radioButton_A1_D3, "radioButton_A1_D3");
            this.radioButton_A1_D3.Name = "radioButton_A1_D3";
            this.radioButton_A1_D3.TabStop = true;
            this.radioButton_A1_D3.UseVisualStyleBackColor = true;
            // 
            // radioButton_A1_D2
            // 
            resources.ApplyResources(this.radioButton_A1_D2, "radioButton_A1_D2");
            this.radioButton_A1_D2.Name = "radioButton_A1_D2";
            this.radioButton_A1_D2.TabStop = true;
            this.radioButton_A1_D2.UseVisualStyleBackColor = true;
            // 
            // radioButton_A1_D1
            // 
            resources.ApplyResources(this.radioButton_A1_D1, "radioButton_A1_D1");
            this.radioButton_A1_D1.Name = "radioButton_A1_D1";
            this.radioButton_A1_D1.TabStop = true;
            this.radioButton_A1_D1.UseVisualStyleBackColor = true;
            // 
            // radioButton_A1_D0
            // 
            resources.ApplyResources(this.radioButton_A1_D0, "radioButton_A1_D0");
            this.radioButton_A1_D0.Name = "radioButton_A1_D0";
            this.radioButton_A1_D0.TabStop = true;
            this.radioButton_A1_D0.UseVisualStyleBackColor = true;
            // 
            // groupBox_A0_D
            // 
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D8);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D7);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D6);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D5);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D4);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D3);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D2);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D1);
            this.groupBox_A0_D.Controls.Add(this.radioButton_A0_D0);
            resources.ApplyResources(this.groupBox_A0_D, "groupBox_A0_D");
            this.groupBox_A0_D.Name = "groupBox_A0_D";
            this.groupBox_A0_D.TabStop = false;
            // 
            // radioButton_A0_D8
            // 
            resources.ApplyResources(this.radioButton_A0_D8, "radioButton_A0_D8");
            this.radioButton_A0_D8.Name = "radioButton_A0_D8";
            this.radioButton_A0_D8.TabStop = true;
            this.radioButton_A0_D8.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D7
            // 
            resources.ApplyResources(this.radioButton_A0_D7, "radioButton_A0_D7");
            this.radioButton_A0_D7.Name = "radioButton_A0_D7";
            this.radioButton_A0_D7.TabStop = true;
            this.radioButton_A0_D7.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D6
            // 
            resources.ApplyResources(this.radioButton_A0_D6, "radioButton_A0_D6");
            this.radioButton_A0_D6.Name = "radioButton_A0_D6";
            this.radioButton_A0_D6.TabStop = true;
            this.radioButton_A0_D6.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D5
            // 
            resources.ApplyResources(this.radioButton_A0_D5, "radioButton_A0_D5");
            this.radioButton_A0_D5.Name = "radioButton_A0_D5";
            this.radioButton_A0_D5.TabStop = true;
            this.radioButton_A0_D5.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D4
            // 
            resources.ApplyResources(this.radioButton_A0_D4, "radioButton_A0_D4");
            this.radioButton_A0_D4.Name = "radioButton_A0_D4";
            this.radioButton_A0_D4.TabStop = true;
            this.radioButton_A0_D4.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D3
            // 
            resources.ApplyResources(this.radioButton_A0_D3, "radioButton_A0_D3");
            this.radioButton_A0_D3.Name = "radioButton_A0_D3";
            this.radioButton_A0_D3.TabStop = true;
            this.radioButton_A0_D3.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D2
            // 
            resources.ApplyResources(this.radioButton_A0_D2, "radioButton_A0_D2");
            this.radioButton_A0_D2.Name = "radioButton_A0_D2";
            this.radioButton_A0_D2.TabStop = true;
            this.radioButton_A0_D2.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D1
            // 
            resources.ApplyResources(this.radioButton_A0_D1, "radioButton_A0_D1");
            this.radioButton_A0_D1.Name = "radioButton_A0_D1";
            this.radioButton_A0_D1.TabStop = true;
            this.radioButton_A0_D1.UseVisualStyleBackColor = true;
            // 
            // radioButton_A0_D0
            // 
            resources.ApplyResources(this.radioButton_A0_D0, "radioButton_A0_D0");
            this.radioButton_A0_D0.Name = "radioButton_A0_D0";
            this.radioButton_A0_D0.TabStop = true;
            this.radioButton_A0_D0.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.Controls.Add(this.tabControl_Analog);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabControl_Analog
            // 
            this.tabControl_Analog.Controls.Add(this.tabPage_AnaDummy);
            resources.ApplyResources(this.tabControl_Analog, "tabControl_Analog");
            this.tabControl_Analog.Name = "tabControl_Analog";
            this.tabControl_Analog.SelectedIndex = 0;
            // 
            // tabPage_AnaDummy
            // 
            this.tabPage_AnaDummy.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage_AnaDummy, "tabPage_AnaDummy");
            this.tabPage_AnaDummy.Name = "tabPage_AnaDummy";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage4.Controls.Add(this.tabControl_Digital);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabControl_Digital
            // 
            this.tabControl_Digital.Controls.Add(this.tabPage_DigiDummy);
            resources.ApplyResources(this.tabControl_Digital, "tabControl_Digital");
            this.tabControl_Digital.Name = "tabControl_Digital";
            this.tabControl_Digital.SelectedIndex = 0;
            // 
            // tabPage_DigiDummy
            // 
            this.tabPage_DigiDummy.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage_DigiDummy, "tabPage_DigiDummy");
            this.tabPage_DigiDummy.Name = "tabPage_DigiDummy";
            // 
            // tabPage_AnaConfirm
            // 
            this.tabPage_AnaConfirm.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_AnaConfirm.Controls.Add(this.label1);
            this.tabPage_AnaConfirm.Controls.Add(this.label103);
            this.tabPage_AnaConfirm.Controls.Add(this.label101);
            this.tabPage_AnaConfirm.Controls.Add(this.label99);
            this.tabPage_AnaConfirm.Controls.Add(this.label97);
            resources.ApplyResources(this.tabPage_AnaConfirm, "tabPage_AnaConfirm");
            this.tabPage_AnaConfirm.Name = "tabPage_AnaConfirm";
            this.tabPage_AnaConfirm.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label103
            // 
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            // 
            // label99
            // 
            resources.ApplyResources(this.label99, "label99");
            this.label99.Name = "label99";
            // 
            // label97
            // 
            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";
            // 
            // tabPage_DigiConfirm
            // 
            this.tabPage_DigiConfirm.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_DigiConfirm.Controls.Add(this.label199);
            this.tabPage_DigiConfirm.Controls.Add(this.label200);
            this.tabPage_DigiConfirm.Controls.Add(this.label201);
            this.tabPage_DigiConfirm.Controls.Add(this.label203);
            resources.ApplyResources(this.tabPage_DigiConfirm, "tabPage_DigiConfirm");
            this.tabPage_DigiConfirm.Name = "tabPage_DigiConfirm";
            this.tabPage_DigiConfirm.UseVisualStyleBackColor = true;
            // 
            // label199
            // 
            resources.ApplyResources(this.label199, "label199");
            this.label199.Name = "label199";
            // 
            // label200
            // 
            resources.ApplyResources(this.label200, "label200");
            this.label200.Name = "label200";
            // 
            // label201
            // 
            resources.ApplyResources(this.label201, "label201");
            this.label201.Name = "label201";
            // 
            // label203
            // 
            resources.ApplyResources(this.label203, "label203");
            this.label203.Name = "label203";
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.Transparent;
            this.tabPage11.Controls.Add(this.groupBox_SaveSize);
            this.tabPage11.Controls.Add(this.groupBox_TrgDetect);
            this.tabPage11.Controls.Add(this.groupBox_SpecialCommand);
            this.tabPage11.Controls.Add(this.groupBox_AutoSave);
            this.tabPage11.Controls.Add(this.groupBox_AutoTrace);
            this.tabPage11.Controls.Add(this.groupBox_TrgPos);
            this.tabPage11.Controls.Add(this.groupBox_SmpTime);
            resources.ApplyResources(this.tabPage11, "tabPage11");
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // groupBox_SaveSize
            // 
            this.groupBox_SaveSize.Controls.Add(this.checkBox_SaveFile);
            this.groupBox_SaveSize.Controls.Add(this.label207);
            this.groupBox_SaveSize.Controls.Add(this.label206);
            this.groupBox_SaveSize.Controls.Add(this.numericUpDown_FileAllSize);
            this.groupBox_SaveSize.Controls.Add(this.numericUpDown_File1Size);
            this.groupBox_SaveSize.Controls.Add(this.label205);
            this.groupBox_SaveSize.Controls.Add(this.label204);
            resources.ApplyResources(this.groupBox_SaveSize, "groupBox_SaveSize");
            this.groupBox_SaveSize.Name = "groupBox_SaveSize";
            this.groupBox_SaveSize.TabStop = false;
            // 
            // checkBox_SaveFile
            // 
            resources.ApplyResources(this.checkBox_SaveFile, "checkBox_SaveFile");
            this.checkBox_SaveFile.Checked = true;
            this.checkBox_SaveFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SaveFile.Name = "checkBox_SaveFile";
            this.checkBox_SaveFile.UseVisualStyleBackColor = true;
            this.checkBox_SaveFile.CheckedChanged += new System.EventHandler(this.checkBox_SaveFile_CheckedChanged);
            // 
            // label207
            // 
            resources.ApplyResources(this.label207, "label207");
            this.label207.Name = "label207";
            // 
            // label206
            // 
            resources.ApplyResources(this.label206, "label206");
            this.label206.Name = "label206";
            // 
            // numericUpDown_FileAllSize
            // 
            resources.ApplyResources(this.numericUpDown_FileAllSize, "numericUpDown_FileAllSize");
            this.numericUpDown_FileAllSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_FileAllSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_FileAllSize.Name = "numericUpDown_FileAllSize";
            this.numericUpDown_FileAllSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_File1Size
            // 
            resources.ApplyResources(this.numericUpDown_File1Size, "numericUpDown_File1Size");
            this.numericUpDown_File1Size.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_File1Size.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_File1Size.Name = "numericUpDown_File1Size";
            this.numericUpDown_File1Size.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label205
            // 
            resources.ApplyResources(this.label205, "label205");
            this.label205.Name = "label205";
            // 
            // label204
            // 
            resources.ApplyResources(this.label204, "label204");
            this.label204.Name = "label204";
            // 
            // groupBox_TrgDetect
            // 
            this.groupBox_TrgDetect.Controls.Add(this.radioButton_TrgAnd);
            this.groupBox_TrgDetect.Controls.Add(this.radioButton_TrgOr);
            resources.ApplyResources(this.groupBox_TrgDetect, "groupBox_TrgDetect");
            this.groupBox_TrgDetect.Name = "groupBox_TrgDetect";
            this.groupBox_TrgDetect.TabStop = false;
            // 
            // radioButton_TrgAnd
            // 
            resources.ApplyResources(this.radioButton_TrgAnd, "radioButton_TrgAnd");
            this.radioButton_TrgAnd.Name = "radioButton_TrgAnd";
            this.radioButton_TrgAnd.TabStop = true;
            this.radioButton_TrgAnd.UseVisualStyleBackColor = true;
            // 
            // radioButton_TrgOr
            // 
            resources.ApplyResources(this.radioButton_TrgOr, "radioButton_TrgOr");
            this.radioButton_TrgOr.Name = "radioButton_TrgOr";
            this.radioButton_TrgOr.TabStop = true;
            this.radioButton_TrgOr.UseVisualStyleBackColor = true;
            // 
            // groupBox_SpecialCommand
            // 
            this.groupBox_SpecialCommand.Controls.Add(this.checkBox_ExtraCmmand);
            resources.ApplyResources(this.groupBox_SpecialCommand, "groupBox_SpecialCommand");
            this.groupBox_SpecialCommand.Name = "groupBox_SpecialCommand";
            this.groupBox_SpecialCommand.TabStop = false;
            // 
            // checkBox_ExtraCmmand
            // 
            resources.ApplyResources(this.checkBox_ExtraCmmand, "checkBox_ExtraCmmand");
            this.checkBox_ExtraCmmand.Name = "checkBox_ExtraCmmand";
            this.checkBox_ExtraCmmand.UseVisualStyleBackColor = true;
            this.checkBox_ExtraCmmand.CheckedChanged += new System.EventHandler(this.checkBox_ExtraCmmand_CheckedChanged);
            // 
            // groupBox_AutoSave
            // 
            this.groupBox_AutoSave.Controls.Add(this.label150);
            this.groupBox_AutoSave.Controls.Add(this.button17);
            this.groupBox_AutoSave.Controls.Add(this.textBox_fileName);
            this.groupBox_AutoSave.Controls.Add(this.label149);
            this.groupBox_AutoSave.Controls.Add(this.checkBox_AutoSave);
            resources.ApplyResources(this.groupBox_AutoSave, "groupBox_AutoSave");
            this.groupBox_AutoSave.Name = "groupBox_AutoSave";
            this.groupBox_AutoSave.TabStop = false;
            // 
            // label150
            // 
            resources.ApplyResources(this.label150, "label150");
            this.label150.Name = "label150";
            // 
            // button17
            // 
            resources.ApplyResources(this.button17, "button17");
            this.button17.Name = "button17";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // textBox_fileName
            // 
            resources.ApplyResources(this.textBox_fileName, "textBox_fileName");
            this.textBox_fileName.Name = "textBox_fileName";
            // 
            // label149
            // 
            resources.ApplyResources(this.label149, "label149");
            this.label149.Name = "label149";
            // 
            // checkBox_AutoSave
            // 
            resources.ApplyResources(this.checkBox_AutoSave, "checkBox_AutoSave");
            this.checkBox_AutoSave.Checked = true;
            this.checkBox_AutoSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoSave.Name = "checkBox_AutoSave";
            this.checkBox_AutoSave.UseVisualStyleBackColor = true;
            this.checkBox_AutoSave.CheckedChanged += new System.EventHandler(this.checkBox_AutoSave_CheckedChanged);
            // 
            // groupBox_AutoTrace
            // 
            this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Time);
            this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Date);
            this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Date_Label);
            this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Time_Label);
            this.groupBox_AutoTrace.Controls.Add(this.checkBox_AutTrace);
            resources.ApplyResources(this.groupBox_AutoTrace, "groupBox_AutoTrace");
            this.groupBox_AutoTrace.Name = "groupBox_AutoTrace";
            this.groupBox_AutoTrace.TabStop = false;
            // 
            // dateTimePicker_Time
            // 
            this.dateTimePicker_Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimePicker_Time, "dateTimePicker_Time");
            this.dateTimePicker_Time.Name = "dateTimePicker_Time";
            this.dateTimePicker_Time.ShowUpDown = true;
            // 
            // dateTimePicker_Date
            // 
            this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateTimePicker_Date, "dateTimePicker_Date");
            this.dateTimePicker_Date.Name = "dateTimePicker_Date";
            // 
            // dateTimePicker_Date_Label
            // 
            resources.ApplyResources(this.dateTimePicker_Date_Label, "dateTimePicker_Date_Label");
            this.dateTimePicker_Date_Label.Name = "dateTimePicker_Date_Label";
            // 
            // dateTimePicker_Time_Label
            // 
            resources.ApplyResources(this.dateTimePicker_Time_Label, "dateTimePicker_Time_Label");
            this.dateTimePicker_Time_Label.Name = "dateTimePicker_Time_Label";
            // 
            // checkBox_AutTrace
            // 
            resources.ApplyResources(this.checkBox_AutTrace, "checkBox_AutTrace");
            this.checkBox_AutTrace.Checked = true;
            this.checkBox_AutTrace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutTrace.Name = "checkBox_AutTrace";
            this.checkBox_AutTrace.UseVisualStyleBackColor = true;
            this.checkBox_AutTrace.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox_TrgPos
            // 
            this.groupBox_TrgPos.Controls.Add(this.label2);
            this.groupBox_TrgPos.Controls.Add(this.numericUpDown_PreTrg);
            this.groupBox_TrgPos.Controls.Add(this.trackBar_PreTrg);
            resources.ApplyResources(this.groupBox_TrgPos, "groupBox_TrgPos");
            this.groupBox_TrgPos.Name = "groupBox_TrgPos";
            this.groupBox_TrgPos.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDown_PreTrg
            // 
            resources.ApplyResources(this.numericUpDown_PreTrg, "numericUpDown_PreTrg");
            this.numericUpDown_PreTrg.Maximum = new decimal(new int[] {
            499,
            0,
            0,
            0});
            this.numericUpDown_PreTrg.Name = "numericUpDown_PreTrg";
            this.numericUpDown_PreTrg.ValueChanged += new System.EventHandler(this.numericUpDown_PreTrg_ValueChanged);
            // 
            // trackBar_PreTrg
            // 
            resources.ApplyResources(this.trackBar_PreTrg, "trackBar_PreTrg");
            this.trackBar_PreTrg.Maximum = 499;
            this.trackBar_PreTrg.Name = "trackBar_PreTrg";
            this.trackBar_PreTrg.ValueChanged += new System.EventHandler(this.trackBar_PreTrg_ValueChanged);
            // 
            // groupBox_SmpTime
            // 
            this.groupBox_SmpTime.Controls.Add(this.comboBox_SmpTime1);
            this.groupBox_SmpTime.Controls.Add(this.label_SmpTime1);
            resources.ApplyResources(this.groupBox_SmpTime, "groupBox_SmpTime");
            this.groupBox_SmpTime.Name = "groupBox_SmpTime";
            this.groupBox_SmpTime.TabStop = false;
            // 
            // comboBox_SmpTime1
            // 
            this.comboBox_SmpTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SmpTime1.FormattingEnabled = true;
            this.comboBox_SmpTime1.Items.AddRange(new object[] {
            resources.GetString("comboBox_SmpTime1.Items"),
            resources.GetString("comboBox_SmpTime1.Items1"),
            resources.GetString("comboBox_SmpTime1.Items2"),
            resources.GetString("comboBox_SmpTime1.Items3"),
            resources.GetString("comboBox_SmpTime1.Items4"),
            resources.GetString("comboBox_SmpTime1.Items5"),
            resources.GetString("comboBox_SmpTime1.Items6"),
            resources.GetString("comboBox_SmpTime1.Items7")});
            resources.ApplyResources(this.comboBox_SmpTime1, "comboBox_SmpTime1");
            this.comboBox_SmpTime1.Name = "comboBox_SmpTime1";
            this.comboBox_SmpTime1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SmpTime1_SelectedIndexChanged);
            // 
            // label_SmpTime1
            // 
            resources.ApplyResources(this.label_SmpTime1, "label_SmpTime1");
            this.label_SmpTime1.Name = "label_SmpTime1";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox7, "comboBox7");
            this.comboBox7.Name = "comboBox7";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.Name = "comboBox8";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // comboBox21
            // 
            this.comboBox21.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox21, "comboBox21");
            this.comboBox21.Name = "comboBox21";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // comboBox25
            // 
            this.comboBox25.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox25, "comboBox25");
            this.comboBox25.Name = "comboBox25";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // comboBox29
            // 
            this.comboBox29.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox29, "comboBox29");
            this.comboBox29.Name = "comboBox29";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // comboBox33
            // 
            this.comboBox33.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox33, "comboBox33");
            this.comboBox33.Name = "comboBox33";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // Dialog_WaveDetailsSetting
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_WaveDetailsSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dialog_WaveDetailsSetting_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_TargetInv.ResumeLayout(false);
            this.groupBox_TargetInv.PerformLayout();
            this.groupBox_SelectCh.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox_A4_D.ResumeLayout(false);
            this.groupBox_A4_D.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox_A3_D.ResumeLayout(false);
            this.groupBox_A3_D.PerformLayout();
            this.groupBox_A2_D.ResumeLayout(false);
            this.groupBox_A2_D.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_A0.ResumeLayout(false);
            this.groupBox_A0.PerformLayout();
            this.groupBox_A1_D.ResumeLayout(false);
            this.groupBox_A1_D.PerformLayout();
            this.groupBox_A0_D.ResumeLayout(false);
            this.groupBox_A0_D.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabControl_Analog.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabControl_Digital.ResumeLayout(false);
            this.tabPage_AnaConfirm.ResumeLayout(false);
            this.tabPage_AnaConfirm.PerformLayout();
            this.tabPage_DigiConfirm.ResumeLayout(false);
            this.tabPage_DigiConfirm.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.groupBox_SaveSize.ResumeLayout(false);
            this.groupBox_SaveSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileAllSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_File1Size)).EndInit();
            this.groupBox_TrgDetect.ResumeLayout(false);
            this.groupBox_TrgDetect.PerformLayout();
            this.groupBox_SpecialCommand.ResumeLayout(false);
            this.groupBox_SpecialCommand.PerformLayout();
            this.groupBox_AutoSave.ResumeLayout(false);
            this.groupBox_AutoSave.PerformLayout();
            this.groupBox_AutoTrace.ResumeLayout(false);
            this.groupBox_AutoTrace.PerformLayout();
            this.groupBox_TrgPos.ResumeLayout(false);
            this.groupBox_TrgPos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreTrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_PreTrg)).EndInit();
            this.groupBox_SmpTime.ResumeLayout(false);
            this.groupBox_SmpTime.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// CH構成を元に表示を更新します。
        /// </summary>
        private void Update_CHConstitutionTub()
        {
            // Attaches the digital-count handlers, one per count, to the matching button in every
            // analog group; each call adds another set of subscriptions, and the constructor makes
            // the only call. Groups hold fewer buttons as the analog count grows: A0 up to D8, A1
            // up to D7, A2 up to D6, A3 up to D5 and A4 none, so analog plus digital never exceeds
            // 8.
            radioButton_A0_D0.CheckedChanged += new EventHandler(radioButton_D0_CheckedChanged);
            radioButton_A1_D0.CheckedChanged += new EventHandler(radioButton_D0_CheckedChanged);
            radioButton_A2_D0.CheckedChanged += new EventHandler(radioButton_D0_CheckedChanged);
            radioButton_A3_D0.CheckedChanged += new EventHandler(radioButton_D0_CheckedChanged);
            radioButton_A0_D1.CheckedChanged += new EventHandler(radioButton_D1_CheckedChanged);
            radioButton_A1_D1.CheckedChanged += new EventHandler(radioButton_D1_CheckedChanged);
            radioButton_A2_D1.CheckedChanged += new EventHandler(radioButton_D1_CheckedChanged);
            radioButton_A3_D1.CheckedChanged += new EventHandler(radioButton_D1_CheckedChanged);
            radioButton_A0_D2.CheckedChanged += new EventHandler(radioButton_D2_CheckedChanged);
            radioButton_A1_D2.CheckedChanged += new EventHandler(radioButton_D2_CheckedChanged);
            radioButton_A2_D2.CheckedChanged += new EventHandler(radioButton_D2_CheckedChanged);
            radioButton_A3_D2.CheckedChanged += new EventHandler(radioButton_D2_CheckedChanged);
            radioButton_A0_D3.CheckedChanged += new EventHandler(radioButton_D3_CheckedChanged);
            radioButton_A1_D3.CheckedChanged += new EventHandler(radioButton_D3_CheckedChanged);
            radioButton_A2_D3.CheckedChanged += new EventHandler(radioButton_D3_CheckedChanged);
            radioButton_A3_D3.CheckedChanged += new EventHandler(radioButton_D3_CheckedChanged);
            radioButton_A0_D4.CheckedChanged += new EventHandler(radioButton_D4_CheckedChanged);
            radioButton_A1_D4.CheckedChanged += new EventHandler(radioButton_D4_CheckedChanged);
            radioButton_A2_D4.CheckedChanged += new EventHandler(radioButton_D4_CheckedChanged);
            radioButton_A3_D4.CheckedChanged += new EventHandler(radioButton_D4_CheckedChanged);
            radioButton_A0_D5.CheckedChanged += new EventHandler(radioButton_D5_CheckedChanged);
            radioButton_A1_D5.CheckedChanged += new EventHandler(radioButton_D5_CheckedChanged);
            radioButton_A2_D5.CheckedChanged += new EventHandler(radioButton_D5_CheckedChanged);
            radioButton_A3_D5.CheckedChanged += new EventHandler(radioButton_D5_CheckedChanged);
            radioButton_A0_D6.CheckedChanged += new EventHandler(radioButton_D6_CheckedChanged);
            radioButton_A1_D6.CheckedChanged += new EventHandler(radioButton_D6_CheckedChanged);
            radioButton_A2_D6.CheckedChanged += new EventHandler(radioButton_D6_CheckedChanged);
            radioButton_A0_D7.CheckedChanged += new EventHandler(radioButton_D7_CheckedChanged);
            radioButton_A1_D7.CheckedChanged += new EventHandler(radioButton_D7_CheckedChanged);
            radioButton_A0_D8.CheckedChanged += new EventHandler(radioButton_D8_CheckedChanged);

            #region "ラジオボタン設定"

            // The stored counts are applied by checking radio buttons, whose handlers set
            // analogChCount, digitalChCount and the page states; a digital count of 0 or outside
            // the range of the chosen group selects D0. Example: 1 analog and 3 digital check A1,
            // then A1_D3, leaving A-Ch1 and D-Ch1 to D-Ch3 enabled.
            analogChCount = rtm.m_stRtmWaveInf.nNumOfAnalogCh;
            switch (analogChCount)
            {
                case 0:
                    radioButton_A0.Checked = true;
                    radioButton_A0.Enabled = true;
                    radioButton_A1.Checked = false;
                    radioButton_A1.Enabled = true;
                    radioButton_A2.Checked = false;
                    radioButton_A2.Enabled = true;
                    radioButton_A3.Checked = false;
                    radioButton_A3.Enabled = true;
                    radioButton_A4.Checked = false;
                    radioButton_A4.Enabled = true;
                    // digitalChCount is set directly here and again by the handler of whichever
                    // digital button ends up checked.
                    digitalChCount = rtm.m_stRtmWaveInf.nNumOfDigitalCh;
                    switch (digitalChCount)
                    {
                        case 1:
                            radioButton_A0_D1.Checked = true;
                            break;
                        case 2:
                            radioButton_A0_D2.Checked = true;
                            break;
                        case 3:
                            radioButton_A0_D3.Checked = true;
                            break;
                        case 4:
                            radioButton_A0_D4.Checked = true;
                            break;
                        case 5:
                            radioButton_A0_D5.Checked = true;
                            break;
                        case 6:
                            radioButton_A0_D6.Checked = true;
                            break;
                        case 7:
                            radioButton_A0_D7.Checked = true;
                            break;
                        case 8:
                            radioButton_A0_D8.Checked = true;
                            break;
                        default:
                            radioButton_A0_D0.Checked = true;
                            break;
                    }
                    break;
                case 1:
                    radioButton_A0.Checked = false;
                    radioButton_A0.Enabled = true;
                    radioButton_A1.Checked = true;
                    radioButton_A1.Enabled = true;
                    radioButton_A2.Checked = false;
                    radioButton_A2.Enabled = true;
                    radioButton_A3.Checked = false;
                    radioButton_A3.Enabled = true;
                    radioButton_A4.Checked = false;
                    radioButton_A4.Enabled = true;
                    digitalChCount = rtm.m_stRtmWaveInf.nNumOfDigitalCh;
                    switch (digitalChCount)
                    {
                        case 1:
                            radioButton_A1_D1.Checked = true;
                            break;
                        case 2:
                            radioButton_A1_D2.Checked = true;
                            break;
                        case 3:
                            radioButton_A1_D3.Checked = true;
                            break;
                        case 4:
                            radioButton_A1_D4.Checked = true;
                            break;
                        case 5:
                            radioButton_A1_D5.Checked = true;
                            break;
                        case 6:
                            radioButton_A1_D6.Checked = true;
                            break;
                        case 7:
                            radioButton_A1_D7.Checked = true;
                            break;
                        default:
                            radioButton_A1_D0.Checked = true;
                            break;
                    }
                    break;
                case 2:
                    radioButton_A0.Checked = false;
                    radioButton_A0.Enabled = true;
                    radioButton_A1.Checked = false;
                    radioButton_A1.Enabled = true;
                    radioButton_A2.Checked = true;
                    radioButton_A2.Enabled = true;
                    radioButton_A3.Checked = false;
                    radioButton_A3.Enabled = true;
                    radioButton_A4.Checked = false;
                    radioButton_A4.Enabled = true;
                    digitalChCount = rtm.m_stRtmWaveInf.nNumOfDigitalCh;
                    switch (digitalChCount)
                    {
                        case 1:
                            radioButton_A2_D1.Checked = true;
                            break;
                        case 2:
                            radioButton_A2_D2.Checked = true;
                            break;
                        case 3:
                            radioButton_A2_D3.Checked = true;
                            break;
                        case 4:
                            radioButton_A2_D4.Checked = true;
                            break;
                        case 5:
                            radioButton_A2_D5.Checked = true;
                            break;
                        case 6:
                            radioButton_A2_D6.Checked = true;
                            break;
                        default:
                            radioButton_A2_D0.Checked = true;
                            break;
                    }
                    break;
                case 3:
                    radioButton_A0.Checked = false;
                    radioButton_A0.Enabled = true;
                    radioButton_A1.Checked = false;
                    radioButton_A1.Enabled = true;
                    radioButton_A2.Checked = false;
                    radioButton_A2.Enabled = true;
                    radioButton_A3.Checked = true;
                    radioButton_A3.Enabled = true;
                    radioButton_A4.Checked = false;
                    radioButton_A4.Enabled = true;
                    digitalChCount = rtm.m_stRtmWaveInf.nNumOfDigitalCh;
                    switch (digitalChCount)
                    {
                        case 1:
                            radioButton_A3_D1.Checked = true;
                            break;
                        case 2:
                            radioButton_A3_D2.Checked = true;
                            break;
                        case 3:
                            radioButton_A3_D3.Checked = true;
                            break;
                        case 4:
                            radioButton_A3_D4.Checked = true;
                            break;
                        case 5:
                            radioButton_A3_D5.Checked = true;
                            break;
                        default:
                            radioButton_A3_D0.Checked = true;
                            break;
                    }
                    break;
                // Four analog channels, and any count outside 0 to 3, select A4; the digital count
                // is not read in this branch, since A4 offers no digital options.
                default:
                    radioButton_A0.Checked = false;
                    radioButton_A0.Enabled = true;
                    radioButton_A1.Checked = false;
                    radioButton_A1.Enabled = true;
                    radioButton_A2.Checked = false;
                    radioButton_A2.Enabled = true;
                    radioButton_A3.Checked = false;
                    radioButton_A3.Enabled = true;
                    radioButton_A4.Checked = true;
                    radioButton_A4.Enabled = true;
                    break;
            }

            #endregion

        } // Update_CHConstitutionTub()

        #region その他チャンネル構成

        /// <summary>
        /// All nine digital handlers share one pattern: the uncheck event of the previously checked
        /// button is ignored, and the newly checked button sets digitalChCount to its number and
        /// enables that many digital pages.
        /// </summary>
        private void radioButton_D0_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            // Zero digital channels disables all eight digital pages through
            // ResetDigiChTabSetting.
            digitalChCount = 0;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D1_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 1;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D2_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 2;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D3_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 3;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D4_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 4;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D5_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 5;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D6_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 6;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D7_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 7;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        private void radioButton_D8_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            digitalChCount = 8;
            this.ResetDigiChTabSetting(digitalChCount);
        }

        #endregion

        //---------------------------------------------------
        // D-chグループ
        //---------------------------------------------------

        /// <summary>
        /// A0に対するデジタルチャンネル構成を有効にするかを設定します。
        /// </summary>
        private void A0_DigitalGroupEnabled(bool isEnable)
        {
            // Enabling acts only when the group is currently disabled: it resets the group to D0,
            // which runs the D0 handler and sets the digital count to 0, and then enables the
            // group. Disabling unchecks every button, which changes no count because the handlers
            // ignore unchecks, and disables the group.
            if (isEnable == true)
            {
                if (groupBox_A0_D.Enabled == false)
                {
                    radioButton_A0_D0.Checked = true;
                    radioButton_A0_D1.Checked = false;
                    radioButton_A0_D2.Checked = false;
                    radioButton_A0_D3.Checked = false;
                    radioButton_A0_D4.Checked = false;
                    radioButton_A0_D5.Checked = false;
                    radioButton_A0_D6.Checked = false;
                    radioButton_A0_D7.Checked = false;
                    radioButton_A0_D8.Checked = false;
                    groupBox_A0_D.Enabled = true;
                }
            }
            else
            {
                radioButton_A0_D0.Checked = false;
                radioButton_A0_D1.Checked = false;
                radioButton_A0_D2.Checked = false;
                radioButton_A0_D3.Checked = false;
                radioButton_A0_D4.Checked = false;
                radioButton_A0_D5.Checked = false;
                radioButton_A0_D6.Checked = false;
                radioButton_A0_D7.Checked = false;
                radioButton_A0_D8.Checked = false;
                groupBox_A0_D.Enabled = false;
            }

        } // A0_DigitalGroupEnabled()

        /// <summary>
        /// A1に対するデジタルチャンネル構成を有効にするか設定を行います。
        /// </summary>
        private void A1_DigitalGroupEnabled(bool isEnable)
        {
            // Same behaviour as the A0 group, with buttons D0 to D7.
            if (isEnable == true)
            {
                if (groupBox_A1_D.Enabled == false)
                {
                    radioButton_A1_D0.Checked = true;
                    radioButton_A1_D1.Checked = false;
                    radioButton_A1_D2.Checked = false;
                    radioButton_A1_D3.Checked = false;
                    radioButton_A1_D4.Checked = false;
                    radioButton_A1_D5.Checked = false;
                    radioButton_A1_D6.Checked = false;
                    radioButton_A1_D7.Checked = false;
                    groupBox_A1_D.Enabled = true;
                }
            }
            else
            {
                radioButton_A1_D0.Checked = false;
                radioButton_A1_D1.Checked = false;
                radioButton_A1_D2.Checked = false;
                radioButton_A1_D3.Checked = false;
                radioButton_A1_D4.Checked = false;
                radioButton_A1_D5.Checked = false;
                radioButton_A1_D6.Checked = false;
                radioButton_A1_D7.Checked = false;
                groupBox_A1_D.Enabled = false;
            }
        } // A1_DigitalGroupEnabled)

        /// <summary>
        /// A2に対するデジタルチャンネル構成を有効をするか設定を行います。
        /// </summary>
        private void A2_DigitalGroupEnabled(bool isEnable)
        {
            // Same behaviour as the A0 group, with buttons D0 to D6.
            if (isEnable == true)
            {
                if (groupBox_A2_D.Enabled == false)
                {
                    radioButton_A2_D0.Checked = true;
                    radioButton_A2_D1.Checked = false;
                    radioButton_A2_D2.Checked = false;
                    radioButton_A2_D3.Checked = false;
                    radioButton_A2_D4.Checked = false;
                    radioButton_A2_D5.Checked = false;
                    radioButton_A2_D6.Checked = false;
                    groupBox_A2_D.Enabled = true;
                }
            }
            else
            {
                radioButton_A2_D0.Checked = false;
                radioButton_A2_D1.Checked = false;
                radioButton_A2_D2.Checked = false;
                radioButton_A2_D3.Checked = false;
                radioButton_A2_D4.Checked = false;
                radioButton_A2_D5.Checked = false;
                radioButton_A2_D6.Checked = false;
                groupBox_A2_D.Enabled = false;
            }
        } // A2_DigitalGroupEnabled)

        /// <summary>
        /// A3に対するデジタルチャンネル構成を有効をするか設定を行います。
        /// </summary>
        private void A3_DigitalGroupEnabled(bool isEnable)
        {
            // Same behaviour as the A0 group, with buttons D0 to D5.
            if (isEnable == true)
            {
                if (groupBox_A3_D.Enabled == false)
                {
                    radioButton_A3_D0.Checked = true;
                    radioButton_A3_D1.Checked = false;
                    radioButton_A3_D2.Checked = false;
                    radioButton_A3_D3.Checked = false;
                    radioButton_A3_D4.Checked = false;
                    radioButton_A3_D5.Checked = false;
                    groupBox_A3_D.Enabled = true;
                }
            }
            else
            {
                radioButton_A3_D0.Checked = false;
                radioButton_A3_D1.Checked = false;
                radioButton_A3_D2.Checked = false;
                radioButton_A3_D3.Checked = false;
                radioButton_A3_D4.Checked = false;
                radioButton_A3_D5.Checked = false;
                groupBox_A3_D.Enabled = false;
            }
        } // A3_DigitalGroupEnabled)

        /// <summary>
        /// A4に対するデジタルチャンネル構成を有効をするか設定を行います。
        /// </summary>
        private void A4_DigitalGroupEnabled(bool isEnable)
        {
            // The four-analog group has no digital buttons, so enabling it sets digitalChCount to
            // 0 and disables all digital pages directly.
            if (isEnable == true)
            {
                if (groupBox_A4_D.Enabled == false)
                {
                    groupBox_A4_D.Enabled = true;

                    digitalChCount = 0;
                    this.ResetDigiChTabSetting(digitalChCount);
                }
            }
            else
            {
                groupBox_A4_D.Enabled = false;
            }
        } // A4_DigitalGroupEnabled)

        //---------------------------------------------
        // A-chグループ
        //---------------------------------------------


        private void radioButton_A4_CheckedChanged(object sender, EventArgs e)
        {
            // Each analog radio button sits in its own group box, so Windows Forms does not
            // uncheck the others automatically; the handlers clear them by hand, and the uncheck
            // events this raises return at once.
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            // The other groups are disabled before the chosen one is enabled, so the digital count
            // left in place is the one the chosen group sets: 0 here for A4, or the count from the
            // chosen group's D0.
            analogChCount = 4;
            this.ResetAnaChTabSetting(analogChCount);
            A0_DigitalGroupEnabled(false);
            A1_DigitalGroupEnabled(false);
            A2_DigitalGroupEnabled(false);
            A3_DigitalGroupEnabled(false);
            A4_DigitalGroupEnabled(true);
            radioButton_A3.Checked = false;
            radioButton_A2.Checked = false;
            radioButton_A1.Checked = false;
            radioButton_A0.Checked = false;
        }

        private void radioButton_A3_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            // Same pattern with three analog channels; the enabled group offers up to five digital
            // channels.
            analogChCount = 3;
            this.ResetAnaChTabSetting(analogChCount);
            A0_DigitalGroupEnabled(false);
            A1_DigitalGroupEnabled(false);
            A2_DigitalGroupEnabled(false);
            A3_DigitalGroupEnabled(true);
            A4_DigitalGroupEnabled(false);
            radioButton_A4.Checked = false;
            radioButton_A2.Checked = false;
            radioButton_A1.Checked = false;
            radioButton_A0.Checked = false;
        }

        private void radioButton_A2_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            // Same pattern with two analog channels; up to six digital channels.
            analogChCount = 2;
            this.ResetAnaChTabSetting(analogChCount);
            A0_DigitalGroupEnabled(false);
            A1_DigitalGroupEnabled(false);
            A2_DigitalGroupEnabled(true);
            A3_DigitalGroupEnabled(false);
            A4_DigitalGroupEnabled(false);
            radioButton_A4.Checked = false;
            radioButton_A3.Checked = false;
            radioButton_A1.Checked = false;
            radioButton_A0.Checked = false;
        }

        private void radioButton_A1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            // Same pattern with one analog channel; up to seven digital channels.
            analogChCount = 1;
            this.ResetAnaChTabSetting(analogChCount);
            A0_DigitalGroupEnabled(false);
            A1_DigitalGroupEnabled(true);
            A2_DigitalGroupEnabled(false);
            A3_DigitalGroupEnabled(false);
            A4_DigitalGroupEnabled(false);
            radioButton_A4.Checked = false;
            radioButton_A3.Checked = false;
            radioButton_A2.Checked = false;
            radioButton_A0.Checked = false;
        }

        private void radioButton_A0_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked == false)
            {
                return;
            }

            // No analog channels: all four analog pages are disabled and the enabled group offers
            // up to eight digital channels.
            analogChCount = 0;
            this.ResetAnaChTabSetting(analogChCount);
            A0_DigitalGroupEnabled(true);
            A1_DigitalGroupEnabled(false);
            A2_DigitalGroupEnabled(false);
            A3_DigitalGroupEnabled(false);
            A4_DigitalGroupEnabled(false);
            radioButton_A4.Checked = false;
            radioButton_A3.Checked = false;
            radioButton_A2.Checked = false;
            radioButton_A1.Checked = false;
        }

        /// <summary>
        /// Analog ChTabの有効/無効ｽﾃｰﾀｽを更新します。
        /// </summary>
        /// <param name="analogCh"></param>
        private void ResetAnaChTabSetting(int analogCh)
        {
            // Enables the controls of pages below analogCh and disables the rest, so analogCh 2
            // enables A-Ch1 and A-Ch2 and disables A-Ch3 and A-Ch4. It then re-applies the trigger
            // rule, passing null arguments that OnUpdateAnalogTriggerSetting does not read.
            this.SuspendLayout();
            for (int tabIndex = 0; tabIndex < 4; tabIndex++)
            {
                foreach (System.Windows.Forms.Control c in A_ChTab[tabIndex].Controls)
                {
                    if (tabIndex < analogCh)
                    {
                        c.Enabled = true;
                    }
                    else
                    {
                        c.Enabled = false;
                    }
                }
            }

            OnUpdateAnalogTriggerSetting(null, null);
            this.ResumeLayout();
        } // ResetAnaChTabSetting()

        /// <summary>
        /// Digital ChTabの有効/無効ｽﾃｰﾀｽを更新します。
        /// </summary>
        /// <param name="digitalCh"></param>
        private void ResetDigiChTabSetting(int digitalCh)
        {
            // Same for the eight digital pages: pages at index digitalCh and above are disabled,
            // so 0 disables all of them.
            this.SuspendLayout();
            for (int tabIndex = 0; tabIndex < 8; tabIndex++)
            {
                foreach (System.Windows.Forms.Control c in D_ChTab[tabIndex].Controls)
                {
                    if (tabIndex < digitalCh)
                    {
                        // 有効
                        c.Enabled = true;
                    }
                    else
                    {
                        // 無効
                        c.Enabled = false;
                    }
                }
            }

        // デジタルチャンネルの収録条件をすべて「無視」にすると
        // トレースファイルのデジタル情報のトリガ状態がクリアされる問題への対応
            OnUpdateDigitalTriggerSetting(null, null);
            this.ResumeLayout();
        } // ResetDigiChTabSetting()

        /// <summary>
        /// 対象インバータが変更された時に各CHへ反映します。
        /// </summary>
        private void comboBox_InvName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The inverter index chosen in the combo is pushed to all twelve channel pages, so
            // every channel follows the same inverter.
            for (int i = 0; i < 4; i++)
            {
                A_ChDetail[i].SetInvIndex(comboBox_InvName.SelectedIndex);
            }
            for (int i = 0; i < 8; i++)
            {
                D_ChDetail[i].SetInvIndex(comboBox_InvName.SelectedIndex);
            }
        }


        private void button17_Click(object sender, EventArgs e)
        {
            // Filter entries are description|pattern pairs: the mode's trace file type comes
            // first, then a CSV entry whose description starts with the mode's name. For HIM that
            // is the HT1 description with *.HT1, then the historical-trace name plus the CSV
            // description with *.CSV.
            SaveFileDialog dlg = new SaveFileDialog();

            string fileFilter = "";
            switch (mode)
            {
                case ALRIRIO.RealTimeTraceForm.TRACE_MODE.RTM:
                    dlg.Filter = ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_RTX_File + "|*.RT1";
                    fileFilter = ALRIRIO.Properties.Resources.Str_RealTimeTrace;
                    break;

                case ALRIRIO.RealTimeTraceForm.TRACE_MODE.HIM:
                    dlg.Filter = ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_HTX_File + "|*.HT1";
                    fileFilter = ALRIRIO.Properties.Resources.Str_HistoricalTrace;
                    break;

                case ALRIRIO.RealTimeTraceForm.TRACE_MODE.TBM:
                    dlg.Filter = ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_TBX_File + "|*.TB1";
                    fileFilter = ALRIRIO.Properties.Resources.Str_Traceback;
                    break;
            }

            dlg.Filter += "|" + fileFilter + ALRIRIO.Properties.Resources.SaveDlg_Filter_RealTimeTrace_CSV_File + "|*.CSV";

            // The dialog opens on the current name; only an OK result replaces the text box, and
            // SaveRtmInfo later decides whether an extension is appended.
            dlg.FileName = textBox_fileName.Text;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {

                textBox_fileName.Text = dlg.FileName;
            }

            // The dialog is disposed on both paths once its result has been read.
            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// 指定したコンポーネントを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container on explicit disposal; the run-time channel pages and
            // rows are released earlier, by FinalizeForm on FormClosed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
	}
}
