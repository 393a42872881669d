/*
 * MDI child window of one customizable-logic project: the project tree on the left, the program
 * and function-block tabs in the middle and the output log below. It reads and writes the project
 * file (.cmx: target inverter, assigned flag, tree, then tabs), forwards keys to the canvas, keeps
 * the symbols chosen for monitor and trace, and reports its command states through UIMaskChange.
 * The drive commands (write, compare, monitor, assign, log output) are in CustomizableLogicForm.Inverter.cs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// Customizable logic screen
    /// </summary>
    public partial class CustomizableLogicForm : Form, ICustomizableLogicLogger
    {
        #region Definitions

        /// <summary>UI mask change event</summary>
        public delegate void UIMaskChangeEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Result of step number and function code assignment
        /// </summary>
        public enum AssignResults
        {
            Succeeded,
            Failed_NotLogicSymbol,
            Failed_ErrorCheck,
            Failed_StepNoAssign,
            Failed_FunctionCodeAssign,
        }

        /// <summary>
        /// Debug log output level
        /// </summary>
        public enum LogLevelTypes
        {
            Usually = 1,
        }

        /// <summary>
        /// Wire shape (old editor)
        /// </summary>
        public enum LineType
        {
            VerticalHorizontalType,
            HorizontalType,
            VerticalType,
        }

        /// <summary>Back color of a monitored step (old editor, 0xRRGGBB)</summary>
        public static int m_RGBMonitoring = 0x90EE90;
        /// <summary>Back color of a step while the monitor is stopped (old editor, 0xRRGGBB)</summary>
        public static int m_RGBStopping = 0xFFFFFF;
        /// <summary>Help text path (old editor, relative to the run folder)</summary>
        public static string m_HelpTextPath = @"CstmLogic\Help.txt";

        private const string XML_TAG_ROOT = "CustomizableLogic";
        private const string XML_TAG_TARGET_INVERTER = "TargetInverter";
        private const string XML_TAG_ASSIGNED = "Assigned";
        private const int OUTPUT_WINDOW_HEIGHT = 120;

        #endregion

        #region Fields

        /// <summary>Screen being shown</summary>
        private static List<CustomizableLogicForm> m_formList = new List<CustomizableLogicForm>();

        private CustomizableLogicInverterInfo m_inverterInfo = null;
        private string m_strFileName = string.Empty;
        private bool m_bFileExists = false;
        private WrapFuncCodeCollection m_funcCodeCollection = null;
        private bool m_bFunctionCodeCollectionReaded = false;
        private CustomizableLogicTabSymbolList m_tabSymbolList = new CustomizableLogicTabSymbolList();
        private bool m_bShowGridLine = true;
        private int m_nGridLineInterval = CustomizableLogicIni.LAYOUT.GridLength;
        private List<CustomizableLogicMonitorControl> m_monitorTargetList = new List<CustomizableLogicMonitorControl>();
        private List<CustomizableLogicMonitorControl> m_traceTargetList = new List<CustomizableLogicMonitorControl>();
        /// <summary>Monitor reading (started and stopped by StartStopMonitor)</summary>
        private CustomizableLogicMonitorReadWorker m_monitorReadWorker = null;

        #endregion

        #region Events

        /// <summary>UI mask change</summary>
        public event UIMaskChangeEventHandler UIMaskChange;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bCreateNew">Whether to create new (if false, load with Open)</param>
        /// <param name="inverterInfo">Target inverter (when creating new)</param>
        public CustomizableLogicForm(bool bCreateNew, CustomizableLogicInverterInfo inverterInfo)
        {
            InitializeComponent();
            splitContainer_Output.SplitterDistance = Math.Max(0, splitContainer_Output.Height - OUTPUT_WINDOW_HEIGHT);

            treeView.CustomizableLogicTabControl = tabControl;
            treeView.OpenProgram += new CustomizableLogicTreeView.OpenProgramEventHandler(treeView_OpenProgram);
            treeView.UIMaskChange += new CustomizableLogicTreeView.UIMaskChangeEventHandler(child_UIMaskChange);
            tabControl.UIMaskChange += new CustomizableLogicTabControl.UIMaskChangeEventHandler(child_UIMaskChange);
            tabControl.SelectedIndexChanged += new EventHandler(child_UIMaskChange);

            m_strFileName = CustomizableLogicFunc.GetDefaultProjctName(CustomizableLogicGlobal.GetNextMdiFormNo());

            if (bCreateNew && inverterInfo != null)
            {
                m_inverterInfo = new CustomizableLogicInverterInfo();
                m_inverterInfo.CopyFrom(inverterInfo);
                ReadFunctionCodeCollection();
                treeView.Initialize(true);
            }
            UpdateTitle();
        }

        #endregion

        #region Properties

        /// <summary>File name (default project name if not saved)</summary>
        public string FileName
        {
            get { return m_strFileName; }
        }

        /// <summary>Whether the function code list could be read</summary>
        public bool IsFunctionCodeCollectionReaded
        {
            get { return m_bFunctionCodeCollectionReaded; }
        }

        /// <summary>Target inverter</summary>
        public CustomizableLogicInverterInfo InverterInfo
        {
            get { return m_inverterInfo; }
        }

        /// <summary>Settings of the target model</summary>
        public CustomizableLogicKisyuIni KisyuIni
        {
            get { return (m_inverterInfo != null) ? m_inverterInfo.Kisyu.Ini : null; }
        }

        /// <summary>Symbol list (for assignment and checks)</summary>
        public CustomizableLogicTabSymbolList TabSymbolList
        {
            get { return m_tabSymbolList; }
        }

        /// <summary>Project tree shown</summary>
        public bool ProjectWindowVisible
        {
            get { return !splitContainer_Project.Panel1Collapsed; }
            set { splitContainer_Project.Panel1Collapsed = !value; OnUIMaskChanged(EventArgs.Empty); }
        }

        /// <summary>Output window shown</summary>
        public bool OutputWindowVisible
        {
            get { return !splitContainer_Output.Panel2Collapsed; }
            set { splitContainer_Output.Panel2Collapsed = !value; OnUIMaskChanged(EventArgs.Empty); }
        }

        /// <summary>Whether saved</summary>
        public bool IsSaved
        {
            get { return treeView.IsSaved && tabControl.IsSaved; }
        }

        /// <summary>Whether assigned</summary>
        public bool IsAssigned
        {
            get { return treeView.IsAssigned && tabControl.IsAssigned; }
        }

        /// <summary>Whether monitoring</summary>
        public bool IsMonitoring
        {
            get { return (m_monitorReadWorker != null) && m_monitorReadWorker.IsBusy; }
        }

        public bool CanAssignFunctionCode
        {
            get { return !IsMonitoring && tabControl.CanAssignFunctionCode; }
        }

        public bool CanAssignStepNo
        {
            get { return !IsMonitoring && tabControl.CanAssignStepNo; }
        }

        public bool CanShowCompareResult
        {
            get { return !IsMonitoring; }
        }

        public bool CanWriteToInverter
        {
            get { return !IsMonitoring && IsAssigned; }
        }

        public bool CanStartMonitor
        {
            get { return !IsMonitoring && IsAssigned; }
        }

        public bool CanStopMonitor
        {
            get { return IsMonitoring && !m_monitorReadWorker.CancellationPending; }
        }

        public bool CanSaveOffileMonitorFile
        {
            get { return !IsMonitoring && IsAssigned && m_traceTargetList.Count > 0; }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Stops the monitor on all screens
        /// </summary>
        public static void StopAllMonitor()
        {
            foreach (CustomizableLogicForm form in m_formList.ToArray())
            {
                if (form.IsMonitoring)
                {
                    form.StartStopMonitor();
                }
            }
        }

        /// <summary>
        /// Whether any screen is monitoring
        /// </summary>
        public static bool IsMonitoringFormExists()
        {
            foreach (CustomizableLogicForm form in m_formList)
            {
                if (form.IsMonitoring)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether any screen has the step number setting dialog open
        /// </summary>
        public static bool IsStepNoSettingDialogOpeningFormExists()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is CustomizableLogicStepNoSettingDialog)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether all screens may close (asks to save if not saved)
        /// </summary>
        public static bool CanCloseAllForms()
        {
            foreach (CustomizableLogicForm form in m_formList.ToArray())
            {
                if (!form.ConfirmSave())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Finds a screen by file name
        /// </summary>
        /// <param name="bypass">Screen to skip</param>
        public static CustomizableLogicForm FindFormByFileName(string strFileName, CustomizableLogicForm bypass)
        {
            foreach (CustomizableLogicForm form in m_formList)
            {
                if (form != bypass && string.Equals(form.FileName, strFileName, StringComparison.OrdinalIgnoreCase))
                {
                    return form;
                }
            }
            return null;
        }

        #endregion

        #region File

        /// <summary>
        /// Opens a project file
        /// </summary>
        public bool Open(string strFilePath)
        {
            string strFullPath = Path.GetFullPath(strFilePath);
            if (FindFormByFileName(strFullPath, this) != null)
            {
                Common.dispWarning(string.Format(CustomizableLogicResources.FileOpen_TargetUsed_Format, strFullPath));
                return false;
            }

            bool bRead = false;
            bool bAssigned = false;
            using (WaitCursor waitCursor = new WaitCursor())
            {
                try
                {
                    using (XmlTextReader reader = new XmlTextReader(strFullPath))
                    {
                        reader.XmlResolver = null;
                        if (!reader.ReadToFollowing(XML_TAG_ROOT) || !reader.ReadToFollowing(XML_TAG_TARGET_INVERTER))
                        {
                            throw new Exception();
                        }
                        CustomizableLogicInverterInfo inverterInfo = new CustomizableLogicInverterInfo();
                        using (XmlReader readerSub = reader.ReadSubtree())
                        {
                            XmlLoopReader.ReadXmlElement(readerSub, inverterInfo.ReadXmlElementNoReturn);
                        }
                        m_inverterInfo = inverterInfo;
                        ReadFunctionCodeCollection();

                        if (reader.ReadToFollowing(XML_TAG_ASSIGNED))
                        {
                            bAssigned = ConversionFunc.toBool(reader.ReadElementString(), false);
                        }

                        // The tree creates the tab pages, so it is read before the tabs.
                        treeView.Initialize(false);
                        if (reader.NodeType != XmlNodeType.Element || reader.Name != CustomizableLogicTreeView.XML_TAG_TREE)
                        {
                            reader.ReadToFollowing(CustomizableLogicTreeView.XML_TAG_TREE);
                        }
                        treeView.ReadXml(reader);
                        if (reader.ReadToFollowing(CustomizableLogicTabControl.XML_TAG_TABS))
                        {
                            using (XmlReader readerSub = reader.ReadSubtree())
                            {
                                readerSub.Read();
                                tabControl.ReadXml(readerSub);
                            }
                        }
                        tabControl.UpdateMasterFbControlAndNodeReference();
                    }
                    bRead = true;
                }
                catch (Exception)
                {
                    bRead = false;
                }
            }

            if (!bRead)
            {
                CustomizableLogicMsgBox.ShowFileReadFailed(strFullPath);
                return false;
            }

            m_strFileName = strFullPath;
            m_bFileExists = true;
            SetLayoutFlag(CustomizableLogicDef.LayoutFlags.Saved, true);
            SetLayoutFlag(CustomizableLogicDef.LayoutFlags.Assigned, bAssigned);

            if (treeView.StartupProgram != null)
            {
                OpenProgram(treeView.StartupProgram);
            }
            UpdateTitle();
            return true;
        }

        /// <summary>
        /// Save (Save As if the file does not exist yet)
        /// </summary>
        public void Save()
        {
            if (!m_bFileExists)
            {
                SaveAs();
                return;
            }
            WriteFile(m_strFileName);
        }

        /// <summary>
        /// Save As
        /// </summary>
        public void SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = m_bFileExists ? m_strFileName : m_strFileName + "." + CustomizableLogicDef.PROJECT_FILE_EXT;
                dialog.OverwritePrompt = true;
                if (CustomizableLogicFunc.OpenProjectFileDialog(dialog) != DialogResult.OK)
                {
                    return;
                }
                string strFullPath = Path.GetFullPath(dialog.FileName);
                if (FindFormByFileName(strFullPath, this) != null)
                {
                    Common.dispWarning(string.Format(CustomizableLogicResources.FileSave_TargetUsed_Format, strFullPath));
                    return;
                }
                if (WriteFile(strFullPath))
                {
                    m_strFileName = strFullPath;
                    m_bFileExists = true;
                    UpdateTitle();
                }
            }
        }

        /// <summary>
        /// Writes the project file
        /// </summary>
        private bool WriteFile(string strFilePath)
        {
            bool bWritten = false;
            using (WaitCursor waitCursor = new WaitCursor())
            {
                try
                {
                    tabControl.RenumberLayoutControlId();
                    using (XmlTextWriter xmlWriter = new CustomizableLogicXmlWriter(strFilePath, XML_TAG_ROOT))
                    {
                        xmlWriter.WriteStartElement(XML_TAG_TARGET_INVERTER);
                        m_inverterInfo.WriteXmlElement(xmlWriter);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteElementString(XML_TAG_ASSIGNED, IsAssigned.ToString());
                        treeView.WriteXml(xmlWriter);
                        tabControl.WriteProjectXml(xmlWriter);
                    }
                    bWritten = true;
                }
                catch (Exception)
                {
                    bWritten = false;
                }
            }

            if (!bWritten)
            {
                CustomizableLogicMsgBox.ShowFileWriteFailed(strFilePath);
                return false;
            }
            SetLayoutFlag(CustomizableLogicDef.LayoutFlags.Saved, true);
            return true;
        }

        /// <summary>
        /// Asks to save if not saved
        /// </summary>
        /// <returns>True if it may close</returns>
        private bool ConfirmSave()
        {
            if (IsSaved)
            {
                return true;
            }
            Activate();
            switch (Common.dispInfoYesNoCancel(string.Format(CustomizableLogicResources.Common_SaveChange_Format, Text)))
            {
                case DialogResult.Yes:
                    Save();
                    return IsSaved;
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Changes the target inverter
        /// </summary>
        public void ChangeInverter(CustomizableLogicInverterInfo inverterInfo)
        {
            m_inverterInfo = new CustomizableLogicInverterInfo();
            m_inverterInfo.CopyFrom(inverterInfo);
            if (m_funcCodeCollection != null)
            {
                m_funcCodeCollection.Dispose();
                m_funcCodeCollection = null;
            }
            ReadFunctionCodeCollection();
            SetLayoutFlag(CustomizableLogicDef.LayoutFlags.Saved | CustomizableLogicDef.LayoutFlags.Assigned, false);
        }

        /// <summary>
        /// Gets the function code list of the target inverter
        /// </summary>
        public WrapFuncCodeCollection GetFuncCodeCollection()
        {
            return m_funcCodeCollection;
        }

        /// <summary>
        /// Opens the tab of a program (FB)
        /// </summary>
        public void OpenProgram(CustomizableLogicTreeNode tvnNode)
        {
            tabControl.OpenProgram(tvnNode, m_bShowGridLine, m_nGridLineInterval);
            child_UIMaskChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the grid lines
        /// </summary>
        public void SetGridLine(bool bShow, int nInterval)
        {
            m_bShowGridLine = bShow;
            m_nGridLineInterval = nInterval;
            tabControl.ShowGridLine(bShow, nInterval);
        }

        /// <summary>
        /// Adds to the monitor targets
        /// </summary>
        /// <param name="bShowMessage">Whether to show a message when over the limit</param>
        public bool RegistMonitorTarget(CustomizableLogicMonitorControl control, bool bShowMessage)
        {
            return RegistTarget(m_monitorTargetList, control, CustomizableLogicIni.MONITOR.MaxMonitorSymbol, CustomizableLogicResources.Monitor_MaxNumOver, bShowMessage);
        }

        /// <summary>
        /// Adds to the trace targets
        /// </summary>
        public bool RegistTraceTarget(CustomizableLogicMonitorControl control, bool bShowMessage)
        {
            return RegistTarget(m_traceTargetList, control, CustomizableLogicIni.MONITOR.MaxTraceSymbol, CustomizableLogicResources.Trace_MaxNumOver, bShowMessage);
        }

        public void ReleaseMonitorTarget(CustomizableLogicMonitorControl control)
        {
            m_monitorTargetList.Remove(control);
            OnUIMaskChanged(EventArgs.Empty);
        }

        public void ReleaseTraceTarget(CustomizableLogicMonitorControl control)
        {
            m_traceTargetList.Remove(control);
            OnUIMaskChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Toggles the monitor target
        /// </summary>
        public void SwitchMonitorTarget(CustomizableLogicMonitorControl control)
        {
            if (control.Monitor)
            {
                ReleaseMonitorTarget(control);
                control.Monitor = false;
            }
            else
            {
                control.Monitor = RegistMonitorTarget(control, true);
            }
        }

        /// <summary>
        /// Toggles the trace target
        /// </summary>
        public void SwitchTraceTarget(CustomizableLogicMonitorControl control)
        {
            if (control.Trace)
            {
                ReleaseTraceTarget(control);
                control.Trace = false;
            }
            else
            {
                control.Trace = RegistTraceTarget(control, true);
            }
        }

        /// <summary>
        /// Writes an error log
        /// </summary>
        public void LogWriterError(string strMessage)
        {
            LogWriter(strMessage, CustomizableLogicLog.LogTypes.Error);
        }

        /// <summary>
        /// Writes a debug log
        /// </summary>
        public void LogWriterDebug(string strMessage, int nLogLevel)
        {
            LogWriter(strMessage, CustomizableLogicLog.LogTypes.Debug, nLogLevel);
        }

        public void LogWriterDebug(string strMessage, LogLevelTypes eLogLevel)
        {
            LogWriterDebug(strMessage, (int)eLogLevel);
        }

        #endregion

        #region Overridden methods

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (tabControl.ContainsFocus && tabControl.SendCmdKey(ref msg, keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (tabControl.ContainsFocus)
            {
                tabControl.SendKeyEvent(e);
            }
            base.OnKeyDown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Only windows that are shown take part in the checks over all forms.
            m_formList.Add(this);
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            OnUIMaskChanged(EventArgs.Empty);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            tabControl.Deactivate();
            base.OnDeactivate(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The main window asks every form itself before it closes (CanCloseAllForms).
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (IsMonitoring)
                {
                    Common.dispWarning(CustomizableLogicResources.Communicating_CustomizableLogic);
                    e.Cancel = true;
                }
                else if (!ConfirmSave())
                {
                    e.Cancel = true;
                }
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_formList.Remove(this);
            base.OnFormClosed(e);
            OnUIMaskChanged(EventArgs.Empty);
        }

        #endregion

        #region private

        /// <summary>
        /// Builds the target inverter's function code list from the definition file
        /// </summary>
        private void ReadFunctionCodeCollection()
        {
            m_bFunctionCodeCollectionReaded = false;
            try
            {
                API.LoaderInternalIndex index = CustomizableLogicFunc.ToLoaderInternalIndex(m_inverterInfo);
                WrapFuncCodeCollection collection = new WrapFuncCodeCollection();
                int nReturn = collection.init(API.GetDefineFilePath(index.ModelIndex),
                    index.ModelIndex, index.RegionIndex, index.VoltageIndex, index.CapacityIndex);
                if (nReturn == 0)
                {
                    m_funcCodeCollection = collection;
                    m_bFunctionCodeCollectionReaded = true;
                }
                else
                {
                    collection.Dispose();
                }
            }
            catch (Exception)
            {
                m_bFunctionCodeCollectionReaded = false;
            }
        }

        private bool RegistTarget(List<CustomizableLogicMonitorControl> list, CustomizableLogicMonitorControl control, int nMax, string strOverMessage, bool bShowMessage)
        {
            if (list.Contains(control))
            {
                return true;
            }
            if (list.Count >= nMax)
            {
                if (bShowMessage)
                {
                    Common.dispWarning(strOverMessage);
                }
                return false;
            }
            list.Add(control);
            OnUIMaskChanged(EventArgs.Empty);
            return true;
        }

        private void SetLayoutFlag(CustomizableLogicDef.LayoutFlags eFlag, bool bValue)
        {
            treeView.SetLayoutFlag(eFlag, bValue);
            tabControl.SetLayoutFlag(eFlag, bValue);
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            string strName = m_bFileExists ? Path.GetFileName(m_strFileName) : m_strFileName;
            Text = string.Format(CustomizableLogicResources.Form_Text_Format, strName);
            treeView.ProjectName = strName;
            toolStripLabel_Scale.Text = string.Format(CustomizableLogicResources.DisplayScale_Format, tabControl.DisplayScale);
        }

        private void OnUIMaskChanged(EventArgs e)
        {
            if (UIMaskChange != null)
            {
                UIMaskChange(this, e);
            }
        }

        private void child_UIMaskChange(object sender, EventArgs e)
        {
            // Mono clears the tab pages (raising SelectedIndexChanged) while the form is being disposed
            if (IsDisposed || Disposing)
            {
                return;
            }
            UpdateTitle();
            toolStripButton_ZoomIn.Enabled = tabControl.CanExpansionScale;
            toolStripButton_ZoomOut.Enabled = tabControl.CanReductionScale;
            toolStripButton_ZoomReset.Enabled = tabControl.CanResetScale;
            toolStripButton_Grid.Enabled = tabControl.CanChangeGridLine;
            toolStripButton_Float.Enabled = tabControl.SelectedCustomizableLogicTabPage != null;
            OnUIMaskChanged(e);
        }

        private void treeView_OpenProgram(object sender, CustomizableLogicTreeNodeEventArgs e)
        {
            OpenProgram(e.Node);
        }

        private void toolStripButton_ZoomIn_Click(object sender, EventArgs e)
        {
            tabControl.IncrementScale(CustomizableLogicIni.LAYOUT.ScaleIncrement);
        }

        private void toolStripButton_ZoomOut_Click(object sender, EventArgs e)
        {
            tabControl.IncrementScale(-CustomizableLogicIni.LAYOUT.ScaleIncrement);
        }

        private void toolStripButton_ZoomReset_Click(object sender, EventArgs e)
        {
            tabControl.IncrementScale(100 - tabControl.DisplayScale);
        }

        private void toolStripButton_Grid_Click(object sender, EventArgs e)
        {
            using (CustomizableLogicGridPropertyDialog dlg = new CustomizableLogicGridPropertyDialog(this, m_bShowGridLine, m_nGridLineInterval))
            {
                dlg.ShowDialog(this);
            }
        }

        private void toolStripButton_Float_Click(object sender, EventArgs e)
        {
            tabControl.IsolateSelectedTabPage(this);
            OnUIMaskChanged(EventArgs.Empty);
        }

        private void dataGridView_Output_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            CustomizableLogicLog log = dataGridView_Output.GetLog(e.RowIndex);
            if (log == null || log.Canvas == null || log.Canvas.ParentTabPage == null)
            {
                return;
            }
            // Shows the tab of the logged symbol or line and scrolls to it.
            CustomizableLogicTabPage tabPage = log.Canvas.ParentTabPage;
            if (tabPage.CustomizableLogicTreeNode != null)
            {
                OpenProgram(tabPage.CustomizableLogicTreeNode);
            }
            tabControl.CoordinateSet(tabPage.Text, log.Symbol, log.LineConnector);
        }

        #endregion
    }
}
