/*
 * Adds a model list to a setting item. The Kisyu element's children are read into that list, every
 * other tag goes to the base item, and IsTargetKisyu answers from the list whether a given model
 * is covered.
 */
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// 機種設定情報付きクラス
    /// </summary>
    public class CustomizableLogicSettingKisyuItem : CustomizableLogicSettingItem
    {
        /// <summary>
        /// 機種設定情報
        /// </summary>
        private CustomizableLogicKisyuSettingList m_kisyuList = new CustomizableLogicKisyuSettingList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicSettingKisyuItem()
        {
        }

        /// <summary>
        /// 引数で渡された機種が機種設定情報に設定されているかどうかを判定する
        /// </summary>
        /// <param name="kisyuInfo">機種情報</param>
        /// <returns>引数で渡された機種が機種設定情報に設定されているかどうか</returns>
        public bool IsTargetKisyu(CustomizableLogicKisyuInfo kisyuInfo)
        {
            // The answer comes entirely from the list filled while the Kisyu element was read.
            return this.m_kisyuList.IsTargetKisyu(kisyuInfo);
        }

        /// <summary>
        /// xml要素を読み込む
        /// </summary>
        /// <param name="xmlReader">XmlReader</param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            string strTag = xmlReader.Name;
            switch (strTag)
            {
                case "Kisyu":
                    // The whole Kisyu element is handed to the list, which reads its children.
                    this.m_kisyuList.ReadXmlChildren(xmlReader);
                    break;
                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
    }
}
