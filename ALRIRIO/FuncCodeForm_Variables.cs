/*
 * Declares the form's shared state and the constructor that gives it its starting values. Each
 * form gets its own auto tuning helper and function code collection, plus English captions for
 * spreadsheet export. The constructor builds the controls and resets counters, search state and
 * model selection. It also creates the undo list, starts with no secret codes decoded, and labels
 * the target as an inverter or a touch panel.
 */
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using WeifenLuo.WinFormsUI.Docking;
using System.Xml.Serialization;
using ALRIRIO.Class;

namespace ALRIRIO
{
    public partial class FuncCodeForm 
    {
        /** 自動調整情報 ************/
        private AutoTuningInfo autoInfo = new AutoTuningInfo();

        /** 機種とコメントを書込むファンクションコードの構造体 ************/
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 500)]
        string szFileNameString = "";

        /**　ファンクションコード用コレクション　***********************/
        private WrapFuncCodeCollection funcCodeCollection = new WrapFuncCodeCollection();

        /**　Excel出力用の定数　File　Open」の文字列データ　*********/
        private string _fileNameStr = "File Name : ";
        private string _invModelStr = "Inverter Model : ";
        private string _invModelCompStr = "  /At the comparison destination : ";
        private string _definitionFileStr = "Definition File : ";
        private string _readDataStr = "Read Data : ";
                
        private string _fNoStr = "FNo.";
        private string _functionCodeNameStr = "Function Code Name";
        private string _setValueStr = "Set Value";
        private string _factorySettingStr = "Factory Setting";
        private string _sourceStr = "Source";
        private string _destinationStr = "Destination";
        private string _commentStr = ALRIRIO.Properties.Resources.Str_Comment;

        /// <summary>
        /// ファンクションコードフォーム クラスのインスタンスを生成します。
        /// </summary>
        public FuncCodeForm()
        {
            this.Icon = Properties.Resources.idr_sdp;

            InitializeComponent();
            // Tree node names are restored right after InitializeComponent, which creates the tree
            // control they belong to.
            RestoreTreeNodeNames(LET_treeView_FuncCode.Nodes);

            grid_no = 0;                        // グリッドの行数の初期化
            bitArrayTargetUserDef = 0;

            // ファイルリード・ライトの條件を初期化
            nWrtFlg = 0;                        // ファイルリード・ライトの條件を初期化
            retrievalState = 1;                 // 検索状態フラグを初期化
            retrievalStr = "";                  // 検索文字列を初期化

            nAmpNo = 0;                         // 現在の対象VGマイコン状態にセット
            nKisyu = 0;                         // 機種指定の初期化
            nInitSetVal = 0;                    // 初期設定値選択を初期化
            nVolt = 0;                          // 電圧指定の初期化
            nCapa = 0;                          // 容量指定

            byPrintFlg = 0;                     // プリント機能F/Fオフ

            isDispReadOnly = false;
            isDispCommCode = false;

            stUndo = new UndoFuncCodeRowCollection(COLUMNS_HEADER_WIDTH);
            latestSelectedCell = null;
            this.DoubleBuffered = true;

            // Secret decoding starts at NO, so IsDispSecret shows only codes with secret 0 until
            // the state changes.
            this.stateSecretDecode = SECRET_DECODE_STATE.NO;

            this.isTraceBackMode = false;

            int nConnectResult = 0;
            // 編集中のTPのファンクションコードへのアクセスかチェック //
            nConnectResult = TouchPanel_Connect_Check();

            // A result of 0 from TouchPanel_Connect_Check labels the target as an inverter; any
            // other value labels it as a touch panel.
            if (nConnectResult == (int)0)
            {
                // INVとの通信
                label_INV.Text = Properties.Resources.Str_InvTarget;

            }
            else
            {
                //TPとの接続
                label_INV.Text = Properties.Resources.Str_TPTarget;
            }
        }
    }
}
