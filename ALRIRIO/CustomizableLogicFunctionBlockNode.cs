/*
 * Represents a function-block tree node that keeps its name, input count, output count and
 * explanation in its own CustomizableLogicFunctionBlockInfo, and saves that data and its child
 * blocks as nested XML. Writing goes through WriteXmlElement, which emits the base elements, then
 * the info elements, then a child list through WriteParentXml. Reading sends each element to
 * ReadXmlElement, which descends into child lists and finally copies the info to the tab page in
 * OnReadXmlFinished. Tag names follow CustomizableLogicGlobal.TreeNodeCopyPaste, so that flag
 * picks which set of tags is written and searched for. Property edits are bracketed by
 * OnBeforePropertyChanged and OnAfterPropertyChanged, and ResetPropertyChanged clears the change
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジックのファンクションブロックのツリーノードです。
    /// XML書込み/読込みを管理するツリーノードです。
    /// </summary>
    public abstract class CustomizableLogicFunctionBlockNode : CustomizableLogicXmlNode, ICustomizableLogicXmlNodeParent, ICustomizableLogicFunctionBlock
    {
        //
        // 定数
        //
        #region constants

        /// <summary>ファンクションブロック要素リストのタグ名</summary>
        public const string XML_TAG_FUNCTION_BLOCKS = "FunctionBlocks";

        /// <summary>ルートに相当する要素が格納する項目のタグ名</summary>
        protected const string XML_TAG_FUNCTION_BLOCK_ROOT = "FunctionBlockRoot";

        /// <summary>ファンクションブロック要素リストの個別要素のタグ名</summary>
        protected const string XML_TAG_FUNCTION_BLOCK = "FunctionBlock";
        #endregion constants

        //
        // イベント
        //
        #region events

        /// <summary>FunctionBlockInfo属性の値が変わった時のイベント。</summary>
        public event EventHandler FunctionBlockInfoChange;

        #endregion events

        //
        // フィールド
        //
        #region fields

        /// <summary>プロパティが変更されたかどうか</summary>
        protected bool m_bPropertyChanged;

        /// <summary>書込み用ファンクションブロック情報</summary>
        private CustomizableLogicFunctionBlockInfo m_fbInfo = new CustomizableLogicFunctionBlockInfo(false);

        /// <summary>このノードの階層深度</summary>
        private int m_nDepth = 1;
        
        #endregion fields
        
        //
        // コンストラクタ
        //
        #region constructors

        /// <summary>
        /// メンバの初期化を行うコンストラクタ
        /// </summary>
        /// <param name="nDepth">階層深度</param>
        protected CustomizableLogicFunctionBlockNode(int nDepth)
        {
            // The field initializer of 1 is always overwritten here. CreateChildNode passes the
            // parent's depth plus one, so a block's depth counts its nesting level.
            m_nDepth = nDepth;
        }
        
        #endregion constructors
        
        //
        // プロパティ
        //
        #region properties

        /// <summary>
        /// 階層深度を取得。
        /// </summary>
        public int Depth
        {
            get { return m_nDepth; }
        }

        /// <summary>
        /// ファンクションブロック情報
        /// </summary>
        public CustomizableLogicFunctionBlockInfo FunctionBlockInfo
        {
            get { return m_fbInfo; }
        }

        /// <summary>
        /// このツリーノードの表示文字列を取得または設定します。
        /// </summary>
        public string Text
        {
            // This property hides TreeNode.Text rather than overriding it. A call made through a
            // TreeNode-typed reference goes straight to base.Text and leaves m_fbInfo.Name out of
            // step.
            get { return base.Text; }
            set
            {
                // The name is written into the info first so the stored name and the displayed
                // label stay equal.
                m_fbInfo.Name = value;
                base.Text = value;
            }
        }

        /// <summary>
        /// ファンクションブロックの名称を取得または設定します。
        /// Text属性と同じ値にします。
        /// </summary>
        public string FunctionBlockName
        {
            // This has the same effect as the Text setter, so either path keeps the display text
            // and the stored name identical.
            get { return m_fbInfo.Name; }
            set
            {
                m_fbInfo.Name = value;
                base.Text = value;
            }
        }

        /// <summary>
        /// ファンクションブロックの入力数を取得または設定します。
        /// </summary>
        public int FunctionBlockInCount
        {
            get { return m_fbInfo.InCount; }
            set { m_fbInfo.InCount = value; }
        }

        /// <summary>
        /// ファンクションブロックの出力数を取得または設定します。
        /// </summary>
        public int FunctionBlockOutCount
        {
            get { return m_fbInfo.OutCount; }
            set { m_fbInfo.OutCount = value; }
        }

        /// <summary>
        /// ファンクションブロックの説明文を取得または設定します。
        /// </summary>
        public string FunctionBlockExplanation
        {
            get { return m_fbInfo.Explanation; }
            set { m_fbInfo.Explanation = value; }
        }
        
        /// <summary>
        /// このインスタンスをツリーノードとして返します。
        /// </summary>
        public CustomizableLogicTreeNode Instance
        {
            get { return this; }
        }

        /// <summary>
        /// XMLノードのXMLタグ名を取得します。
        /// </summary>
        public string ChildXmlTag
        {
            // Children of a block are blocks of the same kind, so the child tag equals this node's
            // own tag. ReadParentXml only creates children for elements with this name.
            get { return XmlTreeNodeTag; }
        }

        /// <summary>
        /// ツリーノード情報のXMLノード名を取得します。
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                // With TreeNodeCopyPaste true the tags are CopyInfo, CopyNodes and CopyNode;
                // otherwise they are FunctionBlockRoot, FunctionBlocks and FunctionBlock. The flag
                // must therefore be set the same way when writing and when reading the same data.
                return (
                    CustomizableLogicGlobal.TreeNodeCopyPaste ?
                    XML_TAG_COPY_INFO :
                    XML_TAG_FUNCTION_BLOCK_ROOT
                );
            }
        }

        /// <summary>
        /// ツリーノード情報を集合しているXMLノードのXMLタグ名を取得します。
        /// </summary>
        public static string XmlTreeNodesTag
        {
            get
            {
                return (
                    CustomizableLogicGlobal.TreeNodeCopyPaste ?
                    XML_TAG_COPY_NODES :
                    XML_TAG_FUNCTION_BLOCKS
                );
            }
        }

        /// <summary>
        /// ツリーノード情報に相当するXMLノードのXMLタグ名を取得します。
        /// </summary>
        public static string XmlTreeNodeTag
        {
            get
            {
                return (
                    CustomizableLogicGlobal.TreeNodeCopyPaste ?
                    XML_TAG_COPY_NODE :
                    XML_TAG_FUNCTION_BLOCK
                );
            }
        }

        /// <summary>
        /// 既定のモジュールの相対パスを取得します。
        /// </summary>
        protected override string DefaultRelativePath
        {
            // The path is computed relative to the function-block root node that the derived class
            // supplies.
            get { return GetRelativePath(FunctionBlockRootNode); }
        }

        /// <summary>
        /// 派生先クラスのXMLノードのXMLタグ名を取得します。
        /// </summary>
        protected override string XmlTag
        {
            get { return XmlTreeNodeTag; }
        }

        /// <summary>
        /// このツリーノードに対応するファンクションブロックタブページを取得します。
        /// </summary>
        private CustomizableLogicFunctionBlockTabPage FunctionBlockTabPage
        {
            // This is null when no tab page was created, or when the page is of another type.
            // Callers such as OnReadXmlFinished check for that.
            get { return m_tabPage as CustomizableLogicFunctionBlockTabPage; }
        }

        #endregion properties

        //
        // メソッド
        //
        #region virtual methods

        /// <summary>
        /// ルート（ファンクションブロックフォルダ）を返します。
        /// 派生クラスに実装を求めます。
        /// </summary>
        protected abstract CustomizableLogicFunctionBlockRootNode FunctionBlockRootNode { get; }

        #endregion virtual methods

        //
        // abstract メソッド
        //
        #region abstract methods

        /// <summary>
        /// ファンクションブロックタブページを構築し、タブコントロールに追加します。
        /// </summary>
        public abstract bool Open();

        /// <summary>
        /// 新しいインスタンスを作るために必須の実装提供者
        /// </summary>
        /// <param name="tvnParent">親ツリーノード</param>
        /// <param name="fbInfo">メンバへ割り当てる値</param>
        /// <param name="nDepth">階層深度</param>
        public abstract CustomizableLogicFunctionBlockNode CreateInstance(CustomizableLogicTreeNode tvnParent, CustomizableLogicFunctionBlockInfo fbInfo, int nDepth);

        #endregion

        //
        // IGetFunctionBlockList メソッド
        //
        #region IGetFunctionBlockList methods

        /// <summary>
        /// このインスタンスが持つ情報を含む
        /// ファンクションブロック情報のリストをツリーに展開します。
        /// </summary>
        /// <param name="fbDictionary">ファンクションブロック情報のリスト</param>
        /// <param name="bFbNameUpperCase">ファンクションブロック名称を大文字に変換して取得するかどうか</param>
        /// <param name="bGetRootOnly">全ての子孫ノードを取得せずにこのノードだけを確認するかどうか</param>
        public void GetFunctionBlockList(
            ref Dictionary<string, CustomizableLogicFunctionBlockNode> fbDictionary, bool bFbNameUpperCase, bool bGetRootOnly
        )
        {
            // F/Bマスタならばリストに追加する
            if (FunctionBlockInfo != null)
            {
                // With bFbNameUpperCase true, "Pump" and "PUMP" map to the same key "PUMP" and
                // collide.
                string strFbName = bFbNameUpperCase ? FunctionBlockName.ToUpper() : FunctionBlockName;

                // The dictionary is filled in pre-order, this node before its descendants, and an
                // existing key is never overwritten. On a duplicate name, the first node visited
                // wins.
                if (!fbDictionary.ContainsKey(strFbName))
                {
                    fbDictionary[strFbName] = this;
                }
            }

            // ルートだけの確認で終了しない場合
            if (!bGetRootOnly)
            {
                // 子孫ノードの数だけループ
                foreach (TreeNode tvnWalk in Nodes)
                {
                    // Children of any other node type are skipped, together with everything
                    // beneath them.
                    if (tvnWalk is CustomizableLogicFunctionBlockNode)
                    {
                        (tvnWalk as CustomizableLogicFunctionBlockNode).GetFunctionBlockList(
                            ref fbDictionary, bFbNameUpperCase, bGetRootOnly
                        );
                    }
                }
            }
        }

        #endregion IGetFunctionBlockList methods

        //
        // CustomizableLogicXmlNode メソッド
        //
        #region CustomizableLogicXmlNode methods

        /// <summary>
        /// ブラウザの表示のためのHTML形式で書き込まれたXMLを作る
        /// </summary>
        /// <returns>XML文字列</returns>
        public override StringBuilder GetLayoutXml()
        {
            // The builder stays empty when WriteToXml returns false, because the overload it calls
            // catches every exception and reports it only through that result.
            StringBuilder sb = new StringBuilder();

            // 書き込みstreamを持つwriterオブジェクト
            using (StringWriter writer = new CustomizableLogicXmlStringWriter())
            {
                // この writer を使用して XML を書き込む
                if (WriteToXml(writer, XmlRootTag, XmlTreeNodesTag, XmlTreeNodeTag))
                {
                    sb.Append(writer.ToString());
                }
            }

            return sb;
        }

        #endregion CustomizableLogicXmlNode methods

        //
        // CustomizableLogicFunctionBlockNode メソッド
        //
        #region CustomizableLogicFunctionBlockNode methods

        /// <summary>
        /// FunctionBlockInfo属性の値が変わった事を通知
        /// </summary>
        /// <param name="e">イベント引数</param>
        public void OnFunctionBlockInfoChanged(EventArgs e)
        {
            // Checking for subscribers first avoids invoking a null delegate when nobody has
            // attached a handler.
            if (FunctionBlockInfoChange != null)
            {
                FunctionBlockInfoChange(this, e);
            }
        }

        /// <summary>
        /// プロパティ変更前の情報を破棄する
        /// </summary>
        public void ResetPropertyChanged()
        {
            // Clears both the original-name state held in the info and the change flag. This
            // should be done after the changed properties have been committed.
            m_fbInfo.ResetOriginalFunctionBlockName();
            m_bPropertyChanged = false;
        }

        /// <summary>
        /// ツリーノードに最低限必要なデータだけXMLに書き込む
        /// インデックス書込み部分から呼び出されることで、余計な情報を記録しない
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        public void WriteXml(XmlWriter xmlWriter)
        {
            // WriteXmlElement also writes the child list, so this single element carries the whole
            // subtree of this block.
            xmlWriter.WriteStartElement(XmlTreeNodeTag);

            this.WriteXmlElement(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// プロパティが変わる前の前処理
        /// </summary>
        public virtual void OnBeforePropertyChanged()
        {
            // 元の名称（親ブロックに保存されている名称）に戻す
            m_fbInfo.ResumeOriginalFunctionBlockName();
        }

        /// <summary>
        /// プロパティが変わった後の後処理
        /// </summary>
        public virtual void OnAfterPropertyChanged()
        {
            // Only sets the flag. ResetPropertyChanged is what clears it again.
            m_bPropertyChanged = true;
        }

        // 規定値（派生先クラスで上書き可能）
        /// <summary>
        /// 与えられたツールボックスのファンクションブロック情報を
        /// このツリーノードへドロップすることが可能かどうかを取得します。
        /// </summary>
        /// <param name="toolBoxFunctionBlock">ツールボックスのファンクションブロック情報</param>
        /// <returns>true：ドロップ可能 / false：ドロップ不可能</returns>
        public override bool CanDropFunctionBlock(CustomizableLogicToolBoxFunctionBlock toolBoxFunctionBlock)
        {
            // The toolbox block argument is ignored, and only depth decides. For example, with
            // MaxNestFB 3, nodes at depth 1 and 2 accept a drop and a depth-3 node refuses, so a
            // dropped child's depth never exceeds 3.
            return (m_nDepth < CustomizableLogicIni.CSTMINF.MaxNestFB);
        }

        /// <summary>
        /// 直下の子ツリーノードに格納されているファンクションブロック情報を全て取得します。
        /// </summary>
        /// <returns>ファンクションブロック情報</returns>
        public override List<CustomizableLogicFunctionBlockNode> GetFunctionBlockNodeList()
        {
            // Uses the Children option, so only the direct children are returned, not deeper
            // descendants.
            return ControlFunc.GetChildNodeList<CustomizableLogicFunctionBlockNode>(
                this,
                CustomizableLogicTreeView.ChildOption.Children
            );
        }

        #endregion CustomizableLogicFunctionBlockNode methods

        //
        // CustomizableLogicFunctionBlockNode メソッド
        //
        #region CustomizableLogicFunctionBlockNode methods

        /////////////////////////////////////////////////////////////////////
        // 能力やノード特性の問い合わせ応答
        /////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 子ノードを作成します。
        /// </summary>
        /// <returns>子ノード</returns>
        public CustomizableLogicXmlNode CreateChildNode()
        {
            // Passes null info, and AddNode skips copying when the info is null. When this is
            // reached from ReadParentXml, the new child's fields come from the XML that is read
            // into it next.
            return CreateInstance(this, null, m_nDepth + 1);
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
            // true maps to the GrandChildrenOnly option and false to Children. Per the doc
            // comment, the all-descendants form gives null when there are no children, not an
            // empty list.
            return ControlFunc.GetChildNodeList<CustomizableLogicXmlNode>(
                this,
                bGetAllChildren ? CustomizableLogicTreeView.ChildOption.GrandChildrenOnly : CustomizableLogicTreeView.ChildOption.Children
            );
        }

        /// <summary>
        /// XMLからファンクションブロック情報を読み込む。
        /// </summary>
        /// <param name="tvnParent">読み込むツリーノード</param>
        /// <param name="source">XMLのソースコードを含むStringBuilderインスタンス</param>
        /// <returns>読み込みに成功したならtrue</returns>
        public static bool ReadFromXml(ICustomizableLogicXmlNodeParent tvnParent, StringBuilder source)
        {
            // The current TreeNodeCopyPaste setting picks the tag set, so it must match the
            // setting in force when the text was written.
            return CustomizableLogicXmlNode.ReadFromXml(
                tvnParent, source, XmlRootTag, XmlTreeNodesTag, XmlTreeNodeTag
            );
        }

        /// <summary>
        /// ツリーノードを追加
        /// </summary>
        /// <param name="tvnParent">親ツリーノード</param>
        /// <param name="tvnFunctionBlock">ファンクションブロックツリーノード</param>
        /// <param name="fbInfo">ファンクションブロック情報</param>
        public static void AddNode(
            CustomizableLogicTreeNode tvnParent,
            CustomizableLogicFunctionBlockNode tvnFunctionBlock,
            CustomizableLogicFunctionBlockInfo fbInfo
        )
        {
            // When fbInfo is null, the node keeps its existing info and label, and is still
            // attached, given menus and expanded under the parent.
            if (fbInfo != null)
            {
                // ファンクションブロックの名称を指定
                tvnFunctionBlock.m_fbInfo.CopyFrom(fbInfo);
                // The Text setter writes the name into m_fbInfo again, which is harmless after
                // CopyFrom.
                tvnFunctionBlock.Text = fbInfo.Name;
            }

            // The new node uses the parent's menu for children as its own menu, and passes that
            // same menu on so that its own children get it too.
            tvnFunctionBlock.ContextMenuStrip = tvnParent.ChidlenContextMenuStrip;
            tvnFunctionBlock.ChidlenContextMenuStrip = tvnFunctionBlock.ContextMenuStrip;

            // ツリーへ追加
            tvnParent.AddNode(tvnFunctionBlock);

            // タブコントロールへ追加
            if (tvnFunctionBlock.CustomizableLogicTabControl != null)
            {
                // A tab page is only created when a tab control is reachable. Otherwise m_tabPage
                // is left as it was and FunctionBlockTabPage may be null.
                tvnFunctionBlock.m_tabPage = tvnFunctionBlock.CustomizableLogicTabControl.CreateFunctionBlockTabPage(
                    tvnFunctionBlock, fbInfo
                );
            }

            // 作成したブロックが配置された状態を表示する
            tvnParent.Expand();
        }

        #endregion CustomizableLogicFunctionBlockNode methods

        //
        // protected メソッド
        //
        #region protected methods

        /// <summary>
        /// XMLの要素情報を書き込みます。
        /// 入力：CustomizableLogicXmlNode.WriteXmlElement()の継続
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            // Writes the base elements (the relative path) first, then the info elements, then the
            // children. ReadXmlElement dispatches by element name, so it does not depend on this
            // order.
            base.WriteXmlElement(xmlWriter);
            m_fbInfo.WriteXmlElement(xmlWriter);

            // Leaf blocks get no empty list element, and reading a leaf simply finds no list tag.
            if (Nodes.Count >= 1)
            {
                CustomizableLogicXmlNode.WriteParentXml(xmlWriter, this, XmlTreeNodesTag);
            }
        }

        /// <summary>
        /// XMLの要素情報を読み込みます。
        /// </summary>
        /// <param name="xmlReader">XML形式を扱うためのリーダ</param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // Both the regular and the copy list tags are accepted no matter what
            // TreeNodeCopyPaste is set to, so either form can be read back into the tree.
            string strName = xmlReader.Name;

            switch (strName)
            {
                case XML_TAG_FUNCTION_BLOCKS:
                case XML_TAG_COPY_NODES:
                    CustomizableLogicXmlNode.ReadParentXml(xmlReader, this);
                    break;

                default:
                    // ファンクションブロック情報の要素を読み込みます。
                    // 読み込まれなければ共通要素を読み込みます。
                    if (m_fbInfo.ReadXmlElement(xmlReader))
                    {
                        // An empty or missing name leaves the current label unchanged instead of
                        // blanking it.
                        if (!string.IsNullOrEmpty(m_fbInfo.Name))
                        {
                            // ツリーへ表示する文字列を指定
                            Text = m_fbInfo.Name;
                        }
                    }
                    else
                    {
                        // XML共通要素のReadXmlElement
                        base.ReadXmlElement(xmlReader);
                    }
                    break;
            }
        }

        /// <summary>
        /// XML読込完了後の処理
        /// </summary>
        protected override void OnReadXmlFinished()
        {
            // タブページのファンクションブロック情報へ複製
            if (FunctionBlockTabPage != null)
            {
                // Runs once all elements of this node have been read. The tab page then gets the
                // final info, not a partly read copy.
                FunctionBlockTabPage.FunctionBlockInfo.CopyFrom(m_fbInfo);
            }
        }

        #endregion protected methods

        //
        // デバッグ用メソッド
        //
        #region debug methods

        /// <summary>
        /// デバッグ用ツールチップの文字列リストを取得します。
        /// </summary>
        /// <returns>デバッグ用ツールチップの文字列リスト</returns>
        protected override List<string> GetDebugToolTipTextList()
        {
            // Extends the base class's tooltip lines with a section header and then the depth and
            // info fields.
            List<string> strList = base.GetDebugToolTipTextList();

            strList.Add("[CustomizableLogicFunctionBlockNode]");
            strList.Add(string.Format("Depth: {0}", m_nDepth));
            strList.Add(string.Format("MasterGuid: {0}", FunctionBlockInfo.MasterGuid));
            strList.Add(string.Format("FunctionBlockName: {0}", FunctionBlockInfo.Name));
            strList.Add(string.Format("FunctionBlockName(Original): {0}", FunctionBlockInfo.OriginalName));
            strList.Add(string.Format("InCount: {0}", FunctionBlockInfo.InCount));
            strList.Add(string.Format("OutCount: {0}", FunctionBlockInfo.OutCount));

            return strList;
        }

        #endregion debug methods
    }
}
