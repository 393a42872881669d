/*
 * Base class for tree nodes that save themselves and their descendants as XML and rebuild them
 * from it. WriteToXml opens a writer with the root tag, writes an optional header, wraps this
 * node's elements in a list and a node element, then has the tab control renumber and write the
 * layout for this node and all its descendants. ReadFromXml finds the root, walks the list with
 * ReadParentXml, creating each child through the parent's CreateChildNode and passing it only its
 * own subtree, and then reads "Tabs" into the tab control. Each node's elements go to the virtual
 * ReadXmlElement and end with OnReadXmlFinished. Every exception is caught and reported only as
 * false.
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
    /// カスタマイズロジックのXMLノードの基底クラスです。
    /// XML書込み/読込みを管理するツリーノードです。
    /// </summary>
    public abstract class CustomizableLogicXmlNode : CustomizableLogicTreeNode
    {
        /// <summary>
        /// XMLタグ名：ノードコピー時のルートタグ名
        /// </summary>
        protected const string XML_TAG_COPY_INFO = "CopyInfo";

        /// <summary>XMLタグ名：ノードコピー時のツリーノードの集合</summary>
        protected const string XML_TAG_COPY_NODES = "CopyNodes";

        /// <summary>XMLタグ名：ノードコピー時のツリーノード</summary>
        protected const string XML_TAG_COPY_NODE = "CopyNode";

        /// <summary>XMLタグ名：子ツリーノードを展開表示するかどうか、親ツリーノードのみ有効</summary>
        private const string XML_TAG_EXPANDED = "Expanded";

        /// <summary>XMLタグ名：ノード識別ID</summary>
        private const string XML_TAG_NODE_ID = "NodeID";

        /// <summary>XMLタグ名：モジュールの相対パス</summary>
        private const string XML_TAG_RELATIVE_PATH = "RelativePath";

        /// <summary>
        /// XMLタグ名：XMLのルートタグ名、必ず定数を返す必要があります、派生先を隠蔽するためにプロパティとしています
        /// </summary>
        protected abstract string XmlTag { get; }

        /// <summary>
        /// ブラウザの表示のためのHTML形式で書き込まれたXMLを作る
        /// </summary>
        /// <returns>XML文字列</returns>
        public virtual StringBuilder GetLayoutXml()
        {
            // The base class produces no layout; derived classes such as function-block nodes
            // override this.
            return new StringBuilder();
        }

        //
        // public static メソッド
        //
        #region public static methods

        /// <summary>
        /// ツリーノード情報をXML形式で書き込む
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        /// <param name="tvnParent">ツリーノード</param>
        /// <param name="strParentXmlTag">親に相当するXMLタグ名</param>
        public static void WriteParentXml(
            XmlWriter xmlWriter,
            ICustomizableLogicXmlNodeParent tvnParent,
            string strParentXmlTag
        )
        {
            // Children are written first and the Expanded flag last, inside the same element, so
            // the flag always follows the child elements.
            xmlWriter.WriteStartElement(strParentXmlTag);

            // 子ツリーノードを書き込む
            foreach (TreeNode tvnWalk in tvnParent.Instance.Nodes)
            {
                // Children that are not XML nodes are not saved, and neither is anything beneath
                // them.
                if (tvnWalk is CustomizableLogicXmlNode)
                {
                    (tvnWalk as CustomizableLogicXmlNode).WriteXml(xmlWriter);
                }
            }

            // 親ツリーノードの情報を書き込む
            xmlWriter.WriteElementString(XML_TAG_EXPANDED, tvnParent.Instance.IsExpanded.ToString());

            // Closes the list element opened at the start, so the output is balanced even when
            // nothing was written.
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// XMLからツリーノード情報を読み込む
        /// </summary>
        /// <param name="xmlReader">XML形式を扱うためのリーダ</param>
        /// <param name="tvnParent">ツリーノード</param>
        public static void ReadParentXml(
            XmlReader xmlReader,
            ICustomizableLogicXmlNodeParent tvnParent
        )
        {
            // ReadSubtree limits the loop to the current element. Disposing it leaves the outer
            // reader on that element's end tag, so the caller continues after the list.
            using (XmlReader xmlSubtreeReader = xmlReader.ReadSubtree())
            {
                while (xmlSubtreeReader.Read())
                {
                    // Text, whitespace and end tags are ignored; only start elements are
                    // dispatched.
                    if (xmlSubtreeReader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlSubtreeReader.Name)
                        {
                            case XML_TAG_EXPANDED:
                                // The parent is expanded only when the text converts to true.
                                // Otherwise its expansion state is left as it is.
                                if (ConversionFunc.toBool(xmlSubtreeReader.ReadElementString(), false))
                                {
                                    tvnParent.Instance.Expand();
                                }

                                break;

                            default:
                                // Elements with any other name are ignored. Because each child is
                                // read through its own nested subtree, the child's inner elements
                                // are consumed there and never reach this loop.
                                if (xmlSubtreeReader.Name == tvnParent.ChildXmlTag)
                                {
                                    using (XmlReader xmlSubtreeReader2 = xmlSubtreeReader.ReadSubtree())
                                    {
                                        // A new child is created for each matching element, and
                                        // that child reads only its own subtree.
                                        tvnParent.CreateChildNode().ReadXml(xmlSubtreeReader2);
                                    }
                                }

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// XMLからツリーノード情報を読み込む
        /// </summary>
        /// <param name="xmlReader">XML形式を扱うためのリーダ</param>
        /// <param name="tvnParent">ツリーノード</param>
        /// <param name="strParentXmlTag">親に相当するXMLタグ名</param>
        public static void ReadParentXml(
            XmlReader xmlReader,
            ICustomizableLogicXmlNodeParent tvnParent, string strParentXmlTag
        )
        {
            // ReadToFollowing searches forward at any depth. When the tag is absent, nothing is
            // read and the reader is left at the end of the input.
            if (xmlReader.ReadToFollowing(strParentXmlTag))
            {
                ReadParentXml(xmlReader, tvnParent);
            }
        }

        /// <summary>
        /// StringBuilder内のXML情報を読み込む
        /// </summary>
        /// <param name="tvnParent">読み込むツリーノード</param>
        /// <param name="source">XMLのソースコードを含むStringBuilderインスタンス</param>
        /// <param name="strRoot">ルートに相当するXMLタグ名</param>
        /// <param name="strTreeNodes">ツリーノードを集合しているXMLタグ名</param>
        /// <param name="strTreeNode">ツリーノードに相当するXMLタグ名</param>
        /// <returns>読み込みに成功したならtrue</returns>
        public static bool ReadFromXml(
            ICustomizableLogicXmlNodeParent tvnParent, StringBuilder source,
            string strRoot, string strTreeNodes, string strTreeNode
        )
        {
            // Stays false unless the inner read reports success.
            bool bReadSucceeded = false;

            try
            {
                using (StringReader sr = new StringReader(source.ToString()))
                {
                    // XML形式を扱うためのリーダ
                    using (XmlTextReader xmlReader = new XmlTextReader(sr))
                    {
                        // A null resolver keeps the reader from fetching external resources such
                        // as referenced DTDs or entities while it parses.
                        xmlReader.XmlResolver = null;

                        // Malformed XML throws inside this call. The exception is swallowed by the
                        // empty catch, and the method returns false.
                        bReadSucceeded = ReadFromXml(xmlReader, tvnParent, strRoot, strTreeNodes, strTreeNode);
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return bReadSucceeded;
        }

        #endregion public static methods

        //
        // protected メソッド
        //
        #region protected methods

        /// <summary>
        /// ツリーノード情報をXML形式で書き込む
        /// </summary>
        /// <param name="strFilePath">書き込み先ファイルパス</param>
        /// <param name="strRoot">ルートに相当するXMLタグ名</param>
        /// <param name="strTreeNodes">ツリーノードを集合しているXMLタグ名</param>
        /// <param name="strTreeNode">ツリーノードに相当するXMLタグ名</param>
        protected bool WriteToXml(string strFilePath, string strRoot, string strTreeNodes, string strTreeNode)
        {
            // Failure to create or write the file is caught and shows up only as a false result.
            bool bWriteSucceeded = false;

            try
            {
                // XML形式を扱うためのライタ
                using (XmlTextWriter xmlWriter = new CustomizableLogicXmlWriter(strFilePath, strRoot))
                {
                    bWriteSucceeded = WriteToXml(xmlWriter, strTreeNodes, strTreeNode);
                }
            }
            catch (System.Exception)
            {
            }

            return bWriteSucceeded;
        }

        /// <summary>
        /// ツリーノード情報をXML形式で書き込む
        /// </summary>
        /// <param name="writer">書き込みstreamを持つwriterオブジェクト</param>
        /// <param name="strRoot">ルートに相当するXMLタグ名</param>
        /// <param name="strTreeNodes">ツリーノードを集合しているXMLタグ名</param>
        /// <param name="strTreeNode">ツリーノードに相当するXMLタグ名</param>
        protected bool WriteToXml(StringWriter writer, string strRoot, string strTreeNodes, string strTreeNode)
        {
            // Same as the file overload, but the XML goes into the caller's StringWriter, which
            // GetLayoutXml then turns into a string.
            bool bWriteSucceeded = false;

            try
            {
                // XML形式を扱うためのライタ
                using (XmlTextWriter xmlWriter = new CustomizableLogicXmlWriter(writer, strRoot))
                {
                    bWriteSucceeded = WriteToXml(xmlWriter, strTreeNodes, strTreeNode);
                }
            }
            catch (System.Exception)
            {
            }

            return bWriteSucceeded;
        }

        /// <summary>
        /// XMLの要素情報を書き込みます。
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        protected virtual void WriteXmlElement(XmlWriter xmlWriter)
        {
            // Every XML node writes its relative path first. Overrides call this base method
            // before adding their own elements.
            xmlWriter.WriteElementString(XML_TAG_RELATIVE_PATH, RelativePath);
        }

        /// <summary>
        /// XMLの要素情報を読み込みます。
        /// </summary>
        /// <param name="xmlReader">XML形式を扱うためのリーダ</param>
        protected virtual void ReadXmlElement(XmlReader xmlReader)
        {
            // Only the relative path is handled here; other element names are left for overrides
            // to read.
            switch (xmlReader.Name)
            {
                case XML_TAG_RELATIVE_PATH:
                    // Sets the backing field directly instead of going through the RelativePath
                    // property.
                    m_strRelativePath = xmlReader.ReadElementString();
                    break;
            }
        }

        /// <summary>
        /// XMLの読みこみを終了したときに呼び出されます
        /// </summary>
        protected virtual void OnReadXmlFinished()
        {
        }

        //
        // 派生先で上書き可
        //
        #region virtual

        /// <summary>
        /// ツリーノード情報をXML形式で書き込む。XMLの先頭に書かれる情報を書き込む。
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        protected virtual void WriteXmlHeader(XmlWriter xmlWriter)
        {
            // 派生先で上書き可
        }

        #endregion virtual

        #endregion protected methods

        //
        // private メソッド
        //
        #region private methods

        /// <summary>
        /// ツリーノード情報をXML形式で書き込む
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        /// <param name="strTreeNodes">ツリーノードを集合しているXMLタグ名</param>
        /// <param name="strTreeNode">ツリーノードに相当するXMLタグ名</param>
        private bool WriteToXml(XmlTextWriter xmlWriter, string strTreeNodes, string strTreeNode)
        {
            // The order matters: header, then the nodes list holding this node's element, then the
            // tab layout. ReadFromXml reads the list first and then searches forward for "Tabs".
            bool bWriteSucceeded = false;

            try
            {
                // XMLの先頭に書かれる情報
                WriteXmlHeader(xmlWriter);

                // ルート以下に書き出す対象のタグを加える
                xmlWriter.WriteStartElement(strTreeNodes);

                // 自身のタグの下に（xmlReader.ReadSubtree()に全て依存させるために）
                xmlWriter.WriteStartElement(strTreeNode);

                // 要素情報を書き込む
                WriteXmlElement(xmlWriter);

                // Closes this node's element.
                xmlWriter.WriteEndElement();

                // Closes the node list element, so the layout data is written after the list, not
                // inside it.
                xmlWriter.WriteEndElement();

                // ワークマップ情報の書込み
                List<CustomizableLogicXmlNode> tvnList = new List<CustomizableLogicXmlNode>();

                // Parent nodes supply their descendants through their interface method; other
                // nodes use the generic tree walk with the same GrandChildrenOnly option.
                if (this is ICustomizableLogicXmlNodeParent)
                {
                    tvnList = (this as ICustomizableLogicXmlNodeParent).GetChildNodeList(true);
                }
                else
                {
                    // 全ての子孫ノードのリストを取得
                    tvnList = ControlFunc.GetChildNodeList<CustomizableLogicXmlNode>(
                        this,
                        CustomizableLogicTreeView.ChildOption.GrandChildrenOnly
                    );
                }

                // This node is put at index 0, so the layout is written for this node followed by
                // its descendants.
                tvnList.Insert(0, this);

                // The layout control ids are renumbered just before writing, so the ids saved with
                // this set of nodes are in their renumbered form.
                CustomizableLogicTabControl.RenumberLayoutControlId();

                // 情報（ Workmap ）の書込み
                CustomizableLogicTabControl.WriteXml(xmlWriter, tvnList.ToArray());

                // Reached only when every step above completed without throwing.
                bWriteSucceeded = true;
            }
            catch (System.Exception)
            {
            }

            return bWriteSucceeded;
        }

        /// <summary>
        /// XMLからツリーノード情報を読み込む
        /// </summary>
        /// <param name="xmlReader">XML形式を扱うためのリーダ</param>
        /// <param name="tvnParent">ツリーノード</param>
        /// <param name="strRoot">ルートに相当するXMLタグ名</param>
        /// <param name="strTreeNodes">ツリーノードを集合しているXMLタグ名</param>
        /// <param name="strTreeNode">ツリーノードに相当するXMLタグ名</param>
        private static bool ReadFromXml(
            XmlTextReader xmlReader, ICustomizableLogicXmlNodeParent tvnParent,
            string strRoot, string strTreeNodes, string strTreeNode
        )
        {
            // Stays false unless the root tag is found.
            bool bReadSucceeded = false;

            try
            {
                // ツリー操作のGUIDを更新します
                CustomizableLogicGlobal.UpdateTreeOperationGuid();

                // 情報（ Workmap ）の読込み
                if (xmlReader.ReadToFollowing(strRoot))
                {
                    using (XmlReader xmlSub = xmlReader.ReadSubtree())
                    {
                        // The tree nodes are read before the layout because the reader only moves
                        // forward, and the writer puts "Tabs" after the nodes list.
                        ReadParentXml(xmlSub, tvnParent, strTreeNodes);

                        // 情報（ Workmap ）の読込み
                        if (xmlSub.ReadToFollowing("Tabs"))
                        {
                            // The layout is read through the parent's tree view and tab control,
                            // after all nodes from the XML have been created.
                            tvnParent.Instance.CustomizableLogicTreeView.CustomizableLogicTabControl.ReadXml(xmlSub);
                        }
                    }

                    // Success means only that the root tag was found. A missing node list or a
                    // missing "Tabs" element still returns true.
                    bReadSucceeded = true;
                }
            }
            catch (System.Exception)
            {
            }

            return bReadSucceeded;
        }

        /// <summary>
        /// ツリーノード情報をXML形式で書き込む
        /// </summary>
        /// <param name="xmlWriter">XML形式を扱うためのライタ</param>
        private void WriteXml(XmlWriter xmlWriter)
        {
            // Uses the derived class's tag. WriteParentXml reaches this private method for each
            // child node.
            xmlWriter.WriteStartElement(XmlTag);

            WriteXmlElement(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// XMLからツリーノード情報を読み込む
        /// </summary>
        /// <param name="xmlReader">XML形式を扱うためのリーダ</param>
        private void ReadXml(XmlReader xmlReader)
        {
            // このツリーノードが済んでいる操作のGUIDを取得
            m_strOperationGuid = CustomizableLogicGlobal.TreeOperationGuid;

            // The loop reader calls ReadXmlElement for the elements of this node's subtree, and
            // overrides choose which names they handle.
            XmlLoopReader.ReadXmlElement(xmlReader, new XmlLoopReader.ReadMethodDelegate(ReadXmlElement));
            
            // Called only after all elements have been read, so an override sees the complete
            // data.
            OnReadXmlFinished();
        }

        #endregion private methods
    }
}
