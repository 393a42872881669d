/*
 * Holds one group read from an input/output definition XML file: its name and its list of items.
 * The file type given to the constructor decides whether item elements are named Output or Input.
 * Reading handles each element by name, passing item elements to the item list and anything
 * unrecognized to the base class. Once loaded, the items can be added to a lookup dictionary by
 * number or counted for a given Kisyu.
 */
using System.Xml;
using ALRIRIO;

namespace ALRIRIO
{
    /// <summary>
    ///  要素定義ファイルのブロック情報のクラス
    /// </summary>
    public class CustomizableLogicInOutGroupSetting : CustomizableLogicSettingItem
    {
        public const string XML_TAG_GROUP = "Group";
        private const string XML_TAG_GROUPNAME = "GroupName";

        private CustomizableLogicInOutSetting.FileTypes m_eFileType;
        private string m_strGroupName = string.Empty;
        private CustomizableLogicInOutItemSettingList m_itemList = new CustomizableLogicInOutItemSettingList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicInOutGroupSetting(CustomizableLogicInOutSetting.FileTypes eFileType)
        {
            m_eFileType = eFileType;
        }

        /// <summary>
        /// グループ名を取得します
        /// </summary>
        public string GroupName
        {
            get { return m_strGroupName; }
        }

        /// <summary>
        /// 子要素のタグ名を取得します
        /// </summary>
        private string ChildXmlTag
        {
            get
            {
                // Only OutputFunction reads Output elements; every other file type reads Input
                // elements.
                return (m_eFileType == CustomizableLogicInOutSetting.FileTypes.OutputFunction) ? "Output" : "Input";
            }
        }

        /// <summary>
        /// 一覧リストを取得します
        /// </summary>
        public CustomizableLogicInOutItemSettingList ItemList
        {
            get { return m_itemList; }
        }

        /// <summary>
        /// Xml要素を読み込みます
        /// </summary>
        /// <param name="xmlReader"></param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
                case XML_TAG_GROUPNAME:
                    // ReadElementString consumes the whole element and returns its text, so a
                    // second GroupName element replaces the first.
                    m_strGroupName = xmlReader.ReadElementString();
                    break;
                default:
                    if (xmlReader.Name == ChildXmlTag)
                    {
                        m_itemList.ReadXmlChildren(xmlReader);
                    }
                    else
                    {
                        base.ReadXmlElement(xmlReader);
                    }
                    break;
            }
        }

        /// <summary>
        /// 一覧リストから検索用の辞書リストを作成します
        /// </summary>
        /// <param name="dictionary"></param>
        public void CreateDictionary(ref CustomizableLogicInOutItemSettingDictionary dictionary)
        {
            // リスト内の通番、反転通番を辞書リストに登録する
            foreach (CustomizableLogicInOutItemSetting item in m_itemList)
            {
                // Each item is keyed by No, and items with HasOpenClose also by InverseNo, so both
                // numbers lead to the same item; when a key is already present, the later item is
                // assigned to it.
                dictionary[item.No] = item;
                if (item.HasOpenClose)
                {
                    dictionary[item.InverseNo] = item;
                }
            }
        }

        /// <summary>
        /// 対象の機種の項目数を取得します
        /// </summary>
        /// <param name="kisyuInfo">機種情報</param>
        public int GetTargetKisyuItemCount(CustomizableLogicKisyuInfo kisyuInfo)
        {
            // An empty list, or one with no items for this Kisyu, gives 0.
            int iTargetItemCount = 0;

            foreach (CustomizableLogicInOutItemSetting item in m_itemList)
            {
                if (item.IsTargetKisyu(kisyuInfo))
                {
                    ++iTargetItemCount;
                }
            }

            return iTargetItemCount;
        }
    }
}
