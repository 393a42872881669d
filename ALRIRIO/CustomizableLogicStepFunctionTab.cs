/*
 * Holds one step-function page read from XML: its signal type and a list of groups. ReadXmlElement
 * is called once per child element. FunctionType text is converted to a signal type, a Group
 * element is handed to the group list, and anything else falls to the base item reader. After
 * reading, CreateDictionary walks the groups in list order, and each group adds its child blocks
 * to one shared dictionary.
 */
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// CustomizableLogickStep関数ページクラス
    /// </summary>
    /// <remarks>
    /// CustomizableLogickStep関数ページ情報を保持するクラス
    /// </remarks>
    public class CustomizableLogicStepFunctionTab : CustomizableLogicSettingItem
    {
        #region フィールド

        /// <summary>
        /// 関数ページXMLタグ
        /// </summary>
        public const string XML_TAG_FUNCTION = "Function";
        private const string XML_TAG_FUNCTION_TYPE = "FunctionType";

        /// <summary>
        /// Created empty up front, so CreateDictionary on a page that had no Group element adds
        /// nothing.
        /// </summary>
        private CustomizableLogicStepFunctionGroupList m_groupList = new CustomizableLogicStepFunctionGroupList();

        private CustomizableLogicDef.SignalTypes m_eFunctionType;

        #endregion

        #region プロパティ

        /// <summary>
        /// 関数種別プロパティ
        /// </summary>
        public CustomizableLogicDef.SignalTypes FunctionType
        {
            get { return m_eFunctionType; }
        }

        /// <summary>
        /// グループリストプロパティ
        /// </summary>
        public CustomizableLogicStepFunctionGroupList GroupList
        {
            get { return m_groupList; }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 辞書初期化
        /// </summary>
        /// <param name="dictionary">辞書リスト</param>
        public void CreateDictionary(ref CustomizableLogicStepFunctionChildBlockDictionary dictionary)
        {
            foreach (CustomizableLogicStepFunctionGroup group in m_groupList)
            {
                // Passed by ref, so every group writes into the one dictionary the caller owns.
                group.CreateDictionary(ref dictionary);
            }
        }

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// xml読み込み
        /// </summary>
        /// <param name="xmlReader">XMLリーダ</param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
                case XML_TAG_FUNCTION_TYPE:
                    // ReadElementString consumes the whole element and leaves the reader past its
                    // end tag.
                    m_eFunctionType = CustomizableLogicFunc.ToSignalType(xmlReader.ReadElementString());
                    break;

                case "Group":
                    m_groupList.ReadXmlChildren(xmlReader);
                    break;

                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }

        #endregion
    }
}
