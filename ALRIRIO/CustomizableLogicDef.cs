/*
 * Collects the enumerations and fixed values that the customizable-logic editor shares. These
 * include symbol, branch, connector and toolbox sizes, default and minimum terminal counts,
 * sentinel values for unset steps, indices and selections, signal type codes, file extensions and
 * characters not allowed in function block names. Several static readonly Size fields are built
 * from const ints that are declared after them. This works because const values are substituted at
 * compile time. A readonly field built from another static readonly field declared later would
 * instead see zero.
 */
using System.Drawing;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジックで使用する定数の集合クラス
    /// </summary>
    public static class CustomizableLogicDef
    {
        #region 列挙型

        /// <summary>
        /// 対象言語タイプ
		/// </summary>
        public enum Languages
        {
            /// <summary>
            /// The values are fixed explicitly, so a stored integer 0 casts to ja_jp and 1 to en.
            /// </summary>
            ja_jp = 0,              // 日本語
            en = 1,                 // 英語
        }

        /// <summary>
        /// タブ
        /// </summary>
        public enum TabPages
        {
            /// <summary>
            /// Unknown is 0, the default of an unset TabPages field; Program and FunctionBlock
            /// follow as 1 and 2.
            /// </summary>
            Unknown = 0,            // 不明
            Program,                // プログラム
            FunctionBlock,          // ファンクションブロック
        }

        /// <summary>
        /// ツールボックス
        /// </summary>
        public enum ToolBoxTypes
        {
            /// <summary>
            /// With no explicit values StepFunction is 0, so it is also the value of an
            /// uninitialized ToolBoxTypes field.
            /// </summary>
            StepFunction,           // ステップ機能ツールボックス
            FunctionBlock,          // ファンクションブロックツールボックス
        }

        /// <summary>
        /// ツリーノード
        /// </summary>
        public enum TreeNodeTypes
        {
            Project,                // プロジェクト
            MasterFb,               // マスターファンクションブロック
        }

        /// <summary>
        /// 入出力
        /// </summary>
        public enum InOutTypes
        {
            In,                     // 入力
            Out,                    // 出力
            LinkProgramIn,          // 全体結合入力回路
            LinkProgramOut,         // 全体結合出力回路
            LinkFbIn,               // ファンクションブロック結合入力回路
            LinkFbOut,              // ファンクションブロック結合出力回路
        }

        /// <summary>
        /// 信号種別
        /// </summary>
        public enum SignalTypes
        {
            /// <summary>
            /// None is 0 and the default. The other three correspond to the D, A and DA codes in
            /// the SIGNAL_TYPE constants below.
            /// </summary>
            None,
            Digital,                // D：デジタル信号
            Analog,                 // A：アナログ信号
            DigitalAnalog,          // DA：デジタル信号／アナログ信号共用
        }

        /// <summary>
        /// 結線情報画像
        /// </summary>
        public enum ConnectorImages
        {
            Normal,                 // 通常
            MonitorSelect,          // モニタ対象選択中
            TraceSelect,            // トレース対象選択中
            Monitoring,             // モニタ中
        }

        /// <summary>
        /// ファンクションブロックの形態
        /// </summary>
        public enum FbTypes
        {
            /// <summary>
            /// MasterFbTemplate through LocalFbInstance take 1 to 4 implicitly, and LocalFbCopy
            /// jumps to 8. Values 5 to 7 therefore have no name, and casting one of them gives an
            /// unnamed FbTypes value.
            /// </summary>
            Unknown = 0,            // 不明
            MasterFbTemplate,       // マスターファンクションブロック（テンプレート）
            MasterFbReference,      // マスターファンクションブロック（リファレンス）
            MasterFbCopy,           // マスターファンクションブロック（コピー）
            LocalFbInstance,        // ローカルファンクションブロック（インスタンス）
            LocalFbCopy = 8,        // ローカルファンクションブロック（コピー）
        }

        /// <summary>
        /// ブランチタイプ
        /// </summary>
        public enum BranchTypes
        {
            UR,                     // 折れ線上
            DR,                     // 折れ線下
            UDR,                    // 折れ線分岐
        }

        /// <summary>
        /// 比較対象タイプ
        /// </summary>
        public enum CompareTargets
        {
            /// <summary>
            /// Inverter 0 and File 1 have the same numbering as Dialog_Comp's CmpFlg, where 0 comes
            /// from button_Inv and 1 from button_File.
            /// </summary>
            Inverter = 0,           // インバータ
            File,                   // ファイル
        }

        /// <summary>
        /// レイアウトフラグ
        /// </summary>
        public enum LayoutFlags
        {
            /// <summary>
            /// Distinct bits, so both flags together give 0x3. There is no member for 0, so a value
            /// with neither flag set has no name.
            /// </summary>
            Saved = 0x1,      // 保存のみ
            Assigned = 0x2,  // 割付のみ
        }

        /// <summary>
        /// 編集画面操作ステータス
        /// </summary>
        public enum UndoOperations
        {
            /// <summary>
            /// Nothing is 0, so a fresh field starts with no operation recorded.
            /// </summary>
            Nothing,                // なし
            Move,                   // 移動
            Add,                    // 追加
            Delete,                 // 削除
        }

        /// <summary>
        /// ステップ機能制御ブロックの入力端子（X2→U02、X3→U03）
        /// </summary>
        public enum StepFunctionCtrlBlkInOutTypes
        {
            X2 = 0,
            X3 = 1,
        }

        #endregion 列挙型


        #region 定数

        // Scaleの既定値
        public const int SCALE_DEFAULT = 100;
        public const int SCALE_RESET = 0;

        // 外部入出力回路関連
        public static readonly Size INOUT_SYMBOL_SIGNAL_NAME_SIZE =
            new Size(CustomizableLogicDef.INOUT_SYMBOL_SIGNAL_NAME_WIDTH,
                    CustomizableLogicDef.INOUT_SYMBOL_SIGNAL_NAME_HEIGHT);
        /// <summary>
        /// This 40-wide image part plus the 60-wide signal name part equals the INOUT_SYMBOL_WIDTH
        /// of 100.
        /// </summary>
        public const int INOUT_SYMBOL_IMAGE_WIDTH = 40;                     // 入出力記号の部分の幅
        public const int INOUT_SYMBOL_IMAGE_HEIGHT = 20;                    // 入出力記号の部分の高さ
        public const int INOUT_SYMBOL_SIGNAL_NAME_WIDTH = 60;               // 入出力記号信号名の幅
        public const int INOUT_SYMBOL_SIGNAL_NAME_HEIGHT = 10;              // 入出力記号信号名の高さ
        /// <summary>
        /// This resolves to 100 by 20 even though its consts are declared after it, because const
        /// values are inlined at compile time.
        /// </summary>
        public static readonly Size INOUT_SYMBOL_SIZE =
            new Size(CustomizableLogicDef.INOUT_SYMBOL_WIDTH,
                    CustomizableLogicDef.INOUT_SYMBOL_HEIGHT);
        public const int INOUT_SYMBOL_WIDTH = 100;                          // 入出力記号の幅
        public const int INOUT_SYMBOL_HEIGHT = 20;                          // 入出力記号の高さ


        // 論理演算記号関連
        public const int LOGIC_SYMBOL_IMAGE_WIDTH = 100;                    // 論理演算記号の幅
        public const int LOGIC_SYMBOL_IMAGE_HEIGHT = 40;                    // 論理演算記号の高さ
        public const int LOGIC_SYMBOL_IMAGE_Y_CENTER = 40;                  // 論理演算記号のセンター座標
        public static readonly Size LOGIC_SYMBOL_STEP_NO_SIZE =
            new Size(CustomizableLogicDef.LOGIC_SYMBOL_STEP_NO_WIDTH,
                    CustomizableLogicDef.LOGIC_SYMBOL_STEP_NO_HEIGHT);
        public const int LOGIC_SYMBOL_STEP_NO_WIDTH = 65;                   // 論理演算記号ステップNo.の幅
        public const int LOGIC_SYMBOL_STEP_NO_HEIGHT = 20;                  // 論理演算記号ステップNo.の高さ
        public static readonly Size LOGIC_SYMBOL_SIZE =
            new Size(CustomizableLogicDef.LOGIC_SYMBOL_WIDTH,
                CustomizableLogicDef.LOGIC_SYMBOL_HEIGHT);
        public const int LOGIC_SYMBOL_WIDTH = 100;                          // 論理演算記号の幅
        /// <summary>
        /// A height of 60 is the 40-high symbol image plus the 20-high step number area.
        /// </summary>
        public const int LOGIC_SYMBOL_HEIGHT = 60;                          // 論理演算記号の高さ
        public static readonly Size LOGIC_SYMBOL_MONITORING_SIZE =
            new Size(CustomizableLogicDef.LOGIC_SYMBOL_WIDTH,
                CustomizableLogicDef.LOGIC_SYMBOL_MONITORING_HEIGHT);
        /// <summary>
        /// A monitoring height of 100 is the normal 60 plus this 40-high monitor area. The 40-wide
        /// caption plus the 60-wide value also fills the symbol width of 100.
        /// </summary>
        public const int LOGIC_SYMBOL_MONITOR_AREA_HEIGHT = 40;             // 論理演算記号モニタ部分の高さ
        public const int LOGIC_SYMBOL_MONITOR_CAPTION_AREA_WIDTH = 40;      // 論理演算記号モニタ部分キャプションの幅
        public const int LOGIC_SYMBOL_MONITOR_VALUE_AREA_WIDTH = 60;        // 論理演算記号モニタ部分値の幅
        public const int LOGIC_SYMBOL_MONITORING_HEIGHT = 100;              // 論理演算記号の高さ（モニタ中）
        /// <summary>
        /// This gives 35 by 20; the height is a literal, not a named constant.
        /// </summary>
        public static readonly Size LOGIC_SYMBOL_OUTPUT_VALUE_SIZE =
            new Size(CustomizableLogicDef.LOGIC_SYMBOL_OUTPUT_VALUE_WIDTH,
                20);
        public const int LOGIC_SYMBOL_OUTPUT_VALUE_WIDTH = 35;              // 論理演算記号の出力値の幅
        public const int LOGIC_SYMBOL_CONNECTOR_MERGIN_V = 10;              // 論理演算記号の結線位置の縦方向の糧
        /// <summary>
        /// IN_MAX and IN_DEFAULT are both 2, so a new logic symbol already has the most inputs it
        /// may have.
        /// </summary>
        public const int LOGIC_SYMBOL_IN_MAX = 2;                           // 論理演算記号の入力端子の数
        public const int LOGIC_SYMBOL_IN_DEFAULT = 2;                       // 論理演算記号の入力端子の数
        public const int LOGIC_SYMBOL_OUT_DEFAULT = 1;                      // 論理演算記号の出力端子の数


        // 拡張機能記号関連
        public const int FUNCTION_BLOCK_SYMBOL_STEP_NO_HEIGHT = 20;         // 拡張機能記号ステップNo.の高さ
        /// <summary>
        /// This uses the full 120 symbol width with the 20 step-number height, giving 120 by 20.
        /// </summary>
        public static readonly Size FUNCTION_BLOCK_SYMBOL_STEP_NO_SIZE =
            new Size(CustomizableLogicDef.FUNCTION_BLOCK_SYMBOL_WIDTH,
                CustomizableLogicDef.FUNCTION_BLOCK_SYMBOL_STEP_NO_HEIGHT);
        public const int FUNCTION_BLOCK_SYMBOL_WIDTH = 120;                 // 拡張機能記号の幅
        public const int FUNCTION_BLOCK_SYMBOL_LINE_WIDTH = 3;              // 拡張機能記号の線幅
        public const int FUNCTION_BLOCK_SYMBOL_LINE_MERGIN = 1;             // 拡張機能記号の線と結線バーの間
        public const int FUNCTION_BLOCK_SYMBOL_BOX_RIGHT = 112;             // 拡張機能記号の箱の右側線座標値
        public const int FUNCTION_BLOCK_SYMBOL_BOX_WIDTH = 101;             // 拡張機能記号の箱の幅
        public const int FUNCTION_BLOCK_SYMBOL_OUTPUT_VALUE_WIDTH = 30;     // 拡張機能記号の出力値の幅
        public const int FUNCTION_BLOCK_SYMBOL_OUTPUT_VALUE_HEIGHT = 10;    // 拡張機能記号の出力値の高さ
        public const int FUNCTION_BLOCK_SYMBOL_OUTPUT_VALUE_LEFT = 79;      // 拡張機能記号の出力値の左座標値
        public const int FUNCTION_BLOCK_SYMBOL_NAME_WIDTH = 50;             // 拡張機能記号機能名称の幅
        public const int FUNCTION_BLOCK_SYMBOL_CONNECTOR_MERGIN_V = 10;     // 拡張機能記号の結線位置の縦方向の糧
        public const int FUNCTION_BLOCK_SYMBOL_CONNECTOR_MERGIN_H = 8;      // 拡張機能記号の結線位置の横方向の糧
        public const int FUNCTION_BLOCK_SYMBOL_CONNECTOR_INTERVAL_V = 20;   // 拡張機能記号の結線位置の縦方向の間隔
        public const int FUNCTION_BLOCK_SYMBOL_CAPTION_MERGIN_H = 20;      // 拡張機能記号の線とキャプションの間隔（横）
        public const int FUNCTION_BLOCK_SYMBOL_CAPTION_MERGIN_V = 8;        // 拡張機能記号の線とキャプションの間隔（縦）
        public const int FUNCTION_BLOCK_SYMBOL_CAPTION_TOP = 28;            // 拡張機能記号のキャプションの線上の表示位置
        /// <summary>
        /// A function block has at least 1 input and 1 output, and starts with 2 inputs and 1
        /// output.
        /// </summary>
        public const int FUNCTION_BLOCK_IN_MIN = 1;                         // 拡張機能記号の入力端子の最小数
        public const int FUNCTION_BLOCK_IN_DEFAULT = 2;                     // 拡張機能記号の入力端子の既定数
        public const int FUNCTION_BLOCK_OUT_MIN = 1;                        // 拡張機能記号の出力端子の最小数
        public const int FUNCTION_BLOCK_IN_OUT_NO_MIN = 1;                          // FBの入出力回路で使用する入出力番号の最小値
        public const int FUNCTION_BLOCK_OUT_DEFAULT = 1;                    // 拡張機能記号の出力端子の既定数
        public const int FUNCTION_BLOCK_SYMBOL_DRAWN_CONNECT_MIN = 2;       // 拡張機能記号の入出力インデックスの最小数


        // ブランチ関連
        public static readonly Size BRANCH_SYMBOL_SIZE =
            new Size(CustomizableLogicDef.BRANCH_SYMBOL_WIDTH,
                CustomizableLogicDef.BRANCH_SYMBOL_HEIGHT);
        /// <summary>
        /// BRANCH_SYMBOL_SIZE resolves to 40 by 20 from these two values.
        /// </summary>
        public const int BRANCH_SYMBOL_WIDTH = 40;
        public const int BRANCH_SYMBOL_HEIGHT = 20;


        // 結線情報関連
        public static readonly Size LINE_CONNECTOR_SIZE =
            new Size(CustomizableLogicDef.LINE_CONNECTOR_WIDTH,
                CustomizableLogicDef.LINE_CONNECTOR_HEIGHT);
        /// <summary>
        /// LINE_CONNECTOR_SIZE resolves to a 10 by 10 square.
        /// </summary>
        public const int LINE_CONNECTOR_WIDTH = 10;
        public const int LINE_CONNECTOR_HEIGHT = 10;


        // ツールボックス関連
        public static readonly Size TOOLBOX_ITEM_SIZE =
            new Size(CustomizableLogicDef.TOOLBOX_ITEM_WIDTH,
                CustomizableLogicDef.TOOLBOX_ITEM_HEIGHT);
        /// <summary>
        /// TOOLBOX_ITEM_SIZE resolves to 70 by 40.
        /// </summary>
        public const int TOOLBOX_ITEM_WIDTH = 70;
        public const int TOOLBOX_ITEM_HEIGHT = 40;
        public const int MERGIN_X = 6;                                       // ブロック名と区切り線の間
        public const int TOOL_BOX_FRAME_THICKNESS = 1;                      // ツールボックス枠の太さ
        public const int TOOLBOX_FUNCTION_BLOCK_NAME_MERGIN_V = 3;         // 拡張機能記号機能名称の糧（縦方向）
        public const int TOOLBOX_FUNCTION_BLOCK_NAME_MERGIN_H = 7;          // 拡張機能記号機能名称の糧（横方向）


        // プロジェクト関連
        public const string PROJECT_NAME_DEFAULT_FORMAT = "CstmLogicPrj{0}";       // プロジェクト名の既定形式


        // IDの値
        public const long ID_DISABLE = -1;

        // プログラム入出力番号の最小値
        public const int PROGRAM_INOUT_NO_MIN = 1;

        // 値を保持していない時のインデックスの値
        public const int INDEX_DISABLE = -1;


        // ステップ
        public const int STEP_NO_EMPTY = -1;
        /// <summary>
        /// Valid step numbers start at 1, and STEP_NO_EMPTY of -1 marks a symbol with no step
        /// assigned.
        /// </summary>
        public const int STEP_NO_MIN = 1;

        // 優先順位
        public const int PRIORITY_EMPTY = -1;

        // 出力番号
        public const int OUTPUT_SELECTION_EMPTY = 0;
        /// <summary>
        /// 0 means no output is selected and real selections start at 1, so an int field left at
        /// its default of 0 reads as empty.
        /// </summary>
        public const int OUTPUT_SELECTION_MIN = 1;

        // 信号タイプ
        public const string SIGNAL_TYPE_DIGITAL = "D";
        /// <summary>
        /// These codes are the text forms of SignalTypes Digital, Analog and DigitalAnalog.
        /// </summary>
        public const string SIGNAL_TYPE_ANALOG = "A";
        public const string SIGNAL_TYPE_DIGITAL_ANALOG = "DA";

        // カスタマイザブルロジック関連のファイルの拡張子
        public const string PROJECT_FILE_EXT = "cmx";
        /// <summary>
        /// The extensions have no leading dot, so a dot must be added when building file names or
        /// dialog filters.
        /// </summary>
        public const string FUNCTION_BLOCK_FILE_EXT = "xml";
        public const string COMPARE_RESULT_FILE_EXT = "csv";

        // 使用できない文字（ファンクションブロック名）
        public static readonly char[] FUNCTION_BLOCK_NAME_INVALID_CHARS = { '\\', '/', ':', '?', '"', '<', '>', '|', '*' };

        #endregion 定数
    }
}
