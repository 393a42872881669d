/*
 * Base for the function code a symbol refers to, stored as one string, with an XML round trip.
 * WriteXmlElement writes the code as a Code element. ReadXml walks the elements through
 * XmlLoopReader and lets ReadXmlElement pick out Code. Subclasses can override IsEnabled, the
 * element writer and the element reader to handle tags of their own.
 */
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック シンボル用 機能コード
    /// </summary>
    public abstract class CustomizableLogicSymbolFunctionCode
    {
        /// <summary>
        /// XMLタグ
        /// </summary>
        private const string XML_TAG_CODE = "Code";

        /// <summary>
        /// シンボルの機能コードが有効かどうか
        /// </summary>
        public virtual bool IsEnabled
        {
            get
            {
                // A null or empty code means the symbol has no function code; the field starts
                // empty, so a new instance reports false.
                return ( false == string.IsNullOrEmpty( m_strCode ) );
            }
        }

        /// <summary>
        /// コード
        /// </summary>
        public string Code
        {
            get
            {
                return m_strCode;
            }
            set
            {
                m_strCode = value;
            }
        }

        /// <summary>
        /// XML要素の書込み
        /// </summary>
        /// <param name="xmlWriter">XMLライター</param>
        public virtual void WriteXmlElement( XmlWriter xmlWriter )
        {
            // The code is written even when it is empty, so a saved empty code reads back as
            // empty.
            xmlWriter.WriteElementString( XML_TAG_CODE, m_strCode );
        }

        /// <summary>
        /// XMLの読込み
        /// </summary>
        /// <param name="xmlReader">xmlリーダー</param>
        public void ReadXml( XmlReader xmlReader )
        {
            // Each element met by the loop is passed to ReadXmlElement, so subclass overrides
            // receive the same callback.
            XmlLoopReader.ReadXmlElement( xmlReader, ReadXmlElement );
        }

        /// <summary>
        /// XML要素の読込み
        /// </summary>
        /// <param name="xmlReader">機能コードの設定XMLリーダー</param>
        protected virtual void ReadXmlElement( XmlReader xmlReader )
        {
            switch( xmlReader.Name )
            {
                case XML_TAG_CODE:
                    // ReadElementString consumes the whole element, so the reader ends up past it.
                    m_strCode = xmlReader.ReadElementString();
                    break;
                // Unknown tags are skipped, so files with extra elements still load.
                default:
                    break;
            }
        }

        #region メンバ変数

        /// <summary>
        /// 機能コード
        /// </summary>
        protected string m_strCode = string.Empty;
        #endregion
    }
}
