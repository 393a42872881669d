/*
 * Holds one step-function block read from XML: a grouping flag, a block name and a list of child
 * blocks. ReadXmlElement is handed one element at a time, stores the three known elements in
 * fields, and passes every other element to the base class. The tool box reads ChildBlockList to
 * build one item per child, and CreateDictionary indexes the same children by their No so they can
 * be looked up from outside.
 */
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// ステップファンクションブロックを制御するクラスです
    /// </summary>
    public class CustomizableLogicStepFunctionBlock : CustomizableLogicSettingItem
    {
        #region 定数
        /// <summary>
        /// ブロック
        /// </summary>
        public const string XML_TAG_BLOCK = "Block";

        /// <summary>
        /// ブロックのグループ化
        /// </summary>
        private const string XML_TAG_BLOCK_GROUPING = "BlockGrouping";

        /// <summary>
        /// ブロック名
        /// </summary>
        private const string XML_TAG_BLOCK_NAME = "BlockName";
        #endregion


        #region メンバ変数
        /// <summary>
        /// グループ化を行うかを保持する
        /// </summary>
        private bool m_bBlockGrouping = false;

        /// <summary>
        /// ブロック名称
        /// </summary>
        private string m_strBlockName = string.Empty;

        /// <summary>
        /// 子ブロック情報
        /// </summary>
        private CustomizableLogicStepFunctionChildBlockList m_childBlockList = new CustomizableLogicStepFunctionChildBlockList();
        #endregion


        #region プロパティ
        /// <summary>
        /// グループ化を行うかを取得します
        /// </summary>
        public bool BlockGrouping
        {
            get { return m_bBlockGrouping; }
        }

        /// <summary>
        /// ブロック名称を取得します
        /// </summary>
        public string BlockName
        {
            get { return m_strBlockName; }
        }

        /// <summary>
        /// 子ブロック情報を取得します
        /// </summary>
        public CustomizableLogicStepFunctionChildBlockList ChildBlockList
        {
            get { return m_childBlockList; }
        }
        #endregion


        #region パブリックメソッド
        /// <summary>
        /// 子ブロックのデータを辞書に追加します
        /// </summary>
        /// <param name="dictionary">子ブロックのデータを追加する辞書</param>
        public void CreateDictionary(ref CustomizableLogicStepFunctionChildBlockDictionary dictionary)
        {
            // The dictionary is not cleared first, so calling this for several blocks merges all
            // their children into one dictionary.
            foreach (CustomizableLogicStepFunctionChildBlock childBlock in m_childBlockList)
            {
                // The indexer assigns rather than adds, so a duplicate No throws nothing: the
                // child read last replaces the earlier one.
                dictionary[childBlock.No] = childBlock;
            }
        }
        #endregion


        #region プロテクトメソッド
        /// <summary>
        /// XMLエレメント読み込み
        /// </summary>
        /// <param name="xmlReader">XMLリーダー</param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // Each case must consume its element, as ReadElementString does by moving past the end
            // tag, so that the caller's read loop keeps advancing.
            switch (xmlReader.Name)
            {
                // グループ化するかを読み込む
                case XML_TAG_BLOCK_GROUPING:
                    // XMLからの読み込み値が未定義の場合は、False
                    m_bBlockGrouping = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;

                // ブロック名を読み込む
                case XML_TAG_BLOCK_NAME:
                    // Only the text content is kept; an empty element leaves the name as an empty
                    // string.
                    m_strBlockName = xmlReader.ReadElementString();
                    break;

                // 子ブロック情報を読み込む
                case "ChildBlock":
                    // Reading of the nested child elements, and moving the reader past them, is
                    // left to the list's ReadXmlChildren.
                    m_childBlockList.ReadXmlChildren(xmlReader);
                    break;

                // それ以外はスーパー
                default:
                    // Elements this class does not know, including shared setting elements, go to
                    // the base class.
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
        #endregion
    }
}
