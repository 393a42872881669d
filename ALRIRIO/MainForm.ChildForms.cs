/*
 * Opens, finds and activates the MDI child windows (real-time, historical and traceback trace,
 * drive monitor, function code, schedule and customizable logic) and sends menu commands such as
 * save-as, print, export and close to whichever child is active, picked by its runtime type. Most
 * creators scan MdiChildren by type name first, so they can reuse an existing window, refuse while
 * a trace is running, or cap the number of windows. A new child gets an Activated handler that
 * switches the menus before it is given MdiParent and shown. The fields nType and dataComm are
 * reloaded from DLL_API before connection-dependent work, and the background connection check is
 * paused around the modal settings dialogs. The shared toolbox m_toolBox and the toolbar state are
 * rebuilt from the active customizable logic form by updateCustomizableLogicUIMask.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Resources;

using ALRIRIO.FormSource.ConnectionForm;
using ALRIRIO.FormSource.MainForm.SettingFile;
using System.Diagnostics;

namespace ALRIRIO
{
    public partial class MainForm : Form
    {
        //************************************************************
        //　リアルタイムトレース・ヒストリカルトレース作成処理
        //************************************************************
        public bool RealTimeTraceForm_Making(String filePath, RealTimeTraceForm.TRACE_MODE mode)
        {
            // At most one trace window is handled here: after the scan below, RealForm holds the
            // existing trace child whose mode matches, or stays null so a new window is built.
            RealTimeTraceForm RealForm = null;

            Cursor.Current = Cursors.WaitCursor;

            // The dialog is set up from the current connection type but is not shown in this
            // method. Its use here is that an exception from GetConnectionInverterList ends the
            // method with false before any trace window is touched.
            AlmeTo.Dialog_FileOrAmp frm = null;

            #region トレースアンプ選択機能追加
            // nType and dataComm are shared fields, reloaded here so that IsTPConnect reflects the
            // current connection setting and not an earlier one.
            nType = DLL_API.getType();
            dataComm = DLL_API.getSetting(nType);

            if (dataComm.IsTPConnect())
            {
                frm = new AlmeTo.Dialog_FileOrAmp(AlmeTo.Dialog_FileOrAmp.AmpOrTouch.Touch);
            }
            else
            {
                frm = new AlmeTo.Dialog_FileOrAmp(AlmeTo.Dialog_FileOrAmp.AmpOrTouch.Amp);
            }
            #endregion

            frm.StartPosition = FormStartPosition.CenterParent;
            try
            {
                // Any exception from the inverter list query goes to the bare catch, so every
                // failure is reported as "no target inverter".
                String[] inverterList = API.GetConnectionInverterList();
                frm.SetTargetInverterList(inverterList);
            }
            catch
            {
                // 一台も見えない場合は、例外メッセージを表示して終了します。
                Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
                return false;
            }

            // Only the first RealTimeTraceForm found decides the outcome. The same mode activates
            // it; a different mode refuses. Example: a real-time (RTM) window is open and
            // traceback (TBM) is requested, so WarnMsg_TraceNotOpen is shown and false is
            // returned.
            foreach (Form inFrm in this.MdiChildren)
            {
                if (inFrm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealForm = (RealTimeTraceForm)inFrm;
                    if (RealForm.TraceMode == mode)
                    {
                        inFrm.Activate();
                        break;
                    }
                    RealForm = null;
                    Common.dispWarning(Properties.Resources.WarnMsg_TraceNotOpen);
                    return false;
                }
            }

            // An existing window is reused. With an empty filePath it is only reactivated and true
            // is returned; otherwise the file is loaded into it, and a load failure shows the
            // trace-running warning.
            if (RealForm != null)
            {
                if ((filePath != "") &&
                    (RealForm.TraceOpenFile(filePath) == false))
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                    return false;
                }
            }
            else
            {
                // The Activated handler is picked by mode so the menu bar matches the kind of
                // trace. A mode not listed in the switch gets no handler.
                RealForm = new RealTimeTraceForm(mode);
                switch (mode)
                {
                    case RealTimeTraceForm.TRACE_MODE.RTM: // RealTime
                        RealForm.Activated += new EventHandler(ChangeMenu_RealTimeTraceFormActive);
                        break;
                    case RealTimeTraceForm.TRACE_MODE.HIM: // Historical
                        RealForm.Activated += new EventHandler(ChangeMenu_HistoricalTraceFormActive);
                        break;
                    case RealTimeTraceForm.TRACE_MODE.TBM: // TraceBack
                        RealForm.Activated += new EventHandler(ChangeMenu_TraceBackFormActive);
                        break;
                }
                RealForm.Activate();

                // If the file cannot be opened, the new window is still attached and shown, empty,
                // but false tells the caller that the load failed.
                if ((filePath != "") &&
                    (RealForm.TraceOpenFile(filePath) == false)) 
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
                    RealForm.MdiParent = (Form)this;
                    RealForm.Show();

                    return false;
                }
                RealForm.MdiParent = (Form)this;
                RealForm.Show();
            }

            // True means a trace window of the requested mode is now shown or active, with the
            // file loaded if one was given.
            return true;
        }
        //************************************************************
        //　インバータモニタフォーム作成処理
        //************************************************************
        public bool DriveMonitorForm_Making()
        {
            // mustContinue stays false and serves only as the return value of the early exits.
            bool mustContinue = false;
            // CheckRealTimeTrace shows its own warning, so this exit adds no message.
            if (CheckRealTimeTrace())
            {
                //トレース中は開けない
                return mustContinue;
            }
            FormSource.DriveMonitor.DriveMonitorForm frm = null;

            Cursor.Current = Cursors.WaitCursor;

            // frm is cleared after each non-matching child and kept only when the loop breaks on a
            // match, so after the loop it is non-null only if a drive monitor is already open.
            foreach (Form inFrm in this.MdiChildren)
            {
                if (inFrm.GetType().FullName == "ALRIRIO.FormSource.DriveMonitor.DriveMonitorForm")
                {
                    frm = (FormSource.DriveMonitor.DriveMonitorForm)inFrm;
                    inFrm.Activate();
                    break;
                }
                frm = null;
            }

            // A new monitor is created only when none exists. If another MDI form holds inverter
            // access, false is returned here with no message.
            if (frm == null)
            {
                // 他のMDIフォームがインバータのアクセスを開始していたらもう開始できない。
                if (CustomizableLogicFunc.IsAnyFormsInverterAccessOK() == false)
                {
                    return mustContinue;
                }
                frm = new FormSource.DriveMonitor.DriveMonitorForm();
                frm.MdiParent = this;
                frm.Activate();
                frm.Activated += new EventHandler(ChangeMenu_DriveMonitorFormActive);
                frm.Show();
            }

            // True covers both reactivating an existing monitor and creating a new one.
            return true;
        }

        //************************************************************
        //　基本機能設定フォーム作成処理
        //************************************************************
        public bool FuncCodeForm_Making_Inv_OpenFile(String filePath)
        {
            // bJanudge1 becomes true only on the InitForm success path (code 0). Every other code
            // disposes the form and returns false.
            bool bJanudge1 = false;
            String[] strSplitArray;

            Byte bOldVer = 61;
            Byte[] btOldVer = new Byte[500];

            btOldVer[0] = bOldVer;

            #region トレースアンプ選択機能追加
            // As in the trace creator, the dialog serves only to fail early with a warning when
            // the connected inverter list cannot be read.
            AlmeTo.Dialog_FileOrAmp frm = null;
            nType = DLL_API.getType();
            dataComm = DLL_API.getSetting(nType);

            if (dataComm.IsTPConnect())
            {
                frm = new AlmeTo.Dialog_FileOrAmp(AlmeTo.Dialog_FileOrAmp.AmpOrTouch.Touch);
            }
            else
            {
                frm = new AlmeTo.Dialog_FileOrAmp(AlmeTo.Dialog_FileOrAmp.AmpOrTouch.Amp);
            }
            #endregion

            frm.StartPosition = FormStartPosition.CenterParent;
            try
            {
                String[] inverterList = API.GetConnectionInverterList();
                frm.SetTargetInverterList(inverterList);
            }
            catch
            {
                // 一台も見えない場合は、例外メッセージを表示して終了します。
                Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
                return false;
            }


            // The window name is the segment after the last backslash. Example: a path ending in
            // "\\dir\\a.dat" gives "a.dat", and a path with no backslash is used whole. Forward
            // slashes are not split on.
            strSplitArray = filePath.Split('\\');

            String strFName = strSplitArray[strSplitArray.Length - 1];

            FuncCodeForm funcFrm = new FuncCodeForm();
            funcFrm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
            funcFrm.FormName = strFName;
            funcFrm.SaveFilePath = filePath;
            // A form opened from a file is tied to amplifier number 0.
            funcFrm.NAmpNo = 0;

            // InitForm(1) returns a status: 0 means the form is ready to load the file, 1 means a
            // wrong file format, 3 means the file cannot be opened, and any other value is
            // reported like a format mismatch.
            int iRet = funcFrm.InitForm(1);
            switch (iRet)
            {
                case 0:
                    //　ファイルを読み込む前提で初期化を行う。

                    funcFrm.SaveFilePath = filePath;
                    strSplitArray = filePath.Split('\\');
                    // IsSaveFile is cleared and FuncCodeName is set to the same last path segment
                    // as FormName before the form joins the MDI area.
                    funcFrm.IsSaveFile = false;
                    funcFrm.FuncCodeName = strSplitArray[strSplitArray.Length - 1];

                    funcFrm.MdiParent = (Form)this;
                    funcFrm.Show();
                    bJanudge1 = true;
                   
                    break;

                //ファイルの形式が違う
                case 1:
                    // A failed form is disposed before the warning so that no hidden,
                    // half-initialized child is left.
                    funcFrm.Dispose();
                    Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
                    break;
                //ファイルが開けない
                case 3:
                    funcFrm.Dispose();
                    Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
                    break;
                default:
                    funcFrm.Dispose();
                    Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
                    break;
            }
            return bJanudge1;
        }

        //************************************************************
        //　MDIアクティブ変更メッセージの送信
        //************************************************************
        public void ChangeMDIActiveFomeEvent()
        {
            // OnMdiChildActivate is raised directly with empty arguments. MdiChildActivate
            // handlers then run again, for example to refresh menus, without any real change of
            // the active child.
            EventArgs ea = new EventArgs();
            this.OnMdiChildActivate(ea);
        }
        /// <summary>
        /// 形態選択
        /// </summary>
        private void MenuConnect_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same path as openConnectionDialog, with its running-trace guard and the
            // pause of the connection check.
            openConnectionDialog();
        }

        /// <summary>
        /// 接続設定
        /// </summary>
        public void openConnectionDialog()
        {
            // The connection setting is reloaded so that the dialog opens with the current
            // touch-panel or amplifier mode.
            nType = DLL_API.getType();
            dataComm = DLL_API.getSetting(nType);

            // btnConnect stays true only when every open child is an EasyMenuForm,
            // CommunicationForm or FuncCodeForm. Example: one open DriveMonitorForm turns it
            // false. A running trace in any RealTimeTraceForm cancels the whole dialog with a
            // warning.
            bool btnConnect = true;
            foreach (Form frm in this.MdiChildren)
            {
                if ((frm.GetType().FullName != "ALRIRIO.EasyMenuForm") &&
                    (frm.GetType().FullName != "ALRIRIO.CommunicationForm")&&
                    (frm.GetType().FullName != "ALRIRIO.FuncCodeForm"))
                {
                    btnConnect = false;
                }

                if (frm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealTimeTraceForm realForm = (RealTimeTraceForm)frm;
                    if (realForm.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return;
                    }
                }
            }

            // A visible trial-run panel also disables the connect button in the dialog.
            if (trialRunMainControl.Visible || trialRunTerminalControl.Visible)
            {
                btnConnect = false;
            }
            using (var frm = new FormSource.ConnectionForm.ConnectionForm(dataComm.IsTPConnect(), btnConnect))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The background connection check is stopped for the whole modal session and
                // restarted afterwards, so polling and the dialog's own connection changes do not
                // overlap. The using block disposes the dialog.
                StopConnectionCheck();
                frm.ShowDialog();
                StartConnectionCheck();
            }
        }
        /// <summary>
        /// 通信設定
        /// </summary>
        public unsafe void openCommunicationDialog()
        {
            // Uses the same btnConnect rule and running-trace guard as openConnectionDialog. The
            // method is unsafe only because it passes the address of a local flag to the native
            // API.
            bool btnConnect = true;
            foreach (Form frm in this.MdiChildren)
            {
                if ((frm.GetType().FullName != "ALRIRIO.EasyMenuForm") &&
                    (frm.GetType().FullName != "ALRIRIO.CommunicationForm") &&
                    (frm.GetType().FullName != "ALRIRIO.FuncCodeForm"))
                {
                    btnConnect = false;
                }

                if (frm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealTimeTraceForm realForm = (RealTimeTraceForm)frm;
                    if (realForm.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return;
                    }
                }
            }

            if (trialRunMainControl.Visible || trialRunTerminalControl.Visible)
            {
                btnConnect = false;
            }

            using (var frm = new CommunicationForm(btnConnect))
            {
                // Owner is set so that the dialog is tied to the main window as well as centered
                // on it.
                frm.Owner = this;
                frm.StartPosition = FormStartPosition.CenterParent;
                StopConnectionCheck();
                frm.ShowDialog();
                StartConnectionCheck();

                #region メニューへのチェック反映処理を追加
                // After the dialog closes, the native side writes the connection-check flag
                // through the pointer, and the toolbar button is made to mirror it.
                bool connectCheck = false;
                API.Loader_Com_ConectCheckGet(&connectCheck);
                ConnectedCheck_ToolStripButton.Checked = connectCheck;
                #endregion
            }
        }

        /// <summary>
        /// スケジュール
        /// </summary>
        public void ScheduleForm_Making()
        {
            // Returns without a message of its own; CheckRealTimeTrace has already warned.
            if (CheckRealTimeTrace())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            ScheduleForm frm;
            int count = 0;
            foreach (Form inFrm in this.MdiChildren)
            {
                if (inFrm.GetType().FullName == "ALRIRIO.BlockDiagramForm")
                {
                    break;
                }


                if (inFrm.GetType().FullName == "ALRIRIO.ScheduleForm")
                {
                    count++;
                }
                else
                {
                    frm = null;
                }
            }

            // A new ScheduleForm is created on every call, whether or not another schedule window
            // is already open.
            frm = new ScheduleForm();
            frm.MdiParent = this;
            frm.Activate();
            frm.Show();
        }

        public bool ScheduleForm_IsCorrect(String fileName)
        {
            // A temporary ScheduleForm is built only to run readCSV, and its result is returned.
            // The form is never attached to the MDI area or shown.
            ScheduleForm frm = new ScheduleForm();
            return frm.readCSV(fileName);
        }

        public bool ScheduleForm_Making(String fileName)
        {
            // Unlike the other overload, this one does not check for a running trace before
            // opening.
            Cursor.Current = Cursors.WaitCursor;

            ScheduleForm frm;
            int count = 0;
            foreach (Form inFrm in this.MdiChildren)
            {
                if (inFrm.GetType().FullName == "ALRIRIO.BlockDiagramForm")
                {
                    break;
                }


                if (inFrm.GetType().FullName == "ALRIRIO.ScheduleForm")
                {
                    count++;
                }
                else
                {
                    frm = null;
                }
            }

            frm = new ScheduleForm();
            frm.MdiParent = this;
            // The form is shown even when readCSV fails; the caller learns of the failure only
            // from the returned value.
            bool isSuccess = frm.readCSV(fileName);
            frm.Activate();
            frm.Show();

            return isSuccess;
        }


        private void Edit_ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // Export and Exist are hidden again each time the Edit menu opens. They reappear only
            // when the active child is a FuncCodeForm and one of its two isDecodeSecretCode checks
            // passes.
            Export_ToolStripMenuItem.Visible = false;
            Exist_ToolStripMenuItem.Visible = false;
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm funcFrm = (FuncCodeForm)ActiveMdiChild;
                if (funcFrm.isDecodeSecretCode1() || funcFrm.isDecodeSecretCode2())
                {
                    Export_ToolStripMenuItem.Visible = true;
                    Exist_ToolStripMenuItem.Visible = true;
                }
            }
        }

        private void Export_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing unless the active child is exactly a FuncCodeForm.
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm funcFrm = (FuncCodeForm)ActiveMdiChild;
                funcFrm.ExportDefineFile();
            }
        }

        private bool IsActive_FuncCodeForm()
        {
            // The comparison uses GetType against typeof, so the exact runtime type is required; a
            // subclass of FuncCodeForm would not count as active.
            if (ActiveMdiChild == null)
            {
                return false;
            }

            if (ActiveMdiChild.GetType() != typeof(FuncCodeForm))
            {
                return false;

            }
            return true;
        }
        private bool IsActive_RealTimeTrace()
        {
            // Same exact-type rule as IsActive_FuncCodeForm, applied to RealTimeTraceForm.
            if (ActiveMdiChild == null)
            {
                return false;
            }

            if (ActiveMdiChild.GetType() != typeof(RealTimeTraceForm))
            {
                return false;

            }
            return true;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // タイマーで呼ばれる関数の終了を待つ。まずスレッドを終わらせ（ループの終わりにしか判定が入ってないので、スリープを解除して終わってもらう）
            threadConnectionCheck.Interrupt();
            // スレッドの終了を待つ。
            threadConnectionCheck.Join();
            // 使わなくなったスレッドをnullにすることでガベージコレクタに回収してもらえるようにする
            threadConnectionCheck = null;
            // タイマーを止めて いるうちにそのタイマーは終了してくれるので、タイマーの終了は待たなくても大丈夫。
            lock (m_cComLock)
            {
                // The timers are stopped while holding m_cComLock, so Stop never runs while
                // another holder of that lock is in the middle of communication. This happens only
                // after the connection-check thread has already been joined.
                timerOnline.Stop();
                timerAlarm.Stop();
            }

            // The main form is disposed explicitly as the last step of closing.
            Dispose();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The opening dialog's topmost flag is cleared once the main window is first shown, so
            // the main window is not kept behind it.
            AlmeTo.Dialog_Opening.SetTopMost(false);

            if (CustomizableLogicIni.STARTUP.IsStartUp)
            {
                //ロジック手計算機能 起動時「新規作成」
                CustomizableLogicForm_Making();
            }
        }

        //*************************************************
        // Trace Back menu item click call function
        //*************************************************
        private void TraceBack_ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The empty path opens or reactivates a traceback window without loading any file.
            RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.TBM);
        }

        private void Exist_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm funcFrm = (FuncCodeForm)ActiveMdiChild;
                funcFrm.ExistCodeRead();
            }
        }

        public bool CheckOpenForm_Conection()
        {
            // True as soon as any schedule, customizable logic or drive monitor window is open,
            // and false when none of these three is among the MDI children.
            foreach (Form inFrm in this.MdiChildren)
            {
                if ((inFrm.GetType().FullName == "ALRIRIO.ScheduleForm") ||
                    (inFrm.GetType().FullName == "ALRIRIO.CustomizableLogicForm") ||
                    (inFrm.GetType().FullName == "ALRIRIO.FormSource.DriveMonitor.DriveMonitorForm"))
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckRealTimeTrace()
        {
            // Returns true, after showing the trace-running warning, at the first trace window
            // whose trace is running. Callers treat true as a reason to abort.
            foreach (Form inFrm in this.MdiChildren)
            {
                if (inFrm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealTimeTraceForm RealForm = (RealTimeTraceForm)inFrm;
                    if (RealForm.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return true;
                    }
                }
            }
            return false;
        }

        #region ロジック手計算機
        //************************************
        // Customizable logic
        //************************************
        private WeifenLuo.WinFormsUI.Docking.IDockContent GetDockContentFromPersistString(string persistString)
        {
            // Used when the dock layout is restored. Only the persist string "CstmLogicToolBox"
            // maps to the shared m_toolBox; any other string returns null, so no content is
            // supplied for it.
            if (persistString == "CstmLogicToolBox")
            {
                return m_toolBox;
            }

            return null;
        }

        private bool CustomizableLogicForm_Making(String strFilePath, bool bMakingDefault)
        {
            // A non-empty path opens that file, and bMakingDefault is used only by the
            // new-document branch. Either way the form must report IsFunctionCodeCollectionReaded,
            // because it reads values from the inverter while it is built. If not, it is disposed
            // and the call fails.
            bool bSucceeded = false;

            Cursor.Current = Cursors.WaitCursor;

            CustomizableLogicForm frm = null;
            if (!string.IsNullOrEmpty(strFilePath))
            {
                // ファイルからつくるかえ。
                frm = new CustomizableLogicForm(false, null);
                bSucceeded = frm.Open(strFilePath);
            }
            else
            {
                // 新規作成
                bSucceeded = CustomizableLogicForm_MakingNew(bMakingDefault, out frm);
            }

            // フォームを作った際にインバータから値を読んで作るのでそこで
            // エラーおきてないか一応調べる。
            if (frm != null && !frm.IsFunctionCodeCollectionReaded)
            {
                frm.Dispose();
                frm = null;
                bSucceeded = false;
            }

            // Only on success is the form attached as an MDI child, wired to the menu-switch and
            // UI-mask events, and the shared toolbox shown in dockPanel.
            if (bSucceeded && frm != null)
            {
                frm.MdiParent = this;
                frm.Activated += new EventHandler(ChangeMenu_CustomizedLogicFormActive);
                frm.UIMaskChange += new CustomizableLogicForm.UIMaskChangeEventHandler(CustomizableLogicForm_UIMaskChanged);
                frm.Activate();
                frm.Show();

                // ツールボックスは、1回だけ表示する。
                m_toolBox.Show(dockPanel);
            }

            // ツールボックスの表示状態メニュー更新
            updateCustomizableLogicUIMask();

            return bSucceeded;
        }

        private bool CustomizableLogicForm_MakingNew(bool bMakingDefault, out CustomizableLogicForm form)
        {
            // If bMakingDefault is true, the startup inverter settings are copied without asking.
            // Otherwise the selection dialog must return OK, and cancelling leaves form null and
            // returns false.
            bool bSucceeded = false;
            form = null;

            // インバータの情報を得る。
            CustomizableLogicInverterInfo inverterInfo = new CustomizableLogicInverterInfo();
            if (bMakingDefault)
            {
                // 白紙で、で初期化した。
                inverterInfo.CopyFrom(CustomizableLogicIni.STARTUP.Inverter);
                bSucceeded = true;
            }
            else
            {
                using (var dlg = new CustomizableLogicInverterSelectDialog())
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        inverterInfo.CopyFrom(dlg.InverterInfo);
                        bSucceeded = true;
                    }
                }
            }

            if (bSucceeded)
            {
                // The form is built only after inverterInfo has been filled, from the startup
                // settings or from the dialog.
                form = new CustomizableLogicForm(true, inverterInfo);
            }
            return bSucceeded;
        }

        public bool CustomizableLogicForm_Making_Startup()
        {
            // An empty path with the default flag creates a blank document from the startup
            // inverter settings, without showing any dialog.
            return CustomizableLogicForm_Making(string.Empty, true);
        }

        public bool CustomizableLogicForm_Making()
        {
            // The startup dialog decides the route: CreateNew asks for an inverter, while ReadFile
            // opens the chosen file. Cancelling, or any other mode, returns false.
            bool bSucceeded = false;

            using (var dlg = new CustomizableLogicStartupDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    switch (dlg.SelectedMode)
                    {
                        case CustomizableLogicStartupDialog.Modes.CreateNew:
                            {
                                // 新規作成
                                bSucceeded = CustomizableLogicForm_Making(string.Empty, false);
                            }
                            break;

                        case CustomizableLogicStartupDialog.Modes.ReadFile:
                            {
                                // ファイル作成（としてはデフォルトで作る）
                                bSucceeded = CustomizableLogicForm_Making(dlg.SelectedFilePath, true);
                            }
                            break;
                    }
                }
            }

            return bSucceeded;
        }

        private bool IsOpen_CustomizableLogicForm()
        {
            // Uses the is operator, so subclasses of CustomizableLogicForm count here, unlike the
            // exact-type checks used for the other kinds of form.
            foreach (Form frm in this.MdiChildren)
            {
                if (frm is CustomizableLogicForm)
                {
                    return true;
                }
            }

            return false;
        }

        private CustomizableLogicForm GetActivateCustomizableLogicForm()
        {
            // Returns the active child as a CustomizableLogicForm, or null when no child is active
            // or the active child is of another kind.
            if (ActiveMdiChild != null && ActiveMdiChild is CustomizableLogicForm)
            {
                return ActiveMdiChild as CustomizableLogicForm;
            }
            else
            {
                return null;
            }
        }

        private bool IsActive_CustomizableLogicForm()
        {
            return (GetActivateCustomizableLogicForm() != null);
        }

        private void updateCustomizableLogicUIMask()
        {
            // All customizable logic toolbar and menu state is derived again from the active logic
            // form. Each menu item copies its toolbar button, so the buttons must be set first.
            // With no active logic form, every form-specific button is disabled and unchecked.
            CustomizableLogicForm frm = GetActivateCustomizableLogicForm();

            //ロジック手計算　ツールボックス  ※どちらが最後に閉じられても初期化
            CustomizableLogic_ToolBox_ToolStripButton.Enabled = frm != null || IsOpen_CustomizableLogicForm();
            // The toolbox stays enabled while any logic form is open, even when it is not the
            // active child, so it is reset only after the last one closes.
            CustomizableLogic_ToolBox_ToolStripButton.Checked = this.IsToolBoxVisible();

            CustomizableLogic_ToolBox_ToolStripMenuItem.Enabled = CustomizableLogic_ToolBox_ToolStripButton.Enabled;
            CustomizableLogic_ToolBox_ToolStripMenuItem.Checked = CustomizableLogic_ToolBox_ToolStripButton.Checked;

            //ロジック手計算　プロジェクトツリー
            CustomizableLogic_Tree_ToolStripButton.Enabled = frm != null;
            CustomizableLogic_Tree_ToolStripButton.Checked = frm != null ? frm.ProjectWindowVisible : false;
            CustomizableLogic_Tree_ToolStripMenuItem.Enabled = CustomizableLogic_Tree_ToolStripButton.Enabled;
            CustomizableLogic_Tree_ToolStripMenuItem.Checked = CustomizableLogic_Tree_ToolStripButton.Checked;

            //ロジック手計算　ビルド情報
            CustomizableLogic_Output_ToolStripButton.Enabled = frm != null;
            CustomizableLogic_Output_ToolStripButton.Checked = frm != null ? frm.OutputWindowVisible : false;
            CustomizableLogic_Output_ToolStripMenuItem.Enabled = CustomizableLogic_Output_ToolStripButton.Enabled;
            CustomizableLogic_Output_ToolStripMenuItem.Checked = CustomizableLogic_Output_ToolStripButton.Checked;

            //ロジック手計算　機能コード登録
            CustomizableLogic_FunctionCode_ToolStripButton.Enabled = frm != null ? frm.CanAssignFunctionCode : false;

            //ロジック手計算　ステップNo.
            CustomizableLogic_StepNo_ToolStripButton.Enabled = frm != null ? frm.CanAssignStepNo : false;

            //ロジック手計算　比較結果を表示
            CustomizableLogic_Compare_ToolStripButton.Enabled = frm != null ? frm.CanShowCompareResult : false;

            //ロジック手計算　インバータに伝送（書込み）
            CustomizableLogic_WriteToInverter_ToolStripButton.Enabled = frm != null ? frm.CanWriteToInverter : false;

            //ロジック手計算　    モニタ(開始/停止)
            CustomizableLogic_Monitor_ToolStripButton.Enabled = frm != null ? (frm.IsMonitoring ? frm.CanStopMonitor : frm.CanStartMonitor) : false;
            CustomizableLogic_Monitor_ToolStripButton.Checked = frm != null ? frm.IsMonitoring : false;

            //ロジック手計算　U00モニタ(開始/停止)
            CustomizableLogic_U00StartStop_ToolStripButton.Enabled = !CustomizableLogicForm.IsMonitoringFormExists();

            //ロジック手計算　トレース付きモニタ
            CustomizableLogic_TraceMonitor_ToolStripButton.Enabled = frm != null ? frm.CanSaveOffileMonitorFile : false;

            if (frm != null)
            {
                // The shared toolbox is pointed at the active project so that its contents follow
                // the selected logic window.
                m_toolBox.SwitchProject(frm);
            }
        }

        private void CustomizableLogicForm_UIMaskChanged(object sender, EventArgs e)
        {
            // Raised by a logic form when its own capabilities change, so the toolbar is
            // recomputed without any change of the active child.
            updateCustomizableLogicUIMask();
        }

        private void CustomizableLogicToolBox_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the toolbox button and menu check marks in step with the toolbox's actual
            // visibility.
            updateCustomizableLogicUIMask();
        }

        public CustomizableLogicToolBox GetToolBoxInstance()
        {
            // Returns the single shared toolbox that every logic form uses.
            return m_toolBox;
        }

        private MdiClient FindMDIClient()
        {
            // Only direct children of the main form are searched. The MdiClient is returned if
            // present, otherwise null.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is MdiClient)
                {
                    return control as MdiClient;
                }
            }

            return null;
        }

        private void MainForm_MDIClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            // After a child closes, the UI mask is refreshed first. With children still open, the
            // active child is activated again so that its Activated handler rebuilds the menus.
            updateCustomizableLogicUIMask();
            // Mono raises no MdiChildActivate when the last MDI window closes, and activates no other window
            if (this.MdiChildren.Length == 0)
            {
                ParentForm_MdiChildActivate(this, e);
            }
            else if (this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Activate();
            }
        }

        public bool IsToolBoxVisible()
        {
            // An auto-hide dock state counts as visible even while the panel is collapsed. Other
            // states rely on Control.Visible, and a null toolbox reports false.
            bool bVisible = false;
            if (m_toolBox != null)
            {
                // DockState（タブなどでオーバーラップした時などがつらい）で
                // 判断していたが、タブでオーバーラップしていたとき、タブが
                // 切り替わっているのにステートが古いままなどの問題がでるよう
                // になったので、やめる。

                // Control.Visibleで判断する。
                switch (m_toolBox.DockState)
                {
                    case WeifenLuo.WinFormsUI.Docking.DockState.DockTopAutoHide:
                    case WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide:
                    case WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide:
                    case WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide:
                        bVisible = true;
                        break;

                    default:
                        bVisible = ((Control)m_toolBox).Visible;
                        break;
                }
            }

            return bVisible;
        }
        #endregion


        //************************************************
        // 印刷処理（標準：ファンクションコード)
        //************************************************
        public PageSettings PageSettings
        {
            // These settings are kept on the main form and passed to the active child by Print and
            // PrintPreview, so every child prints with the same page and printer choices.
            get { return _pageSettings; }
            set { _pageSettings = value; }
        }

        public PrinterSettings PrinterSettings
        {
            get { return _printerSettings; }
            set { _printerSettings = value; }
        }

        //************************************************************
        //　名前を付けて保存
        //************************************************************
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first matching kind wins: function code, then trace, then customizable logic.
            // Any other active child is ignored.
            String[] strSplitArray;

            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm funcFrm = (FuncCodeForm)ActiveMdiChild;
                if (funcFrm.FileSaveToName())
                {
                    // Only after a successful save are the name, the recent-file list and the
                    // window title updated. The title becomes a fixed prefix followed by the
                    // file's last path segment.
                    strSplitArray = funcFrm.SaveFilePath.Split('\\');
                    funcFrm.IsSaveFile = false;
                    funcFrm.FuncCodeName = strSplitArray[strSplitArray.Length - 1];
                    LatestFileSet(funcFrm.SaveFilePath);
                    this.Text = this.Text = "FRENIC Loader - " + funcFrm.FuncCodeName;
                }
                return;
            }

            if (IsActive_RealTimeTrace())
            {
                RealTimeTraceForm traceFrm = (RealTimeTraceForm)ActiveMdiChild;
                traceFrm.TraceSaveAs(false);
                return;
            }

            if(IsActive_CustomizableLogicForm())
            {
                GetActivateCustomizableLogicForm().SaveAs();
                return;
            }
        }

        private void Close_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes only the active child. With no child open, nothing happens.
            if (ActiveMdiChild == null)
            {
                return;
            }
            ActiveMdiChild.Close();

        }

        //***********************************
        //　アプリケーションの終了
        //***********************************
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main form leads to MainForm_FormClosed, which stops the connection
            // thread and the timers.
            this.Close();
        }

        //***********************************
        //　ツールバーの表示・非表示
        //***********************************
        private void MainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The toolbar's visibility is copied from the menu item's Checked state.
            ToolStrip.Visible = Main_ToolStripMenuItem.Checked;
        }

        //***********************************
        //　ステータスバーの表示・非表示
        //***********************************
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The status strip and its three labels follow the same checked state, so they always
            // show or hide together.
            statusStrip.Visible = StatusBar_ToolStripMenuItem.Checked;
            label_info.Visible = StatusBar_ToolStripMenuItem.Checked;
            label_OnlineStatus.Visible = StatusBar_ToolStripMenuItem.Checked;
            label_AlarmStatus.Visible = StatusBar_ToolStripMenuItem.Checked;
        }

        //**********************************************
        //　基本機能設定の同画面の場合に次番号を取得する。
        //**********************************************
        private int getNewFormNumber(string formName)
        {
            // Takes the highest FormNumber among function code windows with the same FormName,
            // starting from 1, and adds one. Example: windows numbered 0 and 2 give max(1,0,2)=2,
            // so the result is 3. With no match the result is 2.
            int iNewNo = 1;

            foreach (Form inFrm in this.MdiChildren)
            {
                if(inFrm is FuncCodeForm)
                {
                    FuncCodeForm frm = (FuncCodeForm)inFrm;

                    if (formName == frm.FormName)
                    {
                        int iFormNo = frm.FormNumber;
                        if (iNewNo < iFormNo)
                        {
                            iNewNo = iFormNo;
                        }
                    }
                }
            }

            iNewNo++;
            return (iNewNo);
        }

        //********************************************************
        //　幅優先機能　同じ画面を別画面として新規ウィンドウで開く
        //********************************************************
        private void NewWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refuses while any trace is running. Counts the open function code windows so that no
            // more than five exist after the new one is added.
            int iFormCount = 0;

            foreach (Form inFrm in this.MdiChildren)
            {
                if (inFrm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealTimeTraceForm RealForm = (RealTimeTraceForm)inFrm;
                    if (RealForm.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return;
                    }
                }
                if (inFrm.GetType().FullName == "ALRIRIO.FuncCodeForm")
                {
                    iFormCount++;
                }
            }

            if (iFormCount <= 4)
            {
                Cursor.Current = Cursors.WaitCursor;

                // The direct cast requires the active child to be a FuncCodeForm when this menu
                // command is used.
                FuncCodeForm nowFrm =(FuncCodeForm)ActiveMdiChild;

                // The first duplicate turns the original from unnumbered (0) into window 1 and
                // retitles it, so that getNewFormNumber then gives the copy 2.
                if (nowFrm.FormNumber == 0)
                {
                    nowFrm.FormNumber = 1;
                    nowFrm.Text = nowFrm.FormTitle;
                }

                FuncCodeForm funcFrm = new FuncCodeForm();

                funcFrm.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);

                funcFrm.FormName = nowFrm.FormName;
                // The number is computed before this window joins MdiChildren, so it is not
                // counted in its own numbering.
                funcFrm.FormNumber = getNewFormNumber(nowFrm.FormName);

                funcFrm.NKisyu = nowFrm.NKisyu;		//機種
                funcFrm.NVolt = nowFrm.NVolt;			//電圧
                funcFrm.NCapa = nowFrm.NCapa;			//容量

                funcFrm.NInitSetVal = nowFrm.NInitSetVal;
                funcFrm.SaveFilePath = nowFrm.SaveFilePath;

                funcFrm.NAmpNo = nowFrm.NAmpNo;

                // The model, voltage, capacity, initial value, path and amplifier number are
                // copied first, then CreateNewWindow takes the rest of its state from the source
                // window.
                funcFrm.CreateNewWindow(nowFrm);
                funcFrm.MdiParent = this;
                funcFrm.Show();

                Cursor.Current = Cursors.Default;
            }
            else
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
            }
        }

        //***********************************
        //　ウィンドウを重ねて表示
        //***********************************
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        //***********************************
        //　ウィンドウを左右に並べて表示
        //***********************************
        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        //***********************************
        //　ウィンドウを上下に並べて表示
        //***********************************
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        //***********************************
        //　アイコンタイトル表示
        //***********************************
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        //***********************************
        //　簡易設定処理
        //***********************************
        private void EasyMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EasyMenuForm_Making();
        }

        //***********************************
        //　通信設定処理
        //***********************************
        private void CommunicationSettingCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openCommunicationDialog();
        }

        //***********************************
        //　基本機能設定処理
        //***********************************
        private void FuncCodeSet_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same running-trace guard as NewWindow. A count above 4 means five function
            // code windows are already open, so a sixth is refused.
            int iFormCount = 0;
            foreach (Form inFrm in this.MdiChildren)
            {
                if (inFrm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
                {
                    RealTimeTraceForm RealForm = (RealTimeTraceForm)inFrm;
                    if (RealForm.GetTraceRunning())
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return;
                    }
                }
                if (inFrm.GetType().FullName == "ALRIRIO.FuncCodeForm")
                {
                    iFormCount++;
                }
            }

            if (iFormCount > 4)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
                return;
            }

            // The touch-panel flag picks which variant of the function code window is created.
            // Both are called with true.
            if (MainSetting.Default.TouchPanelFlg == false)
            {
                FuncCodeForm_Making_Inv(true);
            }
            else
            {
                FuncCodeForm_Making_TouchPanel(true);
            }
        }

        //**********************************
        //　インバータモード（按動VGX）表示
        //**********************************
        private void VGXMode_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing if the mode is already INV. After setting it, the value is read back,
            // and the check marks follow what was actually stored. Any value other than VG5 leaves
            // the VGX item checked.
            if (GetVGXModeValue() == INVERTER_TYPE.INV)
            {
                return;
            }

            SetVGXModeValue(INVERTER_TYPE.INV);

            if (GetVGXModeValue() == INVERTER_TYPE.VG5)
            {
                VG5Mode_ToolStripMenuItem.Checked = true;
                VGXMode_ToolStripMenuItem.Checked = false;
            }
            else
            {
                VGXMode_ToolStripMenuItem.Checked = true;
                VG5Mode_ToolStripMenuItem.Checked = false;
            }
        }

        //**********************************
        //　インバータモード（VG5）表示
        //**********************************
        private void VG5Mode_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As in the VGX handler, the check marks follow the value read back after setting it,
            // not the value requested.
            if (GetVGXModeValue() == INVERTER_TYPE.VG5)
            {
                return;
            }
            SetVGXModeValue(INVERTER_TYPE.VG5);

            if (GetVGXModeValue() == INVERTER_TYPE.VG5)
            {
                VG5Mode_ToolStripMenuItem.Checked = true;
                VGXMode_ToolStripMenuItem.Checked = false;
            }
            else
            {
                VGXMode_ToolStripMenuItem.Checked = true;
                VG5Mode_ToolStripMenuItem.Checked = false;
            }
        }

        //**********************************
        //　日本語表示
        //**********************************
        private void Japanese_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the check marks and the stored language code change; no text on screen is
            // translated again in this method.
            English_ToolStripMenuItem.Checked = false;
            Japanese_ToolStripMenuItem.Checked = true;

            MainSetting.Default.SelectLanguage = "ja";
        }

        //**********************************
        //　英語表示
        //**********************************
        private void English_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores "us" as the selected language code, the English counterpart of "ja".
            Japanese_ToolStripMenuItem.Checked = false;
            English_ToolStripMenuItem.Checked = true;

            MainSetting.Default.SelectLanguage = "us";
        }

        //***********************************
        //　インバータの接続検索
        //***********************************
        private void ConnSearch_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        //***********************************
        //　インバータの現在時刻
        //***********************************
        private void DateTime_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The date and time dialog is modal and is disposed as soon as it closes.
            AlmeTo.Dialog_InvDateTime cFrm;

            cFrm = new AlmeTo.Dialog_InvDateTime();

            cFrm.ShowDialog();
            cFrm.Dispose();
            cFrm = null;
        }

        private void RealTime_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The empty path opens or reactivates the real-time trace window without loading a
            // file.
            RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.RTM);
        }


        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Print_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Function code windows are checked before trace windows, and any other kind of active
            // child is ignored.
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm funcFrm = (FuncCodeForm)ActiveMdiChild;
                funcFrm.Print(_pageSettings, _printerSettings);
                return;
            }
            if (IsActive_RealTimeTrace())
            {
                RealTimeTraceForm traceFrm = (RealTimeTraceForm)ActiveMdiChild;
                traceFrm.Print(_pageSettings, _printerSettings);
                return;
            }
        }

        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPreview_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same dispatch as Print, but opens a preview with the shared page and printer
            // settings.
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm funcFrm = (FuncCodeForm)ActiveMdiChild;
                funcFrm.PrintPreview(_pageSettings, _printerSettings);
                return;
            }
                if (IsActive_RealTimeTrace())
            {
                RealTimeTraceForm traceFrm = (RealTimeTraceForm)ActiveMdiChild;
                traceFrm.PrintPreview(_pageSettings, _printerSettings);
                return;
            }
        }

    }
}
