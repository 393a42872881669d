/*
 * Holds one input or output choice read from XML: a positive-logic No, an optional negative-logic
 * InverseNo, a display name and a signal type. The text members build menu and selected-signal
 * strings from these fields with resource format strings, choosing No or InverseNo by a
 * normal-open flag. ReadXmlElement fills the fields by element name and passes unknown names to
 * the base class. CreateNone builds the "none" entry directly, without XML. Every string field
 * stays empty until its element is read.
 */
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// ステップ機能内入出力メニュー項目クラス
    /// ステップ機能内入出力情報管理クラスに含まれ
    /// NoとNameの２要素を持つクラス
    /// xmlファイルから読み込んで生成される
    /// </summary>
    public class CustomizableLogicInOutItemSetting : CustomizableLogicSettingKisyuItem
    {
        /// <summary>
        /// なしのNo
        /// </summary>
        public const string INPUT_NO_NONE = "0100";
        /// <summary>
        /// なしのNo
        /// </summary>
        public const string OUTPUT_NO_NONE = "0100";

        /// <summary>
        /// 入力選択肢のXML要素タグ
        /// </summary>
        public const string XML_TAG_INPUT = "Input";

        /// <summary>
        /// 出力選択肢のXML要素タグ
        /// </summary>
        public const string XML_TAG_OUTPUT = "Output";

        /// <summary>
        /// Child element names matched in ReadXmlElement; any other name goes to the base class.
        /// </summary>
        private const string XML_TAG_NO = "No";
        private const string XML_TAG_INVERSE_NO = "InverseNo";
        private const string XML_TAG_NAME = "Name";
        private const string XML_TAG_FUNCTION_TYPE = "FunctionType";

        private string m_strNo = string.Empty;
        /// <summary>
        /// Stays empty unless an InverseNo element is read; HasOpenClose and every normal-close
        /// text depend on it.
        /// </summary>
        private string m_strInverseNo = string.Empty;
        private string m_strName = string.Empty;
        /// <summary>
        /// Keeps the enum's default value until a FunctionType element is read and converted.
        /// </summary>
        private CustomizableLogicDef.SignalTypes m_eFunctionType;

        #region プロパティ

        /// <summary>
        /// No（正論理）を取得する。
        /// </summary>
        public string No
        {
            get { return m_strNo; }
        }

        /// <summary>
        /// No（負論理）を取得する。
        /// </summary>
        public string InverseNo
        {
            get { return m_strInverseNo; }
        }



        /// <summary>
        /// 名称を取得する。
        /// </summary>
        public string Name
        {
            get { return m_strName; }
        }

        /// <summary>
        /// ファンクションタイプを取得する。
        /// </summary>
        public CustomizableLogicDef.SignalTypes FunctionType
        {
            get { return m_eFunctionType; }
        }

        /// <summary>
        /// 負論理情報を保持しているかを取得する。
        /// </summary>
        public bool HasOpenClose
        {
            // True only when an InverseNo element supplied a non-empty value.
            get { return !(string.IsNullOrEmpty(m_strInverseNo)); }
        }

        /// <summary>
        /// メニュー項目表示文字列を取得する。
        /// </summary>
        public string MenuItemText
        {
            get { return string.Format(CustomizableLogicResources.Menu_Format, m_strNo, m_strName); }
        }

        /// <summary>
        /// メニュー項目表示文字列（常開）を取得する。
        /// </summary>
        public string MenuItemNormalOpenText
        {
            get { return string.Format(CustomizableLogicResources.Menu_Format, m_strNo, CustomizableLogicResources.Menu_Normal_Open); }
        }

        /// <summary>
        /// メニュー項目表示文字列（常閉）を取得する。
        /// </summary>
        public string MenuItemNormalCloseText
        {
            // When no InverseNo was read, the format receives an empty number next to the close
            // label.
            get { return string.Format(CustomizableLogicResources.Menu_Format, m_strInverseNo, CustomizableLogicResources.Menu_Normal_Close); }
        }

        /// <summary>
        /// 選択信号リストに表示する文字列（常開）を取得する。
        /// </summary>
        public string SelectedSignalNormalOpenText
        {
            // Produces the same text as MenuItemText.
            get { return string.Format(CustomizableLogicResources.Menu_Format, m_strNo, m_strName); }
        }

        /// <summary>
        /// 選択信号リストに表示する文字列（常閉）を取得する。
        /// </summary>
        public string SelectedSignalNormalCloseText
        {
            get { return string.Format(CustomizableLogicResources.Menu_Format, m_strInverseNo, m_strName); }
        }

        /// <summary>
        /// No（常開/常閉）取得する。
        /// </summary>
        /// <param name="bNormalOpen">常開ならtrue、常閉ならfalse</param>
        /// <returns>No（常開/常閉）</returns>
        public string GetNo(bool bNormalOpen)
        {
            // Example: with No "A" and InverseNo "B", true gives "A" and false gives "B"; if no
            // InverseNo was read, false gives an empty string.
            return ((bNormalOpen) ? m_strNo : m_strInverseNo);
        }

        /// <summary>
        /// 常開/常閉文字列取得する。
        /// </summary>
        /// <param name="bNormalOpen">常開ならtrue、常閉ならfalse</param>
        /// <returns>常開/常閉文字列</returns>
        public string GetOpenCloseText(bool bNormalOpen)
        {
            return ((bNormalOpen) ? CustomizableLogicResources.Menu_Normal_Open : CustomizableLogicResources.Menu_Normal_Close);
        }

        /// <summary>
        /// 選択信号リストに表示する文字列取得する。
        /// </summary>
        /// <param name="bNormalOpen">常開ならtrue、常閉ならfalse</param>
        /// <returns>リストに表示する文字列文字列</returns>
        public string GetSelectedSignalText(bool bNormalOpen)
        {
            string strRetVal = string.Empty;
            // With an inverse number, the three-argument format adds the open or close label after
            // the name. Without one, Menu_Format is used, so a false flag yields an empty number
            // beside the name.
            if (HasOpenClose)
            {
                strRetVal = string.Format(CustomizableLogicResources.SelectedSignal_OpenClose_Format, GetNo(bNormalOpen), m_strName, GetOpenCloseText(bNormalOpen));
            }
            else
            {
                strRetVal = string.Format(CustomizableLogicResources.Menu_Format, GetNo(bNormalOpen), m_strName);
            }
            return strRetVal;
        }

        /// <summary>
        /// 選択信号リストに表示する文字列取得する。
        /// </summary>
        /// <param name="bNormalOpen">常開ならtrue、常閉ならfalse</param>
        /// <returns>リストに表示する文字列文字列</returns>
        public string GetSignalNameText(bool bNormalOpen)
        {
            // Normal-open returns the bare name; normal-close wraps the name in
            // SignalName_NormalClose_Format.
            return ((bNormalOpen) ? m_strName : string.Format(CustomizableLogicResources.SignalName_NormalClose_Format, m_strName));
        }
        #endregion

        /// <summary>
        /// なし項目のインスタンスを生成する。
        /// </summary>
        /// <param name="eFileType">入力or出力</param>
        /// <returns></returns>
        public static CustomizableLogicInOutItemSetting CreateNone(CustomizableLogicInOutSetting.FileTypes eFileType)
        {
            // The object initializer can set private fields because it runs inside the class.
            // OutputFunction takes OUTPUT_NO_NONE and any other file type takes INPUT_NO_NONE. The
            // empty InverseNo makes HasOpenClose false for this entry.
            return new CustomizableLogicInOutItemSetting()
            {
                m_strNo = (eFileType == CustomizableLogicInOutSetting.FileTypes.OutputFunction) ? OUTPUT_NO_NONE : INPUT_NO_NONE,
                m_strInverseNo = string.Empty,
                m_strName = CustomizableLogicResources.Menu_None_Name,
                m_eFunctionType = CustomizableLogicDef.SignalTypes.None
            };
        }

        /// <summary>
        /// 機能ブロック入出力番号文字列を取得する。
        /// </summary>
        /// <param name="eFileType">入力or出力</param>
        /// <param name="nInOutNo">機能ブロック入出力番号</param>
        /// <returns>機能ブロック入出力番号文字列</returns>
        public static string GetFbInOutString(CustomizableLogicInOutSetting.FileTypes eFileType, int nInOutNo)
        {
            // Only OutputFunction selects the output format; every other file type gets the input
            // format, with nInOutNo as the single argument.
            return ((eFileType == CustomizableLogicInOutSetting.FileTypes.OutputFunction) ? string.Format(CustomizableLogicResources.Menu_FunctionBlockOutput_Format, nInOutNo) : string.Format(CustomizableLogicResources.Menu_FunctionBlockInput_Format, nInOutNo));
        }

        /// <summary>
        /// 機能ブロック入出力番号文字列を取得する。
        /// </summary>
        /// <param name="eFileType">入力or出力</param>
        /// <param name="nInOutNo">機能ブロック入出力番号</param>
        /// <returns>機能ブロック入出力番号文字列</returns>
        public static string GetFbInOutShortString(CustomizableLogicInOutSetting.FileTypes eFileType, int nInOutNo)
        {
            // Same choice as GetFbInOutString, but with the shorter Menu_Output and Menu_Input
            // formats.
            return ((eFileType == CustomizableLogicInOutSetting.FileTypes.OutputFunction) ? string.Format(CustomizableLogicResources.Menu_Output_Format, nInOutNo) : string.Format(CustomizableLogicResources.Menu_Input_Format, nInOutNo));
        }

        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // Each case consumes its element with ReadElementString, which moves the reader past
            // it; names not listed here are left to the base class.
            switch (xmlReader.Name)
            {
                case XML_TAG_NO:
                    m_strNo = xmlReader.ReadElementString();
                    break;
                case XML_TAG_INVERSE_NO:
                    m_strInverseNo = xmlReader.ReadElementString();
                    break;
                case XML_TAG_NAME:
                    m_strName = xmlReader.ReadElementString();
                    break;
                case XML_TAG_FUNCTION_TYPE:
                    // The element text is converted to a signal type by ToSignalType rather than
                    // stored as a string.
                    m_eFunctionType = CustomizableLogicFunc.ToSignalType(xmlReader.ReadElementString());
                    break;
                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
    }
}
