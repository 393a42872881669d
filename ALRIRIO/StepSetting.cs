/*
 * Edits one step of a customised logic: a measurement function code (U01), two input codes (U02,
 * U03) and two numeric conditions (U04, U05), and resolves every code through the SettingXMLLoader
 * passed to the constructor. The caller loads a stored step through StepSettingValue. On Shown,
 * the codes are looked up again, the name boxes are filled and the three context menus are
 * rebuilt. Each later choice, typed and applied with a SET button or picked from a menu, updates
 * the shared m_StepSetting and the two context-type fields, rebuilds the other slots' menus and
 * enables or disables the dependent controls. OK runs inputCheck, which confirms codes typed but
 * not applied and checks validity, compatibility, range and digits, before the caller reads the
 * results back through the public properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    public partial class StepSetting : Form
    {
        #region 定数
        private const Int32 ALL_FUNCTIONCODE = 0;
        private const Int32 DIGITAL_FUNCTIONCODE = 1;
        private const Int32 ANALOG_FUNCTIONCODE = 2;
        private const Int32 DIGANA_FUNCTIONCODE = 3;
        #endregion
        #region メンバー変数
        /// <summary>
        /// Source of every lookup and menu list used here. It is handed in by the constructor and
        /// must be assigned before any of the menu builders run.
        /// </summary>
        private SettingXMLLoader SettingXML;
        /// <summary>
        /// The "not set" function entry. contextFunctionNone puts it first in the function menu on
        /// every rebuild, so that menu always has at least one item.
        /// </summary>
        private SettingXMLLoader.Step m_NoneFunction = null;
        private List<SettingXMLLoader.StepGroup> m_FunctionList = null;
        private List<SettingXMLLoader.DigitalStepGroup> m_DigitalFunctionList = null;
        private List<SettingXMLLoader.AnalogStepGroup> m_AnalogFunctionList = null;
        private List<SettingXMLLoader.AnalogStepGroup> m_DiganaFunctionList = null;
        /// <summary>
        /// Code values that the caller reads after OK. -1 marks a slot as unset: Shown skips the
        /// lookup for -1, and Clear and failed SET lookups write -1 back.
        /// </summary>
        private Int32 m_U01Code = 0;
        private Int32 m_U02Code = 0;
        private Int32 m_U03Code = 0;
        private double m_U04Code = 0;
        private double m_U05Code = 0;

        /// <summary>
        /// The "not set" input entry. contextInputNone adds it as the first item of both input
        /// menus.
        /// </summary>
        private SettingXMLLoader.Input m_NoneInput = null;
        /// <summary>
        /// Full input catalogue, loaded once in the constructor. getInputList builds filtered
        /// copies of it on every menu rebuild and leaves this list itself unchanged.
        /// </summary>
        private List<SettingXMLLoader.InputGroup> m_InputList = null;

        /// <summary>
        /// Both input menus share menuInput_Click, so this field is what tells them apart. It stays
        /// null until one of the two buttons is clicked, and a menu click then writes nothing.
        /// </summary>
        Button lastClickedButton;//U02Button Click or U03Button Click がクリックされたかを判定するため
        /// <summary>
        /// 計測機能のコード値について変更されたか判定するためのフラグ
        /// </summary>
        bool m_bU01CodeChange = false;
        /// <summary>
        /// 反応段数のコード値について変更されたか判定するためのフラグ
        /// </summary>
        bool m_bU02CodeChange = false;
        /// <summary>
        /// 流路条件のコード値について変更されたか判定するためのフラグ
        /// </summary>
        bool m_bU03CodeChange = false;

        /// <summary>
        /// Input type that the current function requires in the U02 and U03 slots. StepData copies
        /// it from a function setting. It is not the type of the input the user chose, which lives
        /// in m_StepSetting.U02InputType and U03InputType. combinationCheck compares the two, and
        /// the input menus are filtered by this one.
        /// </summary>
        private SettingXMLLoader.SettingType m_U02ContextType;
        private SettingXMLLoader.SettingType m_U03ContextType;
        #endregion
        #region プロパティー
        /// <summary>
        /// 計測機能No
        /// </summary>
        public Int32 U01Code
        {
            get { return m_U01Code; }
            set { m_U01Code = value; }
        }
        /// <summary>
        /// 反応段数No
        /// </summary>
        public Int32 U02Code
        {
            get { return m_U02Code; }
            set { m_U02Code = value; }
        }
        /// <summary>
        /// 流路条件No
        /// </summary>
        public Int32 U03Code
        {
            get { return m_U03Code; }
            set { m_U03Code = value; }
        }
        /// <summary>
        /// 計測条件１
        /// </summary>
        public double U04Code
        {
            get { return m_U04Code; }
            set { m_U04Code = value; }
        }
        /// <summary>
        /// 計測条件２
        /// </summary>
        public double U05Code
        {
            get { return m_U05Code; }
            set { m_U05Code = value; }
        }
        /// <summary>
        /// 計測機能Gif画像パス
        /// </summary>
        public String RightPicPath
        {
            // The picture paths, enable flags, limits, names and data formats below have no field
            // of their own. They read and write m_StepSetting, so StepData and Clear change what
            // these properties return.
            get { return m_StepSetting.RightPicPath; }
            set { m_StepSetting.RightPicPath = value; }
        }
        /// <summary>
        /// 反応段数Gif画像パス
        /// </summary>
        public String CenterPicPath
        {
            get { return m_StepSetting.CenterPicPath; }
            set{ m_StepSetting.CenterPicPath = value; }
        }

        private string m_U01FunctionName = "";
        private string m_U02FunctionName = "";
        private string m_U03FunctionName = "";
        /// <summary>
        /// 計測機能表示コメント
        /// </summary>
        public String U01FunctionName 
        {
            get { return m_U01FunctionName; }
            set { m_U01FunctionName = value; } 
        }
        /// <summary>
        /// 反応段数表示コメント
        /// </summary>
        public String U02FunctionName 
        {
            get { return m_U02FunctionName; }
            set { m_U02FunctionName = value; } 
        }
        /// <summary>
        /// 流路条件表示コメント
        /// </summary>
        public String U03FunctionName 
        {
            get { return m_U03FunctionName; }
            set { m_U03FunctionName = value; } 
        }
        /// <summary>
        /// 計測条件１の有効フラグ
        /// 0 無効
        /// 1 有効
        /// </summary>
        public Int32 U04Enable
        {
            get { return m_StepSetting.U04Enable; }
            set { m_StepSetting.U04Enable = value; }
        }
        /// <summary>
        /// 計測条件２の有効フラグ
        /// 0 無効
        /// 1 有効
        /// </summary>
        public Int32 U05Enable 
        {
            get { return m_StepSetting.U05Enable; }
            set { m_StepSetting.U05Enable = value; }
        }
        /// <summary>
        /// 計測条件１の名称
        /// </summary>
        public String U04Name
        {
            get { return m_StepSetting.U04Name; }
            set
            {
                // Splits the text in two: the label keeps the full string and the stored name
                // drops the bracketed part.
                int index_left = 0;
                int index_right = 0;
                string comment = value;
                index_left = value.IndexOf("(");
                index_right = value.LastIndexOf(")");
                // The cut runs from the first "(" to the last ")" inclusive. For example, "Flow
                // (L/min)" is stored as "Flow " while the label still shows "Flow (L/min)". Text
                // without brackets is stored unchanged.
                if (index_left >= 0 && index_left < index_right)
                {
                    comment = value.Remove(index_left, index_right - index_left + 1);
                }
                m_StepSetting.U04Name = comment;
                // The comment label gets the unstripped value, so the user still sees the
                // bracketed part.
                label_CommentU04.Text = value;
            }
        }
        /// <summary>
        /// 計測条件１の上限値
        /// </summary>
        public double U04Upper
        {
            // The limits are compared with the typed value in inputValueCheck and clamp the spin
            // buttons in numericUpDown. Clear widens them to the full double range.
            get { return m_StepSetting.U04Upper; }
            set { m_StepSetting.U04Upper = value; }
        }
        /// <summary>
        /// 計測条件１の下限値
        /// </summary>
        public double U04Lower
        {
            get { return m_StepSetting.U04Lower; }
            set { m_StepSetting.U04Lower = value; }
        }
        /// <summary>
        /// 計測条件２の名称
        /// </summary>
        public String U05Name
        {
            get { return m_StepSetting.U05Name; }
            set
            {
                // Same bracket stripping as U04Name: the stored name loses everything from the
                // first "(" to the last ")", and the comment label shows the full value.
                int index_left = 0;
                int index_right = 0;
                string comment = value;
                index_left = value.IndexOf("(");
                index_right = value.LastIndexOf(")");
                if (index_left >= 0 && index_left < index_right)
                {
                    comment = value.Remove(index_left, index_right - index_left + 1);
                }
                m_StepSetting.U05Name = comment;
                label_CommentU05.Text = value;
            }
        }
        /// <summary>
        /// 計測条件２の上限値
        /// </summary>
        public double U05Upper
        {
            get { return m_StepSetting.U05Upper; }
            set { m_StepSetting.U05Upper = value; }
        }
        /// <summary>
        /// 計測条件２の下限値
        /// </summary>
        public double U05Lower
        {
            get { return m_StepSetting.U05Lower; }
            set { m_StepSetting.U05Lower = value; }
        }
        /// <summary>
        /// 計測条件１のデータフォーマット
        /// 0bit目：0 下限なし
        ///         1 下限あり
        /// 1bit目：0 上限なし
        ///         1 上限あり
        /// </summary>
        public Int32 U04DataFormat 
        {
            // Stored and passed through only. The checks in this class do not read these bits;
            // dataFormatCheck works on the digits of the typed text instead.
            get { return m_StepSetting.U04DataFormat; }
            set { m_StepSetting.U04DataFormat = value; }
        }
        /// <summary>
        /// 計測条件２のデータフォーマット
        /// 0bit目：0 下限なし
        ///         1 下限あり
        /// 1bit目：0 上限なし
        ///         1 上限あり
        /// </summary>
        public Int32 U05DataFormat
        {
            get { return m_StepSetting.U05DataFormat; }
            set { m_StepSetting.U05DataFormat = value; }
        }
        /// <summary>
        /// 計測機能表示コメント
        /// </summary>
        public String Label_U01
        {
            // Write-only label setters. The label texts they set also appear in the code-change
            // and error messages built by inputCheck and inputValueCheck.
            set { label_U01.Text = value; }
        }
        /// <summary>
        /// 反応段数表示コメント
        /// </summary>
        public String Label_U02
        {
            set { label_U02.Text = value; }
        }
        /// <summary>
        /// 流路条件表示コメント
        /// </summary>
        public String Label_U03
        {
            set { label_U03.Text = value; }
        }
        /// <summary>
        /// 計測条件１表示コメント
        /// </summary>
        public String Label_U04
        {
            set { label_U04.Text = value; }
        }
        /// <summary>
        /// 計測条件２表示コメント
        /// </summary>
        public String Label_U05
        {
            set { label_U05.Text = value; }
        }
        /// <summary>
        /// 計測機能が属するコンテキストタイプの取得
        /// </summary>
        public SettingXMLLoader.SettingType FunctionType
        {
            // Set from the return value of StepFunctionLookUp, in SET, menu clicks and Shown.
            // StepData does not copy it, so it reflects the last lookup, not the last StepData
            // assignment.
            get { return m_StepSetting.FunctionType; }
        }
        /// <summary>
        /// 反応段数が属するコンテキストタイプの取得
        /// </summary>
        public SettingXMLLoader.SettingType U02InputType
        {
            // Type of the chosen U02 input as returned by StepInputLookUp. This is not the type
            // the function requires; that is held in m_U02ContextType.
            get { return m_StepSetting.U02InputType; }
        }
        
        /// <summary>
        /// 反応段数の表示項目の有効無効設定
        /// </summary>
        private bool U02Enabled
        {
            // Enables or disables every control of the U02 row together. The read-only name box
            // gets a white background when enabled and the system control colour when disabled, so
            // it looks greyed out.
            set
            {
                label_U02.Enabled = value;
                label_InformationU02.Enabled = value;
                button_ContextU02.Enabled = value;
                textBox_FunctionU02.Enabled = value;
                textBox_NoU02.Enabled = value;
                button_SETU02.Enabled = value;
                if (value)
                {
                    textBox_FunctionU02.BackColor = Color.White;
                }
                else
                {
                    textBox_FunctionU02.BackColor = SystemColors.Control;
                }
            }
        }
        /// <summary>
        /// 反応段数の項目が使用可能かどうか
        /// </summary>
        public bool IsU02Enable
        {
            // The U02 label's Enabled state stands in for the whole row, because U02Enabled
            // switches all the controls together.
            get { return label_U02.Enabled; }
        }

        /// <summary>
        /// 流路条件が属するコンテキストタイプの取得
        /// </summary>
        public SettingXMLLoader.SettingType U03InputType
        {
            get { return m_StepSetting.U03InputType; }
        }

        /// <summary>
        /// 流路条件の表示項目の有効無効設定
        /// </summary>
        private bool U03Enabled
        {
            set
            {
                label_U03.Enabled = value;
                label_InformationU03.Enabled = value;
                button_ContextU03.Enabled = value;
                textBox_FunctionU03.Enabled = value;
                textBox_NoU03.Enabled = value;
                button_SETU03.Enabled = value;
                if (value)
                {
                    textBox_FunctionU03.BackColor = Color.White;
                }
                else
                {
                    textBox_FunctionU03.BackColor = SystemColors.Control;
                }
            }
        }
        /// <summary>
        /// 流路条件の項目が使用可能かどうか
        /// </summary>
        public bool IsU03Enable
        {
            get { return label_U03.Enabled; }
        }
        /// <summary>
        /// 計測機能が出力対象かどうか
        /// </summary>
        public SettingXMLLoader.SettingType OutputType
        {
            // Read-only views filled by StepData from the looked-up function setting. Clear sets
            // TimerCount to 0 and OutputType to BLANK.
            get { return m_StepSetting.OutputType; }
        }
        /// <summary>
        /// 計測機能の計測インターバルタイマ
        /// </summary>
        public Int32 TimerCount
        {
            get { return m_StepSetting.TimerCount; }
        }
        /// <summary>
        /// StepSettingのプロパティーを使用して、SettingValueクラスのメンバに設定を行う
        /// </summary>
        private SettingXMLLoader.StepFunctionSetting StepData
        {
            get
            {
                // Returns the live instance, not a copy, so changes through the result go straight
                // into the dialog's state.
                return m_StepSetting;
            }
            set
            {
                // The setter copies field by field into the existing m_StepSetting instead of
                // replacing it, so properties that delegate to it keep working. FunctionType and
                // the chosen input types are not overwritten here.
                m_StepSetting.FunctionNo = value.FunctionNo;
                m_StepSetting.FunctionName = value.FunctionName;
                m_StepSetting.FunctionShortName = value.FunctionShortName;

                m_StepSetting.RightPicPath = value.RightPicPath;
                m_StepSetting.CenterPicPath = value.CenterPicPath;
                m_StepSetting.U04Enable = value.U04Enable;
                m_StepSetting.U04Name = value.U04Name;
                m_StepSetting.U04Upper = value.U04Upper;
                m_StepSetting.U04Lower = value.U04Lower;
                m_StepSetting.U04DataFormat = value.U04DataFormat;
                m_StepSetting.U05Enable = value.U05Enable;
                m_StepSetting.U05Name = value.U05Name;
                m_StepSetting.U05Upper = value.U05Upper;
                m_StepSetting.U05Lower = value.U05Lower;
                m_StepSetting.U05DataFormat = value.U05DataFormat;
                m_StepSetting.OutputType = value.OutputType;
                m_StepSetting.TimerCount = value.TimerCount;

                // The function's required input types go to the context-type fields, not to
                // m_StepSetting. After this, combinationCheck and the input menu builders use the
                // new function's requirements.
                m_U02ContextType = value.U02InputType;
                m_U03ContextType = value.U03InputType;
            }
        }
        /// <summary>
        /// CustomizedLogicStepのプロパティーを使用して、StepSettingクラスのメンバに設定を行う
        /// </summary>
        public CustomizedLogicStep StepSettingValue
        {
            set 
            {
                // Loads a stored step before the dialog is shown. Shown looks these codes up
                // again, so they must already be set when the form first appears.
                m_U01Code = value.U01Code;
                m_U02Code = value.U02Code;
                m_U03Code = value.U03Code;
                m_U04Code = value.U04Code;
                m_U05Code = value.U05Code;
                m_U01FunctionName = value.Label_U01;
                m_U02FunctionName = value.Label_U02;
                m_U03FunctionName = value.Label_U03;
                // Only the data formats reach m_StepSetting here. Limits, names and enable flags
                // come later from the function lookup in Shown.
                m_StepSetting.U04DataFormat = value.U04DataFormat;
                m_StepSetting.U05DataFormat = value.U05DataFormat;

                // Each step owns five consecutive U numbers, starting at 1 + 5 × (StepNo − 1),
                // padded to at least two digits. For StepNo 3 this gives U01 "(U11)" up to U05
                // "(U15)". These labels replace the designer text read in the constructor.
                label_U01.Text = "(U" + (1 + (5 * (value.StepNo - 1))).ToString("D2") + ")";
                label_U02.Text = "(U" + (2 + (5 * (value.StepNo - 1))).ToString("D2") + ")";
                label_U03.Text = "(U" + (3 + (5 * (value.StepNo - 1))).ToString("D2") + ")";
                label_U04.Text = "(U" + (4 + (5 * (value.StepNo - 1))).ToString("D2") + ")";
                label_U05.Text = "(U" + (5 + (5 * (value.StepNo - 1))).ToString("D2") + ")";
            }
        }
        /// <summary>
        /// Single store for the function setting and the chosen input types. It is created with the
        /// form, so the constructor can already pass its default types to getFunction.
        /// </summary>
        SettingXMLLoader.StepFunctionSetting m_StepSetting = new SettingXMLLoader.StepFunctionSetting();
        #endregion

        #region StepSetting初期化
        /// <summary>
        /// StepSetting初期化
        /// 引数なしは各バージョン用のため、破棄する
        /// 
        /// LoaderDocの起動タイミングで、読込を行った方が処理時間が効率化できる。
        /// </summary>
        public StepSetting(SettingXMLLoader xmlLoader)
        {
            // The controls must exist before the menu builders and label reads that follow.
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            SettingXML = xmlLoader;
            
            // Everything fetched here comes from the shared loader. The function menu itself is
            // filled again from a fresh getFunction call inside contextFunctionSetting.
            m_NoneFunction = SettingXML.getNoneFunction();
            m_FunctionList = SettingXML.getFunction(m_StepSetting.FunctionType, m_StepSetting.U02InputType, m_StepSetting.U03InputType);
            m_NoneInput = SettingXML.getNoneInput();
            m_InputList = SettingXML.getStepInputGroup();

            // Builds the menus once so they exist even before Shown. Shown and every later choice
            // rebuild them from the current types.
            contextFunctionSetting();
            contextInputU02Setting();
            contextInputU03Setting();

            // Default short names are the designer label texts. They are read before
            // StepSettingValue relabels the controls, and Shown replaces them when a lookup
            // returns a short name.
            m_U01FunctionName = label_U01.Text;
            m_U02FunctionName = label_U02.Text;
            m_U03FunctionName = label_U03.Text;

            // The condition comment labels start empty. U04Name and U05Name fill them once a
            // function is known.
            label_CommentU04.Text = "";
            label_CommentU05.Text = "";

            // ExtendedNumericUpDown raises UpDown on spin-button use. The handler clamps the value
            // to the current limits, which the designer's fixed Minimum and Maximum cannot follow.
            numericUpDown_U04.UpDown += new ExtendedNumericUpDown.UpDownEventHandler(this.numericUpDown);
            numericUpDown_U05.UpDown += new ExtendedNumericUpDown.UpDownEventHandler(this.numericUpDown);
        }

        /// <summary>
        /// 計測機能Context作成
        /// </summary>
        private void contextFunctionSetting()
        {
            // The clear must come first, or each rebuild would add the new items after the old
            // ones. The "not set" entry is added next so it always stays at the top.
            contextFunctionStrip.Items.Clear();
            contextFunctionNone();
            // The list is requested with the current function type and both chosen input types, so
            // the menu changes whenever U02 or U03 changes.
            List<SettingXMLLoader.StepGroup> list = SettingXML.getFunction(
                 m_StepSetting.FunctionType, m_StepSetting.U02InputType, m_StepSetting.U03InputType);
            contextFunction(list);
        }

        /// <summary>
        /// 指定タイプに該当する入力項目リストの取得
        /// </summary>
        /// <param name="settingType">取得するタイプ(ALLは全項目)</param>
        /// <returns></returns>
        private List<SettingXMLLoader.InputGroup> getInputList(SettingXMLLoader.SettingType settingType)
        {
            // Returns new group and input objects, so callers cannot alter the cached catalogue.
            // SettingType.ALL keeps every input; any other type keeps only inputs of exactly that
            // type.
            List<SettingXMLLoader.InputGroup> inputList = new List<SettingXMLLoader.InputGroup>();
            SettingXMLLoader.InputGroup groupItem;
            SettingXMLLoader.Input inputItem;
            foreach (SettingXMLLoader.InputGroup item in m_InputList)
            {
                groupItem = new SettingXMLLoader.InputGroup();
                groupItem.InputList = new List<SettingXMLLoader.Input>();
                foreach (SettingXMLLoader.Input input in item.InputList)
                {
                    // The copy takes only No, Name, InverseNo and InputType; other fields of the
                    // catalogue entry are not carried over.
                    if (input.InputType == settingType || settingType == SettingXMLLoader.SettingType.ALL)
                    {
                        inputItem = new SettingXMLLoader.Input();
                        inputItem.No = input.No;
                        inputItem.Name = input.Name;
                        inputItem.InverseNo = input.InverseNo;
                        inputItem.InputType = input.InputType;
                        groupItem.InputList.Add(inputItem);
                    }
                }
                // Groups with no matching input are left out, so the menu shows no empty submenus.
                if (groupItem.InputList.Count > 0)
                {
                    groupItem.GroupName = item.GroupName;
                    inputList.Add(groupItem);
                }
            }
            return inputList;
        }

        /// <summary>
        /// 反応段数Context作成
        /// </summary>
        private void contextInputU02Setting()
        {
            // Picks which inputs the U02 menu offers. A DIGITAL or ANALOG requirement from the
            // function filters by that type. Otherwise, when the chosen U02 input type is ALL, the
            // choice depends on the U03 input type. In every other case the list stays null.
            contextInputStrip_U02.Items.Clear();
            List<SettingXMLLoader.InputGroup> list = null;
            if (m_U02ContextType == SettingXMLLoader.SettingType.DIGITAL)
            {
                list = getInputList(m_U02ContextType);
            }
            else if (m_U02ContextType == SettingXMLLoader.SettingType.ANALOG)
            {
                list = getInputList(m_U02ContextType);
            }
            else if (m_StepSetting.U02InputType == SettingXMLLoader.SettingType.ALL)
            {
                // With U02 at ALL, the menu offers BLANK-type inputs unless the U03 input is
                // ANALOG, in which case it offers ANALOG ones.
                if (m_StepSetting.U03InputType != SettingXMLLoader.SettingType.ANALOG)
                {
                    list = getInputList(SettingXMLLoader.SettingType.BLANK);
                }
                else
                {
                    list = getInputList(SettingXMLLoader.SettingType.ANALOG);
                }
            }
            // A null list still produces a menu holding only the "not set" entry.
            contextInputItem(contextInputStrip_U02, list);
        }
        /// <summary>
        /// 流路条件Context作成
        /// </summary>
        private void contextInputU03Setting()
        {
            // Mirror of contextInputU02Setting for the U03 menu. In its ALL branch, a DIGITAL U02
            // input switches the offer from BLANK-type inputs to DIGITAL ones.
            contextInputStrip_U03.Items.Clear();
            List<SettingXMLLoader.InputGroup> list = null;
            if (m_U03ContextType == SettingXMLLoader.SettingType.DIGITAL)
            {
                list = getInputList(m_U03ContextType);
            }
            else if (m_U03ContextType == SettingXMLLoader.SettingType.ANALOG)
            {
                list = getInputList(m_U03ContextType);
            }
            else if (m_StepSetting.U03InputType == SettingXMLLoader.SettingType.ALL)
            {
                if (m_StepSetting.U02InputType != SettingXMLLoader.SettingType.DIGITAL)
                {
                    list = getInputList(SettingXMLLoader.SettingType.BLANK);
                }
                else
                {
                    list = getInputList(SettingXMLLoader.SettingType.DIGITAL);
                }
            }
            // As for U02, a null list leaves just the "not set" entry.
            contextInputItem(contextInputStrip_U03, list);
        }

        /// <summary>
        /// 計測機能の未設定
        /// </summary>
        private void contextFunctionNone()
        {
            // Menu text is "No：Name". The Tag carries the raw code string that menuFunction_Click
            // passes to StepFunctionLookUp.
            ToolStripMenuItem item = new ToolStripMenuItem(m_NoneFunction.No + "：" + m_NoneFunction.Name);
            item.Tag = m_NoneFunction.No;
            item.Click += new EventHandler(menuFunction_Click);
            contextFunctionStrip.Items.Add(item);
        }

        /// <summary>
        /// 計測機能のContextの作成
        /// </summary>
        /// <param name="listStepGroup"></param>
        private void contextFunction(List<SettingXMLLoader.StepGroup> listStepGroup)
        {
            // Builds up to three menu levels from the loader's groups, blocks and steps. A group
            // with Grouping "1" becomes a submenu. Inside it, a block with BlockGrouping "1"
            // becomes a further submenu, and other blocks put their steps straight under the
            // group. Steps of ungrouped groups go directly onto the top level of the strip.
            for (int i = 0; i < listStepGroup.Count; i++)
            {
                SettingXMLLoader.StepGroup stepGroupItem = listStepGroup[i];
                ToolStripMenuItem ddbGroupItem = new ToolStripMenuItem(stepGroupItem.GroupName);

                for (int j = 0; j < stepGroupItem.BlockList.Count; j++)
                {
                    SettingXMLLoader.Block blockItem = stepGroupItem.BlockList[j];
                    ToolStripMenuItem ddbBlockItem = new ToolStripMenuItem(blockItem.BlockName);

                    for (int k = 0; k < blockItem.StepList.Count; k++)
                    {
                        SettingXMLLoader.Step stepItem = blockItem.StepList[k];
                        ToolStripMenuItem ddbStepItem = new ToolStripMenuItem(stepItem.No + "：" + stepItem.ContextName);
                        // The Tag holds the step number as the code string. Only the step items
                        // get a click handler; group and block items just open submenus.
                        ddbStepItem.Tag = stepItem.No;
                        ddbStepItem.Click += new EventHandler(menuFunction_Click);

                        if (stepGroupItem.Grouping == "1")
                        {
                            if (blockItem.BlockGrouping == "1")
                            {
                                ddbBlockItem.DropDownItems.Add(ddbStepItem);
                            }
                            else
                            {
                                ddbGroupItem.DropDownItems.Add(ddbStepItem);
                            }
                        }
                        else
                        {
                            contextFunctionStrip.Items.Add(ddbStepItem);
                        }
                    }
                    // Blocks that collected no steps are left out, which is always the case for
                    // blocks whose steps went to the group or to the strip.
                    if (ddbBlockItem.DropDownItems.Count > 0)
                    {
                        ddbGroupItem.DropDownItems.Add(ddbBlockItem);
                    }
                }
                // A group is added only if it gained children, so ungrouped groups leave no empty
                // heading.
                if (ddbGroupItem.DropDownItems.Count > 0)
                {
                    contextFunctionStrip.Items.Add(ddbGroupItem);
                }
            }
        }

        /// <summary>
        /// Create Digital type of menu in the Context menu of U01
        /// </summary>
        private void contextFunctionDigital()
        {
            // Builds a two-level digital function menu from m_DigitalFunctionList: a left entry
            // with right entries becomes a submenu, and a left entry without any becomes a
            // clickable item. A group with Grouping "1" wraps its entries in one submenu;
            // otherwise the entries go straight onto the strip.
            for (int i = 0; i < m_DigitalFunctionList.Count; i++)
            {
                SettingXMLLoader.DigitalStepGroup groupItem = m_DigitalFunctionList[i];
                ToolStripMenuItem ddbGroup = new ToolStripMenuItem(groupItem.GroupName);

                for (int j = 0; j < groupItem.leftList.Count; j++)
                {
                    SettingXMLLoader.LeftStep leftItem = groupItem.leftList[j];
                    if (leftItem.rightList.Count != 0)
                    {
                        //Parent Item with Childs
                        ToolStripMenuItem ddbLeft = new ToolStripMenuItem(leftItem.No + "0：" + leftItem.Name);
                        // The parent's text and Tag end in "0", but it has no click handler, so
                        // only its children can be chosen.
                        ddbLeft.Tag = leftItem.No + "0";

                        for (int k = 0; k < leftItem.rightList.Count; k++)
                        {
                            SettingXMLLoader.Step rightItem = leftItem.rightList[k];
                            // The code is the plain string concatenation of the two numbers, not a
                            // sum. A left No of "12" and a right No of "3" give text "123：Name"
                            // and Tag "123".
                            ToolStripMenuItem ddbRight = new ToolStripMenuItem(leftItem.No + rightItem.No + "：" + rightItem.Name);
                            ddbRight.Tag = leftItem.No + rightItem.No;
                            ddbRight.Click += new EventHandler(menuFunction_Click);
                            ddbLeft.DropDownItems.Add(ddbRight);
                        }

                        if (groupItem.Grouping == "1")
                        {
                            ddbGroup.DropDownItems.Add(ddbLeft);
                        }
                        else
                        {
                            contextFunctionStrip.Items.Add(ddbLeft);
                        }
                    }
                    else
                    {
                        ToolStripMenuItem ddbLeft = new ToolStripMenuItem(leftItem.No + "：" + leftItem.Name);
                        ddbLeft.Tag = leftItem.No;
                        ddbLeft.Click += new EventHandler(menuFunction_Click);

                        if (groupItem.Grouping == "1")
                        {
                            ddbGroup.DropDownItems.Add(ddbLeft);
                        }
                        else
                        {
                            contextFunctionStrip.Items.Add(ddbLeft);
                        }
                    }
                }

                // With Grouping "1" the group submenu is always added, even when it has no
                // entries.
                if (groupItem.Grouping == "1")
                {
                    contextFunctionStrip.Items.Add(ddbGroup);
                }
            }
        }
        /// <summary>
        /// Create Analog type of menu in the Context menu of U01
        /// </summary>
        /// <param name="group"></param>
        private void contextFunctionAnalog(List<SettingXMLLoader.AnalogStepGroup> group)
        {
            // Each analog group becomes one submenu of clickable steps whose Tag is the step
            // number. The submenu is added even when its step list is empty.
            for (int i = 0; i < group.Count; i++)
            {
                ToolStripMenuItem ddbGroup = new ToolStripMenuItem(group[i].GroupName);
                List<SettingXMLLoader.Step> steps = group[i].stepList;
                for (int j = 0; j < steps.Count; j++)
                {
                    ToolStripMenuItem ddbStep = new ToolStripMenuItem(steps[j].No + "：" + steps[j].Name);
                    ddbStep.Tag = steps[j].No;
                    ddbStep.Click += new EventHandler(menuFunction_Click);
                    ddbGroup.DropDownItems.Add(ddbStep);
                }

                contextFunctionStrip.Items.Add(ddbGroup);
            }
        }

        /// <summary>
        /// 反応段数／流路条件Context項目作成
        /// </summary>
        /// <param name="cms">反応段数／流路条件Context</param>
        /// <param name="inputItem">Contextに作成する項目</param>
        /// <returns></returns>
        private ToolStripMenuItem getMenuItem(ContextMenuStrip cms, SettingXMLLoader.InputGroup inputItem)
        {
            // Builds one group submenu for an input menu. An input is skipped if its number
            // already appears in the target menu, so a number listed in two groups shows up only
            // in the first group added.
            ToolStripMenuItem ddbGroupItem = new ToolStripMenuItem(inputItem.GroupName);
            for (int i = 0; i < inputItem.InputList.Count; i++)
            {
                SettingXMLLoader.Input input = inputItem.InputList[i];
                // repetitionCheck sees only items already added to cms, not earlier items of this
                // group, which is still being built.
                if (repetitionCheck(cms, input.No))
                {
                    ToolStripMenuItem ddbItem;
                    // An input with an inverse number gets a submenu with two clickable choices:
                    // its own number marked with the open resource text, and the inverse number
                    // marked with the close resource text. The parent itself has no click handler.
                    if (input.InverseNo != "")
                    {
                        ddbItem = new ToolStripMenuItem(input.No + "(" + input.InverseNo + ")：" + input.Name);
                        // The parent keeps input.No as its Tag so that repetitionCheck can find
                        // this input in later groups.
                        ddbItem.Tag = input.No;
                        ToolStripMenuItem ddbInverseItem = new ToolStripMenuItem(input.No + "：" + Resources.Custom_Open);
                        ddbInverseItem.Tag = input.No;
                        ddbInverseItem.Click += new EventHandler(menuInput_Click);
                        ddbItem.DropDownItems.Add(ddbInverseItem);

                        ddbInverseItem = new ToolStripMenuItem(input.InverseNo + "：" + Resources.Custom_Close);
                        ddbInverseItem.Tag = input.InverseNo;
                        ddbInverseItem.Click += new EventHandler(menuInput_Click);
                        ddbItem.DropDownItems.Add(ddbInverseItem);

                    }
                    else
                    {
                        ddbItem = new ToolStripMenuItem(input.No + "：" + input.Name);
                        ddbItem.Tag = input.No;
                        ddbItem.Click += new EventHandler(menuInput_Click);
                    }
                    // Plain inputs are clickable directly; inputs with an inverse only through
                    // their two children.
                    ddbGroupItem.DropDownItems.Add(ddbItem);
                }
            }

            return ddbGroupItem;
        }

        /// <summary>
        /// 未設定
        /// </summary>
        /// <param name="cms">反応段数／流路条件Context</param>
        private void contextInputNone(ContextMenuStrip cms)
        {
            // Same "No：Name" format as the function menu. A click on this entry goes through
            // StepInputLookUp like any other input.
            ToolStripMenuItem item = new ToolStripMenuItem(m_NoneInput.No + "：" + m_NoneInput.Name);
            item.Tag = m_NoneInput.No;
            item.Click += new EventHandler(menuInput_Click);
            cms.Items.Add(item);
        }

        /// <summary>
        /// Contextに同じ項目が既に登録されていないかチェックする
        /// </summary>
        /// <param name="cms"></param>
        /// <param name="itemNo"></param>
        private bool repetitionCheck(ContextMenuStrip cms, string itemNo)
        {
            // Returns false when itemNo is already used as a Tag in the menu. Top-level entries
            // with at least one child are searched one level down; all other entries are matched
            // by their own Tag. Entries without a Tag never match.
            bool result = true;
            for (int i = 0; i < cms.Items.Count; i++)
            {
                // The cast assumes that every top-level entry is a ToolStripMenuItem, which holds
                // for the items the builders here add.
                ToolStripMenuItem itemLayer1 = (ToolStripMenuItem)cms.Items[i];
                if (itemLayer1.DropDownItems.Count > 0)
                {
                    for (int j = 0; j < itemLayer1.DropDownItems.Count; j++)
                    {
                        ToolStripItem itemLayer2 = itemLayer1.DropDownItems[j];
                        if (itemLayer2.Tag != null && itemLayer2.Tag.ToString() == itemNo)
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    if (itemLayer1.Tag != null && itemLayer1.Tag.ToString() == itemNo)
                    {
                        result = false;
                    }
                }
            }
            // A match does not stop the loop; the result only records whether at least one match
            // was seen.
            return result;
        }

        /// <summary>
        /// 反応段数／流路条件設定Context作成
        /// </summary>
        /// <param name="cms">反応段数／流路条件Context</param>
        /// <param name="listInput">設定リスト</param>
        private void contextInputItem(ContextMenuStrip cms, List<SettingXMLLoader.InputGroup> listInput)
        {
            // The "not set" entry always comes first. A null list leaves it as the only item, and
            // groups whose inputs were all filtered or duplicates are dropped.
            contextInputNone(cms);
            if (listInput != null)
            {
                for (int i = 0; i < listInput.Count; i++)
                {
                    ToolStripMenuItem ddbgroupItem = getMenuItem(cms, listInput[i]);
                    if (ddbgroupItem.DropDownItems.Count > 0)
                    {
                        cms.Items.Add(ddbgroupItem);
                    }
                }
            }
        }
        /// <summary>
        /// 反応段数／流路条件設定Context作成
        /// </summary>
        /// <param name="cms">反応段数／流路条件Context</param>
        /// <param name="listAnalog">アナログ出力可能設定リスト</param>
        /// <param name="listDigital">デジタル出力可能設定リスト</param>
        private void _contextInputItem(ContextMenuStrip cms, List<SettingXMLLoader.InputGroup> listAnalog, List<SettingXMLLoader.InputGroup> listDigital)
        {
            // Digital groups are added before analog ones. Because duplicates are skipped against
            // what is already in the menu, an input number present in both lists keeps its digital
            // entry.
            contextInputNone(cms);
            if (listDigital != null)
            {
                for (int i = 0; i < listDigital.Count; i++)
                {
                    ToolStripMenuItem ddbitem = getMenuItem(cms, listDigital[i]);
                    if (ddbitem.DropDownItems.Count > 0)
                    {
                        cms.Items.Add(ddbitem);
                    }
                }
            }
            if (listAnalog != null)
            {
                for (int i = 0; i < listAnalog.Count; i++)
                {
                    ToolStripMenuItem ddbitem = getMenuItem(cms, listAnalog[i]);
                    if (ddbitem.DropDownItems.Count > 0)
                    {
                        cms.Items.Add(ddbitem);
                    }
                }
            }
        }

        #endregion

        #region 計測Context操作
        /// <summary>
        /// 反応段数の表示項目の有効無効設定する
        /// </summary>
        /// <param name="inputType"></param>
        private void settingU02Enable(SettingXMLLoader.SettingType inputType)
        {
            // Only INVALID disables the row; BLANK, ALL, DIGITAL, ANALOG and REPETITION all enable
            // it. Callers pass the type the function requires, not the chosen input's type.
            if (inputType == SettingXMLLoader.SettingType.INVALID)
            {
                U02Enabled = false;
            }
            else
            {
                U02Enabled = true;
            }
        }
        /// <summary>
        /// 流路条件の表示項目の有効無効設定する
        /// </summary>
        /// <param name="inputType"></param>
        private void settingU03Enable(SettingXMLLoader.SettingType inputType)
        {
            // Same rule as settingU02Enable: only INVALID disables the U03 row.
            if (inputType == SettingXMLLoader.SettingType.INVALID)
            {
                U03Enabled = false;
            }
            else
            {
                U03Enabled = true;
            }
        }
        /// <summary>
        /// 反応段数と流路条件の対応がOKかどうかチェックする
        /// </summary>
        /// <param name="u02ContextType"></param>
        /// <param name="u03ContextType"></param>
        /// <returns></returns>
        private bool combinationCheck(SettingXMLLoader.SettingType u02ContextType, SettingXMLLoader.SettingType u03ContextType)
        {
            //反応段数
            if ((u02ContextType != SettingXMLLoader.SettingType.ALL)
                && (m_StepSetting.U02InputType != SettingXMLLoader.SettingType.ALL)
                && (m_StepSetting.U02InputType != u02ContextType)
                && (m_StepSetting.U02InputType != SettingXMLLoader.SettingType.REPETITION))
            {
                // Reached only when the function requires a specific type and the chosen input is
                // neither ALL, that type nor REPETITION. For example, a DIGITAL requirement with
                // an ANALOG input fails, while the same requirement with a REPETITION input
                // passes.
                return false;
            }
            //流路条件
            if ((u03ContextType != SettingXMLLoader.SettingType.ALL)
                && (m_StepSetting.U03InputType != SettingXMLLoader.SettingType.ALL)
                && (m_StepSetting.U03InputType != u03ContextType)
                && (m_StepSetting.U03InputType != SettingXMLLoader.SettingType.REPETITION))
            {
                // The same rule applied to U03. Either slot failing rejects the whole combination.
                return false;
            }
            // Both slots passed. An ALL requirement, or an ALL or REPETITION input, always passes
            // its slot.
            return true;
        }
        #endregion

        #region OkCancelボタン
        /// <summary>
        /// コード値が正しいかどうかをチェック
        /// </summary>
        /// <param name="U04Code"></param>
        /// <param name="U05Code"></param>
        /// <returns></returns>
        private bool inputCheck(string U04Code, string U05Code)
        {
            // Runs the OK checks in a fixed order and stops at the first failure: confirmation of
            // unapplied code edits, invalid function and inputs, combination, then the numeric
            // conditions. Only after every check passes are disabled conditions forced to 0.
            string caption;
            string message;
            string message_changecode = "";
            // The change flags are set by typing in a code box and cleared by SET or a menu pick.
            // A set flag therefore means the typed code was never applied.
            if (m_bU01CodeChange)
            {
                message_changecode += label_U01.Text;
            }
            if (m_bU02CodeChange)
            {
                // The labels are joined with commas. For example, edits left in U01 and U03 of
                // step 1 give "(U01),(U03)" for the message.
                if (message_changecode != "")
                {
                    message_changecode += ",";
                }
                message_changecode += label_U02.Text;
            }
            if (m_bU03CodeChange)
            {
                if (message_changecode != "")
                {
                    message_changecode += ",";
                }
                message_changecode += label_U03.Text;
            }
            if (message_changecode != "")
            {
                message = string.Format(Resources.Custom_CodeChange, message_changecode);

                // Answering No returns to the dialog with nothing changed. Yes carries on with the
                // values that were last applied, not with the typed text.
                if (MessageBox.Show(message, Resources.Custom_CodeChangeCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }
            // Each invalid slot gets its own message, focuses its name box and selects its text.
            // The function is checked before U02, and U02 before U03.
            if (m_StepSetting.FunctionType == SettingXMLLoader.SettingType.INVALID)
            {
                message = string.Format(Resources.Custom_InvalidSetting, label_U01.Text);
                caption = Resources.Custom_SettingError;

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_FunctionU01.Focus();
                textBox_FunctionU01.SelectAll();
                return false;
            }
            if (m_StepSetting.U02InputType == SettingXMLLoader.SettingType.INVALID)
            {
                message = string.Format(Resources.Custom_InvalidSetting, label_U02.Text);
                caption = Resources.Custom_SettingError;

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_FunctionU02.Focus();
                textBox_FunctionU02.SelectAll();
                return false;
            }
            if (m_StepSetting.U03InputType == SettingXMLLoader.SettingType.INVALID)
            {
                message = string.Format(Resources.Custom_InvalidSetting, label_U03.Text);
                caption = Resources.Custom_SettingError;

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_FunctionU03.Focus();
                textBox_FunctionU03.SelectAll();
                return false;
            }
            // Checked again at OK because a menu pick writes the input type without running
            // combinationCheck.
            if (!combinationCheck(m_U02ContextType, m_U03ContextType))
            {
                MessageBox.Show(Resources.Custom_CombinationError, Resources.Custom_SettingError, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            // Disabled conditions are not range-checked, since their limits may belong to an
            // earlier function.
            if (this.numericUpDown_U04.Enabled)
            {
                if (!inputValueCheck("U04", U04Code))
                {
                    return false;
                }
            }
            if (this.numericUpDown_U05.Enabled)
            {
                if (!inputValueCheck("U05", U05Code))
                {
                    return false;
                }
            }
            // Disabled conditions are zeroed here so that button_OK reads 0 for them from Value.
            if (!(this.numericUpDown_U04.Enabled))
            {
                this.numericUpDown_U04.Value = 0;
            }
            if (!(this.numericUpDown_U05.Enabled))
            {
                this.numericUpDown_U05.Value = 0;
            }

            return true;
        }
        /// <summary>
        /// 入力値のチェックを行う
        /// </summary>
        /// <param name="input"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool inputValueCheck(string input, string code)
        {
            // Checks one condition as text: that it parses as a double, that it lies within the
            // limits, and that its digits fit dataFormatCheck. On failure it shows a message,
            // focuses the control, selects its text and returns false.
            double doubleCode = 0.0;
            string caption;
            string message;
            string comment = "";
            double upper = 0.0;
            double lower = 0.0;
            ExtendedNumericUpDown numericUD;

            // Any input name other than "U04" selects the U05 control and limits.
            if (input == "U04")
            {
                comment = label_U04.Text;
                upper = U04Upper;
                lower = U04Lower;
                numericUD = numericUpDown_U04;
            }
            else
            {
                comment = label_U05.Text;
                upper = U05Upper;
                lower = U05Lower;
                numericUD = numericUpDown_U05;
            }
            //計測条件がdoubleの範囲内に収まっているかどうかのチェックを行う
            if (!double.TryParse(code, out doubleCode))
            {
                // Text that does not parse, such as an empty box, fails here before the parse
                // inside dataFormatCheck is reached.
                message = string.Format(Resources.Custom_InputValueError, comment);
                caption = Resources.Custom_SettingError;

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                numericUD.Focus();
                numericUD.Select(0, numericUD.Text.Length);
                return false;
            }
            //計測条件が下限値以下かどうかのチェックを行う
            if (doubleCode < lower)
            {
                // The comparisons are strict, so a value equal to a limit passes. With a lower
                // limit of 0, "0.00" passes and "-0.01" fails.
                message = string.Format(Resources.Custom_LowerLimitError, comment);
                caption = string.Format(Resources.Custom_LimitErrorCaption, comment);

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                numericUD.Focus();
                numericUD.Select(0, numericUD.Text.Length);
                return false;
            }
            //計測条件が上限値以上かどうかのチェックを行う
            if (doubleCode > upper)
            {
                message = string.Format(Resources.Custom_UpperLimitError, comment);
                caption = string.Format(Resources.Custom_LimitErrorCaption, comment);

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                numericUD.Focus();
                numericUD.Select(0, numericUD.Text.Length);
                return false;
            }
            // Runs last, so dataFormatCheck only ever sees text that has already parsed and lies
            // within range.
            if (!dataFormatCheck(code))
            {
                message = string.Format(Resources.Custom_DataFormatError, comment);
                caption = Resources.Custom_SettingError;

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                numericUD.Focus();
                numericUD.Select(0, numericUD.Text.Length);
                return false;
            }
            return true;
        }
        /// <summary>
        /// OKボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The check uses the controls' Text, but the stored codes come from Value once the
            // check has passed.
            if (inputCheck(numericUpDown_U04.Text, numericUpDown_U05.Text))
            {
                U04Code = (double)numericUpDown_U04.Value;
                U05Code = (double)numericUpDown_U05.Value;
                // A REPETITION input gets "(D)" or "(A)" added to its short name, according to the
                // type the function requires. A short name "Flow" with a DIGITAL requirement is
                // returned as "Flow(D)".
                if (m_StepSetting.U02InputType == SettingXMLLoader.SettingType.REPETITION)
                {
                    if (m_U02ContextType == SettingXMLLoader.SettingType.DIGITAL)
                    {
                        m_U02FunctionName += "(D)";
                    }
                    else if (m_U02ContextType == SettingXMLLoader.SettingType.ANALOG)
                    {
                        m_U02FunctionName +=  "(A)";
                    }
                }
                if (m_StepSetting.U03InputType == SettingXMLLoader.SettingType.REPETITION)
                {
                    if (m_U03ContextType == SettingXMLLoader.SettingType.DIGITAL)
                    {
                        m_U03FunctionName +=  "(D)";
                    }
                    else if (m_U03ContextType == SettingXMLLoader.SettingType.ANALOG)
                    {
                        m_U03FunctionName +=  "(A)";
                    }
                }
                // The caller sees OK only when every check passed. A failed check leaves the
                // dialog open.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// データフォーマットチェックを行う
        /// </summary>
        /// <param name="data"></param>
        private bool dataFormatCheck(string data)
        {
            // Limits the digits by size, the same bands that numericUpDown_U04_ValueChanged uses.
            // Below 10 up to two decimals, below 100 one, below 1000 none, and from 1000 up no
            // decimals and a last whole digit of 0. Extra decimals pass only if they are all
            // zeros.
            bool result = true;
            // Parsing cannot fail here, because inputValueCheck has already run TryParse on the
            // same text.
            double dData = Double.Parse(data);
            if (dData < 10)
            {
                // For example, "5.12" has two decimals and passes without further checks. "5.123"
                // has three, and the fraction 123 is not 0, so it fails. "5.000" passes because
                // its fraction is 0.
                if (getScale(data) > 2)
                {
                    result = getDecimalPlace(data);
                }
            }
            else if (dData < 100)
            {
                if (getScale(data) > 1)
                {
                    result = getDecimalPlace(data);
                }
            }
            else if (dData < 1000)
            {
                if (getScale(data) > 0)
                {
                    result = getDecimalPlace(data);
                }
            }
            else
            {
                // Above 1000 both rules apply. "1230" passes; "1234" fails on its last digit;
                // "1230.5" fails on its fraction.
                if (getScale(data) > 0)
                {
                    result = getDecimalPlace(data);
                }
                if (result)
                {
                    result = getOneDigit(data);
                }
            }

            return result;
        }
        /// <summary>
        /// 有効桁数を取得する
        /// </summary>
        /// <param name="data">数値</param>
        /// <returns></returns>
        private int getScale(string data)
        {
            // Counts every character after the first ".", trailing zeros included, so "12.50"
            // gives 2 and "12" gives 0.
            int wkIndex = data.IndexOf(".");
            if (wkIndex == -1)
            {
                return 0;
            }
            return data.Substring(wkIndex + 1).Length;
        }
        /// <summary>
        /// 引数の小数点以下が０であるかどうか取得する
        /// </summary>
        /// <param name="data">数値</param>
        /// <returns>true:小数点以下が0  false:小数点以下が0でない</returns>
        private bool getDecimalPlace(string data)
        {
            int wkIndex;
            int wkDigit;

            wkIndex = data.IndexOf(".");
            // The whole fraction is read as one integer, so "5.100" gives 100 and fails, and only
            // all-zero fractions such as "5.000" give true.
            wkDigit = int.Parse(data.Substring(wkIndex + 1));

            return (wkDigit == 0);
        }
        /// <summary>
        /// 1の位が0であるかどうか取得する
        /// </summary>
        /// <param name="data">数値</param>
        /// <returns>true:1の位が0  false:1の位が0でない</returns>
        private bool getOneDigit(string data)
        {
            int wkIndex;
            string wkData;

            // Takes the integer part when a "." follows at least one digit, then compares its last
            // character with "0". "1230.0" gives "1230" and true; "1235" gives false.
            wkIndex = data.IndexOf(".");
            wkData = data;
            if (wkIndex > 0)
            {
                wkData = wkData.Substring(0, wkIndex);
            }

            return (wkData.Substring(wkData.Length - 1) == "0");
        }

        /// <summary>
        /// CANCELボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without running any check. The caller sees Cancel, and nothing chosen in the
            // dialog is confirmed.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Context表示
        /// <summary>
        /// 計測機能ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ContextU01_Click(object sender, EventArgs e)
        {
            // The function menu opens at the pointer instead of under the button. The function
            // button does not set lastClickedButton, because function items have their own click
            // handler.
            contextFunctionStrip.Show(Control.MousePosition);
        }
        /// <summary>
        /// 反応段数ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         private void button_ContextU02_Click(object sender, EventArgs e)
        {
            // Records which input slot opened its menu; menuInput_Click reads this to route the
            // chosen input to U02.
            lastClickedButton = (Button)sender;
            contextInputStrip_U02.Show(Control.MousePosition);
        }
        /// <summary>
        /// 流路条件ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ContextU03_Click(object sender, EventArgs e)
        {
            // Routes the next input menu click to U03.
            lastClickedButton = (Button)sender;
            contextInputStrip_U03.Show(Control.MousePosition);
        }
        #endregion

        #region Set
        /// <summary>
        /// SETボタン
        /// 計測機能コード入力欄の値より各ラベル、計測条件項目の有効無効、
        /// 流路条件・反応段数の表示項目の有効無効を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SETU01_Click(object sender, EventArgs e)
        {
            //U01Code値が変更されたか判定するためのフラグ更新
            m_bU01CodeChange = false;
            // Clearing the flag first means that even empty or non-numeric text counts as applied,
            // and those cases change nothing else.
            if (this.textBox_NoU01.Text != "")
            {
                int wrkCode = -1;
                if (int.TryParse(this.textBox_NoU01.Text, out wrkCode))
                {
                    // Pads the code to four digits before the lookup, so typing "12" looks up
                    // "0012" and the box shows "0012".
                    this.textBox_NoU01.Text = String.Format("{0:D4}", wrkCode);
                    SettingXMLLoader.StepFunctionSetting wrkStepFunctionSetting = new SettingXMLLoader.StepFunctionSetting();
                    // The lookup fills the work setting and returns the function type, which goes
                    // straight into m_StepSetting.FunctionType.
                    this.m_StepSetting.FunctionType = SettingXML.StepFunctionLookUp(this.textBox_NoU01.Text, wrkStepFunctionSetting);
                    if (m_StepSetting.FunctionType != SettingXMLLoader.SettingType.INVALID)
                    {
                        // The new function's required types are checked against the inputs already
                        // chosen. This happens before StepData, so the previous requirements are
                        // not replaced when the check fails.
                        if (combinationCheck(wrkStepFunctionSetting.U02InputType, wrkStepFunctionSetting.U03InputType))
                        {
                            this.textBox_FunctionU01.Text = wrkStepFunctionSetting.FunctionName;
                            this.U01FunctionName = wrkStepFunctionSetting.FunctionName;
                            int.TryParse(this.textBox_NoU01.Text, out wrkStepFunctionSetting.FunctionNo);
                            // The U04/U05 enabling and the menu rebuilds below depend on this copy
                            // having updated the limits, enable flags and context types first.
                            StepData = wrkStepFunctionSetting;
                            this.U01Code = wrkStepFunctionSetting.FunctionNo;
                            // An enable flag of 1 enables the condition row and shows its comment.
                            // Any other value disables it and clears its name.
                            if (wrkStepFunctionSetting.U04Enable == 1)
                            {
                                this.label_U04.Enabled = true;
                                this.label_InformationU04.Enabled = true;
                                this.numericUpDown_U04.Enabled = true;
                                this.label_CommentU04.Visible = true;
                                this.U04Name = wrkStepFunctionSetting.U04Name; 
                            }
                            else
                            {
                                this.label_U04.Enabled = false;
                                this.label_InformationU04.Enabled = false;
                                this.numericUpDown_U04.Enabled = false;
                                this.label_CommentU04.Visible = false;
                                this.U04Name = "";
                            }
                            if (wrkStepFunctionSetting.U05Enable == 1)
                            {
                                this.label_U05.Enabled = true;
                                this.label_InformationU05.Enabled = true;
                                this.numericUpDown_U05.Enabled = true;
                                this.label_CommentU05.Visible = true;
                                this.U05Name = wrkStepFunctionSetting.U05Name;
                            }
                            else
                            {
                                label_U05.Enabled = false;
                                label_InformationU05.Enabled = false;
                                numericUpDown_U05.Enabled = false;
                                label_CommentU05.Visible = false;
                                U05Name = "";
                            }
                            // The input menus are rebuilt under the new requirements. The rows are
                            // then enabled or disabled, and a requirement of INVALID greys out
                            // that input slot.
                            contextInputU02Setting();
                            contextInputU03Setting();
                            //反応段数／流路条件が使用可能かどうか
                            this.settingU02Enable(wrkStepFunctionSetting.U02InputType);
                            this.settingU03Enable(wrkStepFunctionSetting.U03InputType);
                        }
                        else
                        {
                            // The function exists but does not fit the chosen inputs: the name box
                            // shows an error text and the code becomes -1.
                            this.textBox_FunctionU01.Text = Resources.Custom_InvalidFunction;

                            this.U01Code = -1;
                            wrkStepFunctionSetting.FunctionType = SettingXMLLoader.SettingType.INVALID;
                            this.StepData = wrkStepFunctionSetting;
                            this.U01FunctionName = "";
                        }
                    }
                    else
                    {
                        // The code was not found: the code becomes -1 and the name box shows the
                        // no-value text.
                        this.U01Code = -1;
                        wrkStepFunctionSetting.FunctionType = SettingXMLLoader.SettingType.INVALID;
                        this.StepData = wrkStepFunctionSetting;
                        this.textBox_FunctionU01.Text = Resources.Custom_NoSettingValue;

                        this.U01FunctionName = "";
                    }
                }
            }
        }

        /// <summary>
        /// SETボタン
        /// 反応段数コード入力欄の値より反応段数の名称とコード値を設定し、
        /// 計測機能・流路条件のContextを作成し直す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SETU02_Click(object sender, EventArgs e)
        {
            //U02Code値が変更されたか判定するためのフラグ更新
            m_bU02CodeChange = false;
            // Same pattern as the U01 SET: reset the flag, pad to four digits, look up, then check
            // the combination. On success the function menu and the U03 menu are rebuilt under the
            // new U02 input type.
            if (this.textBox_NoU02.Text != "")
            {
                int wrkCode = -1;
                if (int.TryParse(this.textBox_NoU02.Text, out wrkCode))
                {
                    this.textBox_NoU02.Text = String.Format("{0:D4}", wrkCode);
                    SettingXMLLoader.StepInputSetting wrkStepInputSetting = new SettingXMLLoader.StepInputSetting();
                    // The looked-up type is written before the combination check, and
                    // combinationCheck reads this new U02 input type against the current
                    // function's requirement.
                    this.m_StepSetting.U02InputType = SettingXML.StepInputLookUp(this.textBox_NoU02.Text, wrkStepInputSetting);
                    if (this.m_StepSetting.U02InputType != SettingXMLLoader.SettingType.INVALID)
                    {
                        if (combinationCheck(this.m_U02ContextType, this.m_U03ContextType))
                        {
                            this.textBox_FunctionU02.Text = wrkStepInputSetting.InputName;
                            int.TryParse(this.textBox_NoU02.Text, out wrkStepInputSetting.InputNo);
                            this.U02Code = wrkStepInputSetting.InputNo;
                            this.U02FunctionName = wrkStepInputSetting.InputNameShort;

                            //計測機能Contextに関する操作
                            contextFunctionSetting();
                            // The U03 menu has to follow, because its ALL branch depends on the
                            // U02 input type.
                            contextInputU03Setting();
                        }
                        else
                        {
                            // Setting the type back to INVALID makes inputCheck stop OK until a
                            // fitting input is chosen.
                            this.m_StepSetting.U02InputType = SettingXMLLoader.SettingType.INVALID;
                            this.textBox_FunctionU02.Text = Resources.Custom_InvalidInput;

                            this.U02Code = -1;
                            this.U02FunctionName = "";

                        }
                    }
                    else
                    {
                        this.textBox_FunctionU02.Text = Resources.Custom_NoSettingValue;

                        this.U02Code = -1;
                        this.U02FunctionName = "";
                    }
                }
            }
        }
        /// <summary>
        /// SETボタン
        /// 流路条件コード入力欄の値より流路条件の名称とコード値を設定し、
        /// 計測機能・反応段数のContextを作成し直す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SETU03_Click(object sender, EventArgs e)
        {
            // Same pattern for U03. A passing check also rebuilds the function menu and the U02
            // menu, whose ALL branch depends on the U03 input type.
            m_bU03CodeChange = false;
            if (this.textBox_NoU03.Text != "")
            {

                int wrkCode = -1;
                if (int.TryParse(this.textBox_NoU03.Text, out wrkCode))
                {
                    this.textBox_NoU03.Text = String.Format("{0:D4}", wrkCode);

                    SettingXMLLoader.StepInputSetting wrkStepInputSetting = new SettingXMLLoader.StepInputSetting();
                    this.m_StepSetting.U03InputType = SettingXML.StepInputLookUp(this.textBox_NoU03.Text, wrkStepInputSetting);
                    if (this.m_StepSetting.U03InputType != SettingXMLLoader.SettingType.INVALID)
                    {
                        if (combinationCheck(this.m_U02ContextType, this.m_U03ContextType))
                        {
                            this.textBox_FunctionU03.Text = wrkStepInputSetting.InputName;
                            int.TryParse(this.textBox_NoU03.Text, out wrkStepInputSetting.InputNo);
                            this.U03Code = wrkStepInputSetting.InputNo;
                            this.U03FunctionName = wrkStepInputSetting.InputNameShort;

                            //計測機能Contextに関する操作
                            contextFunctionSetting();
                            contextInputU02Setting();
                        }
                        else
                        {
                            // The input type becomes INVALID, so inputCheck stops OK until a
                            // fitting U03 input is chosen.
                            this.m_StepSetting.U03InputType = SettingXMLLoader.SettingType.INVALID;
                            this.textBox_FunctionU03.Text = Resources.Custom_InvalidInput;
                        }
                    }
                    else
                    {
                        this.textBox_FunctionU03.Text = Resources.Custom_NoSettingValue;
                        this.U03Code = -1;
                        this.U03FunctionName = "";
                    }
                }
            }
        }
        #endregion

        #region クリア
        /// <summary>
        /// クリアボタン
        /// 機能設定値をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Resets everything only after the user confirms; answering No leaves every value as
            // it was.
            if (MessageBox.Show(Resources.Custom_SettingClear, Resources.Custom_SettingClearCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                this.textBox_FunctionU01.Text = "";
                this.textBox_NoU01.Text = "";
                this.textBox_FunctionU02.Text = "";
                this.textBox_NoU02.Text = "";
                this.textBox_FunctionU03.Text = "";
                this.textBox_NoU03.Text = "";

                // -1 marks the codes as unset, which is what Shown and the caller read as "no
                // code".
                this.U01Code = -1;
                this.U02Code = -1;
                this.U03Code = -1;
                this.U04Code = -1;
                this.U05Code = -1;
                this.U04DataFormat = 0;
                this.U05DataFormat = 0;

                this.U01FunctionName = "";
                // U01 gets an empty name, but U02 and U03 fall back to their "(Unn)" label texts,
                // as in the constructor.
                this.U02FunctionName = this.label_U02.Text;
                this.U03FunctionName = this.label_U03.Text;
                this.U04Name = "";
                this.U05Name = "";

                m_StepSetting.FunctionName = "";
                m_StepSetting.FunctionShortName = "";

                // The limits become the full double range, so range checks and spin clamping no
                // longer restrict the values.
                this.U04Lower = double.MinValue;
                this.U04Upper = double.MaxValue;
                this.U05Lower = double.MinValue;
                this.U05Upper = double.MaxValue;
                this.numericUpDown_U04.Value = 0;
                this.numericUpDown_U05.Value = 0;

                // All types become BLANK, not INVALID, so inputCheck does not report the cleared
                // slots as invalid.
                this.m_StepSetting.FunctionType = SettingXMLLoader.SettingType.BLANK;
                this.m_StepSetting.U02InputType = SettingXMLLoader.SettingType.BLANK;
                this.m_StepSetting.U03InputType = SettingXMLLoader.SettingType.BLANK;
                this.m_StepSetting.OutputType = SettingXMLLoader.SettingType.BLANK;
                this.m_U02ContextType = SettingXMLLoader.SettingType.BLANK;
                this.m_U03ContextType = SettingXMLLoader.SettingType.BLANK;

                // Menus are rebuilt after the types are reset, so with BLANK requirements the
                // input menus hold only the "not set" entry.
                contextFunctionSetting();
                contextInputU02Setting();
                contextInputU03Setting();

                // BLANK is not INVALID, so both input rows end up enabled.
                settingU02Enable(this.m_StepSetting.U02InputType);
                settingU03Enable(this.m_StepSetting.U03InputType);

                // Both condition rows are disabled until a function is chosen again, and
                // inputCheck zeroes their values at OK.
                label_U04.Enabled = false;
                label_InformationU04.Enabled = false;
                numericUpDown_U04.Enabled = false;
                label_CommentU04.Visible = false;
                label_U05.Enabled = false;
                label_InformationU05.Enabled = false;
                numericUpDown_U05.Enabled = false;
                label_CommentU05.Visible = false;

                // These write through to m_StepSetting, so the caller reads empty picture paths
                // after OK.
                this.RightPicPath = "";
                this.CenterPicPath = "";

                //計測機能コード値・反応段数コード値・流路条件コード値の編集があったか判定するフラグ更新
                m_bU01CodeChange = false;
                // Reset last, so that the Clear itself does not count as an unapplied edit.
                m_bU02CodeChange = false;
                m_bU03CodeChange = false;

                // TimerCount has no setter, so it is reset through m_StepSetting directly.
                m_StepSetting.TimerCount = 0;
            }
        }
        #endregion

        #region その他
        /// <summary>
        /// 値入力コントロールにKeyPressイベントを使用して数値以外の値の入力を禁止する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only the digits 0 to 9 and backspace; every other key is marked handled
            // and does not reach the box.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
            // The change flag is set for every key press, including rejected keys and backspace.
            // Any key pressed in a code box therefore asks for confirmation at OK until the code
            // is applied.
            if (sender is TextBox)
            {
                // The designer gives the code boxes the Tags "U01", "U02" and "U03". A TextBox
                // sharing this handler without a Tag would fail on ToString.
                if ((sender as TextBox).Tag.ToString() == "U01")
                {
                    //U01CodeのTextBoxの値が変更されたか判定するフラグ更新
                    m_bU01CodeChange  =true;
                }
                else if ((sender as TextBox).Tag.ToString() == "U02")
                {
                    //U02CodeのTextBoxの値が変更されたか判定するフラグ更新
                    m_bU02CodeChange = true;
                }
                else if ((sender as TextBox).Tag.ToString() == "U03")
                {
                    //U03CodeのTextBoxの値が変更されたか判定するフラグ更新
                    m_bU03CodeChange = true;
                }
            }
        }

        /// <summary>
        /// 計測機能項目のClick時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFunction_Click(object sender, EventArgs e)
        {
            // A menu pick goes through the same lookup as the SET button, but without
            // combinationCheck. The menu was filled from getFunction using the current input
            // types, and inputCheck checks the combination again at OK.
            SettingXMLLoader.StepFunctionSetting stepFunctionSetting = new SettingXMLLoader.StepFunctionSetting();
            string wrk = (sender as ToolStripMenuItem).Tag.ToString();
            // The Tag is the code string taken straight from the menu, so the lookup needs no
            // padding here.
            m_StepSetting.FunctionType = SettingXML.StepFunctionLookUp(wrk, stepFunctionSetting);

            textBox_FunctionU01.Text = stepFunctionSetting.FunctionName;
            U01FunctionName = stepFunctionSetting.FunctionName;
            // The code box shows the Tag exactly as stored in the menu item.
            textBox_NoU01.Text = wrk;
            int.TryParse(wrk, out stepFunctionSetting.FunctionNo);
            // StepData comes before the row settings below, which rely on the new limits, names
            // and required types.
            StepData = stepFunctionSetting;
            U01Code = stepFunctionSetting.FunctionNo;

            // The names are set before the enable check, so a disabled condition still keeps the
            // function's name and comment text.
            U04Name = stepFunctionSetting.U04Name;
            if (stepFunctionSetting.U04Enable == 1)
            {
                label_U04.Enabled = true;
                label_InformationU04.Enabled = true;
                numericUpDown_U04.Enabled = true;
                label_CommentU04.Visible = true;
            }
            else
            {
                label_U04.Enabled = false;
                label_InformationU04.Enabled = false;
                numericUpDown_U04.Enabled = false;
                label_CommentU04.Visible = false;
            }
            U05Name = stepFunctionSetting.U05Name;
            if (stepFunctionSetting.U05Enable == 1)
            {
                label_U05.Enabled = true;
                label_InformationU05.Enabled = true;
                numericUpDown_U05.Enabled = true;
                label_CommentU05.Visible = true;
            }
            else
            {
                label_U05.Enabled = false;
                label_InformationU05.Enabled = false;
                numericUpDown_U05.Enabled = false;
                label_CommentU05.Visible = false;
            }

            // The input menus are rebuilt for the new requirements. The rows are then enabled or
            // disabled, and the flag is cleared because the chosen code is now applied.
            contextInputU02Setting();
            contextInputU03Setting();

            //反応段数と流路条件の有効無効設定
            settingU02Enable(stepFunctionSetting.U02InputType);
            settingU03Enable(stepFunctionSetting.U03InputType);

            //U01Code値が変更されたか判定するためのフラグ更新
            m_bU01CodeChange = false;
        }
        /// <summary>
        /// 反応段数／流路条件項目のClick時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuInput_Click(object sender, EventArgs e)
        {
            // Shared by both input menus; lastClickedButton decides which slot receives the
            // choice.
            SettingXMLLoader.StepInputSetting stepInputSetting = new SettingXMLLoader.StepInputSetting();
            string wrk = (sender as ToolStripMenuItem).Tag.ToString();
            // The number is parsed from the Tag before the lookup, which fills the rest of the
            // setting. An inverse choice's Tag therefore becomes the slot's code.
            int.TryParse(wrk, out stepInputSetting.InputNo);
            SettingXMLLoader.SettingType wrksettingType = SettingXML.StepInputLookUp(wrk, stepInputSetting);

            // The chosen input type is stored without combinationCheck, because this menu was
            // already filtered by the function's required type.
            if (lastClickedButton == button_ContextU02)
            {
                textBox_FunctionU02.Text = stepInputSetting.InputName;
                textBox_NoU02.Text = wrk;
                U02Code = stepInputSetting.InputNo;
                U02FunctionName = stepInputSetting.InputNameShort;
                m_StepSetting.U02InputType = wrksettingType;

                // Each input slot rebuilds the function menu and the other slot's menu, because
                // both depend on this slot's input type.
                contextFunctionSetting();
                contextInputU03Setting();

                //U02Code値が変更されたか判定するためのフラグ更新
                m_bU02CodeChange = false;
            }
            else if (lastClickedButton == button_ContextU03)
            {
                textBox_FunctionU03.Text = stepInputSetting.InputName;
                textBox_NoU03.Text = wrk;
                U03Code = stepInputSetting.InputNo;
                U03FunctionName = stepInputSetting.InputNameShort;
                m_StepSetting.U03InputType = wrksettingType;

                contextFunctionSetting();
                contextInputU02Setting();

                //U03Code値が変更されたか判定するためのフラグ更新
                m_bU03CodeChange = false;
            }
        }
        /// <summary>
        /// 計測機能項目表示と反応段数／流路条件項目の定義
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StepSetting_Shown(object sender, EventArgs e)
        {
            // Resolves the codes set by the caller. Input types are looked up before StepData so
            // that they stay the chosen inputs' types, while StepData then moves the function's
            // requirements into the context fields. Menus, row states and condition names follow
            // from that data.
            SettingXMLLoader.StepFunctionSetting stepFunctionSetting = new SettingXMLLoader.StepFunctionSetting();
            SettingXMLLoader.StepInputSetting stepInput_U02 = new SettingXMLLoader.StepInputSetting();
            SettingXMLLoader.StepInputSetting stepInput_U03 = new SettingXMLLoader.StepInputSetting();
            
            // With U01 at -1 no lookup runs. FunctionType keeps its previous value, and the empty
            // default setting supplies the names and flags below.
            if (U01Code != -1)
            {
                m_StepSetting.FunctionType = SettingXML.StepFunctionLookUp(U01Code.ToString("D4"), stepFunctionSetting);
            }
            // An unset input becomes BLANK, not INVALID, so an empty slot does not stop OK.
            if (U02Code != -1)
            {
                m_StepSetting.U02InputType = SettingXML.StepInputLookUp(U02Code.ToString("D4"), stepInput_U02);
            }
            else
            {
                m_StepSetting.U02InputType = SettingXMLLoader.SettingType.BLANK;
            }
            if (U03Code != -1)
            {
                m_StepSetting.U03InputType = SettingXML.StepInputLookUp(U03Code.ToString("D4"), stepInput_U03);
            }
            else
            {
                m_StepSetting.U03InputType = SettingXMLLoader.SettingType.BLANK;
            }

            textBox_FunctionU01.Text = stepFunctionSetting.FunctionName;
            // The long name becomes the short U01 name only when a short name exists. Otherwise
            // the name from StepSettingValue or the label text is kept.
            if (stepFunctionSetting.FunctionShortName != "")
            {
                U01FunctionName = stepFunctionSetting.FunctionName;
            }
            textBox_FunctionU02.Text = stepInput_U02.InputName;
            if (stepInput_U02.InputNameShort != "")
            {
                U02FunctionName = stepInput_U02.InputNameShort;
            }
            textBox_FunctionU03.Text = stepInput_U03.InputName;
            if (stepInput_U03.InputNameShort != "")
            {
                U03FunctionName = stepInput_U03.InputNameShort;
            }

            if (U01Code != -1)
            {
                textBox_NoU01.Text = U01Code.ToString("D4");
            }
            if (U02Code != -1)
            {
                textBox_NoU02.Text = U02Code.ToString("D4");
            }
            if (U03Code != -1)
            {
                textBox_NoU03.Text = U03Code.ToString("D4");
            }
            // Called after the input lookups, so the chosen input types in m_StepSetting stay
            // intact, and the function's requirements move into the context-type fields.
            StepData = stepFunctionSetting;
            
            // The stored conditions go back into the controls. The designer's Minimum and Maximum
            // apply, and a value outside them is rejected by the control.
            this.numericUpDown_U04.Value = (Decimal)U04Code;
            this.numericUpDown_U05.Value = (Decimal)U05Code;

            //計測機能Contextに関する操作
            contextFunctionSetting();
            //反応段数Contextに関する操作
            contextInputU02Setting();
            //流路条件Contextに関する操作
            contextInputU03Setting();

            //反応段数と流路条件の有効無効設定
            settingU02Enable(stepFunctionSetting.U02InputType);
            // Row states follow the function's requirements, as in menuFunction_Click; an INVALID
            // requirement greys the slot out.
            settingU03Enable(stepFunctionSetting.U03InputType);

            //計測機能のコードNoより計測条件１の有効無効設定
            U04Name = stepFunctionSetting.U04Name;
            // U04Enable and U05Enable are read back from m_StepSetting after StepData has copied
            // the function's flags.
            if (U04Enable == 1)
            {
                label_U04.Enabled = true;
                label_InformationU04.Enabled = true;
                numericUpDown_U04.Enabled = true;
                label_CommentU04.Visible = true;
            }
            else
            {
                label_U04.Enabled = false;
                label_InformationU04.Enabled = false;
                numericUpDown_U04.Enabled = false;
                label_CommentU04.Visible = false;
            }
            U05Name = stepFunctionSetting.U05Name;
            //計測機能のコードNoより計測条件２の有効無効設定
            if (U05Enable == 1)
            {
                label_U05.Enabled = true;
                label_InformationU05.Enabled = true;
                numericUpDown_U05.Enabled = true;
                label_CommentU05.Visible = true;
            }
            else
            {
                label_U05.Enabled = false;
                label_InformationU05.Enabled = false;
                numericUpDown_U05.Enabled = false;
                label_CommentU05.Visible = false;
            }
        }
        /// <summary>
        /// NumericUpDownのUpDown操作時に、値を計測条件の上限値／下限値の範囲内に補正する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown(object sender, ExtendedNumericUpDown.UpDownEventArgs e)
        {
            // Runs only when the spin buttons are used, so typed values are left to
            // inputValueCheck at OK. The Tag selects which limits apply.
            if (sender is NumericUpDown)
            {
                NumericUpDown numericUD = (NumericUpDown)sender;
                if (numericUD.Tag.ToString() == "U04")
                {
                    // A value above the upper limit is set to the upper limit, and one below the
                    // lower limit to the lower limit. With U04 limits 0 to 50, a value of 50.01
                    // becomes 50.
                    if ((Double)numericUD.Value > U04Upper)
                    {
                        numericUD.Value = (Decimal)U04Upper;
                    }
                    else if ((Double)numericUD.Value < U04Lower)
                    {
                        numericUD.Value = (Decimal)U04Lower;
                    }
                }
                else if (numericUD.Tag.ToString() == "U05")
                {
                    if ((Double)numericUD.Value > U05Upper)
                    {
                        numericUD.Value = (Decimal)U05Upper;
                    }
                    else if ((Double)numericUD.Value < U05Lower)
                    {
                        numericUD.Value = (Decimal)U05Lower;
                    }
                }
            }
        }
        /// <summary>
        /// NumericUpDownのIncrement、DecimalPlacesの設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_U04_ValueChanged(object sender, EventArgs e)
        {
            // Shared by both condition controls. It sets the decimal places and step size from the
            // value's size, with the same bands as dataFormatCheck, so spinning produces values
            // that pass the digit check.
            if (sender is NumericUpDown)
            {
                Int32 decimalPlace = 2;
                double increment = 0.01;
                //条件設定値を、有効桁数、固定小数点の数で示す値に変換を行う(符号は判断に使用しないので、変数を直に操作している)
                double value = (Double)(sender as NumericUpDown).Value;
                //符号を取る
                if (value < 0)
                {
                    // Only the size matters here, so a negative value is placed in a band by its
                    // absolute value; -25 gets one decimal, like 25.
                    value = value * -1;
                }
                // Below 10 the step is 0.01 with two decimals, below 100 it is 0.1 with one, and
                // below 1000 it is 1 with none.
                if (value < 10)
                {
                    decimalPlace = 2;
                    increment = 0.01;
                }
                else if (value < 100)
                {
                    decimalPlace = 1;
                    increment = 0.1;
                }
                else if (value < 1000)
                {
                    decimalPlace = 0;
                    increment = 1;
                }
                else
                {
                    // From 1000 up the value is rounded to a multiple of 10, with halves rounded
                    // away from zero.
                    decimalPlace = 0;
                    increment = 10;
                    //10単位にする(符号は無関係なので、代入点の符号を判断している)
                    int wrk_value = (((double)(sender as NumericUpDown).Value > 0) ? ((Int32)(((Double)(sender as NumericUpDown).Value / 10) + 0.5)) : ((Int32)(((Double)(sender as NumericUpDown).Value / 10) - 0.5)));
                    // For example, 1234 gives 123.4 + 0.5 = 123.9, truncated to 123 and then 1230.
                    // 1235 gives 1240, and -1235 gives -123.5 - 0.5 = -124 and so -1240.
                    double wrk_sender = (Double)(wrk_value * 10);
                    // Assigning Value raises ValueChanged again. On that second pass the value
                    // already equals its rounded form, so no further assignment follows.
                    if ((Double)(sender as NumericUpDown).Value != wrk_sender)
                    {
                        (sender as NumericUpDown).Value = (Decimal)wrk_sender;
                    }
                }
                // Both properties are written only when they differ, so a value that stays in its
                // band leaves the control settings as they are.
                if ((sender as NumericUpDown).DecimalPlaces != decimalPlace)
                {
                    (sender as NumericUpDown).DecimalPlaces = decimalPlace;
                }
                if ((sender as NumericUpDown).Increment != (Decimal)increment)
                {
                    (sender as NumericUpDown).Increment = (Decimal)increment;
                }
            }
        }
        #endregion
    }
}
