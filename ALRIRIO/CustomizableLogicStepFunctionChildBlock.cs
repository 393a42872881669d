/*
 * Describes one inner function block controlled by a step function, loaded from a ChildBlock XML
 * element. ReadXmlElement stores the block's own tags and passes the rest first to the U04
 * parameter, then to U05, then to the model-aware base item. After reading, OnReadXmlFinished
 * builds the block image from a left and a right picture file found relative to the application's
 * startup folder. The properties derive the terminal counts, tooltip and input types from these
 * fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    /// <summary>
    /// ステップ機能で制御する内部FBの情報
    /// </summary>
    public class CustomizableLogicStepFunctionChildBlock : CustomizableLogicSettingKisyuItem
    {
        #region 定数
        public const string XML_TAG_CHILD_BLOCK = "ChildBlock";
        /// <summary>
        /// Prefixes for the two parameter objects, producing tags such as U04Name and
        /// U05UpperLimit.
        /// </summary>
        private const string PARAMETER_U04 = "U04";
        private const string PARAMETER_U05 = "U05";
        // 内部FBのパラメータ
        private const string XML_TAG_NO = "No";
        private const string XML_TAG_NAME = "Name";
        private const string XML_TAG_COMMENT = "Comment";
        private const string XML_TAG_LEFT_PICS = "LeftPics";
        private const string XML_TAG_RIGHT_PICS = "RightPics";
        private const string XML_TAG_U02_INPUT_TYPE = "U02InputType";
        private const string XML_TAG_U03_INPUT_TYPE = "U03InputType";
        private const string XML_TAG_OUTPUT_TYPE = "OutputType";
        private const string XML_TAG_TIMER_COUNT = "TimerCount";
        private const string XML_TAG_CUSTOM_PROPERTY_TYPE = "CustomPropertyType";
        private const string XML_TAG_WRITE_U02_TO_U03 = "WriteU02ToU03";
        #endregion

        /// <summary>
        /// Read from CustomPropertyType as an integer; 0, which is also the default, means Normal.
        /// </summary>
        public enum CustomPropertyTypes
        {
            Normal = 0,
            Conversion,
            FunctionCodeRead,
            FunctionCodeWrite,
            FunctionCodeSwitch,
            PidDancerOutputGainFrequency
        }

        #region フィールド

        private string m_strNo = string.Empty;
        private string m_strName = string.Empty;
        private string m_strComment = string.Empty;
        private string m_strLeftPics = string.Empty;
        private string m_strRightPics = string.Empty;
        private CustomizableLogicStepFunctionParameter m_u04 = new CustomizableLogicStepFunctionParameter(PARAMETER_U04);
        private CustomizableLogicStepFunctionParameter m_u05 = new CustomizableLogicStepFunctionParameter(PARAMETER_U05);
        /// <summary>
        /// None marks a terminal that does not exist; InputCount and OutputCount skip it.
        /// </summary>
        private CustomizableLogicDef.SignalTypes m_eU02InputType = CustomizableLogicDef.SignalTypes.None;
        private CustomizableLogicDef.SignalTypes m_eU03InputType = CustomizableLogicDef.SignalTypes.None;
        private CustomizableLogicDef.SignalTypes m_eOutputType = CustomizableLogicDef.SignalTypes.None;
        private bool m_bTimerCount = false;
        private CustomPropertyTypes m_eCustomPropertyType = CustomPropertyTypes.Normal;
        /// <summary>
        /// Stays null until OnReadXmlFinished runs.
        /// </summary>
        private Image m_image = null;
        private bool m_bWriteU02ToU03 = false;
        #endregion

        #region プロパティ
        /// <summary>
        /// No and Name are taken straight from the XML; Name is also the tooltip fallback.
        /// </summary>
        public string No { get { return this.m_strNo; } }
        public string Name { get { return this.m_strName; } }
        /// <summary>
        /// 左向き矢印の画像へのフルパス
        /// </summary>
        public string LeftPicsFullPath { get { return Path.Combine(Application.StartupPath, this.m_strLeftPics); } }
        /// <summary>
        /// 右向き矢印の画像へのフルパス
        /// </summary>
        public string RightPicsFullPath { get { return Path.Combine(Application.StartupPath, this.m_strRightPics); } }
        /// <summary>
        /// U02入力の種類
        /// </summary>
        public CustomizableLogicDef.SignalTypes U02InputType { get { return this.m_eU02InputType; } }
        /// <summary>
        /// U03入力の種類
        /// </summary>
        public CustomizableLogicDef.SignalTypes U03InputType { get { return this.m_eU03InputType; } }
        /// <summary>
        /// U04のパラメータ
        /// </summary>
        public CustomizableLogicStepFunctionParameter U04 { get { return this.m_u04; } }
        /// <summary>
        /// U05のパラメータ
        /// </summary>
        public CustomizableLogicStepFunctionParameter U05 { get { return this.m_u05; } }
        /// <summary>
        /// 出力の種類
        /// </summary>
        public CustomizableLogicDef.SignalTypes OutputType { get { return this.m_eOutputType; } }
        /// <summary>
        /// 作成するPRGに定周期設定を含むかどうか
        /// </summary>
        public bool TimerCount { get { return this.m_bTimerCount; } }
        /// <summary>
        /// 画像
        /// </summary>
        public Image Image { get { return m_image; } }
        /// <summary>
        /// 入力端子数
        /// </summary>
        public int InputCount
        {
            get
            {
                // Counts only real inputs: U02 set to a signal type with U03 at None gives 1, and
                // both at None gives 0.
                int nCnt = 0;
                // 入力無しは数えない
                if (this.m_eU02InputType != CustomizableLogicDef.SignalTypes.None) nCnt++;
                if (this.m_eU03InputType != CustomizableLogicDef.SignalTypes.None) nCnt++; 
                return nCnt;
            }
        }
        /// <summary>
        /// 出力端子数
        /// </summary>
        public int OutputCount
        {
            get
            {
                // The result is at most 1: one output terminal unless OutputType is None.
                int nCnt = 0;
                // 出力無しは数えない
                if (this.m_eOutputType != CustomizableLogicDef.SignalTypes.None) nCnt++;
                return nCnt;
            }
        }
        /// <summary>
        /// ツールチップテキスト
        /// </summary>
        public string ToolTipText
        {
            get
            {
                // The comment is preferred; the name is used only when the comment is empty or
                // missing.
                if (string.IsNullOrEmpty(this.m_strComment)) return this.m_strName;
                return this.m_strComment;
            }
        }
        /// <summary>
        /// カスタムプロパティの種類
        /// </summary>
        public CustomPropertyTypes CustomPropertyType
        {
            get { return this.m_eCustomPropertyType; }
        }
        /// <summary>
        /// U02入力をU03に出力するかどうか
        /// </summary>
        public bool WriteU02ToU03
        {
            get { return this.m_bWriteU02ToU03; }
        }
        #endregion

        #region 関数（公開）

        /// <summary>
        /// 入力タイプ取得
        /// </summary>
        /// <param name="nConnectIndex">接続されている入力制御ブロック端子の順番(0 or 1)</param>
        /// <returns>入力タイプ</returns>
        public CustomizableLogicDef.SignalTypes GetInputType(int nConnectIndex)
        {
            // Only the X2 and X3 values of StepFunctionCtrlBlkInOutTypes map to U02 and U03; any
            // other index returns None.
            CustomizableLogicDef.SignalTypes eType = CustomizableLogicDef.SignalTypes.None;
            switch (nConnectIndex)
            {
                case (int)CustomizableLogicDef.StepFunctionCtrlBlkInOutTypes.X2: eType = this.m_eU02InputType; break;
                case (int)CustomizableLogicDef.StepFunctionCtrlBlkInOutTypes.X3: eType = this.m_eU03InputType; break;
            }
            return eType;
        }
        /// <summary>
        /// Matches the block's own tags first; fields absent from the XML keep their initial
        /// values.
        /// </summary>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // XML要素を解釈する
            string strTag = xmlReader.Name;

            switch(strTag)
            {
                case XML_TAG_NO:
                    this.m_strNo = xmlReader.ReadElementString();
                    break;
                case XML_TAG_NAME:
                    this.m_strName = xmlReader.ReadElementString();
                    break;
                case XML_TAG_COMMENT:
                    this.m_strComment = xmlReader.ReadElementString();
                    break;
                case XML_TAG_LEFT_PICS:
                    this.m_strLeftPics = xmlReader.ReadElementString();
                    break;
                case XML_TAG_RIGHT_PICS:
                    this.m_strRightPics = xmlReader.ReadElementString();
                    break;
                case XML_TAG_U02_INPUT_TYPE:
                    // The signal type text is converted by CustomizableLogicFunc.ToSignalType.
                    this.m_eU02InputType = CustomizableLogicFunc.ToSignalType(xmlReader.ReadElementString());
                    break;
                case XML_TAG_U03_INPUT_TYPE:
                    this.m_eU03InputType = CustomizableLogicFunc.ToSignalType(xmlReader.ReadElementString());
                    break;
                case XML_TAG_OUTPUT_TYPE:
                    this.m_eOutputType = CustomizableLogicFunc.ToSignalType(xmlReader.ReadElementString());
                    break;
                case XML_TAG_TIMER_COUNT:
                    this.m_bTimerCount = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;
                case XML_TAG_CUSTOM_PROPERTY_TYPE:
                    // An unparsable value falls back to 0, which is Normal; an integer outside the
                    // enum is still cast and matches none of its names.
                    this.m_eCustomPropertyType = (CustomPropertyTypes)ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
                    break;
                case XML_TAG_WRITE_U02_TO_U03:
                    this.m_bWriteU02ToU03 = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;
                default:
                    // Order matters here. An unmatched tag is offered to U04, then to U05, and
                    // reaches the base class only when neither claims it; each returns false
                    // without reading, so a U04 or U05 tag never reaches the base.
                    if (m_u04.ReadXmlElement(xmlReader)) break;
                    if (m_u05.ReadXmlElement(xmlReader)) break;
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
        #endregion

        #region 関数（オーバーライド）

        /// <summary>
        /// XMLテキストの解析が完了したときに呼ばれる
        /// </summary>
        protected override void OnReadXmlFinished()
        {
            try
            {
                // Cleared first so that, if creating the bitmap fails, the image is null rather
                // than a previous one.
                m_image = null;
                // A blank 100 by 60 canvas, which remains the image when neither picture file
                // exists.
                m_image = new Bitmap(100, 60);
                // 左右両方のファイルが見つかれば、画像を合成する
                if (File.Exists(this.LeftPicsFullPath) && File.Exists(this.RightPicsFullPath))
                {
                    // The two pictures are drawn side by side, the left one at x 0 and the right
                    // one starting halfway across the 100-pixel width, at x 50.
                    using (Graphics g = Graphics.FromImage(m_image))
                    {
                        using (Image imgLeft = Image.FromFile(this.LeftPicsFullPath))
                        {
                            g.DrawImage(imgLeft, Point.Empty);
                        }
                        using (Image imgRight = Image.FromFile(this.RightPicsFullPath))
                        {
                            g.DrawImage(imgRight, new Point(50, 0));
                        }
                    }
                    return;
                }
                // 片方のファイルのみ見つかれば、その画像を使用する
                if (File.Exists(this.LeftPicsFullPath))
                {
                    // With only one file present, that picture replaces the canvas at its own
                    // size; when both are missing, the canvas stays.
                    Image imgCanvas = m_image;
                    m_image = Image.FromFile(this.LeftPicsFullPath);
                    imgCanvas.Dispose();
                }
                else if (File.Exists(this.RightPicsFullPath))
                {
                    Image imgCanvas = m_image;
                    m_image = Image.FromFile(this.RightPicsFullPath);
                    imgCanvas.Dispose();
                }
            }
            catch (Exception)
            {
                //処理無し(見つからないファイルは読み込まない)
            }
        }

        #endregion
    }
}
