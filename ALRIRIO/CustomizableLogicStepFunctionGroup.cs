/*
 * A group of step function blocks read from XML, holding a grouping flag, a group name and a block
 * list. Block elements are handed to the list's ReadXmlChildren, and other unknown names go to the
 * base class. CreateDictionary walks the blocks in list order, and each block adds its entries to
 * one dictionary owned by the caller.
 */
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// ステップ機能ブロックグループ情報クラス
    /// xmlファイルから読み込んで生成される
    /// </summary>
    public class CustomizableLogicStepFunctionGroup : CustomizableLogicSettingItem
    {
        /// <summary>
        /// ステップ機能ブロックグループ情報のXML要素タグ
        /// </summary>
        public const string XML_TAG_GROUP = "Group";

        private const string XML_TAG_GROUPING = "Grouping";
        private const string XML_TAG_GROUPNAME = "GroupName";

        /// <summary>
        /// Defaults hold until the matching elements are read: no grouping, empty name, empty list.
        /// </summary>
        private bool m_bGrouping = false;
        private string m_strGroupName = string.Empty;
        private CustomizableLogicStepFunctionBlockList m_blockList = new CustomizableLogicStepFunctionBlockList();

        #region プロパティ

        /// <summary>
        /// グルーピングの設定を取得する。
        /// </summary>
        public bool Grouping
        {
            get { return m_bGrouping; }
        }
        /// <summary>
        /// グループ名を取得する。
        /// </summary>
        public string GroupName
        {
            get { return m_strGroupName; }
        }

        /// <summary>
        /// ブロックのリストを取得する。
        /// </summary>
        public CustomizableLogicStepFunctionBlockList BlockList
        {
            get { return m_blockList; }
        }

        #endregion

        /// <summary>
        /// 名前をキー、ブロックをバリューとする辞書オブジェクトを作成
        /// </summary>
        public void CreateDictionary(
            ref CustomizableLogicStepFunctionChildBlockDictionary dictionary
            )
        {
            // The same dictionary is passed by ref to each block in turn, so entries from all
            // blocks collect in it.
            foreach (CustomizableLogicStepFunctionBlock cBlkData in m_blockList)
            {
                cBlkData.CreateDictionary(ref dictionary);
            }
        }


        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
                case XML_TAG_GROUPING:
                    // The text is converted by toBool, with false passed as the fallback value.
                    m_bGrouping = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;
                case XML_TAG_GROUPNAME:
                    m_strGroupName = xmlReader.ReadElementString();
                    break;
                // Block elements are read by the block list itself rather than field by field
                // here.
                case "Block":
                    m_blockList.ReadXmlChildren(xmlReader);
                    break;
                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
    }
}
