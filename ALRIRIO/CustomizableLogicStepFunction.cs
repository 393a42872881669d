/*
 * Reads a file whose root element is StepFunction and builds a lookup of the child blocks defined
 * in it. Loading goes through the inherited ReadFromXml, which calls ReadXmlElement for each child
 * of the root. Function elements there are handed to the tab list. Call CreateDictionary after a
 * successful read; it walks the loaded tabs and has each one add its blocks to a single shared
 * dictionary.
 */
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジック設定情報の中のブロックロジック定義を表すクラス
    /// （ステップ機能XML）
    /// </summary>
    public class CustomizableLogicStepFunction : CustomizableLogicSettingFile
    {
        #region XMLタグ

        /// <summary>
        /// XmlRootTag returns this name, and ReadFromXml looks for the first element with exactly
        /// this case-sensitive name.
        /// </summary>
        private const string XML_TAG_STEP_FUNCTION = "StepFunction";

        #endregion ////////////////////////////////////////////////////////////////////
        // XMLタグ

        #region メンバ変数

        private CustomizableLogicStepFunctionTabList m_tabList =
            new CustomizableLogicStepFunctionTabList();

        #endregion ////////////////////////////////////////////////////////////////////
        // メンバ変数

        #region プロパティ

        public CustomizableLogicStepFunctionTabList TabList
        {
            get
            {
                return m_tabList;
            }
        }
        #endregion ////////////////////////////////////////////////////////////////////
        // プロパティ

        #region オーバーライド

        protected override string XmlRootTag
        {
            get
            {
                return XML_TAG_STEP_FUNCTION;
            }
        }

        #endregion ////////////////////////////////////////////////////////////////////
        // オーバーライド

        #region 公開メソッド

        public CustomizableLogicStepFunctionChildBlockDictionary CreateDictionary()
        {
            // Each call builds a new dictionary and passes it by ref to every tab in turn, so
            // entries from all tabs collect in one result. How duplicate keys are handled is up to
            // the tab's CreateDictionary.
            CustomizableLogicStepFunctionChildBlockDictionary result =
                new CustomizableLogicStepFunctionChildBlockDictionary();
            foreach (CustomizableLogicStepFunctionTab tab in m_tabList)
            {
                tab.CreateDictionary(ref result);
            }
            return result;
        }

        #endregion ////////////////////////////////////////////////////////////////////
        // 公開メソッド

        #region 非公開メソッド

        protected override void ReadXmlElement(System.Xml.XmlReader xmlReader)
        {
            // Element names are matched exactly. Only Function is handled; every other child goes
            // to the base ReadXmlElement, which does nothing, so it is ignored.
            switch (xmlReader.Name)
            {
                case "Function":
                    m_tabList.ReadXmlChildren(xmlReader);
                    break;

                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }

        #endregion ////////////////////////////////////////////////////////////////////
        // 非公開メソッド
    }
}
