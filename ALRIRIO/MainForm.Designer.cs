using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class MainForm : Form
    {
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            menuStrip = new System.Windows.Forms.MenuStrip();
            File_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            New_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Open_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Close_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Save_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SaveAs_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            Print_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PrintPreview_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PageSetup_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            LatestFile_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LatestFile1_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LatestFile2_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LatestFile3_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LatestFile4_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LatestFile5_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LatestFile6_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            Exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Menu_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            MultiMonitor_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FuncCodeSet_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TrialRun_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TrialRun_Drive_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TrialRun_Terminal_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DrivingMonitor_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CustomizableLogic_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Schedule_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Trace_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            RealTime_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Historical_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TraceBack_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FuncSafe_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            EasyMenu_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Option_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SetUp_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CommSet_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            MenuConnect_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            ConnSearch_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Language_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Japanese_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            English_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DateTime_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Edit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Returns_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            InitialValue_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Retrieval_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Export_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Exist_ToolStripMenuItem = new System.Windows.Forms.ToolStripTextBox();
            View_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolBar_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Main_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            StatusBar_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FuncCodeInfo_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FuncCodeFont_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FuncCodeModeChange_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            VGXMode_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            VG5Mode_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            CustomizableLogic_ToolBox_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CustomizableLogic_Tree_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CustomizableLogic_Output_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Window_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            NewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CasCadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TileHorizontal_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ArrangeIcons_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TileVertical_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Search_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            About_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStrip = new System.Windows.Forms.ToolStrip();
            New_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            Open_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            Save_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            Print_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            PrintPreview_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            Cutout_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            Copy_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            Putting_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            EasyMenu_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            FuncCodeInfo_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ConnectedCheck_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ConnectedRetrieval_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            Version_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            FuncCodeRetrieval_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            FuncCode_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            TraceBack_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            Historical_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            TestOpr_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            OprMonitor_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            MultiMonitor_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            Schedule_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            RealTime_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ComSet_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ConnectSet_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            CustomizableLogic_ToolBox_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_Tree_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_Output_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_FunctionCode_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_StepNo_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_Compare_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_WriteToInverter_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_Monitor_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_U00StartStop_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            CustomizableLogic_TraceMonitor_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            ToolTip = new System.Windows.Forms.ToolTip(components);
            statusStrip = new System.Windows.Forms.StatusStrip();
            label_info = new System.Windows.Forms.ToolStripStatusLabel();
            label_OnlineStatus = new System.Windows.Forms.Label();
            label_AlarmStatus = new System.Windows.Forms.Label();
            dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            trialRunTerminalControl = new TrialRunTerminalControl();
            trialRunMainControl = new TrialRunMainControl();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            timerAlarm = new System.Windows.Forms.Timer(components);
            timerOnline = new System.Windows.Forms.Timer(components);
            toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            menuStrip.SuspendLayout();
            ToolStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.BackColor = System.Drawing.SystemColors.Control;
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { File_ToolStripMenuItem, Menu_ToolStripMenuItem, SetUp_ToolStripMenuItem, Edit_ToolStripMenuItem, View_ToolStripMenuItem, Window_ToolStripMenuItem, Help_ToolStripMenuItem });
            menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(menuStrip, "menuStrip");
            menuStrip.MdiWindowListItem = Window_ToolStripMenuItem;
            menuStrip.Name = "menuStrip";
            // 
            // File_ToolStripMenuItem
            // 
            File_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { New_ToolStripMenuItem, Open_ToolStripMenuItem, Close_ToolStripMenuItem, Save_ToolStripMenuItem, SaveAs_ToolStripMenuItem, ToolStripSeparator3, Print_ToolStripMenuItem, PrintPreview_ToolStripMenuItem, PageSetup_ToolStripMenuItem, ToolStripSeparator14, LatestFile_ToolStripMenuItem, LatestFile1_toolStripMenuItem, LatestFile2_toolStripMenuItem, LatestFile3_toolStripMenuItem, LatestFile4_toolStripMenuItem, LatestFile5_toolStripMenuItem, LatestFile6_toolStripMenuItem, ToolStripSeparator5, Exit_ToolStripMenuItem });
            resources.ApplyResources(File_ToolStripMenuItem, "File_ToolStripMenuItem");
            File_ToolStripMenuItem.Name = "File_ToolStripMenuItem";
            // 
            // New_ToolStripMenuItem
            // 
            resources.ApplyResources(New_ToolStripMenuItem, "New_ToolStripMenuItem");
            New_ToolStripMenuItem.Name = "New_ToolStripMenuItem";
            New_ToolStripMenuItem.Click += New_ToolStripButton_Click;
            // 
            // Open_ToolStripMenuItem
            // 
            resources.ApplyResources(Open_ToolStripMenuItem, "Open_ToolStripMenuItem");
            Open_ToolStripMenuItem.Name = "Open_ToolStripMenuItem";
            Open_ToolStripMenuItem.Click += Open_ToolStripButton_Click;
            // 
            // Close_ToolStripMenuItem
            // 
            resources.ApplyResources(Close_ToolStripMenuItem, "Close_ToolStripMenuItem");
            Close_ToolStripMenuItem.Name = "Close_ToolStripMenuItem";
            Close_ToolStripMenuItem.Click += Close_ToolStripMenuItem_Click;
            // 
            // Save_ToolStripMenuItem
            // 
            resources.ApplyResources(Save_ToolStripMenuItem, "Save_ToolStripMenuItem");
            Save_ToolStripMenuItem.Name = "Save_ToolStripMenuItem";
            Save_ToolStripMenuItem.Click += Save_ToolStripMenuItem_Click;
            // 
            // SaveAs_ToolStripMenuItem
            // 
            resources.ApplyResources(SaveAs_ToolStripMenuItem, "SaveAs_ToolStripMenuItem");
            SaveAs_ToolStripMenuItem.Name = "SaveAs_ToolStripMenuItem";
            SaveAs_ToolStripMenuItem.Click += SaveAsToolStripMenuItem_Click;
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            resources.ApplyResources(ToolStripSeparator3, "ToolStripSeparator3");
            // 
            // Print_ToolStripMenuItem
            // 
            resources.ApplyResources(Print_ToolStripMenuItem, "Print_ToolStripMenuItem");
            Print_ToolStripMenuItem.Name = "Print_ToolStripMenuItem";
            Print_ToolStripMenuItem.Click += Print_ToolStripMenuItem_Click;
            // 
            // PrintPreview_ToolStripMenuItem
            // 
            resources.ApplyResources(PrintPreview_ToolStripMenuItem, "PrintPreview_ToolStripMenuItem");
            PrintPreview_ToolStripMenuItem.Name = "PrintPreview_ToolStripMenuItem";
            PrintPreview_ToolStripMenuItem.Click += PrintPreview_ToolStripMenuItem_Click;
            // 
            // PageSetup_ToolStripMenuItem
            // 
            resources.ApplyResources(PageSetup_ToolStripMenuItem, "PageSetup_ToolStripMenuItem");
            PageSetup_ToolStripMenuItem.Name = "PageSetup_ToolStripMenuItem";
            PageSetup_ToolStripMenuItem.Click += PageSetup_ToolStripMenuItem_Click;
            // 
            // ToolStripSeparator14
            // 
            ToolStripSeparator14.Name = "ToolStripSeparator14";
            resources.ApplyResources(ToolStripSeparator14, "ToolStripSeparator14");
            // 
            // LatestFile_ToolStripMenuItem
            // 
            resources.ApplyResources(LatestFile_ToolStripMenuItem, "LatestFile_ToolStripMenuItem");
            LatestFile_ToolStripMenuItem.Name = "LatestFile_ToolStripMenuItem";
            // 
            // LatestFile1_toolStripMenuItem
            // 
            resources.ApplyResources(LatestFile1_toolStripMenuItem, "LatestFile1_toolStripMenuItem");
            LatestFile1_toolStripMenuItem.Name = "LatestFile1_toolStripMenuItem";
            LatestFile1_toolStripMenuItem.Click += toolStripMenuItem_LatestFile1_Click;
            // 
            // LatestFile2_toolStripMenuItem
            // 
            resources.ApplyResources(LatestFile2_toolStripMenuItem, "LatestFile2_toolStripMenuItem");
            LatestFile2_toolStripMenuItem.Name = "LatestFile2_toolStripMenuItem";
            LatestFile2_toolStripMenuItem.Click += toolStripMenuItem_LatestFile2_Click;
            // 
            // LatestFile3_toolStripMenuItem
            // 
            resources.ApplyResources(LatestFile3_toolStripMenuItem, "LatestFile3_toolStripMenuItem");
            LatestFile3_toolStripMenuItem.Name = "LatestFile3_toolStripMenuItem";
            LatestFile3_toolStripMenuItem.Click += toolStripMenuItem_LatestFile3_Click;
            // 
            // LatestFile4_toolStripMenuItem
            // 
            resources.ApplyResources(LatestFile4_toolStripMenuItem, "LatestFile4_toolStripMenuItem");
            LatestFile4_toolStripMenuItem.Name = "LatestFile4_toolStripMenuItem";
            LatestFile4_toolStripMenuItem.Click += toolStripMenuItem_LatestFile4_Click;
            // 
            // LatestFile5_toolStripMenuItem
            // 
            resources.ApplyResources(LatestFile5_toolStripMenuItem, "LatestFile5_toolStripMenuItem");
            LatestFile5_toolStripMenuItem.Name = "LatestFile5_toolStripMenuItem";
            LatestFile5_toolStripMenuItem.Click += toolStripMenuItem_LatestFile5_Click;
            // 
            // LatestFile6_toolStripMenuItem
            // 
            resources.ApplyResources(LatestFile6_toolStripMenuItem, "LatestFile6_toolStripMenuItem");
            LatestFile6_toolStripMenuItem.Name = "LatestFile6_toolStripMenuItem";
            LatestFile6_toolStripMenuItem.Click += toolStripMenuItem_LatestFile6_Click;
            // 
            // ToolStripSeparator5
            // 
            ToolStripSeparator5.Name = "ToolStripSeparator5";
            resources.ApplyResources(ToolStripSeparator5, "ToolStripSeparator5");
            // 
            // Exit_ToolStripMenuItem
            // 
            resources.ApplyResources(Exit_ToolStripMenuItem, "Exit_ToolStripMenuItem");
            Exit_ToolStripMenuItem.Name = "Exit_ToolStripMenuItem";
            Exit_ToolStripMenuItem.Click += ExitToolsStripMenuItem_Click;
            // 
            // Menu_ToolStripMenuItem
            // 
            Menu_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    ToolStripMenuItem2,
                    MultiMonitor_ToolStripMenuItem,
                    FuncCodeSet_ToolStripMenuItem,
                    TrialRun_ToolStripMenuItem,
                    DrivingMonitor_ToolStripMenuItem,
                    CustomizableLogic_ToolStripMenuItem,
                    Schedule_ToolStripMenuItem,
                    Trace_ToolStripMenuItem,
                    FuncSafe_ToolStripMenuItem,
                    ToolStripSeparator6,
                    EasyMenu_ToolStripMenuItem,
                    Option_ToolStripMenuItem,
                });
            Menu_ToolStripMenuItem.Name = "Menu_ToolStripMenuItem";
            resources.ApplyResources(Menu_ToolStripMenuItem, "Menu_ToolStripMenuItem");
            // 
            // ToolStripMenuItem2
            // 
            resources.ApplyResources(ToolStripMenuItem2, "ToolStripMenuItem2");
            ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            ToolStripMenuItem2.Click += TraceBack_ToolStripMenuItem_Click;
            // 
            // MultiMonitor_ToolStripMenuItem
            // 
            resources.ApplyResources(MultiMonitor_ToolStripMenuItem, "MultiMonitor_ToolStripMenuItem");
            MultiMonitor_ToolStripMenuItem.Name = "MultiMonitor_ToolStripMenuItem";
            MultiMonitor_ToolStripMenuItem.Click += MultiMonitor_ToolStripMenuItem_Click;
            // 
            // FuncCodeSet_ToolStripMenuItem
            // 
            resources.ApplyResources(FuncCodeSet_ToolStripMenuItem, "FuncCodeSet_ToolStripMenuItem");
            FuncCodeSet_ToolStripMenuItem.Name = "FuncCodeSet_ToolStripMenuItem";
            FuncCodeSet_ToolStripMenuItem.Click += FuncCodeSet_ToolStripMenuItem_Click;            
            // 
            // TrialRun_ToolStripMenuItem
            // 
            resources.ApplyResources(TrialRun_ToolStripMenuItem, "TrialRun_ToolStripMenuItem");
            TrialRun_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            TrialRun_Drive_ToolStripMenuItem,
            TrialRun_Terminal_ToolStripMenuItem,
            });
            TrialRun_ToolStripMenuItem.Name = "TrialRun_ToolStripMenuItem";
            TrialRun_ToolStripMenuItem.Click += TrialRun_ToolStripMenuItem_Click;
            TrialRun_Drive_ToolStripMenuItem.Name = "TrialRun_Drive_ToolStripMenuItem";
            resources.ApplyResources(TrialRun_Drive_ToolStripMenuItem, "TrialRun_Drive_ToolStripMenuItem");
            TrialRun_Drive_ToolStripMenuItem.Click += TrialRun_Drive_ToolStripMenuItem_Click;
            TrialRun_Terminal_ToolStripMenuItem.Name = "TrialRun_Terminal_ToolStripMenuItem";
            resources.ApplyResources(TrialRun_Terminal_ToolStripMenuItem, "TrialRun_Terminal_ToolStripMenuItem");
            TrialRun_Terminal_ToolStripMenuItem.Click += TrialRun_Terminal_ToolStripMenuItem_Click;
            // 
            // DrivingMonitor_ToolStripMenuItem
            // 
            resources.ApplyResources(DrivingMonitor_ToolStripMenuItem, "DrivingMonitor_ToolStripMenuItem");
            DrivingMonitor_ToolStripMenuItem.Name = "DrivingMonitor_ToolStripMenuItem";
            DrivingMonitor_ToolStripMenuItem.Click += DrivingMonitor_ToolStripMenuItem_Click;
            // 
            // CustomizableLogic_ToolStripMenuItem
            // 
            CustomizableLogic_ToolStripMenuItem.Name = "CustomizableLogic_ToolStripMenuItem";
            resources.ApplyResources(CustomizableLogic_ToolStripMenuItem, "CustomizableLogic_ToolStripMenuItem");
            CustomizableLogic_ToolStripMenuItem.Click += CustomizedLogic_ToolStripMenuItem_Click;
            // 
            // Schedule_ToolStripMenuItem
            // 
            Schedule_ToolStripMenuItem.Name = "Schedule_ToolStripMenuItem";
            resources.ApplyResources(Schedule_ToolStripMenuItem, "Schedule_ToolStripMenuItem");
            Schedule_ToolStripMenuItem.Click += Schedule_ToolStripButton_Click;
            // 
            // Trace_ToolStripMenuItem
            // 
            Trace_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { RealTime_ToolStripMenuItem, Historical_ToolStripMenuItem, TraceBack_ToolStripMenuItem });
            Trace_ToolStripMenuItem.Name = "Trace_ToolStripMenuItem";
            resources.ApplyResources(Trace_ToolStripMenuItem, "Trace_ToolStripMenuItem");
            // 
            // RealTime_ToolStripMenuItem
            // 
            resources.ApplyResources(RealTime_ToolStripMenuItem, "RealTime_ToolStripMenuItem");
            RealTime_ToolStripMenuItem.Name = "RealTime_ToolStripMenuItem";
            RealTime_ToolStripMenuItem.Click += RealTime_ToolStripMenuItem_Click;
            // 
            // Historical_ToolStripMenuItem
            // 
            resources.ApplyResources(Historical_ToolStripMenuItem, "Historical_ToolStripMenuItem");
            Historical_ToolStripMenuItem.Name = "Historical_ToolStripMenuItem";
            Historical_ToolStripMenuItem.Click += Historical_ToolStripMenuItem_Click;
            // 
            // TraceBack_ToolStripMenuItem
            // 
            resources.ApplyResources(TraceBack_ToolStripMenuItem, "TraceBack_ToolStripMenuItem");
            TraceBack_ToolStripMenuItem.Name = "TraceBack_ToolStripMenuItem";
            TraceBack_ToolStripMenuItem.Click += TraceBack_ToolStripMenuItem_Click;
            // 
            // FuncSafe_ToolStripMenuItem
            // 
            resources.ApplyResources(FuncSafe_ToolStripMenuItem, "FuncSafe_ToolStripMenuItem");
            FuncSafe_ToolStripMenuItem.Name = "FuncSafe_ToolStripMenuItem";
            FuncSafe_ToolStripMenuItem.Click += FuncSafe_ToolStripMenuItem_Click;
            // 
            // ToolStripSeparator6
            // 
            ToolStripSeparator6.Name = "ToolStripSeparator6";
            resources.ApplyResources(ToolStripSeparator6, "ToolStripSeparator6");
            // 
            // EasyMenu_ToolStripMenuItem
            // 
            resources.ApplyResources(EasyMenu_ToolStripMenuItem, "EasyMenu_ToolStripMenuItem");
            EasyMenu_ToolStripMenuItem.Name = "EasyMenu_ToolStripMenuItem";
            EasyMenu_ToolStripMenuItem.Click += EasyMenuToolStripMenuItem_Click;
            // 
            // Option_ToolStripMenuItem
            // 
            resources.ApplyResources(Option_ToolStripMenuItem, "Option_ToolStripMenuItem");
            Option_ToolStripMenuItem.Name = "Option_ToolStripMenuItem";
            Option_ToolStripMenuItem.Click += Option_ToolStripMenuItem_Click;
            // 
            // SetUp_ToolStripMenuItem
            // 
            SetUp_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    CommSet_ToolStripMenuItem,
                    MenuConnect_toolStripMenuItem,
                    ToolStripSeparator7,
                    ConnSearch_ToolStripMenuItem,
                    Language_ToolStripMenuItem,
                    DateTime_ToolStripMenuItem,
                });
            resources.ApplyResources(SetUp_ToolStripMenuItem, "SetUp_ToolStripMenuItem");
            SetUp_ToolStripMenuItem.Name = "SetUp_ToolStripMenuItem";
            // 
            // CommSet_ToolStripMenuItem
            // 
            resources.ApplyResources(CommSet_ToolStripMenuItem, "CommSet_ToolStripMenuItem");
            CommSet_ToolStripMenuItem.Name = "CommSet_ToolStripMenuItem";
            CommSet_ToolStripMenuItem.Click += CommunicationSettingCToolStripMenuItem_Click;
            // 
            // MenuConnect_toolStripMenuItem
            // 
            resources.ApplyResources(MenuConnect_toolStripMenuItem, "MenuConnect_toolStripMenuItem");
            MenuConnect_toolStripMenuItem.Name = "MenuConnect_toolStripMenuItem";
            MenuConnect_toolStripMenuItem.Click += MenuConnect_toolStripMenuItem_Click;
            // 
            // ToolStripSeparator7
            // 
            ToolStripSeparator7.Name = "ToolStripSeparator7";
            resources.ApplyResources(ToolStripSeparator7, "ToolStripSeparator7");
            // 
            // ConnSearch_ToolStripMenuItem
            // 
            resources.ApplyResources(ConnSearch_ToolStripMenuItem, "ConnSearch_ToolStripMenuItem");
            ConnSearch_ToolStripMenuItem.Name = "ConnSearch_ToolStripMenuItem";
            ConnSearch_ToolStripMenuItem.Click += ConnSearch_ToolStripMenuItem_Click;
            // 
            // Language_ToolStripMenuItem
            // 
            Language_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { Japanese_ToolStripMenuItem, English_ToolStripMenuItem });
            Language_ToolStripMenuItem.Name = "Language_ToolStripMenuItem";
            resources.ApplyResources(Language_ToolStripMenuItem, "Language_ToolStripMenuItem");
            // 
            // Japanese_ToolStripMenuItem
            // 
            Japanese_ToolStripMenuItem.Name = "Japanese_ToolStripMenuItem";
            resources.ApplyResources(Japanese_ToolStripMenuItem, "Japanese_ToolStripMenuItem");
            Japanese_ToolStripMenuItem.Click += Japanese_ToolStripMenuItem_Click;
            // 
            // English_ToolStripMenuItem
            // 
            English_ToolStripMenuItem.Name = "English_ToolStripMenuItem";
            resources.ApplyResources(English_ToolStripMenuItem, "English_ToolStripMenuItem");
            English_ToolStripMenuItem.Click += English_ToolStripMenuItem_Click;
            // 
            // DateTime_ToolStripMenuItem
            // 
            DateTime_ToolStripMenuItem.Name = "DateTime_ToolStripMenuItem";
            resources.ApplyResources(DateTime_ToolStripMenuItem, "DateTime_ToolStripMenuItem");
            DateTime_ToolStripMenuItem.Click += DateTime_ToolStripMenuItem_Click;
            // 
            // Edit_ToolStripMenuItem
            // 
            Edit_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { Returns_ToolStripMenuItem, InitialValue_ToolStripMenuItem, Retrieval_ToolStripMenuItem, Export_ToolStripMenuItem, Exist_ToolStripMenuItem });
            Edit_ToolStripMenuItem.Name = "Edit_ToolStripMenuItem";
            resources.ApplyResources(Edit_ToolStripMenuItem, "Edit_ToolStripMenuItem");
            Edit_ToolStripMenuItem.DropDownOpened += Edit_ToolStripMenuItem_DropDownOpened;
            // 
            // Returns_ToolStripMenuItem
            // 
            resources.ApplyResources(Returns_ToolStripMenuItem, "Returns_ToolStripMenuItem");
            Returns_ToolStripMenuItem.Name = "Returns_ToolStripMenuItem";
            Returns_ToolStripMenuItem.Click += ToolStripMenuItem_Returns_Click;
            // 
            // InitialValue_ToolStripMenuItem
            // 
            resources.ApplyResources(InitialValue_ToolStripMenuItem, "InitialValue_ToolStripMenuItem");
            InitialValue_ToolStripMenuItem.Name = "InitialValue_ToolStripMenuItem";
            InitialValue_ToolStripMenuItem.Click += ToolStripMenuItem_InitialValue_Click;
            // 
            // Retrieval_ToolStripMenuItem
            // 
            resources.ApplyResources(Retrieval_ToolStripMenuItem, "Retrieval_ToolStripMenuItem");
            Retrieval_ToolStripMenuItem.Name = "Retrieval_ToolStripMenuItem";
            Retrieval_ToolStripMenuItem.Click += ToolStripMenuItem_Retrieval_Click;
            // 
            // Export_ToolStripMenuItem
            // 
            Export_ToolStripMenuItem.Name = "Export_ToolStripMenuItem";
            resources.ApplyResources(Export_ToolStripMenuItem, "Export_ToolStripMenuItem");
            Export_ToolStripMenuItem.Click += Export_ToolStripMenuItem_Click;
            // 
            // Exist_ToolStripMenuItem
            // 
            Exist_ToolStripMenuItem.Name = "Exist_ToolStripMenuItem";
            resources.ApplyResources(Exist_ToolStripMenuItem, "Exist_ToolStripMenuItem");
            Exist_ToolStripMenuItem.Click += Exist_ToolStripMenuItem_Click;
            // 
            // View_ToolStripMenuItem
            // 
            View_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolBar_ToolStripMenuItem, StatusBar_ToolStripMenuItem, FuncCodeInfo_ToolStripMenuItem, FuncCodeFont_ToolStripMenuItem, FuncCodeModeChange_ToolStripMenuItem, toolStripSeparator13, CustomizableLogic_ToolBox_ToolStripMenuItem, CustomizableLogic_Tree_ToolStripMenuItem, CustomizableLogic_Output_ToolStripMenuItem });
            View_ToolStripMenuItem.Name = "View_ToolStripMenuItem";
            resources.ApplyResources(View_ToolStripMenuItem, "View_ToolStripMenuItem");
            // 
            // ToolBar_ToolStripMenuItem
            // 
            resources.ApplyResources(ToolBar_ToolStripMenuItem, "ToolBar_ToolStripMenuItem");
            ToolBar_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { Main_ToolStripMenuItem });
            ToolBar_ToolStripMenuItem.Name = "ToolBar_ToolStripMenuItem";
            // 
            // Main_ToolStripMenuItem
            // 
            Main_ToolStripMenuItem.Checked = true;
            Main_ToolStripMenuItem.CheckOnClick = true;
            Main_ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            Main_ToolStripMenuItem.Name = "Main_ToolStripMenuItem";
            resources.ApplyResources(Main_ToolStripMenuItem, "Main_ToolStripMenuItem");
            Main_ToolStripMenuItem.Click += MainToolStripMenuItem_Click;
            // 
            // StatusBar_ToolStripMenuItem
            // 
            resources.ApplyResources(StatusBar_ToolStripMenuItem, "StatusBar_ToolStripMenuItem");
            StatusBar_ToolStripMenuItem.Checked = true;
            StatusBar_ToolStripMenuItem.CheckOnClick = true;
            StatusBar_ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            StatusBar_ToolStripMenuItem.Name = "StatusBar_ToolStripMenuItem";
            StatusBar_ToolStripMenuItem.Click += StatusBarToolStripMenuItem_Click;
            // 
            // FuncCodeInfo_ToolStripMenuItem
            // 
            resources.ApplyResources(FuncCodeInfo_ToolStripMenuItem, "FuncCodeInfo_ToolStripMenuItem");
            FuncCodeInfo_ToolStripMenuItem.CheckOnClick = true;
            FuncCodeInfo_ToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            FuncCodeInfo_ToolStripMenuItem.Name = "FuncCodeInfo_ToolStripMenuItem";
            FuncCodeInfo_ToolStripMenuItem.Click += FuncCodeInfo_ToolStripMenuItem_Click;
            // 
            // FuncCodeFont_ToolStripMenuItem
            // 
            FuncCodeFont_ToolStripMenuItem.Name = "FuncCodeFont_ToolStripMenuItem";
            resources.ApplyResources(FuncCodeFont_ToolStripMenuItem, "FuncCodeFont_ToolStripMenuItem");
            FuncCodeFont_ToolStripMenuItem.Click += FuncCodeFont_ToolStripMenuItem_Click;
            // 
            // FuncCodeModeChange_ToolStripMenuItem
            // 
            resources.ApplyResources(FuncCodeModeChange_ToolStripMenuItem, "FuncCodeModeChange_ToolStripMenuItem");
            FuncCodeModeChange_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { VGXMode_ToolStripMenuItem, VG5Mode_ToolStripMenuItem });
            FuncCodeModeChange_ToolStripMenuItem.Name = "FuncCodeModeChange_ToolStripMenuItem";
            // 
            // VGXMode_ToolStripMenuItem
            // 
            resources.ApplyResources(VGXMode_ToolStripMenuItem, "VGXMode_ToolStripMenuItem");
            VGXMode_ToolStripMenuItem.Name = "VGXMode_ToolStripMenuItem";
            VGXMode_ToolStripMenuItem.Click += VGXMode_ToolStripMenuItem_Click;
            // 
            // VG5Mode_ToolStripMenuItem
            // 
            resources.ApplyResources(VG5Mode_ToolStripMenuItem, "VG5Mode_ToolStripMenuItem");
            VG5Mode_ToolStripMenuItem.Name = "VG5Mode_ToolStripMenuItem";
            VG5Mode_ToolStripMenuItem.Click += VG5Mode_ToolStripMenuItem_Click;
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(toolStripSeparator13, "toolStripSeparator13");
            // 
            // CustomizableLogic_ToolBox_ToolStripMenuItem
            // 
            resources.ApplyResources(CustomizableLogic_ToolBox_ToolStripMenuItem, "CustomizableLogic_ToolBox_ToolStripMenuItem");
            CustomizableLogic_ToolBox_ToolStripMenuItem.Name = "CustomizableLogic_ToolBox_ToolStripMenuItem";
            CustomizableLogic_ToolBox_ToolStripMenuItem.Click += CustomizableLogic_ToolBox_ToolStripButton_Click;
            // 
            // CustomizableLogic_Tree_ToolStripMenuItem
            // 
            resources.ApplyResources(CustomizableLogic_Tree_ToolStripMenuItem, "CustomizableLogic_Tree_ToolStripMenuItem");
            CustomizableLogic_Tree_ToolStripMenuItem.Name = "CustomizableLogic_Tree_ToolStripMenuItem";
            CustomizableLogic_Tree_ToolStripMenuItem.Click += CustomizableLogic_Tree_ToolStripButton_Click;
            // 
            // CustomizableLogic_Output_ToolStripMenuItem
            // 
            resources.ApplyResources(CustomizableLogic_Output_ToolStripMenuItem, "CustomizableLogic_Output_ToolStripMenuItem");
            CustomizableLogic_Output_ToolStripMenuItem.Name = "CustomizableLogic_Output_ToolStripMenuItem";
            CustomizableLogic_Output_ToolStripMenuItem.Click += CustomizableLogic_Output_ToolStripButton_Click;
            // 
            // Window_ToolStripMenuItem
            // 
            Window_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { NewWindowToolStripMenuItem, CasCadeToolStripMenuItem, TileHorizontal_ToolStripMenuItem, ArrangeIcons_ToolStripMenuItem, TileVertical_ToolStripMenuItem, ToolStripSeparator10 });
            Window_ToolStripMenuItem.Name = "Window_ToolStripMenuItem";
            resources.ApplyResources(Window_ToolStripMenuItem, "Window_ToolStripMenuItem");
            // 
            // NewWindowToolStripMenuItem
            // 
            resources.ApplyResources(NewWindowToolStripMenuItem, "NewWindowToolStripMenuItem");
            NewWindowToolStripMenuItem.Name = "NewWindowToolStripMenuItem";
            NewWindowToolStripMenuItem.Click += NewWindowToolStripMenuItem_Click;
            // 
            // CasCadeToolStripMenuItem
            // 
            resources.ApplyResources(CasCadeToolStripMenuItem, "CasCadeToolStripMenuItem");
            CasCadeToolStripMenuItem.Name = "CasCadeToolStripMenuItem";
            CasCadeToolStripMenuItem.Click += CascadeToolStripMenuItem_Click;
            // 
            // TileHorizontal_ToolStripMenuItem
            // 
            resources.ApplyResources(TileHorizontal_ToolStripMenuItem, "TileHorizontal_ToolStripMenuItem");
            TileHorizontal_ToolStripMenuItem.Name = "TileHorizontal_ToolStripMenuItem";
            TileHorizontal_ToolStripMenuItem.Click += TileHorizontalToolStripMenuItem_Click;
            // 
            // ArrangeIcons_ToolStripMenuItem
            // 
            resources.ApplyResources(ArrangeIcons_ToolStripMenuItem, "ArrangeIcons_ToolStripMenuItem");
            ArrangeIcons_ToolStripMenuItem.Name = "ArrangeIcons_ToolStripMenuItem";
            ArrangeIcons_ToolStripMenuItem.Click += ArrangeIconsToolStripMenuItem_Click;
            // 
            // TileVertical_ToolStripMenuItem
            // 
            resources.ApplyResources(TileVertical_ToolStripMenuItem, "TileVertical_ToolStripMenuItem");
            TileVertical_ToolStripMenuItem.Name = "TileVertical_ToolStripMenuItem";
            TileVertical_ToolStripMenuItem.Click += TileVerticalToolStripMenuItem_Click;
            // 
            // ToolStripSeparator10
            // 
            ToolStripSeparator10.Name = "ToolStripSeparator10";
            resources.ApplyResources(ToolStripSeparator10, "ToolStripSeparator10");
            // 
            // Help_ToolStripMenuItem
            // 
            Help_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { Search_ToolStripMenuItem, ToolStripSeparator8, About_ToolStripMenuItem });
            Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
            resources.ApplyResources(Help_ToolStripMenuItem, "Help_ToolStripMenuItem");
            // 
            // Search_ToolStripMenuItem
            // 
            resources.ApplyResources(Search_ToolStripMenuItem, "Search_ToolStripMenuItem");
            Search_ToolStripMenuItem.Name = "Search_ToolStripMenuItem";
            Search_ToolStripMenuItem.Click += Search_ToolStripMenuItem_Click;
            // 
            // ToolStripSeparator8
            // 
            ToolStripSeparator8.Name = "ToolStripSeparator8";
            resources.ApplyResources(ToolStripSeparator8, "ToolStripSeparator8");
            // 
            // About_ToolStripMenuItem
            // 
            resources.ApplyResources(About_ToolStripMenuItem, "About_ToolStripMenuItem");
            About_ToolStripMenuItem.Name = "About_ToolStripMenuItem";
            About_ToolStripMenuItem.Click += About_ToolStripMenuItem_Click;
            // 
            // ToolStrip
            // 
            ToolStrip.BackColor = System.Drawing.SystemColors.Control;
            ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            New_ToolStripButton,
            Open_ToolStripButton,
            Save_ToolStripButton,
            ToolStripSeparator4,
            Print_ToolStripButton,
            PrintPreview_ToolStripButton,
            Exit_ToolStripButton,
            ToolStripSeparator1,
            Cutout_ToolStripButton,
            Copy_ToolStripButton,
            Putting_ToolStripButton,
            ToolStripSeparator9,
            EasyMenu_ToolStripButton,
            FuncCodeInfo_ToolStripButton,
            ConnectedCheck_ToolStripButton,
            ConnectedRetrieval_ToolStripButton,
            ToolStripSeparator2,
            Version_ToolStripButton,
            FuncCodeRetrieval_ToolStripButton,
            ToolStripSeparator11,
            FuncCode_ToolStripButton,
            TraceBack_ToolStripButton,
            Historical_ToolStripButton,
            TestOpr_ToolStripButton,
            OprMonitor_ToolStripButton,
            MultiMonitor_ToolStripButton,
            CustomizableLogic_ToolStripButton,
            Schedule_ToolStripButton,
            RealTime_ToolStripButton,
            ComSet_ToolStripButton,
            ConnectSet_ToolStripButton,
            ToolStripSeparator12,
            CustomizableLogic_ToolBox_ToolStripButton,
            CustomizableLogic_Tree_ToolStripButton,
            CustomizableLogic_Output_ToolStripButton,
            toolStripSeparator15,
            CustomizableLogic_FunctionCode_ToolStripButton,
            CustomizableLogic_StepNo_ToolStripButton,
            toolStripSeparator16,
            CustomizableLogic_WriteToInverter_ToolStripButton,
            toolStripSeparator17,
            CustomizableLogic_Compare_ToolStripButton,
            CustomizableLogic_Monitor_ToolStripButton,
            CustomizableLogic_TraceMonitor_ToolStripButton,
            toolStripSeparator18,
            CustomizableLogic_U00StartStop_ToolStripButton
            });
            resources.ApplyResources(ToolStrip, "ToolStrip");
            ToolStrip.Name = "ToolStrip";
            // 
            // New_ToolStripButton
            // 
            resources.ApplyResources(New_ToolStripButton, "New_ToolStripButton");
            New_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            New_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.New;
            New_ToolStripButton.Name = "New_ToolStripButton";
            New_ToolStripButton.Click += New_ToolStripButton_Click;
            // 
            // Open_ToolStripButton
            // 
            resources.ApplyResources(Open_ToolStripButton, "Open_ToolStripButton");
            Open_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Open_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.File;
            Open_ToolStripButton.Name = "Open_ToolStripButton";
            Open_ToolStripButton.Click += Open_ToolStripButton_Click;
            // 
            // Save_ToolStripButton
            // 
            resources.ApplyResources(Save_ToolStripButton, "Save_ToolStripButton");
            Save_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Save_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Save;
            Save_ToolStripButton.Name = "Save_ToolStripButton";
            Save_ToolStripButton.Click += Save_ToolStripButton_Click;
            // 
            // ToolStripSeparator4
            // 
            ToolStripSeparator4.Name = "ToolStripSeparator4";
            resources.ApplyResources(ToolStripSeparator4, "ToolStripSeparator4");
            // 
            // Print_ToolStripButton
            // 
            resources.ApplyResources(Print_ToolStripButton, "Print_ToolStripButton");
            Print_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Print_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Print;
            Print_ToolStripButton.Name = "Print_ToolStripButton";
            Print_ToolStripButton.Click += Print_ToolStripButton_Click;
            // 
            // PrintPreview_ToolStripButton
            // 
            resources.ApplyResources(PrintPreview_ToolStripButton, "PrintPreview_ToolStripButton");
            PrintPreview_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            PrintPreview_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.PrintPreview;
            PrintPreview_ToolStripButton.Name = "PrintPreview_ToolStripButton";
            PrintPreview_ToolStripButton.Click += PrintPreview_ToolStripButton_Click;
            // 
            // Exit_ToolStripButton
            // 
            resources.ApplyResources(Exit_ToolStripButton, "Exit_ToolStripButton");
            Exit_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Exit_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Exit;
            Exit_ToolStripButton.Name = "Exit_ToolStripButton";
            Exit_ToolStripButton.Click += Exit_ToolStripButton_Click;
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            resources.ApplyResources(ToolStripSeparator1, "ToolStripSeparator1");
            // 
            // Cutout_ToolStripButton
            // 
            resources.ApplyResources(Cutout_ToolStripButton, "Cutout_ToolStripButton");
            Cutout_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Cutout_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.CutOut;
            Cutout_ToolStripButton.Name = "Cutout_ToolStripButton";
            Cutout_ToolStripButton.Click += Cutout_ToolStripButton_Click;
            // 
            // Copy_ToolStripButton
            // 
            resources.ApplyResources(Copy_ToolStripButton, "Copy_ToolStripButton");
            Copy_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Copy_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Copy;
            Copy_ToolStripButton.Name = "Copy_ToolStripButton";
            Copy_ToolStripButton.Click += Copy_ToolStripButton_Click;
            // 
            // Putting_ToolStripButton
            // 
            resources.ApplyResources(Putting_ToolStripButton, "Putting_ToolStripButton");
            Putting_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Putting_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Paint;
            Putting_ToolStripButton.Name = "Putting_ToolStripButton";
            Putting_ToolStripButton.Click += Putting_ToolStripButton_Click;
            // 
            // ToolStripSeparator9
            // 
            ToolStripSeparator9.Name = "ToolStripSeparator9";
            resources.ApplyResources(ToolStripSeparator9, "ToolStripSeparator9");
            // 
            // EasyMenu_ToolStripButton
            // 
            resources.ApplyResources(EasyMenu_ToolStripButton, "EasyMenu_ToolStripButton");
            EasyMenu_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            EasyMenu_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.EasyMenu;
            EasyMenu_ToolStripButton.Name = "EasyMenu_ToolStripButton";
            EasyMenu_ToolStripButton.Click += EasyMenu_ToolStripButton_Click;
            // 
            // FuncCodeInfo_ToolStripButton
            // 
            resources.ApplyResources(FuncCodeInfo_ToolStripButton, "FuncCodeInfo_ToolStripButton");
            FuncCodeInfo_ToolStripButton.CheckOnClick = true;
            FuncCodeInfo_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FuncCodeInfo_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.FuncCodeInfo;
            FuncCodeInfo_ToolStripButton.Name = "FuncCodeInfo_ToolStripButton";
            FuncCodeInfo_ToolStripButton.Click += FuncCodeInfo_ToolStripButton_Click;
            // 
            // ConnectedCheck_ToolStripButton
            // 
            resources.ApplyResources(ConnectedCheck_ToolStripButton, "ConnectedCheck_ToolStripButton");
            ConnectedCheck_ToolStripButton.CheckOnClick = true;
            ConnectedCheck_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ConnectedCheck_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.ConnectedCheck;
            ConnectedCheck_ToolStripButton.Name = "ConnectedCheck_ToolStripButton";
            ConnectedCheck_ToolStripButton.Click += ConnectedCheck_ToolStripButton_Click;
            // 
            // ConnectedRetrieval_ToolStripButton
            // 
            resources.ApplyResources(ConnectedRetrieval_ToolStripButton, "ConnectedRetrieval_ToolStripButton");
            ConnectedRetrieval_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ConnectedRetrieval_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.ConnectedRetrieval;
            ConnectedRetrieval_ToolStripButton.Name = "ConnectedRetrieval_ToolStripButton";
            ConnectedRetrieval_ToolStripButton.Click += ConnectedRetrieval_ToolStripButton_Click;
            // 
            // ToolStripSeparator2
            // 
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            resources.ApplyResources(ToolStripSeparator2, "ToolStripSeparator2");
            // 
            // Version_ToolStripButton
            // 
            resources.ApplyResources(Version_ToolStripButton, "Version_ToolStripButton");
            Version_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Version_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Version;
            Version_ToolStripButton.Name = "Version_ToolStripButton";
            Version_ToolStripButton.Click += Version_ToolStripButton_Click;
            // 
            // FuncCodeRetrieval_ToolStripButton
            // 
            resources.ApplyResources(FuncCodeRetrieval_ToolStripButton, "FuncCodeRetrieval_ToolStripButton");
            FuncCodeRetrieval_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FuncCodeRetrieval_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.FuncCodeRetrieval;
            FuncCodeRetrieval_ToolStripButton.Name = "FuncCodeRetrieval_ToolStripButton";
            FuncCodeRetrieval_ToolStripButton.Click += FuncCodeRetrieval_ToolStripButton_Click;
            // 
            // ToolStripSeparator11
            // 
            ToolStripSeparator11.Name = "ToolStripSeparator11";
            resources.ApplyResources(ToolStripSeparator11, "ToolStripSeparator11");
            // 
            // FuncCode_ToolStripButton
            // 
            resources.ApplyResources(FuncCode_ToolStripButton, "FuncCode_ToolStripButton");
            FuncCode_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FuncCode_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.FuncCode;
            FuncCode_ToolStripButton.Name = "FuncCode_ToolStripButton";
            FuncCode_ToolStripButton.Click += FuncCode_ToolStripButton_Click;
            // 
            // TraceBack_ToolStripButton
            // 
            resources.ApplyResources(TraceBack_ToolStripButton, "TraceBack_ToolStripButton");
            TraceBack_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TraceBack_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.TraceBack;
            TraceBack_ToolStripButton.Name = "TraceBack_ToolStripButton";
            TraceBack_ToolStripButton.Click += TraceBack_ToolStripButton_Click;
            // 
            // Historical_ToolStripButton
            // 
            resources.ApplyResources(Historical_ToolStripButton, "Historical_ToolStripButton");
            Historical_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Historical_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Historical;
            Historical_ToolStripButton.Name = "Historical_ToolStripButton";
            Historical_ToolStripButton.Click += Historical_ToolStripButton_Click;
            // 
            // TestOpr_ToolStripButton
            // 
            resources.ApplyResources(TestOpr_ToolStripButton, "TestOpr_ToolStripButton");
            TestOpr_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TestOpr_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.TestOpr;
            TestOpr_ToolStripButton.Name = "TestOpr_ToolStripButton";
            TestOpr_ToolStripButton.Click += TestOpr_ToolStripButton_Click;
            // 
            // OprMonitor_ToolStripButton
            // 
            resources.ApplyResources(OprMonitor_ToolStripButton, "OprMonitor_ToolStripButton");
            OprMonitor_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            OprMonitor_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.OprMonitor;
            OprMonitor_ToolStripButton.Name = "OprMonitor_ToolStripButton";
            OprMonitor_ToolStripButton.Click += OprMonitor_ToolStripButton_Click;
            // 
            // MultiMonitor_ToolStripButton
            // 
            resources.ApplyResources(MultiMonitor_ToolStripButton, "MultiMonitor_ToolStripButton");
            MultiMonitor_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            MultiMonitor_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.MultiMonitor;
            MultiMonitor_ToolStripButton.Name = "MultiMonitor_ToolStripButton";
            MultiMonitor_ToolStripButton.Click += MultiMonitor_ToolStripButton_Click;
            // 
            // CustomizableLogic_ToolStripButton
            // 
            resources.ApplyResources(CustomizableLogic_ToolStripButton, "CustomizableLogic_ToolStripButton");
            CustomizableLogic_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Logic;
            CustomizableLogic_ToolStripButton.Name = "CustomizableLogic_ToolStripButton";
            CustomizableLogic_ToolStripButton.Click += CustomizedLogic_ToolStripButton_Click;
            // 
            // Schedule_ToolStripButton
            // 
            resources.ApplyResources(Schedule_ToolStripButton, "Schedule_ToolStripButton");
            Schedule_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Schedule_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.Schedule;
            Schedule_ToolStripButton.Name = "Schedule_ToolStripButton";
            Schedule_ToolStripButton.Click += Schedule_ToolStripButton_Click;
            // 
            // RealTime_ToolStripButton
            // 
            resources.ApplyResources(RealTime_ToolStripButton, "RealTime_ToolStripButton");
            RealTime_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            RealTime_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.RealTime;
            RealTime_ToolStripButton.Name = "RealTime_ToolStripButton";
            RealTime_ToolStripButton.Click += RealTime_ToolStripButton_Click;
            // 
            // ComSet_ToolStripButton
            // 
            resources.ApplyResources(ComSet_ToolStripButton, "ComSet_ToolStripButton");
            ComSet_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ComSet_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.ComSet;
            ComSet_ToolStripButton.Name = "ComSet_ToolStripButton";
            ComSet_ToolStripButton.Click += ComSet_ToolStripButton_Click;
            // 
            // ConnectSet_ToolStripButton
            // 
            resources.ApplyResources(ConnectSet_ToolStripButton, "ConnectSet_ToolStripButton");
            ConnectSet_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ConnectSet_ToolStripButton.Image = global::ALRIRIO.Properties.Resources.ConnectSet;
            ConnectSet_ToolStripButton.Name = "ConnectSet_ToolStripButton";
            ConnectSet_ToolStripButton.Click += ConnectSet_ToolStripButton_Click;
            // 
            // ToolStripSeparator12
            // 
            ToolStripSeparator12.Name = "ToolStripSeparator12";
            resources.ApplyResources(ToolStripSeparator12, "ToolStripSeparator12");
            // 
            // CustomizableLogic_ToolBox_ToolStripButton
            // 
            CustomizableLogic_ToolBox_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_ToolBox_ToolStripButton.Image = CustomizableLogicResources.ToolBox;
            resources.ApplyResources(CustomizableLogic_ToolBox_ToolStripButton, "CustomizableLogic_ToolBox_ToolStripButton");
            CustomizableLogic_ToolBox_ToolStripButton.Name = "CustomizableLogic_ToolBox_ToolStripButton";
            CustomizableLogic_ToolBox_ToolStripButton.Click += CustomizableLogic_ToolBox_ToolStripButton_Click;
            // 
            // CustomizableLogic_Tree_ToolStripButton
            // 
            CustomizableLogic_Tree_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_Tree_ToolStripButton.Image = CustomizableLogicResources.Tree;
            resources.ApplyResources(CustomizableLogic_Tree_ToolStripButton, "CustomizableLogic_Tree_ToolStripButton");
            CustomizableLogic_Tree_ToolStripButton.Name = "CustomizableLogic_Tree_ToolStripButton";
            CustomizableLogic_Tree_ToolStripButton.Click += CustomizableLogic_Tree_ToolStripButton_Click;
            // 
            // CustomizableLogic_Output_ToolStripButton
            // 
            CustomizableLogic_Output_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_Output_ToolStripButton.Image = CustomizableLogicResources.Output;
            resources.ApplyResources(CustomizableLogic_Output_ToolStripButton, "CustomizableLogic_Output_ToolStripButton");
            CustomizableLogic_Output_ToolStripButton.Name = "CustomizableLogic_Output_ToolStripButton";
            CustomizableLogic_Output_ToolStripButton.Click += CustomizableLogic_Output_ToolStripButton_Click;
            // 
            // CustomizableLogic_FunctionCode_ToolStripButton
            // 
            resources.ApplyResources(CustomizableLogic_FunctionCode_ToolStripButton, "CustomizableLogic_FunctionCode_ToolStripButton");
            CustomizableLogic_FunctionCode_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_FunctionCode_ToolStripButton.Image = CustomizableLogicResources.FunctionCode;
            CustomizableLogic_FunctionCode_ToolStripButton.Name = "CustomizableLogic_FunctionCode_ToolStripButton";
            CustomizableLogic_FunctionCode_ToolStripButton.Click += CustomizableLogic_FunctionCode_ToolStripButton_Click;
            // 
            // CustomizableLogic_StepNo_ToolStripButton
            // 
            resources.ApplyResources(CustomizableLogic_StepNo_ToolStripButton, "CustomizableLogic_StepNo_ToolStripButton");
            CustomizableLogic_StepNo_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_StepNo_ToolStripButton.Image = CustomizableLogicResources.StepNo;
            CustomizableLogic_StepNo_ToolStripButton.Name = "CustomizableLogic_StepNo_ToolStripButton";
            CustomizableLogic_StepNo_ToolStripButton.Click += CustomizableLogic_StepNo_ToolStripButton_Click;
            // 
            // CustomizableLogic_Compare_ToolStripButton
            // 
            resources.ApplyResources(CustomizableLogic_Compare_ToolStripButton, "CustomizableLogic_Compare_ToolStripButton");
            CustomizableLogic_Compare_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_Compare_ToolStripButton.Image = CustomizableLogicResources.Compare;
            CustomizableLogic_Compare_ToolStripButton.Name = "CustomizableLogic_Compare_ToolStripButton";
            CustomizableLogic_Compare_ToolStripButton.Click += CustomizableLogic_Compare_ToolStripButton_Click;
            // 
            // CustomizableLogic_WriteToInverter_ToolStripButton
            // 
            resources.ApplyResources(CustomizableLogic_WriteToInverter_ToolStripButton, "CustomizableLogic_WriteToInverter_ToolStripButton");
            CustomizableLogic_WriteToInverter_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_WriteToInverter_ToolStripButton.Image = CustomizableLogicResources.WriteToInverter;
            CustomizableLogic_WriteToInverter_ToolStripButton.Name = "CustomizableLogic_WriteToInverter_ToolStripButton";
            CustomizableLogic_WriteToInverter_ToolStripButton.Click += CustomizableLogic_WriteToInverter_ToolStripButton_Click;
            // 
            // CustomizableLogic_Monitor_ToolStripButton
            // 
            resources.ApplyResources(CustomizableLogic_Monitor_ToolStripButton, "CustomizableLogic_Monitor_ToolStripButton");
            CustomizableLogic_Monitor_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_Monitor_ToolStripButton.Image = CustomizableLogicResources.Monitor;
            CustomizableLogic_Monitor_ToolStripButton.Name = "CustomizableLogic_Monitor_ToolStripButton";
            CustomizableLogic_Monitor_ToolStripButton.Click += CustomizableLogic_Monitor_ToolStripButton_Click;
            // 
            // CustomizableLogic_U00StartStop_ToolStripButton
            // 
            resources.ApplyResources(CustomizableLogic_U00StartStop_ToolStripButton, "CustomizableLogic_U00StartStop_ToolStripButton");
            CustomizableLogic_U00StartStop_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_U00StartStop_ToolStripButton.Image = CustomizableLogicResources.U00Start;
            CustomizableLogic_U00StartStop_ToolStripButton.Name = "CustomizableLogic_U00StartStop_ToolStripButton";
            CustomizableLogic_U00StartStop_ToolStripButton.Click += CustomizableLogic_U00StartStop_ToolStripButton_Click;
            // 
            // CustomizableLogic_TraceMonitor_ToolStripButton
            // 
            CustomizableLogic_TraceMonitor_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            CustomizableLogic_TraceMonitor_ToolStripButton.Image = CustomizableLogicResources.TraceMonitor;
            resources.ApplyResources(CustomizableLogic_TraceMonitor_ToolStripButton, "CustomizableLogic_TraceMonitor_ToolStripButton");
            CustomizableLogic_TraceMonitor_ToolStripButton.Name = "CustomizableLogic_TraceMonitor_ToolStripButton";
            CustomizableLogic_TraceMonitor_ToolStripButton.Click += CustomizableLogic_TraceMonitor_ToolStripButton_Click;
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(toolStripSeparator15, "toolStripSeparator15");
            // 
            // ToolTip
            // 
            ToolTip.AutoPopDelay = 5000;
            ToolTip.InitialDelay = 500;
            ToolTip.ReshowDelay = 100;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { label_info });
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.Name = "statusStrip";
            // 
            // label_info
            // 
            label_info.Name = "label_info";
            resources.ApplyResources(label_info, "label_info");
            // 
            // label_OnlineStatus
            // 
            resources.ApplyResources(label_OnlineStatus, "label_OnlineStatus");
            label_OnlineStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label_OnlineStatus.Name = "label_OnlineStatus";
            // 
            // label_AlarmStatus
            // 
            resources.ApplyResources(label_AlarmStatus, "label_AlarmStatus");
            label_AlarmStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label_AlarmStatus.Name = "label_AlarmStatus";
            // 
            // dockPanel
            // 
            resources.ApplyResources(dockPanel, "dockPanel");
            dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.SystemMdi;
            dockPanel.Name = "dockPanel";
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("メイリオ", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("メイリオ", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            dockPanel.Theme = new DockTheme.PlainDockTheme(dockPanelSkin1);
            // 
            // trialRunTerminalControl
            // 
            resources.ApplyResources(trialRunTerminalControl, "trialRunTerminalControl");
            trialRunTerminalControl.MainControl = trialRunMainControl;
            trialRunTerminalControl.Name = "trialRunTerminalControl";
            // 
            // trialRunMainControl
            // 
            resources.ApplyResources(trialRunMainControl, "trialRunMainControl");
            trialRunMainControl.Name = "trialRunMainControl";
            trialRunMainControl.TerminalControl = trialRunTerminalControl;
            // 
            // Column1
            // 
            resources.ApplyResources(Column1, "Column1");
            Column1.Name = "Column1";
            // 
            // timerAlarm
            // 
            timerAlarm.Interval = 1000;
            timerAlarm.Tick += timerAlarm_Tick;
            // 
            // timerOnline
            // 
            timerOnline.Interval = 1000;
            timerOnline.Tick += timerOnline_Tick;
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(toolStripSeparator16, "toolStripSeparator16");
            // 
            // toolStripSeparator17
            // 
            toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(toolStripSeparator17, "toolStripSeparator17");
            // 
            // toolStripSeparator18
            // 
            toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(toolStripSeparator18, "toolStripSeparator18");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dockPanel);
            Controls.Add(trialRunTerminalControl);
            Controls.Add(trialRunMainControl);
            Controls.Add(label_AlarmStatus);
            Controls.Add(label_OnlineStatus);
            Controls.Add(statusStrip);
            Controls.Add(ToolStrip);
            Controls.Add(menuStrip);
            IsMdiContainer = true;
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            TransparencyKey = System.Drawing.Color.Empty;
            Shown += MainForm_Shown;
            FormClosed += MainForm_FormClosed;
            MdiChildActivate += ParentForm_MdiChildActivate;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ToolStrip.ResumeLayout(false);
            ToolStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }


    }
}
