/*
 * A tree node that represents a custom-logic project and keeps a project name and an explanation
 * text. Setting the name rebuilds the node's displayed Text from resource strings. Only the
 * explanation is saved: WriteXml wraps the virtual WriteXmlElement in a Project element, and
 * ReadXml feeds each element of the current subtree to the virtual ReadXmlElement through
 * XmlLoopReader. Subclasses can add their own elements by overriding these two methods. The node
 * shows folder icons in both its collapsed and expanded states.
 */
#region Using ディレクティブ

using System.Xml;

using CommonParts;
#endregion

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジックプロジェクトノード
    /// </summary>
    public class CustomizableLogicProjectNode : CustomizableLogicTreeNode
    {
        #region 定数

        /// <summary>
        /// XML生成タグ<br />
        /// XML tag to generate XML.
        /// </summary>
        public const string XML_TAG_PROJECT = "Project";

        /// <summary>
        /// 説明XML文字列生成タグ<br />
        /// XML tag name to load 'explanation'
        /// </summary>
        private const string XML_TAG_EXPLANATION = "Explanation";

        #endregion


        #region メンバー変数

        /// <summary>
        /// プロジェクト名
        /// </summary>
        private string m_strProjectName = string.Empty;

        /// <summary>
        /// プロジェクトの説明
        /// </summary>
        protected string m_strExplanation = string.Empty;

        #endregion


        #region 外部アクセス用プロパティ

        /// <summary>
        /// プロジェクト名を取得設定
        /// </summary>
        public string ProjectName
        {
            get { return m_strProjectName; }
            set
            {
                m_strProjectName = value;
                // Setting the name refreshes the displayed Text right away; the Explanation setter
                // does not touch Text.
                UpdateData();
            }
        }

        /// <summary>
        /// プロジェクトの説明を取得、設定
        /// </summary>
        public string Explanation
        {
            get { return m_strExplanation; }
            set { m_strExplanation = value; }
        }

        #endregion


        #region ツリーノードアイコンの取得

        /// <summary>
        /// ノードが縮小状態の時に表示するアイコンを取得<br />
        /// Get icon to display when node is collapsed
        /// </summary>
        protected override CustomizableLogicTreeView.Images CollapsedImage
        {
            get { return CustomizableLogicTreeView.Images.Folder; }
        }

        /// <summary>
        /// ノードが拡張状態の時に表示するアイコンを取得<br />
        /// Get icon to display when node is expanded
        /// </summary>
        protected override CustomizableLogicTreeView.Images ExpandedImage
        {
            get { return CustomizableLogicTreeView.Images.FolderOpen; }
        }

        #endregion


        #region XML処理
        
        /// <summary>
        /// XML出力
        /// </summary>
        /// <param name="xmlWriter">XML出力クラス</param>
        public void WriteXml(XmlWriter xmlWriter)
        {
            // Project生成
            xmlWriter.WriteStartElement(XML_TAG_PROJECT);
            // Whatever WriteXmlElement writes, including any override, lands between the Project
            // start and end tags.
            WriteXmlElement(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// XML読み込み
        /// </summary>
        /// <param name="xmlReader">XML読み込みクラス</param>
        public void ReadXml(XmlReader xmlReader)
        {
            // ReadSubtree requires the reader to be on an element and limits reading to that
            // element and its descendants. Disposing it leaves the outer reader on that element's
            // end tag.
            using (var subtree = xmlReader.ReadSubtree())
            {
                XmlLoopReader.ReadXmlElement(subtree, ReadXmlElement);
            }
        }

        /// <summary>
        /// 外部プロパティ更新
        /// </summary>
        private void UpdateData()
        {
            // A null or empty name shows the plain Tree_Project text. Otherwise the name is
            // inserted into Tree_Project_Format; a name such as "Line1" fills its placeholder.
            Text = string.IsNullOrEmpty(m_strProjectName) ? CustomizableLogicResources.Tree_Project : string.Format(CustomizableLogicResources.Tree_Project_Format, m_strProjectName);
        }

        /// <summary>
        /// プロジェクトのXML出力
        /// </summary>
        /// <param name="xmlWriter">書き込み先</param>
        protected virtual void WriteXmlElement(XmlWriter xmlWriter)
        {
            // The explanation is written as element text, so an empty explanation still produces
            // an Explanation element.
            xmlWriter.WriteElementString(XML_TAG_EXPLANATION, m_strExplanation);
        }

        /// <summary>
        /// プロジェクトの読み込み
        /// </summary>
        /// <param name="xmlReader">読み込み先</param>
        protected virtual void ReadXmlElement(XmlReader xmlReader)
        {
            // Elements other than Explanation are left for overriding methods to handle; this
            // method ignores them.
            switch (xmlReader.Name)
            {
                case XML_TAG_EXPLANATION:
                    // ReadElementString consumes the whole element, so the loop reader moves on to
                    // the next sibling.
                    m_strExplanation = xmlReader.ReadElementString();
                    break;
            }
        }

        #endregion


    }
}
