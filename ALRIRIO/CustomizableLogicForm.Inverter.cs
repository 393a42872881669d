/*
 * Drive commands of the logic form: step-number and function-code assignment with the logic check,
 * write to the drive, compare (drive, other project file, last result), monitor start/stop, the
 * trace-monitor file and the output log. The drive is the first station of the connection table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    public partial class CustomizableLogicForm
    {
        #region Fields (inverter)

        /// <summary>Step number assignment list</summary>
        private CustomizableLogicAssignList m_assignList = new CustomizableLogicAssignList();

        /// <summary>Steps that could not get a step number</summary>
        private List<CustomizableLogicStepInfo> m_assignErrorList = new List<CustomizableLogicStepInfo>();

        /// <summary>Latest compare result</summary>
        private CustomizableLogicCompareResult m_compareResult = new CustomizableLogicCompareResult();

        /// <summary>Latest monitor values</summary>
        private CustomizableLogicMonitorFunctionCodeManager m_lastMonitorFuncCodeMng = new CustomizableLogicMonitorFunctionCodeManager();

        #endregion

        #region Properties (inverter)

        /// <summary>Step number assignment list</summary>
        public CustomizableLogicAssignList AssignList
        {
            get { return m_assignList; }
        }

        /// <summary>Steps that could not get a step number</summary>
        public List<CustomizableLogicStepInfo> AssignErrorList
        {
            get { return m_assignErrorList; }
        }

        /// <summary>Maximum number of steps</summary>
        public int MaxNumOfStep
        {
            get { return (m_inverterInfo != null) ? m_inverterInfo.MaxNumStep : 0; }
        }

        #endregion

        #region Assignment

        /// <summary>
        /// Opens the step number setting dialog
        /// </summary>
        public void AssignStepNo()
        {
            CustomizableLogicStepNoSettingDialog dialog = CustomizableLogicStepNoSettingDialog.FindOpenForm(this);
            if (dialog == null)
            {
                dialog = new CustomizableLogicStepNoSettingDialog(this);
                dialog.Show(this);
            }
            dialog.Activate();
        }

        /// <summary>
        /// Assigns step numbers, then function codes
        /// </summary>
        public void AssignFunctionCode()
        {
            if (KisyuIni == null)
            {
                Common.dispWarning(CustomizableLogicResources.AssignFunctionCode_Kisyu_Unknown);
                return;
            }

            int nErrorCount = 0;
            int nWarningCount = 0;
            AssignResults eResult;
            using (new WaitCursor())
            {
                eResult = AssignStepFunction(false, false, ref nErrorCount, ref nWarningCount);
            }
            switch (eResult)
            {
                case AssignResults.Succeeded:
                    Common.dispInfoOK(CustomizableLogicResources.FunctionCodeAssign_Succeeded);
                    break;
                case AssignResults.Failed_NotLogicSymbol:
                    Common.dispWarning(CustomizableLogicResources.OutputText_ProjectLogicSymbolNotSet);
                    break;
                case AssignResults.Failed_ErrorCheck:
                    Common.dispWarning(string.Format(CustomizableLogicResources.AssignFunctionCode_Error_Check, nErrorCount, nWarningCount));
                    break;
                default:
                    Common.dispWarning(string.Format(CustomizableLogicResources.AssignFunctionCode_Error_StepNo, nErrorCount, nWarningCount));
                    break;
            }
        }

        /// <summary>
        /// Checks the logic and assigns step numbers and function codes
        /// </summary>
        /// <param name="bCheckOnly">If true, only check and build the list (no assignment)</param>
        /// <param name="bStartup">Called when the dialog opens (no log output)</param>
        public AssignResults AssignStepFunction(bool bCheckOnly, bool bStartup, ref int nErrorCount, ref int nWarningCount)
        {
            // Symbol list (program priority order)
            m_tabSymbolList.TabSymbolList.Clear();
            m_assignErrorList.Clear();
            List<CustomizableLogicProgramNode> programNodeList = treeView.GetProgramNodeListPriorityOrder();
            int nStepNo = 1;
            tabControl.TabSymbolListMake(this, programNodeList, ref nStepNo);

            List<CustomizableLogicTabSymbolItem> stepItemList = new List<CustomizableLogicTabSymbolItem>();
            foreach (CustomizableLogicTabSymbolItem item in m_tabSymbolList.TabSymbolList)
            {
                if (item.ObjectType == CustomizableLogicTabSymbolItem.Types.Step)
                {
                    stepItemList.Add(item);
                }
            }

            // Logic check
            if (!bStartup)
            {
                LogWriter(CustomizableLogicResources.Output_LogicCheck_Start, CustomizableLogicLog.LogTypes.Information);
            }
            CustomizableLogicInputOutputTypeSymbolList listInOutTypeSymbol = new CustomizableLogicInputOutputTypeSymbolList();
            tabControl.LogicErrorChack(this, programNodeList, ref listInOutTypeSymbol, ref nErrorCount, ref nWarningCount, bCheckOnly || bStartup);
            if (!bStartup)
            {
                LogWriter(string.Format(CustomizableLogicResources.Output_LogicCheckFormat_End, nErrorCount, nWarningCount), CustomizableLogicLog.LogTypes.Information);
            }

            AssignResults eResult = AssignResults.Succeeded;
            if (stepItemList.Count == 0)
            {
                eResult = AssignResults.Failed_NotLogicSymbol;
            }
            else if (nErrorCount > 0)
            {
                eResult = AssignResults.Failed_ErrorCheck;
            }
            else if (!bCheckOnly)
            {
                if (!AssignStepNoToSymbols(stepItemList))
                {
                    nErrorCount += m_assignErrorList.Count;
                    eResult = AssignResults.Failed_StepNoAssign;
                }
                else if (!AssignFunctionCodeToSymbols())
                {
                    nErrorCount++;
                    eResult = AssignResults.Failed_FunctionCodeAssign;
                }
            }

            // Assignment list (for the dialog)
            m_assignList.Clear();
            foreach (CustomizableLogicTabSymbolItem item in m_tabSymbolList.TabSymbolList)
            {
                switch (item.ObjectType)
                {
                    case CustomizableLogicTabSymbolItem.Types.ProgramTab:
                    case CustomizableLogicTabSymbolItem.Types.FBTab:
                        m_assignList.Add(item.TabPage, null, false, -1);
                        break;
                    case CustomizableLogicTabSymbolItem.Types.FBTabReturn:
                        m_assignList.Add(item.TabPage, null, true, -1);
                        break;
                    case CustomizableLogicTabSymbolItem.Types.FB:
                    case CustomizableLogicTabSymbolItem.Types.Step:
                        m_assignList.Add(item.TabPage, item.SymbolControl as CustomizableLogicStepControl, false, item.StepNoDefault);
                        break;
                }
            }

            if (!bCheckOnly)
            {
                SetLayoutFlag(CustomizableLogicDef.LayoutFlags.Assigned, eResult == AssignResults.Succeeded);
            }
            return eResult;
        }

        /// <summary>
        /// Assigns step numbers (free numbers go to fixed numbers, then priority order, then placement order)
        /// </summary>
        private bool AssignStepNoToSymbols(List<CustomizableLogicTabSymbolItem> stepItemList)
        {
            bool[] abUsed = new bool[MaxNumOfStep + 1];
            List<CustomizableLogicTabSymbolItem> autoList = new List<CustomizableLogicTabSymbolItem>();
            foreach (CustomizableLogicTabSymbolItem item in stepItemList)
            {
                CustomizableLogicStepControl control = (CustomizableLogicStepControl)item.SymbolControl;
                control.ClearStepNo();
                if (control.StepNoFixed && control.StepNoUserAssign != CustomizableLogicStepControl.INT_MINUS1)
                {
                    int nFixed = control.StepNoUserAssign;
                    if (nFixed < 1 || nFixed > MaxNumOfStep || abUsed[nFixed])
                    {
                        m_assignErrorList.Add(new CustomizableLogicStepInfo(nFixed, item.TabPage, control));
                        continue;
                    }
                    abUsed[nFixed] = true;
                    control.StepNo = nFixed;
                }
                else
                {
                    autoList.Add(item);
                }
            }

            // Priority (unset last), then placement order
            autoList.Sort(delegate (CustomizableLogicTabSymbolItem a, CustomizableLogicTabSymbolItem b)
            {
                int nA = ((CustomizableLogicStepControl)a.SymbolControl).Priority;
                int nB = ((CustomizableLogicStepControl)b.SymbolControl).Priority;
                nA = (nA == CustomizableLogicStepControl.INT_MINUS1) ? int.MaxValue : nA;
                nB = (nB == CustomizableLogicStepControl.INT_MINUS1) ? int.MaxValue : nB;
                return (nA != nB) ? nA.CompareTo(nB) : a.StepNoDefault.CompareTo(b.StepNoDefault);
            });
            int nNext = 1;
            foreach (CustomizableLogicTabSymbolItem item in autoList)
            {
                CustomizableLogicStepControl control = (CustomizableLogicStepControl)item.SymbolControl;
                while (nNext <= MaxNumOfStep && abUsed[nNext])
                {
                    nNext++;
                }
                if (nNext > MaxNumOfStep)
                {
                    m_assignErrorList.Add(new CustomizableLogicStepInfo(control.Priority, item.TabPage, control));
                    LogWriter(new CustomizableLogicLog(string.Format(CustomizableLogicResources.FunctionCodeAssign_StepNoRangeOver, control.SymbolPath, MaxNumOfStep),
                        CustomizableLogicLog.LogTypes.Error, 0, string.Empty, item.Canvas, control));
                    continue;
                }
                abUsed[nNext] = true;
                control.StepNo = nNext;
                item.StepNoAuto = nNext;
            }

            // Steps and FB symbols (a checked FB shows the step range of its contents)
            bool bSuccess = (m_assignErrorList.Count == 0);
            foreach (CustomizableLogicTabSymbolItem item in m_tabSymbolList.TabSymbolList)
            {
                CustomizableLogicStepControl control = item.SymbolControl as CustomizableLogicStepControl;
                if (control == null)
                {
                    continue;
                }
                control.CheckCompleted = bSuccess;
                control.UpdateStepNo();
            }
            return bSuccess;
        }

        /// <summary>
        /// Assigns function codes to each step and sets the input/output values
        /// </summary>
        private bool AssignFunctionCodeToSymbols()
        {
            LogWriter(CustomizableLogicResources.AssignFunctionCode_Start, CustomizableLogicLog.LogTypes.Information);
            CustomizableLogicStepInfoList targetList = new CustomizableLogicStepInfoList();
            foreach (CustomizableLogicTabSymbolItem item in m_tabSymbolList.TabSymbolList)
            {
                CustomizableLogicStepControl control = item.SymbolControl as CustomizableLogicStepControl;
                if (item.ObjectType == CustomizableLogicTabSymbolItem.Types.Step && control.StepNo != CustomizableLogicStepControl.INT_MINUS1)
                {
                    targetList.Add(new CustomizableLogicStepInfo(control.StepNo, item.TabPage, control));
                }
            }
            targetList.Sort();

            bool bSuccess = true;
            foreach (CustomizableLogicStepInfo info in targetList)
            {
                bSuccess &= info.StepControl.AssignFunctionCode(KisyuIni);
            }
            // Input values use the source's assignment, so set them after all steps are assigned and put them back in the write codes
            foreach (CustomizableLogicStepInfo info in targetList)
            {
                bSuccess &= info.StepControl.SetInOutFunctionCode() && info.StepControl.AssignFunctionCode(KisyuIni);
            }
            LogWriter(bSuccess ? CustomizableLogicResources.AssignFunctionCode_End : CustomizableLogicResources.AssignFunctionCode_Error,
                bSuccess ? CustomizableLogicLog.LogTypes.Information : CustomizableLogicLog.LogTypes.Error);
            return bSuccess;
        }

        #endregion

        #region Write and compare

        /// <summary>
        /// Writes to the inverter
        /// </summary>
        public void WriteToInverter()
        {
            if (Common.dispInfoOKCancel(CustomizableLogicResources.WriteToInverter_Confirm) != DialogResult.OK)
            {
                return;
            }

            short sKyoku = GetTargetKyoku();
            CustomizableLogicOnline online = new CustomizableLogicOnline(this, sKyoku);
            bool bCanWrite;
            using (new WaitCursor())
            {
                bCanWrite = CustomizableLogicInverterAccess.CanWriteToInverter(online, m_inverterInfo);
            }
            if (!bCanWrite)
            {
                return;
            }

            CustomizableLogicInverterFunctionCodeList writeList = new CustomizableLogicInverterFunctionCodeList();
            if (!tabControl.CollectWriteFunctionCode(writeList))
            {
                Common.dispWarning(CustomizableLogicResources.WriteToInverter_CollectFailed);
                return;
            }

            using (CustomizableLogicInverterWriteDialog dialog = new CustomizableLogicInverterWriteDialog(this))
            {
                dialog.SetParameter(sKyoku, KisyuIni, writeList.GetFuncCodeList());
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Compare (inverter, file, latest result)
        /// </summary>
        public void Compare()
        {
            CustomizableLogicCompareSelectDialog.Modes eMode;
            string strFilePath;
            using (CustomizableLogicCompareSelectDialog selectDialog = new CustomizableLogicCompareSelectDialog(m_compareResult))
            {
                if (selectDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                eMode = selectDialog.SelectedMode;
                strFilePath = selectDialog.SelectedFilePath;
            }

            bool bFinished = true;
            if (eMode != CustomizableLogicCompareSelectDialog.Modes.Result)
            {
                if (!IsAssigned)
                {
                    Common.dispWarning(CustomizableLogicResources.Compare_NotAssigned);
                    return;
                }
                m_compareResult.Clear();
                m_compareResult.Target = (eMode == CustomizableLogicCompareSelectDialog.Modes.Inverter) ? CustomizableLogicDef.CompareTargets.Inverter : CustomizableLogicDef.CompareTargets.File;
                m_compareResult.SourceName = m_strFileName;
                m_compareResult.SourceKisyu = m_inverterInfo.Kisyu;
                m_compareResult.SetCompareFunctionCode(GetFuncCodeCollection(), KisyuIni.CompareSeting.InitialDictionary);
                CustomizableLogicInverterFunctionCodeList writeList = new CustomizableLogicInverterFunctionCodeList();
                tabControl.CollectWriteFunctionCode(writeList);
                foreach (CustomizableLogicInverterFunctionCode funcCode in writeList)
                {
                    m_compareResult.SetSourceInfo(funcCode, funcCode.Symbol);
                }

                if (eMode == CustomizableLogicCompareSelectDialog.Modes.Inverter)
                {
                    bFinished = CompareToInverter();
                }
                else
                {
                    m_compareResult.DestinationName = strFilePath;
                    m_compareResult.CompareStart(this);
                    using (new WaitCursor())
                    {
                        bFinished = new CustomizableLogicCompareFileReader(this, m_compareResult).CompareTo(strFilePath);
                    }
                }
                if (bFinished)
                {
                    m_compareResult.CompareEnd(this);
                }
                tabControl.ShowSymbolCompareResult();
            }

            if (bFinished && m_compareResult.IsFinished)
            {
                using (CustomizableLogicCompareResultDialog resultDialog = new CustomizableLogicCompareResultDialog(m_compareResult))
                {
                    resultDialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Compares with the inverter
        /// </summary>
        private bool CompareToInverter()
        {
            short sKyoku = GetTargetKyoku();
            CustomizableLogicOnline online = new CustomizableLogicOnline(this, sKyoku);
            bool bCanStart;
            using (new WaitCursor())
            {
                bCanStart = CustomizableLogicInverterAccess.CanStartCompare(online, ref m_compareResult);
            }
            if (!bCanStart)
            {
                return false;
            }
            m_compareResult.CompareStart(this);
            using (CustomizableLogicInverterCompareDialog dialog = new CustomizableLogicInverterCompareDialog(this, m_compareResult))
            {
                dialog.SetParameter(sKyoku, KisyuIni, m_compareResult.CreateReadFunctionCodeList());
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        #endregion

        #region Monitor and trace

        /// <summary>
        /// Starts or stops the monitor
        /// </summary>
        public void StartStopMonitor()
        {
            if (IsMonitoring)
            {
                m_monitorReadWorker.CancelAsync();
                LogWriter(CustomizableLogicResources.Monitor_Stopping, CustomizableLogicLog.LogTypes.Information);
                OnUIMaskChanged(EventArgs.Empty);
                return;
            }

            if (m_monitorTargetList.Count == 0)
            {
                Common.dispWarning(CustomizableLogicResources.Monitor_PleaseSelect);
                return;
            }
            short sKyoku = GetTargetKyoku();
            bool bStart;
            using (new WaitCursor())
            {
                bStart = CustomizableLogicInverterAccess.IsStartMonitor(new CustomizableLogicOnline(this, sKyoku));
            }
            if (!bStart)
            {
                return;
            }

            m_monitorReadWorker = new CustomizableLogicMonitorReadWorker(this);
            m_monitorReadWorker.Kyoku = sKyoku;
            m_monitorReadWorker.PluralityAccess = KisyuIni.CanPluralityRead;
            m_monitorReadWorker.FunctionCodeRequest += new CustomizableLogicMonitorReadWorker.FunctionCodeEventHandler(monitorReadWorker_FunctionCodeRequest);
            m_monitorReadWorker.ProgressChanged += new ProgressChangedEventHandler(monitorReadWorker_ProgressChanged);
            m_monitorReadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(monitorReadWorker_RunWorkerCompleted);
            tabControl.SetEditable(false);
            m_monitorReadWorker.RunWorkerAsync();
            OnUIMaskChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Gets the given function code from the latest monitor values
        /// </summary>
        public PrdParaMonFuncList GetLastMonitorFuncCodeList(List<string> funcCodeList)
        {
            PrdParaMonFuncList list = new PrdParaMonFuncList();
            foreach (string strFuncCode in funcCodeList)
            {
                PrdParaFuncCode funcCode = m_lastMonitorFuncCodeMng.GetFuncCode(strFuncCode);
                list.Add(funcCode ?? new PrdParaFuncCode(strFuncCode));
            }
            return list;
        }

        /// <summary>
        /// Saves the trace monitor file (read by the trace screen)
        /// </summary>
        public void SaveTraceMonitorFile()
        {
            if (m_traceTargetList.Count == 0)
            {
                Common.dispWarning(CustomizableLogicResources.Trace_PleaseSelect);
                return;
            }
            CstmzRtmWaveInfo rtmWaveInfo = new CstmzRtmWaveInfo();
            rtmWaveInfo.ProjectName = m_strFileName;
            rtmWaveInfo.Kisyu = (byte)m_inverterInfo.Kisyu.KisyuCode;
            rtmWaveInfo.Generation = (byte)m_inverterInfo.Kisyu.GenerationCode;
            foreach (CustomizableLogicMonitorControl control in m_traceTargetList)
            {
                if (!control.CollectTraceFunctionCode(rtmWaveInfo))
                {
                    return;
                }
            }
            rtmWaveInfo.Sort();
            if (rtmWaveInfo.Save())
            {
                Common.dispInfoOK(string.Format(CustomizableLogicResources.Trace_Save_Format, CstmzRtmWaveInfo.GetFilePath()));
            }
            else
            {
                CustomizableLogicMsgBox.ShowFileWriteFailed(CstmzRtmWaveInfo.GetFilePath());
            }
        }

        private void monitorReadWorker_FunctionCodeRequest(object sender, CustomizableLogicMonitorReadWorker.FunctionCodeEventArgs e)
        {
            foreach (CustomizableLogicMonitorControl control in m_monitorTargetList.ToArray())
            {
                control.CollectMonitorFunctionCode(e.MonitorFuncCodeManager);
            }
            tabControl.CollectNecessaryReadFunctionCode(e.MonitorFuncCodeManager);
        }

        private void monitorReadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker reports from its own thread and waits, so reports do not pile up.
            if (InvokeRequired)
            {
                Invoke(new ProgressChangedEventHandler(monitorReadWorker_ProgressChanged), sender, e);
                return;
            }
            CustomizableLogicMonitorReadWorker.ProgressResult result = (CustomizableLogicMonitorReadWorker.ProgressResult)e.UserState;
            CustomizableLogicMonitorFunctionCodeManager mng = new CustomizableLogicMonitorFunctionCodeManager();
            foreach (PrdParaFuncCode funcCode in result.MonitorFuncCodeList)
            {
                mng.SetFuncCode(funcCode);
            }
            m_lastMonitorFuncCodeMng = mng;
            foreach (CustomizableLogicMonitorControl control in m_monitorTargetList)
            {
                control.DisplayMonitorValue(mng);
            }
        }

        private void monitorReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new RunWorkerCompletedEventHandler(monitorReadWorker_RunWorkerCompleted), sender, e);
                return;
            }
            tabControl.SetEditable(true);
            OnUIMaskChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Station number of the inverter to talk to (first in the connection list)
        /// </summary>
        private short GetTargetKyoku()
        {
            using (INVTargetComboBox comboBox = new INVTargetComboBox())
            {
                comboBox.setInverterItems();
                return comboBox.getSelectedKyoku();
            }
        }

        #endregion

        #region Log output

        public void LogWriter(string strMessage)
        {
            LogWriter(strMessage, CustomizableLogicLog.LogTypes.Information);
        }

        public void LogWriter(string strMessage, CustomizableLogicLog.LogTypes logType)
        {
            LogWriter(strMessage, logType, 0);
        }

        public void LogWriter(string strMessage, CustomizableLogicLog.LogTypes logType, int logLevel)
        {
            LogWriter(new CustomizableLogicLog(strMessage, logType, logLevel, string.Empty));
        }

        /// <summary>
        /// Writes a log to the output window (logs above the ini level are not written)
        /// </summary>
        public void LogWriter(CustomizableLogicLog log)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<CustomizableLogicLog>(LogWriter), log);
                return;
            }
            int nMaxLevel = int.MaxValue;
            switch (log.LogType)
            {
                case CustomizableLogicLog.LogTypes.Warning: nMaxLevel = CustomizableLogicIni.LOG.WarningLevel; break;
                case CustomizableLogicLog.LogTypes.Information: nMaxLevel = CustomizableLogicIni.LOG.InformationLevel; break;
                case CustomizableLogicLog.LogTypes.Debug: nMaxLevel = CustomizableLogicIni.LOG.DebugLevel; break;
            }
            if (log.LogLevel > nMaxLevel)
            {
                return;
            }
            dataGridView_Output.Add(log);
        }

        #endregion
    }
}
