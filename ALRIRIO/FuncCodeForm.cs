/*
 * Declares the FuncCodeForm window: the constants, designer control fields, state fields and small
 * helper types that the form's code reads. Three groups of controls share it: the LET_ controls
 * list function codes in a tree and a grid, the ATT_ controls show auto tuning, and the FIT_
 * controls show file information. Grid columns are addressed by the byte constants COLMUN_*, and
 * search options and cancel states are packed into integers through the MASK_* bit constants.
 * Beyond disposal, a static header table and two read-only properties over the grid's current
 * cell, the code here holds only declarations and initial values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ALRIRIO.Class;
using System.Xml.Serialization;
using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
    /// <summary>
    /// FuncCodeForm クラスの定義
    /// </summary>
    ///***************************************************************************

    public partial class FuncCodeForm : Form
    {
        //定数
        private const int RET_CONNECT_CANCEL = 1;          //インバータとの接続を中止した

        /// <summary>
        /// The three node constants are consecutive depths 0, 1 and 2, so each names one level of
        /// the function code tree.
        /// </summary>
        private const int FUNCTION_CODE_NODE = 0;          //機能コードノード
        private const int DEPTH_ONE_NODE = 1;               //ツリーの階層（1階層目）のノード（IMセットになる）
        private const int DEPTH_TWO_NODE = 2;               //ツリーの階層（2階層目）のノード（機能コードセットになる）      
     
        /// <summary>
        /// The 21 column indices run from 0 to 20 without gaps, in the same order as the grid
        /// column fields LET_ChangeColmun through Column_ChangeFlg, so each constant is the
        /// position of the matching column; COLMUN_HEXADECIMAL (17) lines up with
        /// LET_HexadecimalColmun.
        /// </summary>
        public const byte COLMUN_CHANGE         = (byte)0;  //变更标识栏位
        public const byte COLMUN_NO             = (byte)1;  //No.栏位
        public const byte COLMUN_FUNCCODE       = (byte)2;  //机能码栏位
        public const byte COLMUN_SETTING        = (byte)3;  //设置值栏位
        public const byte COLMUN_CMPSETVAL      = (byte)4;  //比较目标设置值栏位
        public const byte COLMUN_ERROR_CODE     = (byte)5;  //错误显示栏位
        public const byte COLMUN_SETAREA        = (byte)6;  //设定权栏位
        public const byte COLMUN_FACTORYVAL     = (byte)7;  //初期值栏位
        public const byte COLMUN_MINVAL         = (byte)8;  //最小值栏位
        public const byte COLMUN_MAXVAL         = (byte)9;  //最大值栏位
        public const byte COLMUN_CWIDTH         = (byte)10; //变更最小单位栏位
        public const byte COLMUN_UNIT           = (byte)11; //单位
        public const byte COLMUN_DRIVECNG       = (byte)12; //驱动中设定权变更标记栏
        public const byte COLMUN_READONLY       = (byte)13; //禁止设定标记栏
        public const byte COLMUN_DATCPY         = (byte)14; //初始设定值修改标记栏
        public const byte COLMUN_CANCELFLG      = (byte)15; //将设定值强制设置为确定值的标志栏
        public const byte COLMUN_DATFMT         = (byte)16; //数值显示形式栏
        public const byte COLMUN_HEXADECIMAL    = (byte)17;
        public const byte COLMUN_COMP           = (byte)18; //比较对象显示标记栏
        public const byte COLMUN_CHANGEVAL      = (byte)19; //PCL型机种换算机能显示值栏
        public const byte COLMUN_CHANGEFLG      = (byte)20; //PCL型机种时机能变更标记栏

        //表格的栏位宽度比例
        private const int COLUMNS_HEADER_WIDTH = 10;
        private const int COLUMNS_HEADER_HEIGHT = 7;

        /// <summary>
        /// The value 5 is unrelated to the tree depths 0 to 2 above.
        /// </summary>
        private const int NORMAL_USER_DEFINITION_NODE = 5;         //普通用户定义数据正常节点

        /// <summary>
        /// FLAG_OFF and FLAG_ON give 0 and 1 for integer flags such as nWrtFlg, which starts at 0.
        /// </summary>
        private const int FLAG_OFF = 0;
        private const int FLAG_ON = 1;

        /// <summary>
        /// Starts at 0, the first motor index.
        /// </summary>
        private int m_nSelectedMotorIndex = 0;


        // ICPレポート出力処理用　Unicode(2byte)データを格納するバッファサイズ
        // 500byte / 2byte = 250文字
        // 半角文字は2byteで格納するため、全角文字と半角文字が混在する場合でも
        // count1(250文字)分しか情報が得られなくなるので、格納するのに充分なサイズを取る。
        private const int CONVERSION_BUFFER_SIZE = 500;

        // エラー処理用メッセージ
        private const int ERROR_NOTHING = (int)0;                   //エラーなし
        
        // 検索ダイアログ設定用
        private const int SEARCH_DIALOGUE_SETTING_BIG_SMALL = 1;

        /// <summary>
        /// The three processing states are distinct values 0, 1 and 2, so a single int can hold
        /// exactly one of them at a time.
        /// </summary>
        private const int INITIALIZATION    = 0;            //初期化状態
        private const int READING_FILE      = 1;            //ファイルの読み込み処理状態
        private const int READING_INVERTER  = 2;            //インバータの読み込み処理状態

        /// <summary>
        /// SAVE_FILE and CANCEL_SAVE_FILE differ in sign (1 and -1), so a save result can be told
        /// apart by its sign.
        /// </summary>
        private const int SAVE_FILE = 1;                    //保存するファイル
        private const int CANCEL_SAVE_FILE = -1;            //保存するのをやめた

        /// <summary>
        /// The tab values are 1, 2 and 4; no tab constant here has the value 3.
        /// </summary>
        private const int TAB_AUTOMATIC_TUNING = 1;         //オートチューニングのタブ
        private const int TAB_MAGNETIC_POLE_POSITION_TUNING = 2;     //磁極位置補正のタブ
        private const int TAB_FILE_INFORMATION = 4;         //ファイル情報のタブ

        // グリッドビュー表示項目切り替え
        private const int DATA_SETTING_CLASS_COMBO_BOX = 1;
        /// <summary>
        /// The display switch uses 1 and 2, while TEXT_BOX is 0 and COMBO_BOX is 1 below, so a
        /// value from one pair cannot be compared directly with the other: a text box is 2 in one
        /// encoding and 0 in the other.
        /// </summary>
        private const int DATA_SETTING_CLASS_TEXT_BOX  = 2;

        //タイプ
        private const int COMBO_BOX = (int)1;   //コンボボックス
        /// <summary>
        /// With TEXT_BOX at 0, an int field left at its default value already means text box.
        /// </summary>
        private const int TEXT_BOX  = (int)0;   //テキストボックス

        //機能コード値取得時用
        private const int BIT_SHIFT_EIGHT = 8;               //16bitの上位8bit取得で使用するシフト数

        // キャンセル値検索用
        private const int CANCEL_VALUE = 32767;

        // キャンセル状態格納用ビットマスク
        private const int MASK_CANCEL_999 = 0x0001;
        /// <summary>
        /// The three cancel masks are separate bits (0x0001, 0x0080, 0x0004), so they can be
        /// combined in one int and each tested with AND; for example 0x0085 has all three set, and
        /// 0x0085 &amp; 0x0004 is nonzero.
        /// </summary>
        private const int MASK_CANCEL_COMMUNICATION_VALUE = 0x0080;
        private const int MASK_CANCEL_OFF = 0x0004;

        //検索タイプ格納用ビットマスク
        private const int MASK_RADIO_BUTTON_SEARCH_TYPE = 0x0001;
        /// <summary>
        /// The search type masks are bits 0, 1 and 2, so the search type, case distinction and
        /// width distinction can sit side by side in retrievalState; for example 0x06 means both
        /// distinctions are on and bit 0 is clear.
        /// </summary>
        private const int MASK_BIG_SMALL_DISTINCTION = 0x0002;
        private const int MASK_FULL_HALF_DISTINCTION = 0x0004;

        //ラジオボタン・検索種類選択反転処理用ビットマスク
        private const int MASK_AND_SEARCH_RADIO_BUTTON = 0x0001;
        /// <summary>
        /// Each of these masks is the 8-bit complement of one search bit (0xfe for 0x01, 0xfd for
        /// 0x02, 0xfb for 0x04), so ANDing with it clears only that bit; for example 0x07 &amp;
        /// 0xfd gives 0x05. MASK_AND_SEARCH_RADIO_BUTTON is the same value as
        /// MASK_RADIO_BUTTON_SEARCH_TYPE.
        /// </summary>
        private const int MASK_OR_SEARCH_RADIO_BUTTON = 0x00fe;
        private const int MASK_BIG_SMALL_NOT_DISTINCTION = 0x00fd;
        private const int MASK_FULL_HALF_NOT_DISTINCTION = 0x00fb;

        //検索格納文字列
        private const int SEARCH_STRINGS_NUMBER = 16;

        //見つからない
        private const int NOT_INCLUDED = (int)-1;
        
        //すべて探す
        private const int ALL_DISCOVERY = (int)1;

        // エラー系
        private const int ERROR_NOT_FOUND = (int)-1;
        /// <summary>
        /// The error codes are not in ascending order: ERROR_PARAMETER is 1 and ERROR_PASSWORD is
        /// 4, apart from the run 29 to 36, and ERROR_NOT_FOUND shares the value -1 with
        /// NOT_INCLUDED.
        /// </summary>
        private const int ERROR_PASSWORD  = (int)4;     // Read Only
        private const int ERROR_FUNCTION_ADDRESS  = (int)29;    // 機能アドレスエラー
        private const int ERROR_WRITE             = (int)30;
        private const int ERROR_DATA_LANGE_OVER   = (int)31;    // データ範囲外
        private const int ERROR_FUNCTION_DATA_WRITTING = (int)32;   // 機能データ書込不可
        private const int ERROR_PASSWORD_PROTECT       = (int)33;   // プロテクトレベル
        private const int ERROR_PARAMETER              = (int)1;    // データレベル ボクシングエラー
        private const int ERROR_CONNECT_CANCEL         = (int)35;   // 通信キャンセル
        private const int ERROR_STATUS_01H             = (int)36;   // READY待ち

        private const int FUNCSAFE_COMMUNICATION = 3;       // ファンクションコードのシークレットコードセーフ側設定値通信

        //コンボボックス 高速化定数
        private const int COMBO_CHECK_SIZE = 15;             // 描画判定
        /// <summary>
        /// COMBO_CHECK_SIZE (15) is smaller than COMBO_VISIBLE_SIZE (100).
        /// </summary>
        private const int COMBO_VISIBLE_SIZE = 100;          // 描画表示件数

        //ＧＲＰバージョン定義
        public const string CODE_VG_MODE = "n80";
        /// <summary>
        /// VG5_MODE and VGX_MODE are 1 and 0, so an int holding the mode at its default value is
        /// VGX_MODE.
        /// </summary>
        public const int VG5_MODE = 1;
        public const int VGX_MODE = 0;

        #region                 Windows デザイナによって生成されたコード

        /// ***************************************************************************
        /// <summary>
        ///     破棄フォーム
        /// </summary>
        /// <param name="disposing">
        ///     マネージ リソースを破棄する場合は true を設定し、
        /// </param>
        /// ***************************************************************************

        protected override void Dispose(bool disposing)
        {
            // components may be null when no designer component was ever added, so it is disposed
            // only when it exists and only on the explicit disposing path, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form cleanup runs on both paths, whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container for the designer's non-visual components, released in Dispose above.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComboBox comboBox_INV;
        private Button button_Close;
        private ContextMenuStrip LET_DataGridView_MenuStrip;
        private ToolStripMenuItem Init_ToolStripMenuItem;
        private ToolStripMenuItem User1ToolStripMenuItem;
        private ToolStripMenuItem User2ToolStripMenuItem;
        private ToolStripMenuItem User3ToolStripMenuItem;
        private ToolStripMenuItem UserReleaseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private Label label_INV;
        private TabPage ATT_tabPage;
        private GroupBox ATT_groupBox_MotorConstant;
        private Label ATT_label_Current;
        private Label ATT_label_Capacity;
        private Label ATT_label_Number;
        private Label ATT_label2_Current;
        private Label ATT_label2_Capacity;
        private Label ATT_label2_Number;
        private TextBox ATT_textBox_Current;
        private TextBox ATT_textBox_Capacity;
        private TextBox ATT_textBox_Number;
        private Label ATT_label2_Frequency;
        private Label ATT_label_Frequency;
        private TextBox ATT_textBox_Frequency;
        private TextBox ATT_textBox_ProcessingContent;
        private GroupBox ATT_GroupBox_Note;
        private Label ATT_label_Note;
        private GroupBox ATT_groupBox_Operation;
        private Button ATT_button_Start;
        private GroupBox ATT_groupBox_RotationDirection;
        private RadioButton ATT_radioButton_RotationDirection3;
        private RadioButton ATT_radioButton_RotationDirection2;
        private RadioButton ATT_radioButton_RotationDirection1;
        private GroupBox ATT_groupBox_TuningResult;
        private DataGridView ATT_dataGridView;
        private Label ATT_label_ObjectMotor;
        private Label ATT_label_OperationSelect;
        private ComboBox ATT_comboBox_OperationSelect;
        private TabPage LET_tabPage;
        private Label LET_FuncCodeLabel;
        private TextBox LET_SettingtextBox;
        private Button LET_button_Print;
        private Button LET_button_Detailed;
        private Button LET_button_Init;
        private Button LET_button_FuncInfo;
        private Button LET_button_Setting;
        private Button LET_button_Shipment;
        private Button LET_button_Writ;
        private Button LET_button_Read;
        private TreeView LET_treeView_FuncCode;
        private TabControl FuncCode_tabControl;
        private Label ATT_label_ProcessingContent;
        private TabPage FIT_TabPage;
        private Label FIT_label_Info;
        private GroupBox FIT_groupBox_Comment;
        private RichTextBox FIT_richTextBox_Comment;
        private GroupBox FIT_groupBox_Property;
        private Label FIT_label_SaveFileData;
        private Label FIT_label_SaveFile;
        private Label FIT_label_NowFileData;
        private Label FIT_label_NowFile;
        private Label FIT_label_ReadDateData;
        private Label FIT_label_ReadDate;
        private Label FIT_label_Capacity;
        private Label FIT_label_Voltage;
        private Label FIT_label_TypeData;
        private Label FIT_label_Type;
        private Label FIT_label_FileNameData;
        private Label FIT_label_FileName;
        private ToolStripMenuItem User4ToolStripMenuItem;
        private ToolStripMenuItem User5ToolStripMenuItem;
        private Panel panel1;
        private DataGridView LET_dataGridView;
        private Button LET_button_Comp;
        private Label FIT_label_Region;
        private Button FIT_button_Setting;
        private Label FIT_label_RegionData;
        private Label FIT_label_CapacityData;
        private Label FIT_label_VoltageData;
        private CustomColumn customColumn1;
        private ContextMenuStrip LET_TreeView_MenuStrip;
        private ToolStripMenuItem NameChange_MToolStripMenuItem;
        private Label LET_label_CompParam_Different;
        private Label LET_label_CompParam_Editing;
        private Label LET_label_CompParam_Target;
        private Label LET_label_CompParam_Colon2;
        private Label LET_label_CompParam_Colon1;
        private Label LET_label_CompParam_Point;
        private Label LET_label_CompParam_DifferentNum;
        private Label FIT_LabelCurrentRatingSwitch;
        private ComboBox FIT_comboBoxCurrentRaitingSwitch;
        private ToolStripMenuItem SendUserDef_MToolStripMenuItem;
        private TextBox LET_Text_CompParam_TargetName;
        private TextBox LET_Text_CompParam_EditingName;
        private ContextMenuStrip LET_TreeView_MenuStrip_Err;
        private ToolStripMenuItem ErrClear_ToolStripMenuItem;
        private DataGridViewTextBoxColumn ATT_FuncCodeName;
        private DataGridViewTextBoxColumn ATT_BeforeTuningColumn;
        private DataGridViewTextBoxColumn ATT_AfterTuningColumn;
        private DataGridViewTextBoxColumn ATT_CommColumn;
        private Button button_AllSave;
        private TextBox ATT_textBox_ObjectMotor;
        private Label label1;
        private TextBox ATT_textBox_Voltage;
        private Label ATT_label_Voltage;
        private TextBox ATT_textBox_Motor;
        private Label label2;
        private Label label3;
        private DataGridViewTextBoxColumn LET_ChangeColmun;
        private DataGridViewTextBoxColumn LET_NoColmun;
        private DataGridViewTextBoxColumn LET_FunctionCodeColmun;
        private CustomColumn LET_SettingColmun;
        private DataGridViewTextBoxColumn Column_CmpVal;
        private DataGridViewTextBoxColumn Column_ErrorCode;
        private DataGridViewTextBoxColumn LET_SetAreaColmun;
        private DataGridViewTextBoxColumn LET_FactoryValColmun;
        private DataGridViewTextBoxColumn LET_MinValColmun;
        private DataGridViewTextBoxColumn LET_MaxValColmun;
        private DataGridViewTextBoxColumn LET_CWidthColmun;
        private DataGridViewTextBoxColumn LET_UnitColmun;
        private DataGridViewTextBoxColumn LET_DriveCngColmun;
        private DataGridViewTextBoxColumn LET_ReadOnlyColmun;
        private DataGridViewTextBoxColumn LET_DatCpyColmun;
        private DataGridViewTextBoxColumn LET_CancelFlgColmun;
        private DataGridViewTextBoxColumn LET_DatFmtColmun;
        private DataGridViewTextBoxColumn LET_HexadecimalColmun;
        private DataGridViewTextBoxColumn LED_CompColmun;
        private DataGridViewTextBoxColumn Column_ChangeValue;
        private DataGridViewTextBoxColumn Column_ChangeFlg;

        //グリッドビューの列ヘッダー情報
        public static class ColumnsHeader
        {
            /// <summary>
            /// The static constructor fills this array once, before its first use. Its 12 entries
            /// line up with COLMUN_CHANGE (0) through COLMUN_UNIT (11); the columns from
            /// COLMUN_DRIVECNG (12) to COLMUN_CHANGEFLG (20) have no entry, so indexing str with
            /// those constants throws IndexOutOfRangeException.
            /// </summary>
            public static String[] str;
            static ColumnsHeader()
            {
                str = new String[] { Resource1.ID_GRID_CHANGE,      // 变更
                                     Resource1.ID_NO,
                                     Resource1.ID_SYS_CHANGE_FUNCCODE,
                                     Resource1.ID_GRID_SETTING,
                                     Resource1.ID_GRID_CMPSETVAL,
                                     Resource1.ID_GRID_ERROR_CODE,
                                     Resource1.ID_GRID_SETAREA,
                                     Resource1.ID_GRID_FACTORYVAL,
                                     Resource1.ID_GRID_MINVAL,
                                     Resource1.ID_GRID_MAXVAL,
                                     Resource1.ID_GRID_CWIDTH,
                                     Resource1.ID_GRID_UNIT};
            }
        }


        #endregion

        #region フィールド

        /// <summary>
        /// A ushort, so the stored value ranges from 0 to 65535.
        /// </summary>
        private ushort ATT_M14Value;

        //-----入力・操作系------
        private DataGridViewCell latestSelectedCell;    //GridView上で最後にクリックされたセルのインデックス
        /// <summary>
        /// Starts at 0 as a field default.
        /// </summary>
        private int grid_no;
        int codeNum;                                    //ツリーノードで選択された機能コードの位置(箇所)
        //------ファイル系------
        private bool isSaveFile;                        //保存するファイルかを判別するための変数
        //------入力データ系------
        string setValue;                                //TextBoxかCombBoxに今書かれている文字の格納庫
        /// <summary>
        /// All four display switches start as false, their field default.
        /// </summary>
        private bool isDispReadOnly;                    //表示・非表示切替を管理する変数
        private bool isDispCommCode;                    //コミュニケーションコードの表示・非表示を管理する変数
        private bool isDispHWAdjustment;                //ハードウェア調整値の表示・非表示を管理する変数
        private bool isRunComp;                         //比較リスト表示時に動作を管理する変数
        //------(旧)関ご検索機能-------
        private string retrievalStr;                    //検索文字格納
        /// <summary>
        /// A byte, so the 8-bit complement masks 0xfe, 0xfd and 0xfb cover every bit it can hold.
        /// </summary>
        private byte retrievalState;                    //セットもための２進数
        private string fileName;                        //ファイル名比較
        private string fileName_cmp;                    //機能コードセーブ用ファイル名比較
        /// <summary>
        /// formName and formNumber start as null and 0.
        /// </summary>
        private string formName;
        private int formNumber;
        //--------
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CONVERSION_BUFFER_SIZE)]
        private String saveFilePath;

        /// <summary>
        /// byPrintFlg and nWrtFlg both start at 0, the same value as FLAG_OFF.
        /// </summary>
        private byte byPrintFlg = 0;
        private int nWrtFlg = 0;

        /// <summary>
        /// Starts as EnumUserDef.All cast to int.
        /// </summary>
        private int bitArrayTargetUserDef = (int)EnumUserDef.All;
        //--------インバータ-------
        private int nAmpNo;                        //インバータ容量（帳票に結果挿入）
        /// <summary>
        /// Starts at 0 as a field default.
        /// </summary>
        private int nKisyu;                        //インバータ機種（PC用通信フレームで調整）
        private int nInitSetVal;                   //設定初期値
    
        //--------インバータ-------
        private int nVolt;                         //インバータ電圧（オートチューニングにて使用）
        /// <summary>
        /// nVolt and nCapa start at 0 until assigned.
        /// </summary>
        private int nCapa;                         //インバータ容量（オートチューニングにて使用）
        //-------Undo処理-------
        private UndoFuncCodeRowCollection stUndo;   //ファイルの編集前の状況を保持する値

        //****************************
        // 機密データ
        //****************************
        //並び順は結果報告書様式2.1.2-4機能コード一覧表の番号に対応。
        internal enum SECRET_DECODE_STATE
        {
            NO = 0,                     //解除なし
            DECODE_1 = 1,               //シークレット解除
            DECODE_2 = 2,               //社内確認用解除
            /// <summary>
            /// Members after DECODE_2 take implicit values counting up from 3:
            /// STATE_SECRET_DECODE_0 is 3, STATE_SECRET_DECODE_5 is 8, STATE_SECRET_DECODE_11 is 9
            /// and STATE_SECRET_DECODE_71 is 15. The numbers in the names are not the enum values.
            /// </summary>
            STATE_SECRET_DECODE_0,
            STATE_SECRET_DECODE_1,
            STATE_SECRET_DECODE_2,
            STATE_SECRET_DECODE_3,
            STATE_SECRET_DECODE_4,
            STATE_SECRET_DECODE_5,      //これ以降が機能コードの毎エリア
            STATE_SECRET_DECODE_11,
            STATE_SECRET_DECODE_21,
            STATE_SECRET_DECODE_22,
            STATE_SECRET_DECODE_31,
            STATE_SECRET_DECODE_41,
            STATE_SECRET_DECODE_42,
            STATE_SECRET_DECODE_61,
            STATE_SECRET_DECODE_71,
            /// <summary>
            /// Equals 16, the number of members declared before it, so it can serve as a count or
            /// an exclusive upper bound over the states.
            /// </summary>
            MAX_STATE_SECRET_DECODE
        };
        /// <summary>
        /// As a field it starts as NO (0).
        /// </summary>
        SECRET_DECODE_STATE stateSecretDecode;

        //セーフ側
        internal enum SECRET_FUNCSAFE_STATE
        {
            NO = 0,                     //ロック中
            FUNCSAFE = 1,               //機能安全ロック解除
            /// <summary>
            /// Implicit values follow FUNCSAFE: STATE_SECRET_FUNCSAFE_0 is 2 and
            /// STATE_SECRET_FUNCSAFE_1 is 3.
            /// </summary>
            STATE_SECRET_FUNCSAFE_0,
            STATE_SECRET_FUNCSAFE_1,
            /// <summary>
            /// Equals 4, the number of members declared before it.
            /// </summary>
            MAX_STATE_SECRET_FUNCSAFE
        };
        /// <summary>
        /// Starts as NO (0), the locked state.
        /// </summary>
        SECRET_FUNCSAFE_STATE stateSecretFuncSafe;

        //トレースバック機能
        private bool isTraceBackMode;
        /// <summary>
        /// Starts as false, like isTraceBackMode.
        /// </summary>
        private bool isExistMode;

        /// <summary>
        /// Reads the grid's CurrentCell on every access instead of caching it, so it always
        /// reflects the current selection and is null when the grid has no current cell.
        /// </summary>
        private DataGridViewCell NowFocusedCell
        {
            get { return LET_dataGridView.CurrentCell; }
        }

        /// <summary>
        /// Gives the row of the current cell, or -1 when there is none, so callers can test for -1
        /// instead of checking for null themselves.
        /// </summary>
        private int FocusedCellRowIndex
        {
            get
            {
                // ReferenceEquals compares the references directly, so no equality operator or
                // Equals override takes part in the null test.
                return ReferenceEquals(NowFocusedCell, null) ? -1 : NowFocusedCell.RowIndex;
            }
        }

        //印刷用フィールド
        private PrintItem _headerItem;
        /// <summary>
        /// The X lists hold horizontal positions for the header and data columns, paired with
        /// _headerItem and _dataItems when printing.
        /// </summary>
        private List<int> _headerItemX;
        private String _invModelItem;
        private List<PrintItem> _dataItems;
        private List<Alignment> _dataItemAlignment;
        private List<String> _commentItems;
        private List<int> _dataItemsX;
        /// <summary>
        /// _currentLine, _currentPage and _maxPage all start at 0 until the printing code assigns
        /// them.
        /// </summary>
        private int _currentLine;
        private int _lineHeight;
        private int _currentPage;
        private int _maxPage;
        private Font _font;
        private Pen _thinPen;
        private Pen _thickPen;
        /// <summary>
        /// Starts as HeaderDrawing, the enum's first value (0).
        /// </summary>
        private PrintStatus _status;
        private int _currentDataLine;
        /// <summary>
        /// _currentDataLine and _colPerLine start at 0.
        /// </summary>
        private int _colPerLine;

        #endregion

        #region 印刷に使用する列挙・構造体の定義
        /// <summary>
        /// 印刷時の位置設定
        /// </summary>
        private enum Alignment
        {
            /// <summary>
            /// Left, Center and Right take the implicit values 0, 1 and 2, so a default Alignment
            /// is Left.
            /// </summary>
            Left,   //左揃え
            Center, //中央揃え
            Right   //右揃え
        }

        /// <summary>
        /// 印刷の進み具合
        /// </summary>
        private enum PrintStatus
        {
            /// <summary>
            /// HeaderDrawing is 0, so a new PrintStatus value starts in the header state.
            /// </summary>
            HeaderDrawing,  //ヘッダ印刷中
            DataDrawing     //データ印刷中
        }

        /// <summary>
        /// 印刷時の出力項目の管理用構造体
        /// </summary>
        private struct PrintItem
        {
            /// <summary>
            /// count records the size passed to the constructor and matches _text.Length when that
            /// constructor is used.
            /// </summary>
            public int count;
            /// <summary>
            /// Left null by the constructor, so it must be assigned before any element is added.
            /// </summary>
            public List<String> item;
            public string[] _text;

            /// <summary>
            /// new PrintItem(3) gives count 3 and a three-slot _text array of nulls. A default
            /// PrintItem made without this constructor has count 0 and both references null.
            /// </summary>
            public PrintItem(int size)
            {
                count = size;
                item = null;
                _text = new string[size];
            }
        }

        /// <summary>
        /// 印刷時の出力項目の管理用構造体
        /// </summary>
        private struct PrintItemInvMode
        {
            /// <summary>
            /// Starts as null until assigned.
            /// </summary>
            public String inv_mode;
        }

        /// <summary>
        /// L：GridView列項目、タイトルを印刷に使いまわす時にデザイン・タイトルを初期化する構造体
        /// </summary>
        private struct PropertyPrintDefault
        {
            /// <summary>
            /// One column's print name, alignment and width, kept together so a grid column can be
            /// copied into the printout.
            /// </summary>
            public String name;
            /// <summary>
            /// A float, unlike the Alignment enum used for data items.
            /// </summary>
            public float align;
            public int width;
        }
        #endregion

    }
}
