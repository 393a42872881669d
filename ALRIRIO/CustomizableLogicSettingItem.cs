/*
 * Base for items read from XML. ReadXml hands the overridable ReadXmlElement to XmlLoopReader for
 * the child elements, then calls OnReadXmlFinished once, so subclasses can finish their setup
 * after all children are read.
 */
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジック設定情報（XML）の各項目を表すクラス
    /// </summary>
    public abstract class CustomizableLogicSettingItem
    {
        public virtual void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // 子要素を順に読み込む
            XmlLoopReader.ReadXmlElement(xmlReader, ReadXmlElement);

            OnReadXmlFinished();
        }

        protected virtual void ReadXmlElement(System.Xml.XmlReader xmlReader)
        {
        }

        protected virtual void OnReadXmlFinished()
        {
        }
    }
}
