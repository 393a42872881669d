/*
 * Displays one numbered step of a logic sequence as labels, three pictures and three buttons, and
 * passes user actions to the hosting form through events. The owner assigns a StepSetting or
 * StepFunctionSetting, which copies codes into fields and rewrites label texts and visibility,
 * while the text and colour properties fill in monitored values. Every child label, the panel and
 * the pictures forward mouse events to this control and record in Tag which value was pressed.
 * Ctrl-clicks raise MultiSelected and arrow keys raise TenKeyDown. The border turns 3D while the
 * step has focus or is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
	/// <summary>
	/// Logicステップ用ユーザーコントロールクラス
	/// </summary>
	public class CustomizedLogicStep : System.Windows.Forms.UserControl
	{
		#region- 定数定義 -
		/// <summary>
		/// Starting values for the code fields, kept until a setter or StepSettingValue assigns
		/// codes; U01 to U03 are integers while U04 and U05 are doubles.
		/// </summary>
		private const int U01CODE_DEFAULT = -1;
		private const int U02CODE_DEFAULT = -1;
		private const int U03CODE_DEFAULT = -1;
		private const double U04CODE_DEFAULT = 0.0;		// Ver8.2.0.0(ADD) 2005/10/04
		private const double U05CODE_DEFAULT = 0.0;		// Ver8.2.0.0(ADD) 2005/10/04
		private const String LABELU02_DEFAULT = "(U02)";
		private const String LABELU03_DEFAULT = "(U03)";
		#endregion

		#region- コンポーネント変数定義 -
		/// <summary>
		/// Owns the non-control components; imageList1 is created inside it, so Dispose releases
		/// the image list through this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_Title;
		private System.Windows.Forms.Label label_U02;
		private System.Windows.Forms.Label label_U03;
		private System.Windows.Forms.Label label_ValueU02;
		private System.Windows.Forms.Label label_ValueU03;
		private System.Windows.Forms.Label label_Output;
		private System.Windows.Forms.Label label_ValueOutput;
		public  System.Windows.Forms.Button button_Setting;
		private System.Windows.Forms.Button button_Monitor;
		private System.Windows.Forms.Button button_Clear;
		private System.Windows.Forms.Label label_U04;
		private System.Windows.Forms.Label label_ValueU04;
		private System.Windows.Forms.Label label_ValueU05;
		private System.Windows.Forms.Label label_U05;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label_U01;
		private System.Windows.Forms.Panel panel_Picture;
		private System.Windows.Forms.PictureBox pictureBox_Left;
		private System.Windows.Forms.PictureBox pictureBox_Right;
		private System.Windows.Forms.PictureBox pictureBox_Middle;
		private System.Windows.Forms.Label label_ValueTC;
		private System.Windows.Forms.Label label_TC;
		#endregion

		#region- イベント定義 -
		/// <summary>
		/// Each event is raised with this control as sender, so one handler can serve every step
		/// and read its StepNo.
		/// </summary>
		public event StepSettingButtonClickedHandler		SettingButtonClicked;	// 設定ボタンクリックハンドラ
		public event StepMonitorButtonClickedHandler		MonitorButtonClicked;	// モニタボタンクリックハンドラ
		public event MultiSelectedHandler					MultiSelected;			// 複数選択ハンドラ
		public event TenKeyDownHandler						TenKeyDown;				// 10キー押下ハンドラ
		#endregion

		#region- メンバ変数定義 -
		public System.Windows.Forms.ToolStripMenuItem MenuItem;
		/// <summary>
		/// Used to build the U and SO label texts; it must be set before StepSettingValue or
		/// StepFunctionValue, which read it to compose the output label.
		/// </summary>
		private int m_StepNo;
		private int m_U01Code = U01CODE_DEFAULT;
		private int m_U02Code = U02CODE_DEFAULT;
		private int m_U03Code = U03CODE_DEFAULT;
		private double m_U04Code = U04CODE_DEFAULT;
		private double m_U05Code = U05CODE_DEFAULT;
		private SettingXMLLoader.SettingType m_FunctionType;
		private SettingXMLLoader.SettingType m_U02InputType;
		private SettingXMLLoader.SettingType m_U03InputType;
		private SettingXMLLoader.SettingType m_OutputType;
		/// <summary>
		/// The data formats are only stored here for callers to read back; this control never
		/// formats a value with them.
		/// </summary>
		private int m_U04DataFormat;
		private int m_U05DataFormat;
		/// <summary>
		/// _isActive follows keyboard focus through Enter and Leave, _isSelect is set by the owner,
		/// and both decide the border style.
		/// </summary>
		private bool _isActive;
		private bool _isSelect;
		#endregion

		#region- プロパティ定義 -
		/// <summary>
		/// ステップ番号を取得/設定します。
		/// </summary>
		public int StepNo
		{
			set
			{
				// Only stores the number; labels already built in the constructor or by the
				// setting setters are not rewritten.
				this.m_StepNo = value;
			}
			get
			{
				return this.m_StepNo;
			}
		}
		/// <summary>
		/// U01ファンクションコードを取得/設定します。
		/// </summary>
		public int U01Code
		{
			set
			{
				this.m_U01Code = value;
			}
			get
			{
				return this.m_U01Code;
			}
		}
		/// <summary>
		/// U02ファンクションコードを取得/設定します。
		/// </summary>
		public int U02Code
		{
			set
			{
				this.m_U02Code = value;
			}
			get
			{
				return this.m_U02Code;
			}
		}
		/// <summary>
		/// U03ファンクションコードを取得/設定します。
		/// </summary>
		public int U03Code
		{
			set
			{
				this.m_U03Code = value;
			}
			get
			{
				return this.m_U03Code;
			}
		}
		/// <summary>
		/// U04設定コードを取得/設定します。
		/// </summary>
		public double U04Code		// Ver8.2.0.0(MOD) 2005/10/04
		{
			set
			{
				this.m_U04Code = value;
			}
			get
			{
				return this.m_U04Code;
			}
		}
		/// <summary>
		/// U05設定コードを取得/設定します。
		/// </summary>
		public double U05Code		// Ver8.2.0.0(MOD) 2005/10/04
		{
			set
			{
				this.m_U05Code = value;
			}
			get
			{
				return this.m_U05Code;
			}
		}
		/// <summary>
		/// U04データフォーマットを取得/設定します。
		/// </summary>
		public int U04DataFormat
		{
			set
			{
				this.m_U04DataFormat = value;
			}
			get
			{
				return this.m_U04DataFormat;
			}
		}
		/// <summary>
		/// U05データフォーマットを取得/設定します。
		/// </summary>
		public int U05DataFormat
		{
			set
			{
				this.m_U05DataFormat = value;
			}
			get
			{
				return this.m_U05DataFormat;
			}
		}
		/// <summary>
		/// タイトルを取得/設定します。
		/// </summary>
		public string Title
		{
			set
			{
				this.label_Title.Text = value;
			}
			get
			{
				return this.label_Title.Text;
			}
		}
		/// <summary>
		/// 右方向矢印ピクチャを設定します。
		/// </summary>
		public System.Drawing.Image LogicPicture_Right
		{
			// The previous image is disposed before the new one is assigned, so the control takes
			// ownership of every image passed in; assigning null just releases the current one.
			set
			{
				// イメージオブジェクトの解放
				if(this.pictureBox_Right.Image != null)
				{
					this.pictureBox_Right.Image.Dispose();
				}

				this.pictureBox_Right.Image = value;
			}
		}
		/// <summary>
		/// 中段ピクチャを設定します。
		/// </summary>
		public System.Drawing.Image LogicPicture_Middle
		{
			set
			{
				// イメージオブジェクトの解放
				if(this.pictureBox_Middle.Image != null)
				{
					this.pictureBox_Middle.Image.Dispose();
				}

				this.pictureBox_Middle.Image = value;
			}
		}
		/// <summary>
		/// 左方向矢印ピクチャを設定します。
		/// </summary>
		public System.Drawing.Image LogicPicture_Left
		{
			set
			{
				// イメージオブジェクトの解放
				if(this.pictureBox_Left.Image != null)
				{
					this.pictureBox_Left.Image.Dispose();
				}

				this.pictureBox_Left.Image = value;
			}
		}
		public string Label_U01
		{
			set
			{
				this.label_U01.Text = value;
			}
			get
			{
				return this.label_U01.Text;
			}
		}
		public string Label_U02
		{
			set
			{
				this.label_U02.Text = value;
			}
			get
			{
				return this.label_U02.Text;
			}
		}
		public System.Drawing.Color Label_U02_Color
		{
			set
			{
				this.label_U02.ForeColor = value;
			}
		}
		/// <summary>
		/// Label_ValueU02テキストを取得/設定します。
		/// </summary>
		public string Label_ValueU02
		{
			set
			{
				this.label_ValueU02.Text = value;
			}
			get
			{
				return this.label_ValueU02.Text;
			}
		}
		public System.Drawing.Color Label_ValueU02_Color
		{
			set
			{
				this.label_ValueU02.ForeColor = value;
			}
		}
		/// <summary>
		/// Label_U02の可視プロパティを取得/設定します。
		/// </summary>
		public bool Label_U02_Visible
		{
			// Name and value labels are shown or hidden together, while the getter reports only
			// the name label.
			set
			{
				this.label_U02.Visible = value;
				this.label_ValueU02.Visible = value;
			}
			get
			{
				return this.label_U02.Visible;
			}
		}
		/// <summary>
		/// U02入力かビットタイプを取得/設定します。
		/// </summary>
		public SettingXMLLoader.SettingType U02InputType
		{
			get
			{
				return m_U02InputType;
			}
			set
			{
				m_U02InputType = value;
			}
		}
		public string Label_U03
		{
			set
			{
				this.label_U03.Text = value;
			}
			get
			{
				return this.label_U03.Text;
			}
		}
		public System.Drawing.Color Label_U03_Color
		{
			set
			{
				this.label_U03.ForeColor = value;
			}
		}
		/// <summary>
		/// Label_ValueU03テキストを取得/設定します。
		/// </summary>
		public string Label_ValueU03
		{
			set
			{
				this.label_ValueU03.Text = value;
			}
			get
			{
				return this.label_ValueU03.Text;
			}
		}
		public System.Drawing.Color Label_ValueU03_Color
		{
			set
			{
				this.label_ValueU03.ForeColor = value;
			}
		}
		/// <summary>
		/// Label_U03の可視プロパティを取得/設定します。
		/// </summary>
		public bool Label_U03_Visible
		{
			set
			{
				this.label_U03.Visible = value;
				this.label_ValueU03.Visible = value;
			}
			get
			{
				return this.label_U03.Visible;
			}
		}
		/// <summary>
		/// U03入力かビットタイプを取得/設定します。
		/// </summary>
		public SettingXMLLoader.SettingType U03InputType
		{
			get
			{
				return m_U03InputType;
			}
			set
			{
				m_U03InputType = value;
			}
		}
		/// <summary>
		/// U04名称を取得/設定します。
		/// </summary>
		public string Label_U04
		{
			set
			{
				this.label_U04.Text = value;
			}
			get
			{
				return this.label_U04.Text;
			}
		}
		/// <summary>
		/// U04テキストを取得/設定します。
		/// </summary>
		public string Label_ValueU04
		{
			set
			{
				this.label_ValueU04.Text = value;
			}
			get
			{
				return this.label_ValueU04.Text;
			}
		}
		public System.Drawing.Color Label_ValueU04_Color
		{
			set
			{
				this.label_ValueU04.ForeColor = value;
			}
		}
		/// <summary>
		/// U05名称を取得/設定します。
		/// </summary>
		public string Label_U05
		{
			set
			{
				this.label_U05.Text = value;
			}
			get
			{
				return this.label_U05.Text;
			}
		}
		/// <summary>
		/// U05テキストを取得/設定します。
		/// </summary>
		public string Label_ValueU05
		{
			set
			{
				this.label_ValueU05.Text = value;
			}
			get
			{
				return this.label_ValueU05.Text;
			}
		}
		public System.Drawing.Color Label_ValueU05_Color
		{
			set
			{
				this.label_ValueU05.ForeColor = value;
			}
		}		
		/// <summary>
		/// TC名称を取得/設定します。
		/// </summary>
		public string Label_TC
		{
			set
			{
				this.label_TC.Text = value;
			}
			get
			{
				return this.label_TC.Text;
			}
		}
		/// <summary>
		/// TCキーを取得/設定します。
		/// </summary>
		public string Label_ValueTC
		{
			set
			{
				this.label_ValueTC.Text = value;
			}
			get
			{
				return this.label_ValueTC.Text;
			}
		}
		public System.Drawing.Color Label_ValueTC_Color
		{
			set
			{
				this.label_ValueTC.ForeColor = value;
			}
		}
		/// <summary>
		/// TCの可視プロパティを設定します。
		/// </summary>
		public int Label_TC_Visible
		{
			// Only the value 1 shows the timer labels; 0, negative or any other number hides both.
			set
			{
				if(value == 1) 
				{
					this.label_TC.Visible = true;
					this.label_ValueTC.Visible = true;
				} 
				else 
				{
					this.label_TC.Visible = false;
					this.label_ValueTC.Visible = false;
				}
			}
		}
		/// <summary>
		/// Output名称を取得/設定します。
		/// </summary>
		public string Label_Output
		{
			set
			{
				this.label_Output.Text = value;
			}
			get
			{
				return this.label_Output.Text;
			}
		}
		public System.Drawing.Color Label_Output_Color
		{
			set
			{
				this.label_Output.ForeColor = value;
			}
		}
		/// <summary>
		/// Outputテキストを取得/設定します。
		/// </summary>
		public string Label_ValueOutput
		{
			set
			{
				this.label_ValueOutput.Text = value;
			}
			get
			{
				return this.label_ValueOutput.Text;
			}
		}
		public System.Drawing.Color Label_ValueOutput_Color
		{
			set
			{
				this.label_ValueOutput.ForeColor = value;
			}
		}
		/// <summary>
		/// ステップ設定値構造体を設定します。
		/// </summary>
		public StepSetting StepSettingValue
		{
			// Applies a whole step configuration in order: codes, function names, U04 and U05 name
			// visibility, types, timer visibility, U02 and U03 visibility and finally the output
			// label. The U04/U05 Enable flags affect only the name labels; their value labels are
			// left to VisiblizeSettingCode.
			set
			{
				m_U01Code = value.U01Code;
				m_U02Code = value.U02Code;
				m_U03Code = value.U03Code;
				m_U04Code = value.U04Code;
				m_U05Code = value.U05Code;
				label_U01.Text = value.U01FunctionName;
                label_U02.Text = value.U02FunctionName;
                label_U03.Text = value.U03FunctionName;

				// Static設定の場合、可視に変更する
				if(value.U04Enable == 1)
				{
					label_U04.Visible = true;
				}
				else
				{
        				label_U04.Visible = false;
				}
				if(value.U05Enable== 1)
				{
					label_U05.Visible = true;
				}
				else
				{
        				label_U05.Visible = false;
				}
				label_U04.Text = value.U04Name;
				label_U05.Text = value.U05Name;
				m_U04DataFormat = value.U04DataFormat;
				m_U05DataFormat = value.U05DataFormat;
				// FunctionType is kept only in its field; the output type is stored too and also
				// picks the output label text below.
				m_FunctionType = value.FunctionType;

				// U02/U03 入力値の種類を設定
				m_U02InputType = value.U02InputType;
				m_U03InputType = value.U03InputType;

				// Output値のの種類を設定
				m_OutputType = value.OutputType;

				// Goes through Label_TC_Visible, so a TimerCount of 1 shows the timer name and
				// value labels and anything else hides them.
				Label_TC_Visible = value.TimerCount;

				// Label_U02の可視を設定する
				if(value.IsU02Enable)
				{
					Label_U02_Visible = true;
				}
				else
				{
					Label_U02_Visible = false;
				}

				// Label_U03の可視を設定する
				if(value.IsU03Enable)
				{
					Label_U03_Visible = true;
				}
				else
				{
					Label_U03_Visible = false;
				}

				// 出力ラベルを設定する
				if(value.OutputType == SettingXMLLoader.SettingType.DIGITAL)
				{
					// The output label carries the step number padded to at least two digits: for
					// StepNo 7 a DIGITAL output gives SO07(D), ANALOG gives SO07(A), and any other
					// type gives (SO07).
					this.Label_Output = "SO" + m_StepNo.ToString("D2") + "(D)";
				}
				else if(value.OutputType == SettingXMLLoader.SettingType.ANALOG)
				{
					this.Label_Output = "SO" + m_StepNo.ToString("D2") + "(A)";
				}
				else
				{
					this.Label_Output = "(SO" + m_StepNo.ToString("D2") + ")";
				}
			}
		}

		public SettingXMLLoader.StepFunctionSetting StepFunctionValue
		{
			set
			{
				// Applies a function chosen for this step: the function number replaces the U01
				// code while the U02 to U05 codes keep their values.
				m_U01Code = value.FunctionNo;
				label_U01.Text = value.FunctionName;
				label_U04.Text = value.U04Name;
				label_U05.Text = value.U05Name;
				if(value.U04Enable == 1)
				{
					label_U04.Visible = true;
				}
				else
				{
					label_U04.Visible = false;
				}
				if(value.U05Enable== 1)
				{
					label_U05.Visible = true;
				}
				else
				{
					label_U05.Visible = false;
				}
				m_U04DataFormat = value.U04DataFormat;
				m_U05DataFormat = value.U05DataFormat;
				m_FunctionType = value.FunctionType;
				m_OutputType = value.OutputType;
				Label_TC_Visible = value.TimerCount;

				// Ver8.2.0.0(ADD) 2005/10/04
				if(value.U02InputType == SettingXMLLoader.SettingType.INVALID)	{Label_U02_Visible = false;}
				else															{Label_U02_Visible = true;}
				// Here U02 and U03 visibility follows the input type rather than an enable flag:
				// INVALID hides the name and value labels, any other type shows both.
				if(value.U03InputType == SettingXMLLoader.SettingType.INVALID)	{Label_U03_Visible = false;}
				else															{Label_U03_Visible = true;}

				// 入力値が16bit or 32bit繰り返しのとき，
				// ステップラベルにD／Aを表示する．2005/08/01
				if(m_U02InputType == SettingXMLLoader.SettingType.REPETITION)
				{
					// The check reads the stored m_U02InputType, set by StepSettingValue or
					// U02InputType, while the suffix follows the new function's input type and is
					// appended to the current text without any earlier (D) or (A), so (U02) becomes
					// (U02)(D) for a DIGITAL input.
					label_U02.Text = RemoveTypeSuffix(label_U02.Text);
					if(value.U02InputType == SettingXMLLoader.SettingType.DIGITAL)
					{
						label_U02.Text += "(D)";
					}
					else if(value.U02InputType == SettingXMLLoader.SettingType.ANALOG)
					{
						label_U02.Text += "(A)";
					}
				}
				// Same rule for U03, so for StepNo 3 the label (U13) becomes (U13)(A) when the new
				// function's U03 input is ANALOG.
				if(m_U03InputType == SettingXMLLoader.SettingType.REPETITION)
				{
					label_U03.Text = RemoveTypeSuffix(label_U03.Text);
					if(value.U03InputType == SettingXMLLoader.SettingType.DIGITAL)
					{
						label_U03.Text += "(D)";
					}
					else if(value.U03InputType == SettingXMLLoader.SettingType.ANALOG)
					{
						label_U03.Text += "(A)";
					}
				}

				// ビットタイプか値タイプかをStepFunction中の情報に従って設定する
				if(value.OutputType == SettingXMLLoader.SettingType.DIGITAL)
				{
					this.Label_Output = "SO" + m_StepNo.ToString("D2") + "(D)";
				}
				else if(value.OutputType == SettingXMLLoader.SettingType.ANALOG)
				{
					this.Label_Output = "SO" + m_StepNo.ToString("D2") + "(A)";
				}
				else
				{
					this.Label_Output = "(SO" + m_StepNo.ToString("D2") + ")";
				}
			}
		}
		/// <summary>
		/// モニタボタンのImageIndexを取得/設定する
		/// </summary>
		public int ImageIndex
		{
			set
			{
				// Indexes into imageList1, whose keys are idr_play.ico at 0 and idr_stop.ico at 1,
				// so the owner switches the monitor button's icon by setting 0 or 1.
				this.button_Monitor.ImageIndex = value;
			}
			get
			{
				return this.button_Monitor.ImageIndex;
			}
		}
		/// <summary>
		/// 現在フォーカスがあたっているかどうか
		/// 値: true/false
		/// </summary>
		public bool IsActive
		{
			set
			{
				_isActive = value;
				// The 3D border shows while either flag is set; losing focus sets IsActive false,
				// yet a step that is still selected keeps Fixed3D, and only when both are false
				// does it return to FixedSingle.
				if(_isActive || _isSelect)	{this.BorderStyle = BorderStyle.Fixed3D;}
				else						{this.BorderStyle = BorderStyle.FixedSingle;}
			}
			get
			{
				return _isActive;
			}
		}
		/// <summary>
		/// 現在オブジェクトが選択されているかどうか
		/// 値: true/false
		/// </summary>
		public bool IsSelect
		{
			set
			{
				_isSelect = value;
				// Uses the same rule as IsActive, so focus and selection can be cleared in either
				// order with the same final border.
				if(_isActive || _isSelect)	{this.BorderStyle = BorderStyle.Fixed3D;}
				else						{this.BorderStyle = BorderStyle.FixedSingle;}
			}
			get
			{
				return _isSelect;
			}
		}
		#endregion

		#region- 処理 -
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="stepNo">ステップ番号</param>
		public CustomizedLogicStep(int stepNo)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// 境界線を表示する
			this.BorderStyle = BorderStyle.FixedSingle;

			// ステップ番号を設定する
			StepNo = stepNo ;
			
			// U02/U03ラベル更新
			label_U02.Text = "(U" + (2 + (5 * (StepNo - 1))).ToString("D2") + ")";
			// Each step owns five U numbers starting at 1 + 5 * (StepNo - 1); for StepNo 3 the
			// labels read (U12), (U13), (U14), (U15) and the output (SO03), and for StepNo 20 the
			// U05 label becomes (U100) because D2 only sets a minimum width.
			label_U03.Text = "(U" + (3 + (5 * (StepNo - 1))).ToString("D2") + ")";
			label_U04.Text = "(U" + (4 + (5 * (StepNo - 1))).ToString("D2") + ")";
			label_U05.Text = "(U" + (5 + (5 * (StepNo - 1))).ToString("D2") + ")";
			label_Output.Text = "(SO" + this.StepNo.ToString("D2") + ")";

			// The U04 and U05 name labels start visible while their value labels stay hidden until
			// VisiblizeSettingCode shows them.
			label_U04.Visible = true;
			label_ValueU04.Visible = false;
			label_U05.Visible = true;
			label_ValueU05.Visible = false;

			// イベントハンドラの宣言
			this.Disposed += new EventHandler(CustomizedLogicStep_Disposed);
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CustomizedLogicStep()
		{
			// イメージオブジェクトの解放
			this.LogicPicture_Left = null;
			// Assigning null goes through the picture setters, so any images still held are
			// disposed when the instance is finalized.
			this.LogicPicture_Middle = null;
			this.LogicPicture_Right = null;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only an explicit dispose releases the component container and its image list; during
			// finalization disposing is false and that step is skipped.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizedLogicStep));
			this.label_Title = new System.Windows.Forms.Label();
			this.label_U02 = new System.Windows.Forms.Label();
			this.label_U03 = new System.Windows.Forms.Label();
			this.label_ValueU02 = new System.Windows.Forms.Label();
			this.label_ValueU03 = new System.Windows.Forms.Label();
			this.label_Output = new System.Windows.Forms.Label();
			this.label_ValueOutput = new System.Windows.Forms.Label();
			this.button_Setting = new System.Windows.Forms.Button();
			this.button_Monitor = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.button_Clear = new System.Windows.Forms.Button();
			this.label_U04 = new System.Windows.Forms.Label();
			this.label_ValueU04 = new System.Windows.Forms.Label();
			this.label_ValueU05 = new System.Windows.Forms.Label();
			this.label_U05 = new System.Windows.Forms.Label();
			this.label_U01 = new System.Windows.Forms.Label();
			this.panel_Picture = new System.Windows.Forms.Panel();
			this.pictureBox_Left = new System.Windows.Forms.PictureBox();
			this.pictureBox_Right = new System.Windows.Forms.PictureBox();
			this.pictureBox_Middle = new System.Windows.Forms.PictureBox();
			this.label_ValueTC = new System.Windows.Forms.Label();
			this.label_TC = new System.Windows.Forms.Label();
			this.panel_Picture.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Left)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Right)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Middle)).BeginInit();
			this.SuspendLayout();
			// 
			// label_Title
			// 
			resources.ApplyResources(this.label_Title, "label_Title");
			this.label_Title.BackColor = System.Drawing.Color.Transparent;
			this.label_Title.Name = "label_Title";
			this.label_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_Title.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_U02
			// 
			this.label_U02.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_U02, "label_U02");
			this.label_U02.Name = "label_U02";
			this.label_U02.Tag = "U02";
			this.label_U02.UseMnemonic = false;
			this.label_U02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_U02.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_U02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_U02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_U03
			// 
			this.label_U03.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_U03, "label_U03");
			this.label_U03.Name = "label_U03";
			this.label_U03.Tag = "U03";
			this.label_U03.UseMnemonic = false;
			this.label_U03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_U03.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_U03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_U03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_ValueU02
			// 
			this.label_ValueU02.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_ValueU02, "label_ValueU02");
			this.label_ValueU02.Name = "label_ValueU02";
			this.label_ValueU02.Tag = "U02";
			this.label_ValueU02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_ValueU02.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_ValueU02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_ValueU02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_ValueU03
			// 
			this.label_ValueU03.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_ValueU03, "label_ValueU03");
			this.label_ValueU03.Name = "label_ValueU03";
			this.label_ValueU03.Tag = "U03";
			this.label_ValueU03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_ValueU03.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_ValueU03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_ValueU03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_Output
			// 
			this.label_Output.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_Output, "label_Output");
			this.label_Output.Name = "label_Output";
			this.label_Output.Tag = "SO01";
			this.label_Output.UseMnemonic = false;
			this.label_Output.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_Output.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_Output.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_Output.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_ValueOutput
			// 
			this.label_ValueOutput.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_ValueOutput, "label_ValueOutput");
			this.label_ValueOutput.Name = "label_ValueOutput";
			this.label_ValueOutput.Tag = "SO01";
			this.label_ValueOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_ValueOutput.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_ValueOutput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_ValueOutput.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// button_Setting
			// 
			resources.ApplyResources(this.button_Setting, "button_Setting");
			this.button_Setting.Name = "button_Setting";
			this.button_Setting.TabStop = false;
			this.button_Setting.UseVisualStyleBackColor = true;
			this.button_Setting.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomizedLogicStep_PreviewKeyDown);
			this.button_Setting.Click += new System.EventHandler(this.button_Setting_Click);
			// 
			// button_Monitor
			// 
			resources.ApplyResources(this.button_Monitor, "button_Monitor");
			this.button_Monitor.ImageList = this.imageList1;
			this.button_Monitor.Name = "button_Monitor";
			this.button_Monitor.TabStop = false;
			this.button_Monitor.UseVisualStyleBackColor = true;
			this.button_Monitor.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomizedLogicStep_PreviewKeyDown);
			this.button_Monitor.Click += new System.EventHandler(this.button_Monitor_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "idr_play.ico");
			this.imageList1.Images.SetKeyName(1, "idr_stop.ico");
			// 
			// button_Clear
			// 
			resources.ApplyResources(this.button_Clear, "button_Clear");
			this.button_Clear.Name = "button_Clear";
			this.button_Clear.TabStop = false;
			this.button_Clear.UseVisualStyleBackColor = true;
			this.button_Clear.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomizedLogicStep_PreviewKeyDown);
			this.button_Clear.Click += new System.EventHandler(this.button_CL_Click);
			// 
			// label_U04
			// 
			this.label_U04.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_U04, "label_U04");
			this.label_U04.Name = "label_U04";
			this.label_U04.UseMnemonic = false;
			this.label_U04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_U04.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_U04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_U04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_ValueU04
			// 
			this.label_ValueU04.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_ValueU04, "label_ValueU04");
			this.label_ValueU04.Name = "label_ValueU04";
			this.label_ValueU04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_ValueU04.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_ValueU04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_ValueU04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_ValueU05
			// 
			this.label_ValueU05.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_ValueU05, "label_ValueU05");
			this.label_ValueU05.Name = "label_ValueU05";
			this.label_ValueU05.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_ValueU05.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_ValueU05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_ValueU05.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_U05
			// 
			this.label_U05.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_U05, "label_U05");
			this.label_U05.Name = "label_U05";
			this.label_U05.UseMnemonic = false;
			this.label_U05.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_U05.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_U05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_U05.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_U01
			// 
			this.label_U01.BackColor = System.Drawing.Color.White;
			this.label_U01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.label_U01, "label_U01");
			this.label_U01.Name = "label_U01";
			this.label_U01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_U01.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_U01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_U01.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// panel_Picture
			// 
			this.panel_Picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_Picture.Controls.Add(this.pictureBox_Left);
			this.panel_Picture.Controls.Add(this.pictureBox_Right);
			this.panel_Picture.Controls.Add(this.pictureBox_Middle);
			resources.ApplyResources(this.panel_Picture, "panel_Picture");
			this.panel_Picture.Name = "panel_Picture";
			this.panel_Picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.panel_Picture.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.panel_Picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.panel_Picture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// pictureBox_Left
			// 
			this.pictureBox_Left.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox_Left, "pictureBox_Left");
			this.pictureBox_Left.Name = "pictureBox_Left";
			this.pictureBox_Left.TabStop = false;
			this.pictureBox_Left.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.pictureBox_Left.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.pictureBox_Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.pictureBox_Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// pictureBox_Right
			// 
			this.pictureBox_Right.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox_Right, "pictureBox_Right");
			this.pictureBox_Right.Name = "pictureBox_Right";
			this.pictureBox_Right.TabStop = false;
			this.pictureBox_Right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.pictureBox_Right.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.pictureBox_Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.pictureBox_Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// pictureBox_Middle
			// 
			this.pictureBox_Middle.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox_Middle, "pictureBox_Middle");
			this.pictureBox_Middle.Name = "pictureBox_Middle";
			this.pictureBox_Middle.TabStop = false;
			this.pictureBox_Middle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.pictureBox_Middle.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.pictureBox_Middle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.pictureBox_Middle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_ValueTC
			// 
			this.label_ValueTC.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_ValueTC, "label_ValueTC");
			this.label_ValueTC.Name = "label_ValueTC";
			this.label_ValueTC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_ValueTC.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_ValueTC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_ValueTC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// label_TC
			// 
			this.label_TC.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_TC, "label_TC");
			this.label_TC.Name = "label_TC";
			this.label_TC.UseMnemonic = false;
			this.label_TC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
			this.label_TC.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.label_TC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
			this.label_TC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
			// 
			// CustomizedLogicStep
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.Controls.Add(this.label_TC);
			this.Controls.Add(this.label_ValueTC);
			this.Controls.Add(this.label_U01);
			this.Controls.Add(this.label_ValueU05);
			this.Controls.Add(this.label_U05);
			this.Controls.Add(this.label_ValueU04);
			this.Controls.Add(this.label_U04);
			this.Controls.Add(this.button_Clear);
			this.Controls.Add(this.button_Monitor);
			this.Controls.Add(this.button_Setting);
			this.Controls.Add(this.label_ValueOutput);
			this.Controls.Add(this.label_Output);
			this.Controls.Add(this.label_ValueU03);
			this.Controls.Add(this.label_ValueU02);
			this.Controls.Add(this.label_U03);
			this.Controls.Add(this.label_U02);
			this.Controls.Add(this.label_Title);
			this.Controls.Add(this.panel_Picture);
			this.Name = "CustomizedLogicStep";
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomizedLogicStep_PreviewKeyDown);
			this.Click += new System.EventHandler(this.CustomizedLogicStep_Click);
			this.Leave += new System.EventHandler(this.CustomizedLogicStep_Leave);
			this.Enter += new System.EventHandler(this.CustomizedLogicStep_Enter);
			this.panel_Picture.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Left)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Right)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Middle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// U04/U05設定値ラベルの可視設定処理
		/// </summary>
		public void VisiblizeSettingCode(int isU04Visible, int isU05Visible)		// Ver8.2.0.0(MOD) 2005/10/04
		{
			// Only 1 shows a value label; 0 or any other number hides it, and the U04 and U05 name
			// labels are not touched here.
			if(isU04Visible == 1)
			{
				label_ValueU04.Visible = true;
			}
			else
			{
				label_ValueU04.Visible = false;
			}
			if(isU05Visible == 1)
			{
				label_ValueU05.Visible = true;
			}
			else
			{
				label_ValueU05.Visible = false;
			}
		}

		/// <summary>
		/// 設定ボタンクリック
		/// </summary>
		private void button_Setting_Click(object sender, System.EventArgs e)
		{
			// Relays the click with this step as sender and the button's own event arguments; with
			// no subscriber the click does nothing.
			if(this.SettingButtonClicked != null)
			{
				this.SettingButtonClicked(this, e);
			}
		}

		/// <summary>
		/// モニタボタンクリック
		/// </summary>
		private void button_Monitor_Click(object sender, System.EventArgs e)
		{
			// The monitor button only reports the click; switching its play or stop icon is left
			// to whoever sets ImageIndex.
			if(this.MonitorButtonClicked != null)
			{
				this.MonitorButtonClicked(this, e);
			}
		}

		/// <summary>
		/// クリアボタン押下
		/// </summary>
		private void button_CL_Click(object sender, System.EventArgs e)
		{
			// F/F設定値をクリアする
			Label_ValueU02 = "";
			// Blanks only the displayed value texts; the code fields, data formats and input and
			// output types keep their values.
			Label_ValueU03 = "";
			Label_ValueU04 = "";
			Label_ValueU05 = "";
			Label_ValueOutput = "";
			Label_ValueTC = "";
		}

		/// <summary>
		/// 子コントロールのマウス押下
		/// </summary>
		private void children_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 値保持コントロール(Label_U02 and Label_U03)で誰がマウス押下イベントを拾ったかを保持するために使用する
			if(sender is System.Windows.Forms.Label)
			{
				// Tag records where the press came from: U02 or U03 for their name and value
				// labels, SO01 for both output labels, null for labels without a Tag such as the
				// title, and an empty string for the panel and pictures. It is set before
				// OnMouseDown so handlers on this control see the new value; the event arguments
				// pass unchanged, so coordinates stay relative to the child.
				this.Tag = ((System.Windows.Forms.Label)sender).Tag;
			}
			else
			{
				this.Tag = "";
			}

			// マウスのDownを上位へ伝播させる
			this.OnMouseDown(e);
		}

		/// <summary>
		/// 子コントロールのマウスアップ
		/// </summary>
		private void children_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// マウスのUpを上位へ伝播させる
			this.OnMouseUp(e);
		}

		/// <summary>
		/// 子コントロールのマウス移動
		/// </summary>
		private void children_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// マウスのMoveを上位へ伝播させる
			this.OnMouseMove(e);
		}

		/// <summary>
		/// Ctrlキーを押下しながらクリックしたときの処理
		/// </summary>
		private void CustomizedLogicStep_Click(object sender, System.EventArgs e)
		{
			// Ctrlキー押下時
			if( (ModifierKeys & Keys.Control) == Keys.Control)
			{
				// 複数選択実行
				if(this.MultiSelected != null)
				{
					// ModifierKeys reads the keyboard state at click time, so a click on this
					// control or any child with Ctrl held raises MultiSelected, while a plain
					// click raises nothing here.
					this.MultiSelected(this, e);
				}
			}
		}

		/// <summary>
		/// キー入力前イベントハンドラ
		/// </summary>
		private void CustomizedLogicStep_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			// TenKeyKeyDown
			if(e.KeyCode == Keys.Up ||
				e.KeyCode == Keys.Left ||
				e.KeyCode == Keys.Down ||
				e.KeyCode == Keys.Right)
			{
				// Marking arrow keys as input keys makes WinForms deliver them as KeyDown instead
				// of using them to move focus. TenKeyDown receives the original preview arguments,
				// and since this handler sits on the control and its three buttons, arrows work
				// whichever of them has focus.
				e.IsInputKey = true;

				if(this.TenKeyDown != null)
				{
					this.TenKeyDown(this, e);
				}
			}
		}

		/// <summary>
		/// フォーカス取得時
		/// </summary>
		private void CustomizedLogicStep_Enter(object sender, System.EventArgs e)
		{
			// 状態を設定する
			IsActive = true;
		}

		/// <summary>
		/// フォーカス喪失時
		/// </summary>
		private void CustomizedLogicStep_Leave(object sender, System.EventArgs e)
		{
			// 状態を設定する
			IsActive = false;
		}

		/// <summary>
		/// コントロールの解放
		/// </summary>
		private void CustomizedLogicStep_Disposed(object sender, System.EventArgs e)
		{
			// イメージオブジェクトの解放
			this.LogicPicture_Left = null;
			// Assigning null goes through the picture setters, which dispose whatever images are
			// still held and clear the three boxes.
			this.LogicPicture_Middle = null;
			this.LogicPicture_Right = null;
		}

		/// <summary>
		/// 末尾の(D)/(A)表示を取り除いたテキストを返す
		/// </summary>
		private static string RemoveTypeSuffix(string text)
		{
			if(text != null && (text.EndsWith("(D)") || text.EndsWith("(A)")))
			{
				return text.Substring(0, text.Length - 3);
			}
			return text;
		}
		#endregion
	}
}
