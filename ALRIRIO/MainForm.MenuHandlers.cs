/*
 * Handles the main window's menu commands: page setup, saving whichever child window is active,
 * opening trace, logic and monitor windows, and a recent-files list. That list is kept as six
 * slots in the shared MainSetting.Default settings, where "NoFile" marks an empty slot.
 * LatestFileMove, LatestFileRemove and LatestFileSet(string) reorder the slots and then call
 * LatestFileInit, which rebuilds the six menu entries and the parent menu's Available state.
 * ConnectCheckTimerInit starts the timers and a background connection-check thread whose UI
 * culture comes from the language setting. GetConnectInfo reads the connected model's capability
 * flags and copies them into the settings and into the enabled state of the matching menu items
 * and buttons.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using System.Drawing.Printing;
using Microsoft.Win32;

using WeifenLuo.WinFormsUI.Docking;

using ALRIRIO.FormSource;
using ALRIRIO.FormSource.MainForm.SettingFile;

namespace ALRIRIO
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shows a page-setup dialog filled with the stored page, printer and margin settings. The
        /// stored page and printer settings are replaced only when the user confirms with OK, and
        /// the dialog is disposed once it closes.
        /// </summary>
        private void PageSetup_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PageSetupDialog pageSetupDialog = new PageSetupDialog();
            pageSetupDialog.EnableMetric = true;
            pageSetupDialog.PageSettings = _pageSettings;
            pageSetupDialog.PrinterSettings = _printerSettings;
            pageSetupDialog.MinMargins = _minMargins;
            pageSetupDialog.ShowHelp = true;

            if (pageSetupDialog.ShowDialog() == DialogResult.OK)
            {
                _pageSettings = pageSetupDialog.PageSettings;
                _printerSettings = pageSetupDialog.PrinterSettings;
            }
            pageSetupDialog.Dispose();
        }

        /// <summary>
        /// The three checks are independent, so every matching active-child type is handled in
        /// turn. A function-code form with an empty SaveFilePath is first asked for a name;
        /// otherwise its known path is overwritten.
        /// </summary>
        private void Save_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsActive_FuncCodeForm())
            {
                FuncCodeForm funcCodeForm = (FuncCodeForm)ActiveMdiChild;
                if (funcCodeForm.SaveFilePath == "")
                {
                    // 名前を付けて保存
                    if (funcCodeForm.FileSaveToName())
                    {
                        // The title uses only the last backslash-separated part of the path, so
                        // "C:\work\setup.dat" gives "setup.dat".
                        string[] pathParts = funcCodeForm.SaveFilePath.Split('\\');
                        // IsSaveFile is cleared only after the save-as call returned true, so a
                        // cancelled name prompt leaves it unchanged.
                        funcCodeForm.IsSaveFile = false;
                        funcCodeForm.FuncCodeName = pathParts[pathParts.Length - 1];
                        LatestFileSet(funcCodeForm.SaveFilePath);
                        this.Text = "FRENIC Loader - " + funcCodeForm.FuncCodeName;
                    }
                }
                else
                {
                    // 上書き保存
                    funcCodeForm.OverwriteSaveFuncCode(funcCodeForm.SaveFilePath);
                    funcCodeForm.IsSaveFile = false;
                }
            }

            if (IsActive_RealTimeTrace())
            {
                RealTimeTraceForm traceForm = (RealTimeTraceForm)ActiveMdiChild;
                traceForm.TraceSaveOverWrite();
            }

            if (IsActive_CustomizableLogicForm())
            {
                GetActivateCustomizableLogicForm().Save();
            }
        }

        private void Historical_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Historical and trace-back windows are both created with an empty path and differ
            // only in their TRACE_MODE value.
            RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.HIM);
        }

        private void TraceBack_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.TBM);
        }

        private void MultiMonitor_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void CustomizedLogic_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustomizableLogicForm_Making();
        }

        private void DrivingMonitor_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DriveMonitorForm_Making();
        }

        private void TrialRun_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void TrialRun_Drive_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TrialRunGlobal.switchControlVisible(TrialRunDef.Control.MainControl);
        }

        private void TrialRun_Terminal_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TrialRunGlobal.switchControlVisible(TrialRunDef.Control.TerminalControl);
        }

        private void Option_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItem_Returns_Click(object sender, EventArgs e)
        {
            // The is check also rules out null, so the cast below cannot fail.
            if (ActiveMdiChild is FuncCodeForm)
            {
                FuncCodeForm funcCodeForm = (FuncCodeForm)ActiveMdiChild;
                if (funcCodeForm != null)
                {
                    funcCodeForm.LET_DataGridView_Undo();
                }
            }
        }

        private void ToolStripMenuItem_InitialValue_Click(object sender, EventArgs e)
        {
            // The null check covers the case where no MDI child is active.
            FuncCodeForm funcCodeForm = (FuncCodeForm)ActiveMdiChild;
            if (funcCodeForm != null)
            {
                funcCodeForm.LET_SetFactoryValue();
            }
        }

        private void ToolStripMenuItem_Retrieval_Click(object sender, EventArgs e)
        {
            FuncCodeForm funcCodeForm = (FuncCodeForm)ActiveMdiChild;
            if (funcCodeForm != null)
            {
                funcCodeForm.Retrieval_Preparation_FuncCodeForm();
            }
        }

        private void FuncCodeInfo_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FuncCodeForm funcCodeForm = (FuncCodeForm)ActiveMdiChild;
            // When the item is checked, the info dialog is opened with false. If that call returns
            // false, the check mark is taken off again; on success the toolbar button is checked
            // to match. When the item is unchecked, the call is made with true instead.
            if (FuncCodeInfo_ToolStripMenuItem.Checked)
            {
                if (funcCodeForm.NewFuncInfoDialog(false))
                {
                    FuncCodeInfo_ToolStripButton.Checked = true;
                }
                else
                {
                    FuncCodeInfo_ToolStripMenuItem.Checked = false;
                }
            }
            else
            {
                funcCodeForm.NewFuncInfoDialog(true);
            }
        }

        private void FuncCodeFont_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FuncCodeForm funcCodeForm = (FuncCodeForm)ActiveMdiChild;
            if (funcCodeForm != null)
            {
                funcCodeForm.LET_DataGridView_SetFontSize();
            }
        }

        private void Search_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void About_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string version = "";
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Brilanix Electric\\FRENIC-HVAC_AQUA Loader");
            if (key != null)
            {
                // GetValue gives null for an absent value name, and concatenating null later adds
                // nothing to the message.
                version = (string)key.GetValue("Version");
                key.Close();
            }

            string message = "FRENIC-HVAC/AQUA Loader\n";
            message += version;
            message += "\n\nCopyright (C) 2012-2015 Brilanix Electric Co., Ltd.\nAll right reserved.";
            MessageBox.Show(message, Properties.Resources.Str_Version);
        }

        /// <summary>
        /// Each of the six recent-file handlers works the same way: a successful open moves that
        /// entry to the top, while a failed one shows a warning and removes the entry, shifting the
        /// later ones up.
        /// </summary>
        private void toolStripMenuItem_LatestFile1_Click(object sender, EventArgs e)
        {
            if (FileOpen(MainSetting.Default.LatestFile_1))
            {
                // LatestFileMove(1) keeps the order as it is and only rebuilds the menu.
                LatestFileMove(1);
                return;
            }
            Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
            LatestFileRemove(1);
        }

        private void toolStripMenuItem_LatestFile2_Click(object sender, EventArgs e)
        {
            if (FileOpen(MainSetting.Default.LatestFile_2))
            {
                LatestFileMove(2);
                return;
            }
            Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
            LatestFileRemove(2);
        }

        private void toolStripMenuItem_LatestFile3_Click(object sender, EventArgs e)
        {
            if (FileOpen(MainSetting.Default.LatestFile_3))
            {
                LatestFileMove(3);
                return;
            }
            Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
            LatestFileRemove(3);
        }

        private void toolStripMenuItem_LatestFile4_Click(object sender, EventArgs e)
        {
            if (FileOpen(MainSetting.Default.LatestFile_4))
            {
                LatestFileMove(4);
                return;
            }
            Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
            LatestFileRemove(4);
        }

        private void toolStripMenuItem_LatestFile5_Click(object sender, EventArgs e)
        {
            if (FileOpen(MainSetting.Default.LatestFile_5))
            {
                LatestFileMove(5);
                return;
            }
            Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
            LatestFileRemove(5);
        }

        private void toolStripMenuItem_LatestFile6_Click(object sender, EventArgs e)
        {
            if (FileOpen(MainSetting.Default.LatestFile_6))
            {
                LatestFileMove(6);
                return;
            }
            Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
            LatestFileRemove(6);
        }

        /// <summary>
        /// Sets one recent-file item from a stored path and returns the flag that is threaded
        /// through LatestFileInit. A real path makes the item visible, labels it with the prefix
        /// plus the file name and forces the result to false. "NoFile" hides the item and passes
        /// flg through unchanged. Example: prefix "&amp;2 " and "C:\work\b.dat" give "&amp;2
        /// b.dat", and the ampersand makes 2 the access key.
        /// </summary>
        private bool LatestFileSet(ToolStripMenuItem tsmi, string stf_str, bool flg, string str_no)
        {
            bool result = flg;
            if (stf_str != "NoFile")
            {
                string[] pathParts = stf_str.Split('\\');
                tsmi.Visible = true;
                tsmi.Text = str_no + pathParts[pathParts.Length - 1];
                result = false;
            }
            else
            {
                tsmi.Visible = false;
            }
            return result;
        }

        /// <summary>
        /// Deletes slot num and shifts every later slot up by one, then sets slot 6 to "NoFile".
        /// Example with num 3: slot 3 takes slot 4, 4 takes 5, 5 takes 6 and 6 becomes "NoFile",
        /// while slots 1 and 2 stay untouched. A num outside 1..6 changes nothing but still
        /// rebuilds the menu.
        /// </summary>
        private void LatestFileRemove(int num)
        {
            MainSetting setting = MainSetting.Default;
            if (num >= 1 && num <= 6)
            {
                // 指定位置以降を前に詰める
                if (num <= 1) setting.LatestFile_1 = setting.LatestFile_2;
                if (num <= 2) setting.LatestFile_2 = setting.LatestFile_3;
                if (num <= 3) setting.LatestFile_3 = setting.LatestFile_4;
                if (num <= 4) setting.LatestFile_4 = setting.LatestFile_5;
                if (num <= 5) setting.LatestFile_5 = setting.LatestFile_6;
                setting.LatestFile_6 = "NoFile";
            }
            LatestFileInit();
        }

        /// <summary>
        /// Moves slot num to the top and shifts slots 1 through num-1 down one place. Example with
        /// num 4: slot 4 is saved, then 4 takes 3, 3 takes 2, 2 takes 1 and 1 gets the saved path,
        /// while slots 5 and 6 keep their values. A num of 1 or outside 2..6 only rebuilds the
        /// menu.
        /// </summary>
        private void LatestFileMove(int num)
        {
            MainSetting setting = MainSetting.Default;
            if (num >= 2 && num <= 6)
            {
                // The chosen path is read before any shifting, because the shifts overwrite its
                // slot.
                string selected;
                switch (num)
                {
                    case 2: selected = setting.LatestFile_2; break;
                    case 3: selected = setting.LatestFile_3; break;
                    case 4: selected = setting.LatestFile_4; break;
                    case 5: selected = setting.LatestFile_5; break;
                    // The range check above leaves 6 as the only value that reaches default.
                    default: selected = setting.LatestFile_6; break;
                }

                // 選択したファイルを先頭へ移動
                if (num >= 6) setting.LatestFile_6 = setting.LatestFile_5;
                // Copies run from the bottom up, so each slot is read before it is overwritten.
                if (num >= 5) setting.LatestFile_5 = setting.LatestFile_4;
                if (num >= 4) setting.LatestFile_4 = setting.LatestFile_3;
                if (num >= 3) setting.LatestFile_3 = setting.LatestFile_2;
                setting.LatestFile_2 = setting.LatestFile_1;
                setting.LatestFile_1 = selected;
            }
            LatestFileInit();
        }

        /// <summary>
        /// Pushes every slot down one, puts the path at the top and drops whatever was in slot 6.
        /// </summary>
        public void LatestFileSet(string filePath)
        {
            MainSetting setting = MainSetting.Default;
            // Matching uses exact, case-sensitive string equality. A path already present anywhere
            // returns early, with no reordering and no menu rebuild.
            if (setting.LatestFile_1 == filePath ||
                setting.LatestFile_2 == filePath ||
                setting.LatestFile_3 == filePath ||
                setting.LatestFile_4 == filePath ||
                setting.LatestFile_5 == filePath ||
                setting.LatestFile_6 == filePath)
            {
                return;
            }

            setting.LatestFile_6 = setting.LatestFile_5;
            setting.LatestFile_5 = setting.LatestFile_4;
            setting.LatestFile_4 = setting.LatestFile_3;
            setting.LatestFile_3 = setting.LatestFile_2;
            setting.LatestFile_2 = setting.LatestFile_1;
            setting.LatestFile_1 = filePath;
            LatestFileInit();
        }

        /// <summary>
        /// The native call writes the connection-check flag through a pointer to the local, which
        /// is why unsafe code is needed; the local starts as false.
        /// </summary>
        public unsafe bool getCheck()
        {
            bool isCheck = false;
            API.Loader_Com_ConectCheckGet(&isCheck);
            return isCheck;
        }

        /// <summary>
        /// Same pointer pattern as getCheck; the interval starts at 0.
        /// </summary>
        public unsafe int getCheckInterval()
        {
            int interval = 0;
            API.Loader_Com_ConectCheckIntervalGet(&interval);
            return interval;
        }

        private void ToolBarEventInit()
        {
            AddMouseEvent(ToolStrip.Items);
        }

        private void MainMenuEventInit()
        {
            // Closing the menu runs the same clearing handler as MouseLeave, so the status label
            // is also cleared when the menu is left by keyboard or by clicking elsewhere.
            menuStrip.MenuDeactivate += new EventHandler(ClearInformationToStatusLabelAtMouseLeaveMenu);
            AddMouseEvent(menuStrip.Items);
        }

        /// <summary>
        /// Creates connectData, sets the toolbar button from getCheck, starts the online timer at
        /// 1000 ms along with the alarm timer, and then prepares and starts the connection-check
        /// thread.
        /// </summary>
        private void ConnectCheckTimerInit()
        {
            connectData = new ALRIRIO.FormSource.ConnectionForm.ConnectionApi();
            ConnectedCheck_ToolStripButton.Checked = getCheck();

            timerOnline.Interval = 1000;
            timerOnline.Start();
            timerAlarm.Start();

            threadConnectionCheck = new Thread(new ThreadStart(GetConnectCheck_SubThread));

            // 言語設定
            string cultureName;
            // SelectLanguage is copied into Language before mapping. "ja" gives culture ja-JP, and
            // "us" gives culture en while Language stays "us". Any other value sets both the
            // culture and the stored Language to "en", so "fr" becomes "en".
            MainSetting.Default.Language = MainSetting.Default.SelectLanguage;
            switch (MainSetting.Default.Language)
            {
                case "ja":
                    cultureName = "ja-JP";
                    break;
                case "us":
                    cultureName = "en";
                    break;
                default:
                    cultureName = "en";
                    MainSetting.Default.Language = "en";
                    break;
            }
            // The culture is assigned before Start, so the thread runs with it from the beginning;
            // true lets the user's system overrides apply.
            threadConnectionCheck.CurrentUICulture = new System.Globalization.CultureInfo(cultureName, true);
            threadConnectionCheck.Start();
        }

        /// <summary>
        /// Recursion into each drop-down's items attaches the hover handlers to submenu entries at
        /// every depth. Handlers are added rather than replaced.
        /// </summary>
        private void AddMouseEvent(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                item.MouseEnter += new EventHandler(DispInformationToStatusLabelAtMouseEnterMenu);
                item.MouseLeave += new EventHandler(ClearInformationToStatusLabelAtMouseLeaveMenu);

                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null)
                {
                    AddMouseEvent(dropDownItem.DropDownItems);
                }
            }
        }

        /// <summary>
        /// Sets the parent menu to available, then passes its Available value through six
        /// LatestFileSet calls and stores each result back. It therefore ends true only when all
        /// six slots hold "NoFile", and false as soon as any slot holds a path.
        /// </summary>
        private void LatestFileInit()
        {
            LatestFile_ToolStripMenuItem.Available = true;
            LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile1_toolStripMenuItem, MainSetting.Default.LatestFile_1, LatestFile_ToolStripMenuItem.Available, "&1 ");
            LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile2_toolStripMenuItem, MainSetting.Default.LatestFile_2, LatestFile_ToolStripMenuItem.Available, "&2 ");
            LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile3_toolStripMenuItem, MainSetting.Default.LatestFile_3, LatestFile_ToolStripMenuItem.Available, "&3 ");
            LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile4_toolStripMenuItem, MainSetting.Default.LatestFile_4, LatestFile_ToolStripMenuItem.Available, "&4 ");
            LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile5_toolStripMenuItem, MainSetting.Default.LatestFile_5, LatestFile_ToolStripMenuItem.Available, "&5 ");
            LatestFile_ToolStripMenuItem.Available = LatestFileSet(LatestFile6_toolStripMenuItem, MainSetting.Default.LatestFile_6, LatestFile_ToolStripMenuItem.Available, "&6 ");
        }

        /// <summary>
        /// Refreshes connection info, then looks up InvInfo using the kisyu and generation codes
        /// that settingInfo returns for index 6. Each capability byte counts as enabled when
        /// nonzero and is stored both in the settings and in the matching menu item and toolbar
        /// button.
        /// </summary>
        private void GetConnectInfo()
        {
            ConnectDoc connectDoc = new ConnectDoc();
            connectDoc.getConnectInfo();
            connectDoc.Dispose();

            MainDoc mainDoc = new MainDoc();
            SettingInfo settingInfo = mainDoc.getSettingInfo();
            byte kisyuCode = settingInfo.getbyKisyuCode(6);
            byte generationCode = settingInfo.getbyGenerationCode(6);
            InvInfo invInfo = settingInfo.getInvInfo(kisyuCode, generationCode);

            // All four features stay disabled when no InvInfo entry is found.
            bool funcCodeEnable = false;
            bool realTraceEnable = false;
            bool histTraceEnable = false;
            bool traceBackEnable = false;
            if (invInfo != null)
            {
                funcCodeEnable = invInfo.m_kisyuInfo.bFuncCodeEnable != 0;
                realTraceEnable = invInfo.m_kisyuInfo.bRealTraceEnable != 0;
                histTraceEnable = invInfo.m_kisyuInfo.bHistTraceEnable != 0;
                traceBackEnable = invInfo.m_kisyuInfo.bTraceBackEnable != 0;
            }

            MainSetting.Default.FuncCodeEnable = funcCodeEnable;
            FuncCode_ToolStripButton.Enabled = funcCodeEnable;
            FuncCodeSet_ToolStripMenuItem.Enabled = funcCodeEnable;

            MainSetting.Default.RealTraceEnable = realTraceEnable;
            RealTime_ToolStripMenuItem.Enabled = realTraceEnable;
            RealTime_ToolStripButton.Enabled = realTraceEnable;

            MainSetting.Default.HistTraceEnable = histTraceEnable;
            Historical_ToolStripMenuItem.Enabled = histTraceEnable;
            Historical_ToolStripButton.Enabled = histTraceEnable;

            MainSetting.Default.TraceBackEnable = traceBackEnable;
            TraceBack_ToolStripMenuItem.Enabled = traceBackEnable;
            TraceBack_ToolStripButton.Enabled = traceBackEnable;

            mainDoc.Dispose();
        }

        /// <summary>
        /// Carries an alarm flag and a processing flag, both false after construction.
        /// </summary>
        private class ConnectionStatus
        {
            public bool isAlarm;
            public bool isProcessing;

            public ConnectionStatus()
            {
                isAlarm = false;
                isProcessing = false;
            }
        }
    }
}
