/*
 * Manages the top-level folder node whose direct children are program nodes, where the order of
 * the children is the priority order: the first child is priority 1 and is the startup program. It
 * creates programs through CustomizableLogicProgramNode.Create, limits their number with MaxNumPG,
 * and saves or loads them as a "Programs" list whose items use the program node's XML tag, through
 * the shared WriteParentXml and ReadParentXml helpers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジックのプログラム（大分類）を管理するツリーノードです。
    /// プログラムのツリーノードを管理します。
    /// </summary>
    public class CustomizableLogicProgramMainNode : CustomizableLogicChildCreatableNode<CustomizableLogicProgramNode>, ICustomizableLogicXmlNodeParent
    {
        /// <summary>
        /// プログラムの個数を取得します。
        /// </summary>
        public int ProgramCount
        {
            get { return Nodes.Count; }
        }

        /// <summary>
        /// さらにプログラムを作成できるかどうかを取得します。
        /// </summary>
        public bool CanCreateProgram
        {
            // For example, with MaxNumPG 4 and four programs present, 4 < 4 is false and no more
            // programs can be created. The count includes every child node, whatever its type.
            get { return ProgramCount < CustomizableLogicIni.CSTMINF.MaxNumPG; }
        }

        /// <summary>
        /// プログラムの優先度を変更できるかどうかを取得します。
        /// </summary>
        public bool CanChangePriority
        {
            // Reordering needs at least two programs; with zero or one there is nothing to swap.
            get { return ProgramCount >= 2; }
        }

        /// <summary>
        /// 1番目のプログラムを取得します。
        /// </summary>
        public CustomizableLogicProgramNode StartupProgram
        {
            get
            {
                // An empty folder has no startup program, so null is returned instead of indexing
                // an empty collection.
                if (Nodes.Count < 1)
                {
                    return null;
                }

                // The first child is priority 1. The cast yields null if that child is not a
                // program node.
                return Nodes[0] as CustomizableLogicProgramNode;
            }
        }

        //
        // ICustomizableLogicXmlNodeParent プロパティ
        //
        #region fields & properties

        /// <summary>
        /// このインスタンスをツリーノードとして返します。
        /// </summary>
        public CustomizableLogicTreeNode Instance
        {
            get { return this; }
        }

        /// <summary>
        /// 子ノードのXMLノードのXMLタグ名を取得します。
        /// </summary>
        public string ChildXmlTag
        {
            get { return CustomizableLogicProgramNode.XmlTreeNodeTag; }
        }

        #endregion fields & properties

        //
        // ICustomizableLogicXmlNodeParent メソッド
        //
        #region public methods

        /// <summary>
        /// 子ノードを作成します。
        /// </summary>
        /// <returns>子ノード</returns>
        public CustomizableLogicXmlNode CreateChildNode()
        {
            // Creates a program with an empty name. ReadParentXml calls ReadXml on the returned
            // node straight away, so its data comes from the XML.
            return CustomizableLogicProgramNode.Create(this, string.Empty);
        }

        /// <summary>
        /// 子ノードのリストを取得します。
        /// </summary>
        /// <param name="bGetAllChildren">trueの場合、全ての子孫ノードのリストを取得 / falseの場合、直下の子ノードのリストを取得</param>
        /// <returns>
        ///     子ノードのリスト
        ///     直下の子ノードのリストを取得する設定でこのノードのツリーノードに要素が格納されていない場合は空のリスト
        ///     全ての子孫ノードのリストを取得する設定でこのノードのツリーノードに要素が格納されていない場合はnull
        /// </returns>
        public List<CustomizableLogicXmlNode> GetChildNodeList(bool bGetAllChildren)
        {
            return ControlFunc.GetChildNodeList<CustomizableLogicXmlNode>(
                this,
                bGetAllChildren ? CustomizableLogicTreeView.ChildOption.GrandChildrenOnly : CustomizableLogicTreeView.ChildOption.Children
            );
        }

        #endregion public methods

        #region CustomizableLogicTreeNode protected methods

        /// <summary>
        /// 開いているか閉じているかの画像を取得します。
        /// </summary>
        protected override CustomizableLogicTreeView.Images CollapsedImage
        {
            get { return CustomizableLogicTreeView.Images.Folder; }
        }

        /// <summary>
        /// 開いているか閉じているかの画像を取得します。
        /// </summary>
        protected override CustomizableLogicTreeView.Images ExpandedImage
        {
            get { return CustomizableLogicTreeView.Images.FolderOpen; }
        }

        #endregion CustomizableLogicTreeNode protected methods

        #region CustomizableLogicChildCreatableNode protected methods

        /// <summary>
        /// 子要素の既定の名称を取得します。
        /// </summary>
        /// <param name="nChildNo">要素番号</param>
        /// <returns>既定の名称</returns>
        protected override string GetDefaultChildName(int nChildNo)
        {
            // The format string from the resources receives the element number. For example,
            // number 3 fills its placeholder with 3.
            return string.Format(CustomizableLogicResources.Program_DefaultName_Format, nChildNo);
        }

        #endregion CustomizableLogicChildCreatableNode protected methods

        #region public methods

        /// <summary>
        /// プログラムの大分類ノードにプログラムのツリーノードを作成します。
        /// </summary>
        /// <param name="strProgramName">プログラムノードの名称</param>
        /// <returns>作成したプログラムのツリーノード</returns>
        public CustomizableLogicProgramNode CreateProgram(string strProgramName)
        {
            // Uses the same factory as CreateChildNode, but with a caller-chosen name.
            return CustomizableLogicProgramNode.Create(this, strProgramName);
        }

        /// <summary>
        /// 指定のプログラムの優先度を取得します。
        /// このツリーノードに追加されたツリーノードに限ります。
        /// </summary>
        /// <param name="tvnProgram">プログラムのツリーノード</param>
        /// <returns>優先度。1が優先度最高、2が2番目に優先度が高い</returns>
        public int GetPriority(CustomizableLogicProgramNode tvnProgram)
        {
            // A node that is not a direct child gives IndexOf -1, so the result is 0, which no
            // real priority uses. For example, the third child yields 2 + 1 = 3.
            return Nodes.IndexOf(tvnProgram) + 1;
        }

        /// <summary>
        /// 登録されているプログラムを優先度の高い順に取得します。
        /// </summary>
        /// <returns>優先度の高い順にプログラムが登録されているリスト</returns>
        public List<CustomizableLogicProgramNode> GetNodeListPriorityOrder()
        {
            // Walks the children in tree order, which is priority order, and skips any child that
            // is not a program node.
            List<CustomizableLogicProgramNode> programList = new List<CustomizableLogicProgramNode>();

            foreach (TreeNode tvnWalk in Nodes)
            {
                if (tvnWalk is CustomizableLogicProgramNode)
                {
                    programList.Add(tvnWalk as CustomizableLogicProgramNode);
                }
            }

            return programList;
        }

        /// <summary>
        /// このツリーノードの情報をXML形式で保存します。
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        public void WriteXml(XmlWriter xmlWriter)
        {
            // The list element name is fixed here and is not taken from the copy-or-regular tag
            // properties.
            CustomizableLogicXmlNode.WriteParentXml(xmlWriter, this, "Programs");
        }

        /// <summary>
        /// XMLから現在のノードにデータを読み込みます。
        /// </summary>
        /// <param name="xmlReader">XML形式を扱うためのリーダ</param>
        public void ReadXml(XmlReader xmlReader)
        {
            // No tag check is made, so the reader must already be on the Programs element.
            // ReadParentXml reads only that element's subtree.
            CustomizableLogicXmlNode.ReadParentXml(xmlReader, this);
        }

        #endregion public methods
    }
}
