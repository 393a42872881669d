using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// @file
    /// @brief デジタルオペレータロジック作成支援ツール設定ファイル書き込みファンクションコードクラスです。
    ///
    /// デジタルオペレータロジック作成支援ツール設定ファイル内のファンクションコードの
    /// 書き込み定義を表すクラスです。
    /// </summary>
    public class CustomizableLogicSymbolWriteFunctionCode : CustomizableLogicSymbolFunctionCode
    {
        /// <summary>
        /// 書き込みファンクションコードのタグ
        /// </summary>
        public const string XML_TAG_WRITE_FUNCTION_CODE = "WriteFunctionCode";

        /// <summary>
        /// 値のタグ
        /// </summary>
        private const string XML_TAG_VALUE = "Value";

        private ushort m_usValue;

        /// <summary>
        /// 書き込むファンクションコードに設定する値を取得・設定します。
        /// </summary>
        public ushort Value
        {
            get { return m_usValue; }
            set { m_usValue = value; }
        }

        /// <summary>
        /// XML の記述を出力します。
        /// </summary>
        /// <param name="xmlWriter">
        /// 出力先 XML ライター
        /// </param>
        public override void WriteXmlElement(XmlWriter xmlWriter)
        {
            base.WriteXmlElement(xmlWriter);

            xmlWriter.WriteElementString(XML_TAG_VALUE, m_usValue.ToString());
        }

        public override string ToString()
        {
            return string.Format("Code: {0} / Value: 0x{1:X4}", m_strCode, m_usValue);
        }

        /// <summary>
        /// XML 要素を読み込みます。
        /// </summary>
        /// <param name="xmlReader">
        /// 読み込む対象の XML リーダー
        /// </param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
                case XML_TAG_VALUE:
                    this.m_usValue = ConversionFunc.parse<ushort>(xmlReader.ReadElementString(), 0);
                    break;

                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
    }
}
