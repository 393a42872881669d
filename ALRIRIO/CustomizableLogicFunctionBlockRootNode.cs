/*
 * An abstract folder node that holds function-block nodes and acts as their XML parent. It reports
 * the child element name, leaves child creation to subclasses through CreateChildNode, and hands
 * XML writing and reading to static helpers on CustomizableLogicXmlNode. GetFunctionBlockList
 * gathers every function block under its direct children into one dictionary, which each child
 * fills in turn. A new child gets a numbered default name from a resource format, and a name is
 * accepted only if both the base check and the owning tree view's function-block-name check pass.
 */
#region Using ディレクティブ

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using CommonParts;
#endregion

namespace ALRIRIO
{
    /// <summary>
    /// ファンクションブロック収納ノード
    /// </summary>
    public abstract class CustomizableLogicFunctionBlockRootNode : CustomizableLogicChildCreatableNode<CustomizableLogicFunctionBlockNode>, ICustomizableLogicXmlNodeParent
    {
        #region ICustomizableLogicXmlNodeParentの実装

        /// <summary>
        /// ツリー上でのインスタンスを取得<br />
        /// Get instance on tree
        /// </summary>
        public CustomizableLogicTreeNode Instance
        {
            // Returns the node itself, so code that holds only the interface can still reach the
            // tree node.
            get { return this; }
        }

        /// <summary>
        /// 子のXML要素を取得<br />
        /// Get XML element of child
        /// </summary>
        public string ChildXmlTag
        {
            // This is the per-child element name, distinct from the XmlTreeNodesTag passed when
            // writing.
            get { return CustomizableLogicFunctionBlockNode.XmlTreeNodeTag; }
        }

        /// <summary>
        /// 新規子ノード作成<br />
        /// Create new child node
        /// </summary>
        /// <returns>Created child node</returns>
        public abstract CustomizableLogicXmlNode CreateChildNode();

        #endregion


        #region ツリーノードアイコンの取得

        /// <summary>
        /// ノードが縮小状態の時に表示するアイコンを取得<br />
        /// Get icon when the node is collapsed
        /// </summary>
        protected override CustomizableLogicTreeView.Images CollapsedImage
        {
            get { return CustomizableLogicTreeView.Images.Folder; }
        }

        /// <summary>
        /// ノードが拡張状態の時に表示するアイコンを取得<br />
        /// Get icon when the node is expanded
        /// </summary>
        protected override CustomizableLogicTreeView.Images ExpandedImage
        {
            get { return CustomizableLogicTreeView.Images.FolderOpen; }
        }

        #endregion


        #region ファンクションブロック一覧取得

        /// <summary>
        /// ファンクションブロック一覧取得
        /// </summary>
        /// <param name="bFbNameUpperCase">key:ファンクションブロック名を全て大文字に変換するか否か</param>
        /// <param name="bGetRootOnly">true : ここ(ノード直下)より下層のみ取得</param>
        /// <returns>ファンクションブロック一覧</returns>
        public Dictionary<string, CustomizableLogicFunctionBlockNode> GetFunctionBlockList(bool bFbNameUpperCase, bool bGetRootOnly)
        {
            Dictionary<string, CustomizableLogicFunctionBlockNode> dicFb = new Dictionary<string, CustomizableLogicFunctionBlockNode>();

            // Only direct children that are function-block nodes contribute; children of any other
            // type are skipped. Each contributing child adds entries to the one shared dictionary
            // through ref.
            foreach (TreeNode child in Nodes)
            {
                CustomizableLogicFunctionBlockNode fbNode = child as CustomizableLogicFunctionBlockNode;
                if (null != fbNode)
                {
                    fbNode.GetFunctionBlockList(ref dicFb, bFbNameUpperCase, bGetRootOnly);
                }
            }

            // The result is an empty dictionary when the node has no function-block children.
            return dicFb;
        }

        #endregion


        #region ICustomizableLogicXmlCreatorの実装

        /// <summary>
        /// Xmlへの書き込み<br />
        /// Write Xml
        /// </summary>
        /// <param name="xmlWriter">書き込みStream</param>
        public void WriteXml(XmlWriter xmlWriter)
        {
            // The parent helper receives this node, and through it the child tag and the child
            // factory, along with the XmlTreeNodesTag element name.
            CustomizableLogicXmlNode.WriteParentXml(xmlWriter, this, CustomizableLogicFunctionBlockNode.XmlTreeNodesTag);
        }

        /// <summary>
        /// Xmlの読み込み<br />
        /// Load Xml
        /// </summary>
        /// <param name="xmlReader">読み込みStream</param>
        public void ReadXml(XmlReader xmlReader)
        {
            // Reading goes through the same parent interface, so CreateChildNode supplies the
            // nodes built from the XML.
            CustomizableLogicXmlNode.ReadParentXml(xmlReader, this);
        }

        /// <summary>
        /// XMLで生成する子ノードリストを取得<br />
        /// Get list of child node to create Xml
        /// </summary>
        /// <param name="bGetAllChildren">More than one hierarchy all is acquired when it is true</param>
        /// <returns>リスト</returns>
        public List<CustomizableLogicXmlNode> GetChildNodeList(bool bGetAllChildren)
        {
            // A true bGetAllChildren passes a depth of 0 and false passes 1.
            return ControlFunc.GetChildNodeList<CustomizableLogicXmlNode>(this, bGetAllChildren ? 0 : 1);
        }

        #endregion


        #region CustomizableLogicChildCreatableNodeの実装

        /// <summary>
        /// 子ノードのデフォルト名を取得<br />
        /// Get default name of child node
        /// </summary>
        /// <param name="nChildNo">Index of the child node to create in the current directory</param>
        /// <returns>デフォルトノード名</returns>
        protected override string GetDefaultChildName(int nChildNo)
        {
            // For example, nChildNo 3 is inserted into the FunctionBlock_DefaultName_Format
            // placeholder.
            return string.Format(CustomizableLogicResources.FunctionBlock_DefaultName_Format, nChildNo);
        }

        /// <summary>
        /// 使用可能な名前かを取得<br />
        /// Get name able to usable.
        /// </summary>
        /// <param name="strChildName">テスト対象のノード名</param>
        /// <returns>true : 使用可能な名前</returns>
        protected override bool IsUsable(string strChildName)
        {
            bool bReturn = base.IsUsable(strChildName);

            if (bReturn)
            {
                // The tree-wide check runs only after the base check succeeds. A node that is not
                // attached to a CustomizableLogicTreeView, so that the property is null, rejects
                // every name.
                bReturn = CustomizableLogicTreeView != null && CustomizableLogicTreeView.IsUsableFunctionBlockName(strChildName, null, true, false);
            }

            return bReturn;
        }
        #endregion
    }
}
