using ALRIRIO.Class;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// 画面のIntializeComponent
        /// </summary>
        /// <modified> 
        /// 4.1.0.0 プロンプト対応 
        /// </modified> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuncCodeForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LET_DataGridView_MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Init_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.User1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.User2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.User3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.User4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.User5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UserReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox_INV = new System.Windows.Forms.ComboBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_INV = new System.Windows.Forms.Label();
            this.ATT_tabPage = new System.Windows.Forms.TabPage();
            this.ATT_textBox_ObjectMotor = new System.Windows.Forms.TextBox();
            this.button_AllSave = new System.Windows.Forms.Button();
            this.ATT_label_ProcessingContent = new System.Windows.Forms.Label();
            this.ATT_groupBox_MotorConstant = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ATT_textBox_Motor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ATT_textBox_Voltage = new System.Windows.Forms.TextBox();
            this.ATT_label_Voltage = new System.Windows.Forms.Label();
            this.ATT_label_Current = new System.Windows.Forms.Label();
            this.ATT_label2_Frequency = new System.Windows.Forms.Label();
            this.ATT_label_Capacity = new System.Windows.Forms.Label();
            this.ATT_textBox_Frequency = new System.Windows.Forms.TextBox();
            this.ATT_label_Frequency = new System.Windows.Forms.Label();
            this.ATT_label_Number = new System.Windows.Forms.Label();
            this.ATT_label2_Current = new System.Windows.Forms.Label();
            this.ATT_label2_Capacity = new System.Windows.Forms.Label();
            this.ATT_label2_Number = new System.Windows.Forms.Label();
            this.ATT_textBox_Current = new System.Windows.Forms.TextBox();
            this.ATT_textBox_Capacity = new System.Windows.Forms.TextBox();
            this.ATT_textBox_Number = new System.Windows.Forms.TextBox();
            this.ATT_textBox_ProcessingContent = new System.Windows.Forms.TextBox();
            this.ATT_GroupBox_Note = new System.Windows.Forms.GroupBox();
            this.ATT_label_Note = new System.Windows.Forms.Label();
            this.ATT_groupBox_Operation = new System.Windows.Forms.GroupBox();
            this.ATT_button_Start = new System.Windows.Forms.Button();
            this.ATT_groupBox_RotationDirection = new System.Windows.Forms.GroupBox();
            this.ATT_radioButton_RotationDirection3 = new System.Windows.Forms.RadioButton();
            this.ATT_radioButton_RotationDirection2 = new System.Windows.Forms.RadioButton();
            this.ATT_radioButton_RotationDirection1 = new System.Windows.Forms.RadioButton();
            this.ATT_groupBox_TuningResult = new System.Windows.Forms.GroupBox();
            this.ATT_dataGridView = new System.Windows.Forms.DataGridView();
            this.ATT_FuncCodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATT_BeforeTuningColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATT_AfterTuningColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATT_CommColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATT_label_ObjectMotor = new System.Windows.Forms.Label();
            this.ATT_label_OperationSelect = new System.Windows.Forms.Label();
            this.ATT_comboBox_OperationSelect = new System.Windows.Forms.ComboBox();
            this.LET_tabPage = new System.Windows.Forms.TabPage();
            LET_Text_CompParam_EditingName = new TextBox();
            LET_Text_CompParam_TargetName = new TextBox();
            LET_label_CompParam_Point = new Label();
            LET_label_CompParam_DifferentNum = new Label();
            LET_label_CompParam_Colon2 = new Label();
            LET_label_CompParam_Colon1 = new Label();
            LET_label_CompParam_Target = new Label();
            LET_label_CompParam_Different = new Label();
            LET_label_CompParam_Editing = new Label();
            this.LET_button_Comp = new System.Windows.Forms.Button();
            this.LET_FuncCodeLabel = new System.Windows.Forms.Label();
            this.LET_SettingtextBox = new System.Windows.Forms.TextBox();
            this.LET_button_Print = new System.Windows.Forms.Button();
            this.LET_button_Detailed = new System.Windows.Forms.Button();
            this.LET_button_Init = new System.Windows.Forms.Button();
            this.LET_button_FuncInfo = new System.Windows.Forms.Button();
            this.LET_button_Setting = new System.Windows.Forms.Button();
            this.LET_button_Shipment = new System.Windows.Forms.Button();
            this.LET_button_Writ = new System.Windows.Forms.Button();
            this.LET_button_Read = new System.Windows.Forms.Button();
            this.LET_dataGridView = new System.Windows.Forms.DataGridView();
            this.LET_ChangeColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_NoColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_FunctionCodeColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_SettingColmun = new CustomColumn();
            this.Column_CmpVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_SetAreaColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_FactoryValColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_MinValColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_MaxValColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_CWidthColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_UnitColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_DriveCngColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_ReadOnlyColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_DatCpyColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_CancelFlgColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_DatFmtColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_HexadecimalColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LED_CompColmun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ChangeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ChangeFlg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LET_treeView_FuncCode = new System.Windows.Forms.TreeView();
            this.FuncCode_tabControl = new System.Windows.Forms.TabControl();
            this.FIT_TabPage = new System.Windows.Forms.TabPage();
            this.FIT_label_Info = new System.Windows.Forms.Label();
            this.FIT_groupBox_Comment = new System.Windows.Forms.GroupBox();
            this.FIT_richTextBox_Comment = new System.Windows.Forms.RichTextBox();
            this.FIT_groupBox_Property = new System.Windows.Forms.GroupBox();
            this.FIT_LabelCurrentRatingSwitch = new System.Windows.Forms.Label();
            this.FIT_comboBoxCurrentRaitingSwitch = new System.Windows.Forms.ComboBox();
            this.FIT_button_Setting = new System.Windows.Forms.Button();
            this.FIT_label_Region = new System.Windows.Forms.Label();
            this.FIT_label_SaveFileData = new System.Windows.Forms.Label();
            this.FIT_label_SaveFile = new System.Windows.Forms.Label();
            this.FIT_label_NowFileData = new System.Windows.Forms.Label();
            this.FIT_label_NowFile = new System.Windows.Forms.Label();
            this.FIT_label_ReadDateData = new System.Windows.Forms.Label();
            this.FIT_label_ReadDate = new System.Windows.Forms.Label();
            this.FIT_label_Capacity = new System.Windows.Forms.Label();
            this.FIT_label_Voltage = new System.Windows.Forms.Label();
            this.FIT_label_CapacityData = new System.Windows.Forms.Label();
            this.FIT_label_VoltageData = new System.Windows.Forms.Label();
            this.FIT_label_RegionData = new System.Windows.Forms.Label();
            this.FIT_label_TypeData = new System.Windows.Forms.Label();
            this.FIT_label_Type = new System.Windows.Forms.Label();
            this.FIT_label_FileNameData = new System.Windows.Forms.Label();
            this.FIT_label_FileName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customColumn1 = new CustomColumn();
            this.LET_TreeView_MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NameChange_MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SendUserDef_MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LET_TreeView_MenuStrip_Err = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ErrClear_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LET_DataGridView_MenuStrip.SuspendLayout();
            this.ATT_tabPage.SuspendLayout();
            this.ATT_groupBox_MotorConstant.SuspendLayout();
            this.ATT_GroupBox_Note.SuspendLayout();
            this.ATT_groupBox_Operation.SuspendLayout();
            this.ATT_groupBox_RotationDirection.SuspendLayout();
            this.ATT_groupBox_TuningResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ATT_dataGridView)).BeginInit();
            this.LET_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LET_dataGridView)).BeginInit();
            this.FuncCode_tabControl.SuspendLayout();
            this.FIT_TabPage.SuspendLayout();
            this.FIT_groupBox_Comment.SuspendLayout();
            this.FIT_groupBox_Property.SuspendLayout();
            this.panel1.SuspendLayout();
            this.LET_TreeView_MenuStrip.SuspendLayout();
            this.LET_TreeView_MenuStrip_Err.SuspendLayout();
            this.SuspendLayout();
            //
            // LET_DataGridView_MenuStrip
            //
            this.LET_DataGridView_MenuStrip.AccessibleDescription = null;
            this.LET_DataGridView_MenuStrip.AccessibleName = null;
            resources.ApplyResources(this.LET_DataGridView_MenuStrip, "LET_DataGridView_MenuStrip");
            this.LET_DataGridView_MenuStrip.BackgroundImage = null;
            this.LET_DataGridView_MenuStrip.Font = null;
            this.LET_DataGridView_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.Init_ToolStripMenuItem, this.toolStripSeparator3, this.User1ToolStripMenuItem, this.User2ToolStripMenuItem, this.User3ToolStripMenuItem, this.User4ToolStripMenuItem, this.User5ToolStripMenuItem, this.UserReleaseToolStripMenuItem });
            this.LET_DataGridView_MenuStrip.Name = "contextMenuStrip1";
            //
            // Init_ToolStripMenuItem
            //
            this.Init_ToolStripMenuItem.AccessibleDescription = null;
            this.Init_ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.Init_ToolStripMenuItem, "Init_ToolStripMenuItem");
            this.Init_ToolStripMenuItem.BackgroundImage = null;
            this.Init_ToolStripMenuItem.Name = "Init_ToolStripMenuItem";
            this.Init_ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.Init_ToolStripMenuItem.Click += new System.EventHandler(this.Init_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripSeparator3.ForeColor = System.Drawing.SystemColors.Info;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            //
            // User1ToolStripMenuItem
            //
            this.User1ToolStripMenuItem.AccessibleDescription = null;
            this.User1ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.User1ToolStripMenuItem, "User1ToolStripMenuItem");
            this.User1ToolStripMenuItem.BackgroundImage = null;
            this.User1ToolStripMenuItem.Name = "User1ToolStripMenuItem";
            this.User1ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.User1ToolStripMenuItem.Click += new System.EventHandler(this.User1ToolStripMenuItem_Click);
            // 
            // User2ToolStripMenuItem
            // 
            this.User2ToolStripMenuItem.AccessibleDescription = null;
            this.User2ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.User2ToolStripMenuItem, "User2ToolStripMenuItem");
            this.User2ToolStripMenuItem.BackgroundImage = null;
            this.User2ToolStripMenuItem.Name = "User2ToolStripMenuItem";
            this.User2ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.User2ToolStripMenuItem.Click += new System.EventHandler(this.User2ToolStripMenuItem_Click);
            // 
            // User3ToolStripMenuItem
            // 
            this.User3ToolStripMenuItem.AccessibleDescription = null;
            this.User3ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.User3ToolStripMenuItem, "User3ToolStripMenuItem");
            this.User3ToolStripMenuItem.BackgroundImage = null;
            this.User3ToolStripMenuItem.Name = "User3ToolStripMenuItem";
            this.User3ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.User3ToolStripMenuItem.Click += new System.EventHandler(this.User3ToolStripMenuItem_Click);
            // 
            // User4ToolStripMenuItem
            // 
            this.User4ToolStripMenuItem.AccessibleDescription = null;
            this.User4ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.User4ToolStripMenuItem, "User4ToolStripMenuItem");
            this.User4ToolStripMenuItem.BackgroundImage = null;
            this.User4ToolStripMenuItem.Name = "User4ToolStripMenuItem";
            this.User4ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.User4ToolStripMenuItem.Click += new System.EventHandler(this.User4ToolStripMenuItem_Click);
            // 
            // User5ToolStripMenuItem
            // 
            this.User5ToolStripMenuItem.AccessibleDescription = null;
            this.User5ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.User5ToolStripMenuItem, "User5ToolStripMenuItem");
            this.User5ToolStripMenuItem.BackgroundImage = null;
            this.User5ToolStripMenuItem.Name = "User5ToolStripMenuItem";
            this.User5ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.User5ToolStripMenuItem.Click += new System.EventHandler(this.User5ToolStripMenuItem_Click);
            // 
            // UserReleaseToolStripMenuItem
            // 
            this.UserReleaseToolStripMenuItem.AccessibleDescription = null;
            this.UserReleaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.UserReleaseToolStripMenuItem, "UserReleaseToolStripMenuItem");
            this.UserReleaseToolStripMenuItem.BackgroundImage = null;
            this.UserReleaseToolStripMenuItem.Name = "UserReleaseToolStripMenuItem";
            this.UserReleaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.UserReleaseToolStripMenuItem.Click += new System.EventHandler(this.UserReleaseToolStripMenuItem_Click);
            // 
            // comboBox_INV
            // 
            this.comboBox_INV.AccessibleDescription = null;
            this.comboBox_INV.AccessibleName = null;
            resources.ApplyResources(this.comboBox_INV, "comboBox_INV");
            this.comboBox_INV.BackgroundImage = null;
            this.comboBox_INV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INV.Font = null;
            this.comboBox_INV.FormattingEnabled = true;
            this.comboBox_INV.Name = "comboBox_INV";
            //
            // button_Close
            //
            this.button_Close.AccessibleDescription = null;
            this.button_Close.AccessibleName = null;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.BackgroundImage = null;
            this.button_Close.Font = null;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_INV
            // 
            this.label_INV.AccessibleDescription = null;
            this.label_INV.AccessibleName = null;
            resources.ApplyResources(this.label_INV, "label_INV");
            this.label_INV.Font = null;
            this.label_INV.Name = "label_INV";
            // 
            // ATT_tabPage
            // 
            this.ATT_tabPage.AccessibleDescription = null;
            this.ATT_tabPage.AccessibleName = null;
            resources.ApplyResources(this.ATT_tabPage, "ATT_tabPage");
            this.ATT_tabPage.BackColor = System.Drawing.Color.Transparent;
            this.ATT_tabPage.BackgroundImage = null;
            this.ATT_tabPage.Controls.Add(this.ATT_textBox_ObjectMotor);
            this.ATT_tabPage.Controls.Add(this.button_AllSave);
            this.ATT_tabPage.Controls.Add(this.ATT_label_ProcessingContent);
            this.ATT_tabPage.Controls.Add(this.ATT_groupBox_MotorConstant);
            this.ATT_tabPage.Controls.Add(this.ATT_textBox_ProcessingContent);
            this.ATT_tabPage.Controls.Add(this.ATT_GroupBox_Note);
            this.ATT_tabPage.Controls.Add(this.ATT_groupBox_Operation);
            this.ATT_tabPage.Controls.Add(this.ATT_groupBox_RotationDirection);
            this.ATT_tabPage.Controls.Add(this.ATT_groupBox_TuningResult);
            this.ATT_tabPage.Controls.Add(this.ATT_label_ObjectMotor);
            this.ATT_tabPage.Controls.Add(this.ATT_label_OperationSelect);
            this.ATT_tabPage.Controls.Add(this.ATT_comboBox_OperationSelect);
            this.ATT_tabPage.Font = null;
            this.ATT_tabPage.Name = "ATT_tabPage";
            this.ATT_tabPage.UseVisualStyleBackColor = true;
            this.ATT_tabPage.Leave += new System.EventHandler(this.ATT_tabPage_Leave);
            this.ATT_tabPage.Enter += new System.EventHandler(this.ATT_tabPage_Enter);
            // 
            // ATT_textBox_ObjectMotor
            // 
            this.ATT_textBox_ObjectMotor.AccessibleDescription = null;
            this.ATT_textBox_ObjectMotor.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_ObjectMotor, "ATT_textBox_ObjectMotor");
            this.ATT_textBox_ObjectMotor.BackgroundImage = null;
            this.ATT_textBox_ObjectMotor.Font = null;
            this.ATT_textBox_ObjectMotor.Name = "ATT_textBox_ObjectMotor";
            this.ATT_textBox_ObjectMotor.ReadOnly = true;
            //
            // button_AllSave
            //             
            this.button_AllSave.AccessibleDescription = null;
            this.button_AllSave.AccessibleName = null;
            resources.ApplyResources(this.button_AllSave, "button_AllSave");
            this.button_AllSave.BackgroundImage = null;
            this.button_AllSave.Font = null;
            this.button_AllSave.Name = "button_AllSave";
            this.button_AllSave.UseVisualStyleBackColor = true;
            this.button_AllSave.Click += new System.EventHandler(this.button_AllSave_Click);
            // 
            // ATT_label_ProcessingContent
            // 
            this.ATT_label_ProcessingContent.AccessibleDescription = null;
            this.ATT_label_ProcessingContent.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_ProcessingContent, "ATT_label_ProcessingContent");
            this.ATT_label_ProcessingContent.Font = null;
            this.ATT_label_ProcessingContent.Name = "ATT_label_ProcessingContent";
            // 
            // ATT_groupBox_MotorConstant
            // 
            this.ATT_groupBox_MotorConstant.AccessibleDescription = null;
            this.ATT_groupBox_MotorConstant.AccessibleName = null;
            resources.ApplyResources(this.ATT_groupBox_MotorConstant, "ATT_groupBox_MotorConstant");
            this.ATT_groupBox_MotorConstant.BackgroundImage = null;
            this.ATT_groupBox_MotorConstant.Controls.Add(this.label3);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_textBox_Motor);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.label2);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.label1);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_textBox_Voltage);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label_Voltage);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label_Current);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label2_Frequency);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label_Capacity);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_textBox_Frequency);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label_Frequency);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label_Number);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label2_Current);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label2_Capacity);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_label2_Number);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_textBox_Current);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_textBox_Capacity);
            this.ATT_groupBox_MotorConstant.Controls.Add(this.ATT_textBox_Number);
            this.ATT_groupBox_MotorConstant.Font = null;
            this.ATT_groupBox_MotorConstant.Name = "ATT_groupBox_MotorConstant";
            this.ATT_groupBox_MotorConstant.TabStop = false;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // ATT_textBox_Motor
            // 
            this.ATT_textBox_Motor.AccessibleDescription = null;
            this.ATT_textBox_Motor.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_Motor, "ATT_textBox_Motor");
            this.ATT_textBox_Motor.BackgroundImage = null;
            this.ATT_textBox_Motor.Font = null;
            this.ATT_textBox_Motor.Name = "ATT_textBox_Motor";
            this.ATT_textBox_Motor.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // ATT_textBox_Voltage
            // 
            this.ATT_textBox_Voltage.AccessibleDescription = null;
            this.ATT_textBox_Voltage.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_Voltage, "ATT_textBox_Voltage");
            this.ATT_textBox_Voltage.BackgroundImage = null;
            this.ATT_textBox_Voltage.Font = null;
            this.ATT_textBox_Voltage.Name = "ATT_textBox_Voltage";
            this.ATT_textBox_Voltage.ReadOnly = true;
            // 
            // ATT_label_Voltage
            // 
            this.ATT_label_Voltage.AccessibleDescription = null;
            this.ATT_label_Voltage.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_Voltage, "ATT_label_Voltage");
            this.ATT_label_Voltage.Font = null;
            this.ATT_label_Voltage.Name = "ATT_label_Voltage";
            // 
            // ATT_label_Current
            // 
            this.ATT_label_Current.AccessibleDescription = null;
            this.ATT_label_Current.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_Current, "ATT_label_Current");
            this.ATT_label_Current.Font = null;
            this.ATT_label_Current.Name = "ATT_label_Current";
            // 
            // ATT_label2_Frequency
            // 
            this.ATT_label2_Frequency.AccessibleDescription = null;
            this.ATT_label2_Frequency.AccessibleName = null;
            resources.ApplyResources(this.ATT_label2_Frequency, "ATT_label2_Frequency");
            this.ATT_label2_Frequency.Font = null;
            this.ATT_label2_Frequency.Name = "ATT_label2_Frequency";
            this.ATT_label2_Frequency.UseCompatibleTextRendering = true;
            // 
            // ATT_label_Capacity
            // 
            this.ATT_label_Capacity.AccessibleDescription = null;
            this.ATT_label_Capacity.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_Capacity, "ATT_label_Capacity");
            this.ATT_label_Capacity.Font = null;
            this.ATT_label_Capacity.Name = "ATT_label_Capacity";
            // 
            // ATT_textBox_Frequency
            // 
            this.ATT_textBox_Frequency.AccessibleDescription = null;
            this.ATT_textBox_Frequency.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_Frequency, "ATT_textBox_Frequency");
            this.ATT_textBox_Frequency.BackgroundImage = null;
            this.ATT_textBox_Frequency.Font = null;
            this.ATT_textBox_Frequency.Name = "ATT_textBox_Frequency";
            this.ATT_textBox_Frequency.ReadOnly = true;
            // 
            // ATT_label_Frequency
            // 
            this.ATT_label_Frequency.AccessibleDescription = null;
            this.ATT_label_Frequency.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_Frequency, "ATT_label_Frequency");
            this.ATT_label_Frequency.Font = null;
            this.ATT_label_Frequency.Name = "ATT_label_Frequency";
            // 
            // ATT_label_Number
            // 
            this.ATT_label_Number.AccessibleDescription = null;
            this.ATT_label_Number.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_Number, "ATT_label_Number");
            this.ATT_label_Number.Font = null;
            this.ATT_label_Number.Name = "ATT_label_Number";
            // 
            // ATT_label2_Current
            // 
            this.ATT_label2_Current.AccessibleDescription = null;
            this.ATT_label2_Current.AccessibleName = null;
            resources.ApplyResources(this.ATT_label2_Current, "ATT_label2_Current");
            this.ATT_label2_Current.Font = null;
            this.ATT_label2_Current.Name = "ATT_label2_Current";
            // 
            // ATT_label2_Capacity
            // 
            this.ATT_label2_Capacity.AccessibleDescription = null;
            this.ATT_label2_Capacity.AccessibleName = null;
            resources.ApplyResources(this.ATT_label2_Capacity, "ATT_label2_Capacity");
            this.ATT_label2_Capacity.Font = null;
            this.ATT_label2_Capacity.Name = "ATT_label2_Capacity";
            // 
            // ATT_label2_Number
            // 
            this.ATT_label2_Number.AccessibleDescription = null;
            this.ATT_label2_Number.AccessibleName = null;
            resources.ApplyResources(this.ATT_label2_Number, "ATT_label2_Number");
            this.ATT_label2_Number.Font = null;
            this.ATT_label2_Number.Name = "ATT_label2_Number";
            // 
            // ATT_textBox_Current
            // 
            this.ATT_textBox_Current.AccessibleDescription = null;
            this.ATT_textBox_Current.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_Current, "ATT_textBox_Current");
            this.ATT_textBox_Current.BackgroundImage = null;
            this.ATT_textBox_Current.Font = null;
            this.ATT_textBox_Current.Name = "ATT_textBox_Current";
            this.ATT_textBox_Current.ReadOnly = true;
            // 
            // ATT_textBox_Capacity
            // 
            this.ATT_textBox_Capacity.AccessibleDescription = null;
            this.ATT_textBox_Capacity.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_Capacity, "ATT_textBox_Capacity");
            this.ATT_textBox_Capacity.BackgroundImage = null;
            this.ATT_textBox_Capacity.Font = null;
            this.ATT_textBox_Capacity.Name = "ATT_textBox_Capacity";
            this.ATT_textBox_Capacity.ReadOnly = true;
            // 
            // ATT_textBox_Number
            // 
            this.ATT_textBox_Number.AccessibleDescription = null;
            this.ATT_textBox_Number.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_Number, "ATT_textBox_Number");
            this.ATT_textBox_Number.BackgroundImage = null;
            this.ATT_textBox_Number.Font = null;
            this.ATT_textBox_Number.Name = "ATT_textBox_Number";
            this.ATT_textBox_Number.ReadOnly = true;
            // 
            // ATT_textBox_ProcessingContent
            // 
            this.ATT_textBox_ProcessingContent.AccessibleDescription = null;
            this.ATT_textBox_ProcessingContent.AccessibleName = null;
            resources.ApplyResources(this.ATT_textBox_ProcessingContent, "ATT_textBox_ProcessingContent");
            this.ATT_textBox_ProcessingContent.BackgroundImage = null;
            this.ATT_textBox_ProcessingContent.Font = null;
            this.ATT_textBox_ProcessingContent.Name = "ATT_textBox_ProcessingContent";
            this.ATT_textBox_ProcessingContent.ReadOnly = true;
            // 
            // ATT_GroupBox_Note
            // 
            this.ATT_GroupBox_Note.AccessibleDescription = null;
            this.ATT_GroupBox_Note.AccessibleName = null;
            resources.ApplyResources(this.ATT_GroupBox_Note, "ATT_GroupBox_Note");
            this.ATT_GroupBox_Note.BackgroundImage = null;
            this.ATT_GroupBox_Note.Controls.Add(this.ATT_label_Note);
            this.ATT_GroupBox_Note.Font = null;
            this.ATT_GroupBox_Note.Name = "ATT_GroupBox_Note";
            this.ATT_GroupBox_Note.TabStop = false;
            // 
            // ATT_label_Note
            // 
            this.ATT_label_Note.AccessibleDescription = null;
            this.ATT_label_Note.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_Note, "ATT_label_Note");
            this.ATT_label_Note.Font = null;
            this.ATT_label_Note.Name = "ATT_label_Note";
            // 
            // ATT_groupBox_Operation
            // 
            this.ATT_groupBox_Operation.AccessibleDescription = null;
            this.ATT_groupBox_Operation.AccessibleName = null;
            resources.ApplyResources(this.ATT_groupBox_Operation, "ATT_groupBox_Operation");
            this.ATT_groupBox_Operation.BackgroundImage = null;
            this.ATT_groupBox_Operation.Controls.Add(this.ATT_button_Start);
            this.ATT_groupBox_Operation.Font = null;
            this.ATT_groupBox_Operation.Name = "ATT_groupBox_Operation";
            this.ATT_groupBox_Operation.TabStop = false;
            // 
            // ATT_button_Start
            // 
            this.ATT_button_Start.AccessibleDescription = null;
            this.ATT_button_Start.AccessibleName = null;
            resources.ApplyResources(this.ATT_button_Start, "ATT_button_Start");
            this.ATT_button_Start.BackgroundImage = null;
            this.ATT_button_Start.Font = null;
            this.ATT_button_Start.Name = "ATT_button_Start";
            this.ATT_button_Start.UseVisualStyleBackColor = true;
            this.ATT_button_Start.Click += new System.EventHandler(this.ATT_button_Start_Click);
            // 
            // ATT_groupBox_RotationDirection
            // 
            this.ATT_groupBox_RotationDirection.AccessibleDescription = null;
            this.ATT_groupBox_RotationDirection.AccessibleName = null;
            resources.ApplyResources(this.ATT_groupBox_RotationDirection, "ATT_groupBox_RotationDirection");
            this.ATT_groupBox_RotationDirection.BackgroundImage = null;
            this.ATT_groupBox_RotationDirection.Controls.Add(this.ATT_radioButton_RotationDirection3);
            this.ATT_groupBox_RotationDirection.Controls.Add(this.ATT_radioButton_RotationDirection2);
            this.ATT_groupBox_RotationDirection.Controls.Add(this.ATT_radioButton_RotationDirection1);
            this.ATT_groupBox_RotationDirection.Font = null;
            this.ATT_groupBox_RotationDirection.Name = "ATT_groupBox_RotationDirection";
            this.ATT_groupBox_RotationDirection.TabStop = false;
            // 
            // ATT_radioButton_RotationDirection3
            // 
            this.ATT_radioButton_RotationDirection3.AccessibleDescription = null;
            this.ATT_radioButton_RotationDirection3.AccessibleName = null;
            resources.ApplyResources(this.ATT_radioButton_RotationDirection3, "ATT_radioButton_RotationDirection3");
            this.ATT_radioButton_RotationDirection3.BackgroundImage = null;
            this.ATT_radioButton_RotationDirection3.Font = null;
            this.ATT_radioButton_RotationDirection3.Name = "ATT_radioButton_RotationDirection3";
            this.ATT_radioButton_RotationDirection3.UseVisualStyleBackColor = true;
            // 
            // ATT_radioButton_RotationDirection2
            // 
            this.ATT_radioButton_RotationDirection2.AccessibleDescription = null;
            this.ATT_radioButton_RotationDirection2.AccessibleName = null;
            resources.ApplyResources(this.ATT_radioButton_RotationDirection2, "ATT_radioButton_RotationDirection2");
            this.ATT_radioButton_RotationDirection2.BackgroundImage = null;
            this.ATT_radioButton_RotationDirection2.Checked = true;
            this.ATT_radioButton_RotationDirection2.Font = null;
            this.ATT_radioButton_RotationDirection2.Name = "ATT_radioButton_RotationDirection2";
            this.ATT_radioButton_RotationDirection2.TabStop = true;
            this.ATT_radioButton_RotationDirection2.UseVisualStyleBackColor = true;
            // 
            // ATT_radioButton_RotationDirection1
            // 
            this.ATT_radioButton_RotationDirection1.AccessibleDescription = null;
            this.ATT_radioButton_RotationDirection1.AccessibleName = null;
            resources.ApplyResources(this.ATT_radioButton_RotationDirection1, "ATT_radioButton_RotationDirection1");
            this.ATT_radioButton_RotationDirection1.BackgroundImage = null;
            this.ATT_radioButton_RotationDirection1.Font = null;
            this.ATT_radioButton_RotationDirection1.Name = "ATT_radioButton_RotationDirection1";
            this.ATT_radioButton_RotationDirection1.UseVisualStyleBackColor = true;
            // 
            // ATT_groupBox_TuningResult
            // 
            this.ATT_groupBox_TuningResult.AccessibleDescription = null;
            this.ATT_groupBox_TuningResult.AccessibleName = null;
            resources.ApplyResources(this.ATT_groupBox_TuningResult, "ATT_groupBox_TuningResult");
            this.ATT_groupBox_TuningResult.BackgroundImage = null;
            this.ATT_groupBox_TuningResult.Controls.Add(this.ATT_dataGridView);
            this.ATT_groupBox_TuningResult.Font = null;
            this.ATT_groupBox_TuningResult.Name = "ATT_groupBox_TuningResult";
            this.ATT_groupBox_TuningResult.TabStop = false;
            // 
            // ATT_dataGridView
            // 
            this.ATT_dataGridView.AccessibleDescription = null;
            this.ATT_dataGridView.AccessibleName = null;
            this.ATT_dataGridView.AllowUserToAddRows = false;
            this.ATT_dataGridView.AllowUserToDeleteRows = false;
            this.ATT_dataGridView.AllowUserToResizeColumns = false;
            this.ATT_dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.ATT_dataGridView, "ATT_dataGridView");
            this.ATT_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ATT_dataGridView.BackgroundImage = null;
            this.ATT_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ATT_FuncCodeName,
            this.ATT_BeforeTuningColumn,
            this.ATT_AfterTuningColumn,
            this.ATT_CommColumn});
            this.ATT_dataGridView.Font = null;
            this.ATT_dataGridView.Name = "ATT_dataGridView";
            this.ATT_dataGridView.ReadOnly = true;
            this.ATT_dataGridView.RowHeadersVisible = false;
            this.ATT_dataGridView.RowTemplate.Height = 21;
            this.ATT_dataGridView.ShowEditingIcon = false;
            this.ATT_dataGridView.ShowRowErrors = false;
            // 
            // ATT_FuncCodeName
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ATT_FuncCodeName.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ATT_FuncCodeName, "ATT_FuncCodeName");
            this.ATT_FuncCodeName.Name = "ATT_FuncCodeName";
            this.ATT_FuncCodeName.ReadOnly = true;
            this.ATT_FuncCodeName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ATT_FuncCodeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ATT_BeforeTuningColumn
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ATT_BeforeTuningColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.ATT_BeforeTuningColumn, "ATT_BeforeTuningColumn");
            this.ATT_BeforeTuningColumn.Name = "ATT_BeforeTuningColumn";
            this.ATT_BeforeTuningColumn.ReadOnly = true;
            this.ATT_BeforeTuningColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ATT_AfterTuningColumn
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ATT_AfterTuningColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.ATT_AfterTuningColumn, "ATT_AfterTuningColumn");
            this.ATT_AfterTuningColumn.Name = "ATT_AfterTuningColumn";
            this.ATT_AfterTuningColumn.ReadOnly = true;
            this.ATT_AfterTuningColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ATT_CommColumn
            // 
            resources.ApplyResources(this.ATT_CommColumn, "ATT_CommColumn");
            this.ATT_CommColumn.Name = "ATT_CommColumn";
            this.ATT_CommColumn.ReadOnly = true;
            // 
            // ATT_label_ObjectMotor
            // 
            this.ATT_label_ObjectMotor.AccessibleDescription = null;
            this.ATT_label_ObjectMotor.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_ObjectMotor, "ATT_label_ObjectMotor");
            this.ATT_label_ObjectMotor.Font = null;
            this.ATT_label_ObjectMotor.Name = "ATT_label_ObjectMotor";
            // 
            // ATT_label_OperationSelect
            // 
            this.ATT_label_OperationSelect.AccessibleDescription = null;
            this.ATT_label_OperationSelect.AccessibleName = null;
            resources.ApplyResources(this.ATT_label_OperationSelect, "ATT_label_OperationSelect");
            this.ATT_label_OperationSelect.Font = null;
            this.ATT_label_OperationSelect.Name = "ATT_label_OperationSelect";
            // 
            // ATT_comboBox_OperationSelect
            // 
            this.ATT_comboBox_OperationSelect.AccessibleDescription = null;
            this.ATT_comboBox_OperationSelect.AccessibleName = null;
            resources.ApplyResources(this.ATT_comboBox_OperationSelect, "ATT_comboBox_OperationSelect");
            this.ATT_comboBox_OperationSelect.BackgroundImage = null;
            this.ATT_comboBox_OperationSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ATT_comboBox_OperationSelect.Font = null;
            this.ATT_comboBox_OperationSelect.FormattingEnabled = true;
            this.ATT_comboBox_OperationSelect.Name = "ATT_comboBox_OperationSelect";
            // 
            // LET_tabPage
            // 
            this.LET_tabPage.AccessibleDescription = null;
            this.LET_tabPage.AccessibleName = null;
            resources.ApplyResources(this.LET_tabPage, "LET_tabPage");
            this.LET_tabPage.BackColor = System.Drawing.Color.Transparent;
            this.LET_tabPage.BackgroundImage = null;
            this.LET_tabPage.Controls.Add(LET_Text_CompParam_EditingName);
            this.LET_tabPage.Controls.Add(LET_Text_CompParam_TargetName);
            this.LET_tabPage.Controls.Add(LET_label_CompParam_Point);
            this.LET_tabPage.Controls.Add(LET_label_CompParam_DifferentNum);
            this.LET_tabPage.Controls.Add(LET_label_CompParam_Colon2);
            this.LET_tabPage.Controls.Add(LET_label_CompParam_Colon1);
            this.LET_tabPage.Controls.Add(LET_label_CompParam_Target);
            this.LET_tabPage.Controls.Add(LET_label_CompParam_Different);
            this.LET_tabPage.Controls.Add(LET_label_CompParam_Editing);
            this.LET_tabPage.Controls.Add(this.LET_button_Comp);
            this.LET_tabPage.Controls.Add(this.LET_FuncCodeLabel);
            this.LET_tabPage.Controls.Add(this.LET_SettingtextBox);
            this.LET_tabPage.Controls.Add(this.LET_button_Print);
            this.LET_tabPage.Controls.Add(this.LET_button_Detailed);
            this.LET_tabPage.Controls.Add(this.LET_button_Init);
            this.LET_tabPage.Controls.Add(this.LET_button_FuncInfo);
            this.LET_tabPage.Controls.Add(this.LET_button_Setting);
            this.LET_tabPage.Controls.Add(this.LET_button_Shipment);
            this.LET_tabPage.Controls.Add(this.LET_button_Writ);
            this.LET_tabPage.Controls.Add(this.LET_button_Read);
            this.LET_tabPage.Controls.Add(this.LET_dataGridView);
            this.LET_tabPage.Controls.Add(this.LET_treeView_FuncCode);
            this.LET_tabPage.Font = null;
            this.LET_tabPage.Name = "LET_tabPage";
            this.LET_tabPage.UseVisualStyleBackColor = true;
            //
            // LET_Text_CompParam_EditingName
            //
            LET_Text_CompParam_EditingName.AccessibleDescription = null;
            LET_Text_CompParam_EditingName.AccessibleName = null;
            resources.ApplyResources(LET_Text_CompParam_EditingName, "LET_Text_CompParam_EditingName");
            LET_Text_CompParam_EditingName.BackColor = System.Drawing.SystemColors.Control;
            LET_Text_CompParam_EditingName.BackgroundImage = null;
            LET_Text_CompParam_EditingName.Font = null;
            LET_Text_CompParam_EditingName.Name = "LET_Text_CompParam_EditingName";
            LET_Text_CompParam_EditingName.ReadOnly = true;
            // 
            // LET_Text_CompParam_TargetName
            // 
            LET_Text_CompParam_TargetName.AccessibleDescription = null;
            LET_Text_CompParam_TargetName.AccessibleName = null;
            resources.ApplyResources(LET_Text_CompParam_TargetName, "LET_Text_CompParam_TargetName");
            LET_Text_CompParam_TargetName.BackColor = System.Drawing.SystemColors.Control;
            LET_Text_CompParam_TargetName.BackgroundImage = null;
            LET_Text_CompParam_TargetName.Font = null;
            LET_Text_CompParam_TargetName.Name = "LET_Text_CompParam_TargetName";
            LET_Text_CompParam_TargetName.ReadOnly = true;
            LET_Text_CompParam_TargetName.Tag = Properties.Resources.WarnMsg_DefineFileNotMatchVersion_End;
            // 
            // LET_label_CompParam_Point
            // 
            LET_label_CompParam_Point.AccessibleDescription = null;
            LET_label_CompParam_Point.AccessibleName = null;
            resources.ApplyResources(LET_label_CompParam_Point, "LET_label_CompParam_Point");
            LET_label_CompParam_Point.Font = null;
            LET_label_CompParam_Point.Name = "LET_label_CompParam_Point";
            // 
            // LET_label_CompParam_DifferentNum
            // 
            LET_label_CompParam_DifferentNum.AccessibleDescription = null;
            LET_label_CompParam_DifferentNum.AccessibleName = null;
            resources.ApplyResources(LET_label_CompParam_DifferentNum, "LET_label_CompParam_DifferentNum");
            LET_label_CompParam_DifferentNum.Font = null;
            LET_label_CompParam_DifferentNum.Name = "LET_label_CompParam_DifferentNum";
            // 
            // LET_label_CompParam_Colon2
            // 
            LET_label_CompParam_Colon2.AccessibleDescription = null;
            LET_label_CompParam_Colon2.AccessibleName = null;
            resources.ApplyResources(LET_label_CompParam_Colon2, "LET_label_CompParam_Colon2");
            LET_label_CompParam_Colon2.Font = null;
            LET_label_CompParam_Colon2.Name = "LET_label_CompParam_Colon2";
            // 
            // LET_label_CompParam_Colon1
            // 
            LET_label_CompParam_Colon1.AccessibleDescription = null;
            LET_label_CompParam_Colon1.AccessibleName = null;
            resources.ApplyResources(LET_label_CompParam_Colon1, "LET_label_CompParam_Colon1");
            LET_label_CompParam_Colon1.Font = null;
            LET_label_CompParam_Colon1.Name = "LET_label_CompParam_Colon1";
            // 
            // LET_label_CompParam_Target
            // 
            LET_label_CompParam_Target.AccessibleDescription = null;
            LET_label_CompParam_Target.AccessibleName = null;
            resources.ApplyResources(LET_label_CompParam_Target, "LET_label_CompParam_Target");
            LET_label_CompParam_Target.Font = null;
            LET_label_CompParam_Target.Name = "LET_label_CompParam_Target";
            // 
            // LET_label_CompParam_Different
            // 
            LET_label_CompParam_Different.AccessibleDescription = null;
            LET_label_CompParam_Different.AccessibleName = null;
            resources.ApplyResources(LET_label_CompParam_Different, "LET_label_CompParam_Different");
            LET_label_CompParam_Different.Font = null;
            LET_label_CompParam_Different.Name = "LET_label_CompParam_Different";
            // 
            // LET_label_CompParam_Editing
            // 
            LET_label_CompParam_Editing.AccessibleDescription = null;
            LET_label_CompParam_Editing.AccessibleName = null;
            resources.ApplyResources(LET_label_CompParam_Editing, "LET_label_CompParam_Editing");
            LET_label_CompParam_Editing.Font = null;
            LET_label_CompParam_Editing.Name = "LET_label_CompParam_Editing";
            //
            // LET_button_Comp
            //
            this.LET_button_Comp.AccessibleDescription = null;
            this.LET_button_Comp.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Comp, "LET_button_Comp");
            this.LET_button_Comp.BackgroundImage = null;
            this.LET_button_Comp.Font = null;
            this.LET_button_Comp.Name = "LET_button_Comp";
            this.LET_button_Comp.UseVisualStyleBackColor = true;
            this.LET_button_Comp.Click += new System.EventHandler(this.LET_button_Comp_Click);
            //
            // LET_FuncCodeLabel
            //
            this.LET_FuncCodeLabel.AccessibleDescription = null;
            this.LET_FuncCodeLabel.AccessibleName = null;
            resources.ApplyResources(this.LET_FuncCodeLabel, "LET_FuncCodeLabel");
            this.LET_FuncCodeLabel.Font = null;
            this.LET_FuncCodeLabel.Name = "LET_FuncCodeLabel";
            // 
            // LET_SettingtextBox
            // 
            this.LET_SettingtextBox.AccessibleDescription = null;
            this.LET_SettingtextBox.AccessibleName = null;
            resources.ApplyResources(this.LET_SettingtextBox, "LET_SettingtextBox");
            this.LET_SettingtextBox.BackgroundImage = null;
            this.LET_SettingtextBox.Font = null;
            this.LET_SettingtextBox.Name = "LET_SettingtextBox";
            this.LET_SettingtextBox.ReadOnly = true;
            // 
            // LET_button_Print
            // 
            this.LET_button_Print.AccessibleDescription = null;
            this.LET_button_Print.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Print, "LET_button_Print");
            this.LET_button_Print.BackgroundImage = null;
            this.LET_button_Print.Font = null;
            this.LET_button_Print.Name = "LET_button_Print";
            this.LET_button_Print.UseVisualStyleBackColor = true;
            this.LET_button_Print.Click += new System.EventHandler(this.button_Print_Click);
            // 
            // LET_button_Detailed
            // 
            this.LET_button_Detailed.AccessibleDescription = null;
            this.LET_button_Detailed.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Detailed, "LET_button_Detailed");
            this.LET_button_Detailed.BackgroundImage = null;
            this.LET_button_Detailed.Font = null;
            this.LET_button_Detailed.Name = "LET_button_Detailed";
            this.LET_button_Detailed.UseVisualStyleBackColor = true;
            this.LET_button_Detailed.Click += new System.EventHandler(this.button_Detailed_Click);
            // 
            // LET_button_Init
            // 
            this.LET_button_Init.AccessibleDescription = null;
            this.LET_button_Init.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Init, "LET_button_Init");
            this.LET_button_Init.BackgroundImage = null;
            this.LET_button_Init.Font = null;
            this.LET_button_Init.Name = "LET_button_Init";
            this.LET_button_Init.UseVisualStyleBackColor = true;
            this.LET_button_Init.Click += new System.EventHandler(this.button_Init_Click);
            // 
            // LET_button_FuncInfo
            // 
            this.LET_button_FuncInfo.AccessibleDescription = null;
            this.LET_button_FuncInfo.AccessibleName = null;
            resources.ApplyResources(this.LET_button_FuncInfo, "LET_button_FuncInfo");
            this.LET_button_FuncInfo.BackgroundImage = null;
            this.LET_button_FuncInfo.Font = null;
            this.LET_button_FuncInfo.Name = "LET_button_FuncInfo";
            this.LET_button_FuncInfo.UseVisualStyleBackColor = true;
            this.LET_button_FuncInfo.Click += new System.EventHandler(this.button_FuncInfo_Click);
            // 
            // LET_button_Setting
            // 
            this.LET_button_Setting.AccessibleDescription = null;
            this.LET_button_Setting.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Setting, "LET_button_Setting");
            this.LET_button_Setting.BackgroundImage = null;
            this.LET_button_Setting.Font = null;
            this.LET_button_Setting.Name = "LET_button_Setting";
            this.LET_button_Setting.UseVisualStyleBackColor = true;
            this.LET_button_Setting.Click += new System.EventHandler(this.button_Setting_Click);
            // 
            // LET_button_Shipment
            // 
            this.LET_button_Shipment.AccessibleDescription = null;
            this.LET_button_Shipment.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Shipment, "LET_button_Shipment");
            this.LET_button_Shipment.BackgroundImage = null;
            this.LET_button_Shipment.Font = null;
            this.LET_button_Shipment.Name = "LET_button_Shipment";
            this.LET_button_Shipment.UseVisualStyleBackColor = true;
            this.LET_button_Shipment.Click += new System.EventHandler(this.button_Shipment_Click);
            // 
            // LET_button_Writ
            // 
            this.LET_button_Writ.AccessibleDescription = null;
            this.LET_button_Writ.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Writ, "LET_button_Writ");
            this.LET_button_Writ.BackgroundImage = null;
            this.LET_button_Writ.Font = null;
            this.LET_button_Writ.Name = "LET_button_Writ";
            this.LET_button_Writ.UseVisualStyleBackColor = true;
            this.LET_button_Writ.Click += new System.EventHandler(this.button_Writ_Click);
            // 
            // LET_button_Read
            // 
            this.LET_button_Read.AccessibleDescription = null;
            this.LET_button_Read.AccessibleName = null;
            resources.ApplyResources(this.LET_button_Read, "LET_button_Read");
            this.LET_button_Read.BackgroundImage = null;
            this.LET_button_Read.Font = null;
            this.LET_button_Read.Name = "LET_button_Read";
            this.LET_button_Read.UseVisualStyleBackColor = true;
            this.LET_button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // LET_dataGridView
            // 
            this.LET_dataGridView.AccessibleDescription = null;
            this.LET_dataGridView.AccessibleName = null;
            this.LET_dataGridView.AllowUserToAddRows = false;
            this.LET_dataGridView.AllowUserToDeleteRows = false;
            this.LET_dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.LET_dataGridView, "LET_dataGridView");
            this.LET_dataGridView.BackgroundImage = null;
            this.LET_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LET_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.LET_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.LET_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { LET_ChangeColmun, LET_NoColmun, LET_FunctionCodeColmun, LET_SettingColmun, Column_CmpVal, Column_ErrorCode, LET_SetAreaColmun, LET_FactoryValColmun, LET_MinValColmun, LET_MaxValColmun, LET_CWidthColmun, LET_UnitColmun, LET_DriveCngColmun, LET_ReadOnlyColmun, LET_DatCpyColmun, LET_CancelFlgColmun, LET_DatFmtColmun, LET_HexadecimalColmun, LED_CompColmun, Column_ChangeValue, Column_ChangeFlg });
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.LET_dataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.LET_dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.LET_dataGridView.Font = null;
            this.LET_dataGridView.Name = "LET_dataGridView";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LET_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.LET_dataGridView.RowHeadersVisible = false;
            this.LET_dataGridView.RowTemplate.Height = 21;
            this.LET_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LET_dataGridView.ShowCellErrors = false;
            this.LET_dataGridView.Enter += new System.EventHandler(this.LET_dataGridView_Enter);
            this.LET_dataGridView.Leave += new System.EventHandler(this.LET_dataGridView_Leave);
            // 
            // LET_ChangeColmun
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_ChangeColmun.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.LET_ChangeColmun, "LET_ChangeColmun");
            this.LET_ChangeColmun.Name = "LET_ChangeColmun";
            this.LET_ChangeColmun.ReadOnly = true;
            this.LET_ChangeColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_NoColmun
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_NoColmun.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.LET_NoColmun, "LET_NoColmun");
            this.LET_NoColmun.Name = "LET_NoColmun";
            this.LET_NoColmun.ReadOnly = true;
            this.LET_NoColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_FunctionCodeColmun
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.LET_FunctionCodeColmun.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.LET_FunctionCodeColmun, "LET_FunctionCodeColmun");
            this.LET_FunctionCodeColmun.Name = "LET_FunctionCodeColmun";
            this.LET_FunctionCodeColmun.ReadOnly = true;
            this.LET_FunctionCodeColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_SettingColmun
            // 
            this.LET_SettingColmun.DataPropertyName = "Combid";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LET_SettingColmun.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.LET_SettingColmun, "LET_SettingColmun");
            this.LET_SettingColmun.Name = "LET_SettingColmun";
            this.LET_SettingColmun.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            //
            // Column_CmpVal
            //
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Column_CmpVal.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(Column_CmpVal, "Column_CmpVal");
            Column_CmpVal.Name = "Column_CmpVal";
            Column_CmpVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Column_ErrorCode
            //
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            Column_ErrorCode.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(Column_ErrorCode, "Column_ErrorCode");
            Column_ErrorCode.Name = "Column_ErrorCode";
            Column_ErrorCode.ReadOnly = true;
            Column_ErrorCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_SetAreaColmun
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.LET_SetAreaColmun.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.LET_SetAreaColmun, "LET_SetAreaColmun");
            this.LET_SetAreaColmun.Name = "LET_SetAreaColmun";
            this.LET_SetAreaColmun.ReadOnly = true;
            this.LET_SetAreaColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_FactoryValColmun
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LET_FactoryValColmun.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.LET_FactoryValColmun, "LET_FactoryValColmun");
            this.LET_FactoryValColmun.Name = "LET_FactoryValColmun";
            this.LET_FactoryValColmun.ReadOnly = true;
            this.LET_FactoryValColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_MinValColmun
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LET_MinValColmun.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.LET_MinValColmun, "LET_MinValColmun");
            this.LET_MinValColmun.Name = "LET_MinValColmun";
            this.LET_MinValColmun.ReadOnly = true;
            this.LET_MinValColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_MaxValColmun
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LET_MaxValColmun.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.LET_MaxValColmun, "LET_MaxValColmun");
            this.LET_MaxValColmun.Name = "LET_MaxValColmun";
            this.LET_MaxValColmun.ReadOnly = true;
            this.LET_MaxValColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_CWidthColmun
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LET_CWidthColmun.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.LET_CWidthColmun, "LET_CWidthColmun");
            this.LET_CWidthColmun.Name = "LET_CWidthColmun";
            this.LET_CWidthColmun.ReadOnly = true;
            this.LET_CWidthColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_UnitColmun
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_UnitColmun.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.LET_UnitColmun, "LET_UnitColmun");
            this.LET_UnitColmun.Name = "LET_UnitColmun";
            this.LET_UnitColmun.ReadOnly = true;
            this.LET_UnitColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_DriveCngColmun
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_DriveCngColmun.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.LET_DriveCngColmun, "LET_DriveCngColmun");
            this.LET_DriveCngColmun.Name = "LET_DriveCngColmun";
            this.LET_DriveCngColmun.ReadOnly = true;
            this.LET_DriveCngColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_ReadOnlyColmun
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_ReadOnlyColmun.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.LET_ReadOnlyColmun, "LET_ReadOnlyColmun");
            this.LET_ReadOnlyColmun.Name = "LET_ReadOnlyColmun";
            this.LET_ReadOnlyColmun.ReadOnly = true;
            this.LET_ReadOnlyColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_DatCpyColmun
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_DatCpyColmun.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.LET_DatCpyColmun, "LET_DatCpyColmun");
            this.LET_DatCpyColmun.Name = "LET_DatCpyColmun";
            this.LET_DatCpyColmun.ReadOnly = true;
            this.LET_DatCpyColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_CancelFlgColmun
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_CancelFlgColmun.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.LET_CancelFlgColmun, "LET_CancelFlgColmun");
            this.LET_CancelFlgColmun.Name = "LET_CancelFlgColmun";
            this.LET_CancelFlgColmun.ReadOnly = true;
            this.LET_CancelFlgColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_DatFmtColmun
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_DatFmtColmun.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.LET_DatFmtColmun, "LET_DatFmtColmun");
            this.LET_DatFmtColmun.Name = "LET_DatFmtColmun";
            this.LET_DatFmtColmun.ReadOnly = true;
            this.LET_DatFmtColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LET_HexadecimalColmun
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LET_HexadecimalColmun.DefaultCellStyle = dataGridViewCellStyle24;
            resources.ApplyResources(this.LET_HexadecimalColmun, "LET_HexadecimalColmun");
            this.LET_HexadecimalColmun.Name = "LET_HexadecimalColmun";
            this.LET_HexadecimalColmun.ReadOnly = true;
            this.LET_HexadecimalColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LED_CompColmun
            // 
            resources.ApplyResources(this.LED_CompColmun, "LED_CompColmun");
            this.LED_CompColmun.Name = "LED_CompColmun";
            this.LED_CompColmun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_ChangeValue
            //
            resources.ApplyResources(Column_ChangeValue, "Column_ChangeValue");
            Column_ChangeValue.Name = "Column_ChangeValue";
            Column_ChangeValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Column_ChangeFlg
            //
            resources.ApplyResources(Column_ChangeFlg, "Column_ChangeFlg");
            Column_ChangeFlg.Name = "Column_ChangeFlg";
            Column_ChangeFlg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // LET_treeView_FuncCode
            //
            this.LET_treeView_FuncCode.AccessibleDescription = null;
            this.LET_treeView_FuncCode.AccessibleName = null;
            resources.ApplyResources(this.LET_treeView_FuncCode, "LET_treeView_FuncCode");
            this.LET_treeView_FuncCode.BackgroundImage = null;
            this.LET_treeView_FuncCode.Font = null;
            this.LET_treeView_FuncCode.LabelEdit = true;
            this.LET_treeView_FuncCode.Name = "LET_treeView_FuncCode";
            this.LET_treeView_FuncCode.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { (System.Windows.Forms.TreeNode)resources.GetObject("LET_treeView_FuncCode.Nodes") });
            this.LET_treeView_FuncCode.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LET_treeView_AfterSelect);
            // 
            // FuncCode_tabControl
            // 
            this.FuncCode_tabControl.AccessibleDescription = null;
            this.FuncCode_tabControl.AccessibleName = null;
            resources.ApplyResources(this.FuncCode_tabControl, "FuncCode_tabControl");
            this.FuncCode_tabControl.BackgroundImage = null;
            this.FuncCode_tabControl.Controls.Add(this.LET_tabPage);
            this.FuncCode_tabControl.Controls.Add(this.ATT_tabPage);
            this.FuncCode_tabControl.Controls.Add(this.FIT_TabPage);
            this.FuncCode_tabControl.Font = null;
            this.FuncCode_tabControl.MinimumSize = new System.Drawing.Size(0, 120);
            this.FuncCode_tabControl.Name = "FuncCode_tabControl";
            this.FuncCode_tabControl.SelectedIndex = 0;
            // 
            // FIT_TabPage
            // 
            this.FIT_TabPage.AccessibleDescription = null;
            this.FIT_TabPage.AccessibleName = null;
            resources.ApplyResources(this.FIT_TabPage, "FIT_TabPage");
            this.FIT_TabPage.BackColor = System.Drawing.Color.Transparent;
            this.FIT_TabPage.BackgroundImage = null;
            this.FIT_TabPage.Controls.Add(this.FIT_label_Info);
            this.FIT_TabPage.Controls.Add(this.FIT_groupBox_Comment);
            this.FIT_TabPage.Controls.Add(this.FIT_groupBox_Property);
            this.FIT_TabPage.Font = null;
            this.FIT_TabPage.Name = "FIT_TabPage";
            this.FIT_TabPage.UseVisualStyleBackColor = true;
            this.FIT_TabPage.Enter += new System.EventHandler(this.FIT_TabPage_Enter);
            // 
            // FIT_label_Info
            // 
            this.FIT_label_Info.AccessibleDescription = null;
            this.FIT_label_Info.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_Info, "FIT_label_Info");
            this.FIT_label_Info.Font = null;
            this.FIT_label_Info.Name = "FIT_label_Info";
            // 
            // FIT_groupBox_Comment
            // 
            this.FIT_groupBox_Comment.AccessibleDescription = null;
            this.FIT_groupBox_Comment.AccessibleName = null;
            resources.ApplyResources(this.FIT_groupBox_Comment, "FIT_groupBox_Comment");
            this.FIT_groupBox_Comment.BackgroundImage = null;
            this.FIT_groupBox_Comment.Controls.Add(this.FIT_richTextBox_Comment);
            this.FIT_groupBox_Comment.Font = null;
            this.FIT_groupBox_Comment.Name = "FIT_groupBox_Comment";
            this.FIT_groupBox_Comment.TabStop = false;
            // 
            // FIT_richTextBox_Comment
            // 
            this.FIT_richTextBox_Comment.AccessibleDescription = null;
            this.FIT_richTextBox_Comment.AccessibleName = null;
            resources.ApplyResources(this.FIT_richTextBox_Comment, "FIT_richTextBox_Comment");
            this.FIT_richTextBox_Comment.BackgroundImage = null;
            this.FIT_richTextBox_Comment.Font = null;
            this.FIT_richTextBox_Comment.Name = "FIT_richTextBox_Comment";
            this.FIT_richTextBox_Comment.Text = Properties.Resources.String1;
            this.FIT_richTextBox_Comment.TextChanged += new System.EventHandler(this.FIT_richTextBox_Comment_Change);
            // 
            // FIT_groupBox_Property
            // 
            this.FIT_groupBox_Property.AccessibleDescription = null;
            this.FIT_groupBox_Property.AccessibleName = null;
            resources.ApplyResources(this.FIT_groupBox_Property, "FIT_groupBox_Property");
            this.FIT_groupBox_Property.BackgroundImage = null;
            this.FIT_groupBox_Property.Controls.Add(this.FIT_LabelCurrentRatingSwitch);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_comboBoxCurrentRaitingSwitch);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_button_Setting);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_Region);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_SaveFileData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_SaveFile);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_NowFileData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_NowFile);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_ReadDateData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_ReadDate);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_Capacity);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_Voltage);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_CapacityData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_VoltageData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_RegionData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_TypeData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_Type);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_FileNameData);
            this.FIT_groupBox_Property.Controls.Add(this.FIT_label_FileName);
            this.FIT_groupBox_Property.Font = null;
            this.FIT_groupBox_Property.Name = "FIT_groupBox_Property";
            this.FIT_groupBox_Property.TabStop = false;
            // 
            // FIT_LabelCurrentRatingSwitch
            // 
            this.FIT_LabelCurrentRatingSwitch.AccessibleDescription = null;
            this.FIT_LabelCurrentRatingSwitch.AccessibleName = null;
            resources.ApplyResources(this.FIT_LabelCurrentRatingSwitch, "FIT_LabelCurrentRatingSwitch");
            this.FIT_LabelCurrentRatingSwitch.Font = null;
            this.FIT_LabelCurrentRatingSwitch.Name = "FIT_LabelCurrentRatingSwitch";
            // 
            // FIT_comboBoxCurrentRaitingSwitch
            // 
            this.FIT_comboBoxCurrentRaitingSwitch.AccessibleDescription = null;
            this.FIT_comboBoxCurrentRaitingSwitch.AccessibleName = null;
            resources.ApplyResources(this.FIT_comboBoxCurrentRaitingSwitch, "FIT_comboBoxCurrentRaitingSwitch");
            this.FIT_comboBoxCurrentRaitingSwitch.BackgroundImage = null;
            this.FIT_comboBoxCurrentRaitingSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FIT_comboBoxCurrentRaitingSwitch.Font = null;
            this.FIT_comboBoxCurrentRaitingSwitch.FormattingEnabled = true;
            this.FIT_comboBoxCurrentRaitingSwitch.Name = "FIT_comboBoxCurrentRaitingSwitch";
            this.FIT_comboBoxCurrentRaitingSwitch.TabStop = false;
            // 
            // FIT_button_Setting
            // 
            this.FIT_button_Setting.AccessibleDescription = null;
            this.FIT_button_Setting.AccessibleName = null;
            resources.ApplyResources(this.FIT_button_Setting, "FIT_button_Setting");
            this.FIT_button_Setting.BackgroundImage = null;
            this.FIT_button_Setting.Font = null;
            this.FIT_button_Setting.Name = "FIT_button_Setting";
            this.FIT_button_Setting.UseVisualStyleBackColor = true;
            this.FIT_button_Setting.Click += new System.EventHandler(this.FIT_button_Setting_Click);
            // 
            // FIT_label_Region
            // 
            this.FIT_label_Region.AccessibleDescription = null;
            this.FIT_label_Region.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_Region, "FIT_label_Region");
            this.FIT_label_Region.Font = null;
            this.FIT_label_Region.Name = "FIT_label_Region";
            // 
            // FIT_label_SaveFileData
            // 
            this.FIT_label_SaveFileData.AccessibleDescription = null;
            this.FIT_label_SaveFileData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_SaveFileData, "FIT_label_SaveFileData");
            this.FIT_label_SaveFileData.AutoEllipsis = true;
            this.FIT_label_SaveFileData.Font = null;
            this.FIT_label_SaveFileData.Name = "FIT_label_SaveFileData";
            // 
            // FIT_label_SaveFile
            // 
            this.FIT_label_SaveFile.AccessibleDescription = null;
            this.FIT_label_SaveFile.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_SaveFile, "FIT_label_SaveFile");
            this.FIT_label_SaveFile.Font = null;
            this.FIT_label_SaveFile.Name = "FIT_label_SaveFile";
            // 
            // FIT_label_NowFileData
            // 
            this.FIT_label_NowFileData.AccessibleDescription = null;
            this.FIT_label_NowFileData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_NowFileData, "FIT_label_NowFileData");
            this.FIT_label_NowFileData.AutoEllipsis = true;
            this.FIT_label_NowFileData.Font = null;
            this.FIT_label_NowFileData.Name = "FIT_label_NowFileData";
            // 
            // FIT_label_NowFile
            // 
            this.FIT_label_NowFile.AccessibleDescription = null;
            this.FIT_label_NowFile.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_NowFile, "FIT_label_NowFile");
            this.FIT_label_NowFile.Font = null;
            this.FIT_label_NowFile.Name = "FIT_label_NowFile";
            // 
            // FIT_label_ReadDateData
            // 
            this.FIT_label_ReadDateData.AccessibleDescription = null;
            this.FIT_label_ReadDateData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_ReadDateData, "FIT_label_ReadDateData");
            this.FIT_label_ReadDateData.Font = null;
            this.FIT_label_ReadDateData.Name = "FIT_label_ReadDateData";
            // 
            // FIT_label_ReadDate
            // 
            this.FIT_label_ReadDate.AccessibleDescription = null;
            this.FIT_label_ReadDate.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_ReadDate, "FIT_label_ReadDate");
            this.FIT_label_ReadDate.Font = null;
            this.FIT_label_ReadDate.Name = "FIT_label_ReadDate";
            // 
            // FIT_label_Capacity
            // 
            this.FIT_label_Capacity.AccessibleDescription = null;
            this.FIT_label_Capacity.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_Capacity, "FIT_label_Capacity");
            this.FIT_label_Capacity.Font = null;
            this.FIT_label_Capacity.Name = "FIT_label_Capacity";
            // 
            // FIT_label_Voltage
            // 
            this.FIT_label_Voltage.AccessibleDescription = null;
            this.FIT_label_Voltage.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_Voltage, "FIT_label_Voltage");
            this.FIT_label_Voltage.Font = null;
            this.FIT_label_Voltage.Name = "FIT_label_Voltage";
            // 
            // FIT_label_CapacityData
            // 
            this.FIT_label_CapacityData.AccessibleDescription = null;
            this.FIT_label_CapacityData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_CapacityData, "FIT_label_CapacityData");
            this.FIT_label_CapacityData.Font = null;
            this.FIT_label_CapacityData.Name = "FIT_label_CapacityData";
            // 
            // FIT_label_VoltageData
            // 
            this.FIT_label_VoltageData.AccessibleDescription = null;
            this.FIT_label_VoltageData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_VoltageData, "FIT_label_VoltageData");
            this.FIT_label_VoltageData.Font = null;
            this.FIT_label_VoltageData.Name = "FIT_label_VoltageData";
            // 
            // FIT_label_RegionData
            // 
            this.FIT_label_RegionData.AccessibleDescription = null;
            this.FIT_label_RegionData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_RegionData, "FIT_label_RegionData");
            this.FIT_label_RegionData.Font = null;
            this.FIT_label_RegionData.Name = "FIT_label_RegionData";
            // 
            // FIT_label_TypeData
            // 
            this.FIT_label_TypeData.AccessibleDescription = null;
            this.FIT_label_TypeData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_TypeData, "FIT_label_TypeData");
            this.FIT_label_TypeData.Font = null;
            this.FIT_label_TypeData.Name = "FIT_label_TypeData";
            // 
            // FIT_label_Type
            // 
            this.FIT_label_Type.AccessibleDescription = null;
            this.FIT_label_Type.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_Type, "FIT_label_Type");
            this.FIT_label_Type.Font = null;
            this.FIT_label_Type.Name = "FIT_label_Type";
            // 
            // FIT_label_FileNameData
            // 
            this.FIT_label_FileNameData.AccessibleDescription = null;
            this.FIT_label_FileNameData.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_FileNameData, "FIT_label_FileNameData");
            this.FIT_label_FileNameData.AutoEllipsis = true;
            this.FIT_label_FileNameData.Font = null;
            this.FIT_label_FileNameData.Name = "FIT_label_FileNameData";
            // 
            // FIT_label_FileName
            // 
            this.FIT_label_FileName.AccessibleDescription = null;
            this.FIT_label_FileName.AccessibleName = null;
            resources.ApplyResources(this.FIT_label_FileName, "FIT_label_FileName");
            this.FIT_label_FileName.Font = null;
            this.FIT_label_FileName.Name = "FIT_label_FileName";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.label_INV);
            this.panel1.Controls.Add(this.button_Close);
            this.panel1.Controls.Add(this.comboBox_INV);
            this.panel1.Controls.Add(this.FuncCode_tabControl);
            this.panel1.Font = null;
            this.panel1.MinimumSize = new System.Drawing.Size(0, 160);
            this.panel1.Name = "panel1";
            //
            // customColumn1
            //
            this.customColumn1.DataPropertyName = "Combid";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.customColumn1.DefaultCellStyle = dataGridViewCellStyle25;
            resources.ApplyResources(this.customColumn1, "customColumn1");
            this.customColumn1.Name = "customColumn1";
            this.customColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // LET_TreeView_MenuStrip
            // 
            LET_TreeView_MenuStrip.AccessibleDescription = null;
            LET_TreeView_MenuStrip.AccessibleName = null;
            resources.ApplyResources(LET_TreeView_MenuStrip, "LET_TreeView_MenuStrip");
            LET_TreeView_MenuStrip.BackgroundImage = null;
            LET_TreeView_MenuStrip.Font = null;
            LET_TreeView_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.NameChange_MToolStripMenuItem, this.SendUserDef_MToolStripMenuItem });
            LET_TreeView_MenuStrip.Name = "LET_TreeView_MenuStrip";
            // 
            // NameChange_MToolStripMenuItem
            // 
            this.NameChange_MToolStripMenuItem.AccessibleDescription = null;
            this.NameChange_MToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.NameChange_MToolStripMenuItem, "NameChange_MToolStripMenuItem");
            this.NameChange_MToolStripMenuItem.BackgroundImage = null;
            this.NameChange_MToolStripMenuItem.Name = "NameChange_MToolStripMenuItem";
            this.NameChange_MToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.NameChange_MToolStripMenuItem.Click += new System.EventHandler(this.NameChange_MToolStripMenuItem_Click);
            // 
            // SendUserDef_MToolStripMenuItem
            // 
            this.SendUserDef_MToolStripMenuItem.AccessibleDescription = null;
            this.SendUserDef_MToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.SendUserDef_MToolStripMenuItem, "SendUserDef_MToolStripMenuItem");
            this.SendUserDef_MToolStripMenuItem.BackgroundImage = null;
            this.SendUserDef_MToolStripMenuItem.Name = "SendUserDef_MToolStripMenuItem";
            this.SendUserDef_MToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.SendUserDef_MToolStripMenuItem.Click += new System.EventHandler(this.SendUserDef_MToolStripMenuItem_Click);
            //
            // LET_TreeView_MenuStrip_Err
            // 
            LET_TreeView_MenuStrip_Err.AccessibleDescription = null;
            LET_TreeView_MenuStrip_Err.AccessibleName = null;
            resources.ApplyResources(LET_TreeView_MenuStrip_Err, "LET_TreeView_MenuStrip_Err");
            LET_TreeView_MenuStrip_Err.BackgroundImage = null;
            LET_TreeView_MenuStrip_Err.Font = null;
            LET_TreeView_MenuStrip_Err.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ErrClear_ToolStripMenuItem });
            LET_TreeView_MenuStrip_Err.Name = "LET_TreeView_MenuStrip_Err";
            // 
            // ErrClear_ToolStripMenuItem
            // 
            this.ErrClear_ToolStripMenuItem.AccessibleDescription = null;
            this.ErrClear_ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ErrClear_ToolStripMenuItem, "ErrClear_ToolStripMenuItem");
            this.ErrClear_ToolStripMenuItem.BackgroundImage = null;
            this.ErrClear_ToolStripMenuItem.Name = "ErrClear_ToolStripMenuItem";
            this.ErrClear_ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ErrClear_ToolStripMenuItem.Click += new System.EventHandler(this.ErrClear_ToolStripMenuItem_Click);
            // 
            // FuncCodeForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "FuncCodeForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FuncCodeForm_FormClosing);
            this.LET_DataGridView_MenuStrip.ResumeLayout(false);
            this.ATT_tabPage.ResumeLayout(false);
            this.ATT_tabPage.PerformLayout();
            this.ATT_groupBox_MotorConstant.ResumeLayout(false);
            this.ATT_groupBox_MotorConstant.PerformLayout();
            this.ATT_GroupBox_Note.ResumeLayout(false);
            this.ATT_GroupBox_Note.PerformLayout();
            this.ATT_groupBox_Operation.ResumeLayout(false);
            this.ATT_groupBox_RotationDirection.ResumeLayout(false);
            this.ATT_groupBox_RotationDirection.PerformLayout();
            this.ATT_groupBox_TuningResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ATT_dataGridView)).EndInit();
            this.LET_tabPage.ResumeLayout(false);
            this.LET_tabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LET_dataGridView)).EndInit();
            this.FuncCode_tabControl.ResumeLayout(false);
            this.FIT_TabPage.ResumeLayout(false);
            this.FIT_TabPage.PerformLayout();
            this.FIT_groupBox_Comment.ResumeLayout(false);
            this.FIT_groupBox_Property.ResumeLayout(false);
            this.FIT_groupBox_Property.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.LET_TreeView_MenuStrip.ResumeLayout(false);
            this.LET_TreeView_MenuStrip_Err.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
