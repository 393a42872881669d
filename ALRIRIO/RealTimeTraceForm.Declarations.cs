/*
 * Declares the trace window's enums, the LOGFONT layout used for font metrics, its layout
 * constants and the fields shared by the form's partial parts. The mouse and gauge handlers work
 * from a common set of these fields: the drag flag and saved pointer, the first visible sample in
 * m_unScPos, the last pointer x in nOldXPos, the font metrics in logfont and the sample table
 * gstSTraceTbl. A drag sets m_bGrpMouseDown on button down and clears it on button up, and mouse
 * moves are handled only in between. While isTracing is true the cursor handlers leave the cursor
 * where it is.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;

namespace ALRIRIO
{
    public partial class RealTimeTraceForm : Form
    {

        #region 列挙型
        /// <summary>
        /// トレースモードの定義
        /// </summary>
        public enum TRACE_MODE
        {
            RTM = 0,        // real-time trace (the trace library's RealTime/REALTIME/MM)
            HIM = 1,        // historical trace (TRC_MODE)
            TBM = 2,        // trace-back (TRB/TRC_TBACK)
            MAIN = 3,
            /// <summary>
            /// The aliases share values with the three base modes, so a switch can't list an alias
            /// and its base as separate cases, and ToString of such a value may return either name.
            /// </summary>
            RealTime = RTM,
            REALTIME = RTM,
            MM = RTM,
            TRC_MODE = HIM,
            TRB = TBM,
            TRC_TBACK = TBM,
        }

        /// <summary>
        /// Direction of the measuring cursor. With VERTICAL it moves along the sample index through
        /// hScrollBar_GageG and OnHGage. With HORIZONTAL it moves by pixel row through
        /// vScrollBar_GageH and OnVGage. With NOTHING, IsGpaphRectangle returns false and both
        /// gauge handlers return at once.
        /// </summary>
        enum GRP_DEST
        {
            VERTICAL = 0,
            HORIZONTAL = 1,
            NOTHING = 2,
        }

        /// <summary>Cursor lines of the graph.</summary>
        public enum GRP_CURSOR
        {
            /// <summary>
            /// NOTHING is zero, so it is what an unset field of this type holds.
            /// </summary>
            NOTHING = 0,
            A,
            B,
            AB,
            Trigger,
        }

        /// <summary>What FuncGrpDraw redraws.</summary>
        enum GRPDRAWMODE
        {
            DRAW_ALL = 0,
            DRAW_ANALOG_LINE = 1,
        }

        /// <summary>Bits of the trigger status (TrgAccess.GetTriggerStatus).</summary>
        [Flags]
        public enum TRIGSTATUS : short
        {
            /// <summary>
            /// Several bits can be set together, so test one with a mask or HasFlag rather than
            /// with ==.
            /// </summary>
            TRS_START = 0x0001,         // tracing (triggered)
            TRS_TRGLATCH = 0x0002,      // waiting for the trigger
            TRS_STOP = 0x0004,          // stopped
            TRS_TRGNG_TC = 0x0008,      // trigger condition met by the output circuit
            TRS_OUTRNG_TC = 0x0010,     // trigger condition of the output circuit not met
            // 0x2000: ring buffer wrapped (ResetOffRingBuffSts)
        }

        /// <summary>Bits of the real-time trace status (RtmDoc.GetRealTimeTraceStatus).</summary>
        [Flags]
        public enum TRACE_STATUS : ushort
        {
            /// <summary>
            /// All values sit in the upper byte, and 0x8000 fits only because the underlying type
            /// is unsigned.
            /// </summary>
            TRACE_STOP_ERR = 0x0100,    // data lost: the trace is discontinuous
            TRACE_STS_ERR = 0x1000,
            USER_STOP_ERR = 0x2000,
            SERVO_ERR = 0x4000,
            TIMEOUT_ERR = 0x8000,
        }

        /// <summary>Font metrics as Font.ToLogFont fills them.</summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public class LOGFONT
        {
            /// <summary>
            /// Field order and widths follow the Win32 LOGFONT structure, which is why the layout
            /// is sequential, and reordering breaks the marshalling. A negative lfHeight is a
            /// character height, so the readers in the graph code take its absolute value.
            /// </summary>
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            /// <summary>
            /// The face name is marshalled inline as a 32-character buffer, the fixed size of
            /// LOGFONT's face name, and a longer name is truncated.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName;
        }
        #endregion

        #region 文字列情報
        /// <summary>
        /// Top Y of the plot that the horizontal cursor maps pointer rows from.
        /// </summary>
        private const int MNT_GRP_TOP_POSITION = 0;				// グラフ最上位置
        private const int MNT_GRP_LEFT_POSITION = 0;				// グラフ最左位置
        /// <summary>
        /// Pixels per grid cell; getGrpRightIndex divides the plot width by it, so 500 px give 10
        /// cells.
        /// </summary>
        private const float GRID_SIZE = 50.0f;					// グラフの目盛単位のサイズ
        /// <summary>
        /// Public consts are compiled into the code that uses them, so changing a value needs that
        /// code rebuilt.
        /// </summary>
        public const int ANALOG_CH_MAX = 4;				  // アナログＣＨ数
        private const string ANA_CH_TEXT = "A-CH";			// アナログCH表示文字列
        private const string CH_TEXT = "CH";						    // CH名称文字列
        public const int DIGITAL_CH_MAX = 8;				  // デジタルＣＨ数
        private const string DIG_CH_TEXT = "D-CH";			// デジタルCH表示文字列
        private const string BUTTON_MIN_TEXT = "＿";		// 最小化ボタン表示文字列
        private const string BUTTON_MAX_TEXT = "□";		// 最大化ボタン表示文字列
        public const int VIEW_CH_MAX = 24;	//ＣＨ数	

        #endregion

        #region 定数
        private const int DEFAULT_WIDTH = 1023;			// リサイズ標準値：幅
        private const int DEFAULT_HEIGHT = 768;			// リサイズ標準値：高さ
        private const int MIN_GRAPH_WIDTH = 300;				// グラフ最小幅
        private const short GRAPH_CYCLE_TIME = 50;			    //グラフサイクル時間
        #endregion
        #region 外部参照変数
        private double nSampleTime;											    //タイマー毎の変化量
        private WrapTraceDigitalDataArea gstDigitalData;			    //デジタルＣＨ情報
        /// <summary>
        /// Sample table of the trace. Handlers take Count - 1 as the last valid index and return
        /// early when Count is 0.
        /// </summary>
        private WrapTraceData gstSTraceTbl;                         //トレースデータテーブル
        private WrapTraceCommand m_stTraceComandPrm;						//トレースコマンド情報
        #endregion
        #region 構造体変数
        /// <summary>
        /// Metrics of the graph font. getGrpXLinePos derives the axis offset from its width or
        /// height, and the horizontal cursor subtracts its height to find the plot bottom.
        /// </summary>
        private LOGFONT logfont;             //ログフォント
        #endregion
        #region Bool変数
        private Boolean m_bGraphFirstFlg;		//グラフ再描画状態のフラグ
        /// <summary>
        /// Set on button down and cleared on every button up, even while tracing, and mouse-move
        /// handling runs only while it is true.
        /// </summary>
        private bool m_bGrpMouseDown;			//マウスのボタンがダウンしているかを保持するフラグ
        #endregion

        #region 整数値変数
        private int m_nGraphTime;			//グラフの表示時間
        /// <summary>
        /// Index of the leftmost visible sample, recomputed as the graph's AxisXOffset divided by
        /// the sampling time. IsGpaphRectangle uses it as the left edge of the page.
        /// </summary>
        private UInt32 m_unScPos;			//グラフの表示位置
        /// <summary>
        /// Last x that IsGpaphRectangle saw for the vertical cursor, never below zero. An x not
        /// greater than it near the left edge counts as moving left and selects the left page end.
        /// </summary>
        private int nOldXPos;
        private UInt32 m_nNumOfData;		//全データ数
        #endregion

        #region windows変数
        /// <summary>
        /// Pointer saved on button down and set back to null once restored on button up, so a
        /// button up with no matching down leaves the current pointer alone.
        /// </summary>
        private Cursor cur;							    //マウス状態
        #endregion

        #region RadioButtonプロパティ

        private RadioButton[] radioCh;

        #endregion

        #region 読み込みタイマー変数
        private bool zoomChanged = false;
        #endregion
        #region モニタータブ
        private decimal oldValue;								                                    //変更する前の値

        private int _currentLine;
        private int _lineHeight;
        private int _currentPage;
        private int _maxPage;
        private int _pagePerLine;
        private int _graphLine;

        private List<int> _validAnalogCh;
        private List<int> _validDigitalCh;

        private bool _isTriggerInfoDrawing;
        private bool _isChannelInfoDrawing;
        /// <summary>
        /// Readonly, so it is set only in a constructor or initializer and the window keeps one
        /// mode for its lifetime.
        /// </summary>
        private readonly TRACE_MODE traceMode;

        /// <summary>Mode of this trace window.</summary>
        public TRACE_MODE TraceMode
        {
            get { return traceMode; }
        }

        private Font _font;
        #endregion
        #region RTM
        private RtmDoc doc;
        private RtmWaveInfo rtm;
        #endregion
        #region 変数定義
        private SettingInfo setting;
        private ANALOG_WAVEINF[] analog;
        private DIGITAL_WAVEINF[] digital;
        private GRAPH_POSITIONINF graphPos;
        private GRAPH_LINEINF graphLine;

        private GraphAdaptor adaptor;

        /// <summary>
        /// While true, clicks and drags on the graph and both gauge handlers don't move the cursor.
        /// </summary>
        private bool isTracing;
        private bool bAutoTraceFlg;
        private bool isDraw;
        private bool bDiscontinuousFlg = false;
        private Int16 sCount;
        private int savefile_no;
        private int size;
        private int m_nChgCnt;
        private Boolean m_nColorType;
        private Color titleColor;
        private bool isSaved;
        private bool isDrawView;
        private String sSaveFileName;
        private DateTime StartTime;
        private DateTime TriggerTime;
        private bool Key_flg = false;
        private bool init_flg;
        private ConnectInfo connect;
        private int connect_type;
        private GraphAdaptor adaptor2;
        private RtmDoc doc2;
        private RtmWaveInfo rtm2;
        private ChViewSetting[] A_ChSetting;
        private ChViewSetting[] D_ChSetting;
        private ChMonSetting[] A_ChMonSetting;
        private ChMonSetting[] D_ChMonSetting;
        #endregion

        #region Windowsで作成されたコード
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl_Setting;
        private System.Windows.Forms.TabPage tabPage_Graph;
        private System.Windows.Forms.TextBox textBox_Title;
        private System.Windows.Forms.TextBox textBox_traceStatus;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Copy;
        private System.Windows.Forms.GroupBox groupBox_Graph;
        private System.Windows.Forms.Button button_ResetLinePos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_zoom;
        private System.Windows.Forms.Label label_Graph_MagSelect;
        private System.Windows.Forms.NumericUpDown numericUpDown_YPos;
        private System.Windows.Forms.Label label_Graph_XSelect;
        private System.Windows.Forms.GroupBox groupBox_SelectCH;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_range;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_TraceTime;
        /// <summary>
        /// Position of the vertical cursor as a sample index, from 0 to the last index of
        /// gstSTraceTbl.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_GageG;
        /// <summary>
        /// Graph scroll range, set by setGagePosition. It is in samples, or in sample index times
        /// sampling time when the sampling time is below 1.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_GrphMove;
        /// <summary>
        /// Vertical scroll offset of the graph, 0 to 1800 in steps of 50. The horizontal cursor
        /// adds it, capped at 1350, to the pointer's y.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar_GrphMove;
        private System.Windows.Forms.Timer timer_RTM;
        private System.Windows.Forms.Button button_YGraphAdjust;
        /// <summary>
        /// Position of the horizontal cursor. Its Maximum bounds the range IsGpaphRectangle maps
        /// rows into.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar_GageH;
        private System.Windows.Forms.TabPage tabPage_Mon;
        private System.Windows.Forms.GroupBox groupBox_CursorValue;
        private System.Windows.Forms.Label label_CursorAB;
        private System.Windows.Forms.Label label_CursorB;
        private System.Windows.Forms.Label label_CursorA;
        private System.Windows.Forms.NumericUpDown numericUpDown_XPos;
        private System.Windows.Forms.Label label_Graph_YSelect;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button_Resize;
        private System.Windows.Forms.GroupBox groupBox_Mon_Spr;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButton_D_CH_3;
        private System.Windows.Forms.RadioButton radioButton_D_CH_2;
        private System.Windows.Forms.RadioButton radioButton_D_CH_1;
        private System.Windows.Forms.RadioButton radioButton_A_CH_4;
        private System.Windows.Forms.RadioButton radioButton_A_CH_3;
        private System.Windows.Forms.RadioButton radioButton_A_CH_2;
        private System.Windows.Forms.RadioButton radioButton_A_CH_1;
        private System.Windows.Forms.RadioButton radioButton_D_CH_8;
        private System.Windows.Forms.RadioButton radioButton_D_CH_7;
        private System.Windows.Forms.RadioButton radioButton_D_CH_6;
        private System.Windows.Forms.RadioButton radioButton_D_CH_5;
        private System.Windows.Forms.RadioButton radioButton_D_CH_4;
        /// <summary>
        /// ActiveX graph control. Its size, AxisXOffset and cursor properties drive the
        /// pixel-to-index mapping in the mouse handlers, and FuncGrpDraw redraws it.
        /// </summary>
        private AxGRPVGLDRLib.AxGrpVGLdr axGrpVGLdr1;
        private System.Windows.Forms.Button button_RtmDetailInfo;
        private System.Windows.Forms.GroupBox groupBox_Start_Stop;
        private System.Windows.Forms.Button button_Start_Stop;
        /// <summary>
        /// Shows the cursor position, rounded to three decimals by dspGagePositionEdit.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_GagePos;
        private System.Windows.Forms.Timer timer_AutoTrace;
        private System.Windows.Forms.TabPage tabPage_Bank;
        private System.Windows.Forms.ComboBox comboBox_Bank;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button button_ReadTraceBackWaveInfo;
        private System.Windows.Forms.GroupBox groupBox_Cur;
        private System.Windows.Forms.RadioButton radioButton_Disp_Horizontal;
        private System.Windows.Forms.RadioButton radioButton_Disp_Vertical;
        private System.Windows.Forms.TextBox textBox_Time_AB;
        private System.Windows.Forms.TextBox textBox_Time_B;
        private System.Windows.Forms.TextBox textBox_Time_A;
        private System.Windows.Forms.RadioButton radioButton_CurA;
        private System.Windows.Forms.RadioButton radioButton_Disp_Nothing;
        private System.Windows.Forms.RadioButton radioButton_CurAB;
        private System.Windows.Forms.RadioButton radioButton_CurB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_5Part;
        private System.Windows.Forms.RadioButton radioButton_4Part;
        private System.Windows.Forms.GroupBox groupBox_GridSubAxis;
        private System.Windows.Forms.Button button_FuncCodeInfo;
        private System.Windows.Forms.Panel panel_GraphTab;
        private System.Windows.Forms.RadioButton radioButton_A_CH_8;
        private System.Windows.Forms.RadioButton radioButton_A_CH_7;
        private System.Windows.Forms.RadioButton radioButton_A_CH_6;
        private System.Windows.Forms.RadioButton radioButton_A_CH_5;
        private System.Windows.Forms.RadioButton radioButton_D_CH_16;
        private System.Windows.Forms.RadioButton radioButton_D_CH_14;
        private System.Windows.Forms.RadioButton radioButton_D_CH_15;
        private System.Windows.Forms.RadioButton radioButton_D_CH_13;
        private System.Windows.Forms.RadioButton radioButton_D_CH_12;
        private System.Windows.Forms.RadioButton radioButton_D_CH_11;
        private System.Windows.Forms.RadioButton radioButton_D_CH_10;
        private System.Windows.Forms.RadioButton radioButton_D_CH_9;
        private System.Windows.Forms.Panel panel_GraphTabBack;
        private System.Windows.Forms.VScrollBar vScrollBar_MonTab;
        private System.Windows.Forms.Panel panel_MonTab;
        private System.Windows.Forms.Panel panel_MonTabBack;
        private System.Windows.Forms.Button button_TraceBackUpdate;
        private System.Windows.Forms.Button button_DetectPeak;
        private System.Windows.Forms.Label label2;
        private AxGRPVGLDRLib.AxGrpVGLdr axGrpVGLdr2;
        private System.Windows.Forms.Button button_ReLoad;
        private System.Windows.Forms.Button button_ColorSetting;
        private System.Windows.Forms.TabPage tabPage_FileInfo;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label_TraceDay;
        private System.Windows.Forms.Label label_TriggerTime;
        private System.Windows.Forms.Label label_TriggerDay;
        private System.Windows.Forms.Label label_TriggerTimeView;
        private System.Windows.Forms.Label label_TriggerDayView;
        private System.Windows.Forms.Label label_TraceTimeView;
        private System.Windows.Forms.Label label_TraceDayView;
        private System.Windows.Forms.Button update_button;
        private System.Windows.Forms.RichTextBox richTextBox_fileinfo;
        private System.Windows.Forms.Label _Comment;
        private System.Windows.Forms.VScrollBar vScrollBar_GraphTab;
        private System.Windows.Forms.Label Sampling_Label;
        private System.Windows.Forms.Button button_Import;
        #endregion
    }
}
