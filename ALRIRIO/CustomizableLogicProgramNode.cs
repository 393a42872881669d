/*
 * Represents one program in the logic tree view and serializes it to XML. Its tag names depend on
 * the global TreeNodeCopyPaste flag: in copy-paste mode it uses the copy tags and embeds its
 * function-block nodes, otherwise it writes Programs/Program with only the name and explanation.
 * Its function blocks come from its tab page. Adding or creating children goes through the tree
 * view's local function block root. Create attaches the node to its parent and then builds its
 * program tab page when a tab control is available.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// プログラム情報のツリー用クラス
    /// </summary>
    public class CustomizableLogicProgramNode : CustomizableLogicXmlNode, ICustomizableLogicXmlNodeParent
    {
        /// <summary>
        /// プログラム情報のXMLタグ
        /// </summary>
        public const string XML_TAG_PROGRAMS = "Programs";

        /// <summary>
        /// プログラム情報のXMLタグ
        /// </summary>
        public const string XML_TAG_PROGRAM = "Program";

        private const string XML_TAG_NAME = "Name";
        private const string XML_TAG_EXPLANATION = "Explanation";

        /// <summary>
        /// Free-text explanation, written and read as the Explanation element.
        /// </summary>
        private string m_strExplanation = string.Empty;

        public string Explanation
        {
            get { return m_strExplanation; }
            set { m_strExplanation = value; }
        }

        /// <summary>
        /// Lets the node act as its own parent for ICustomizableLogicXmlNodeParent callers.
        /// </summary>
        public CustomizableLogicTreeNode Instance
        {
            get { return this; }
        }

        /// <summary>
        /// Children use the same tag as this node, so it also follows the copy-paste flag.
        /// </summary>
        public string ChildXmlTag
        {
            get { return XmlTreeNodeTag; }
        }

        protected override CustomizableLogicTreeView.Images CollapsedImage
        {
            get { return CustomizableLogicTreeView.Images.Program; }
        }
        protected override CustomizableLogicTreeView.Images ExpandedImage
        {
            get { return CustomizableLogicTreeView.Images.Program; }
        }
        /// <summary>
        /// Path is computed relative to the program main node of the owning tree view.
        /// </summary>
        protected override string DefaultRelativePath
        {
            get { return GetRelativePath(ProgramMainNode); }
        }

        protected override string XmlTag
        {
            get { return XmlTreeNodeTag; }
        }

        /// <summary>
        /// Copy-info tag in copy-paste mode, empty string otherwise.
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                if (CustomizableLogicGlobal.TreeNodeCopyPaste)
                {
                    return XML_TAG_COPY_INFO;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// These tag properties read the flag at each call, so the flag must hold the same value
        /// while writing and later reading for the tags to match.
        /// </summary>
        public static string XmlTreeNodesTag
        {
            get
            {
                if (CustomizableLogicGlobal.TreeNodeCopyPaste)
                {
                    return XML_TAG_COPY_NODES;
                }
                else
                {
                    return XML_TAG_PROGRAMS;
                }
            }
        }

        public static string XmlTreeNodeTag
        {
            get
            {
                if (CustomizableLogicGlobal.TreeNodeCopyPaste)
                {
                    return XML_TAG_COPY_NODE;
                }
                else
                {
                    return XML_TAG_PROGRAM;
                }
            }
        }

        private CustomizableLogicProgramMainNode ProgramMainNode
        {
            get
            {
                // A node not yet placed in a tree view has no main node.
                if (CustomizableLogicTreeView == null)
                {
                    return null;
                }

                return CustomizableLogicTreeView.ProgramMainNode;
            }
        }

        public override System.Text.StringBuilder GetLayoutXml()
        {
            StringBuilder sb = new StringBuilder();
            // Text is appended only when WriteToXml succeeds; otherwise the caller gets an empty
            // builder.
            using (StringWriter strWriter = new CustomizableLogicXmlStringWriter())
            {
                if (WriteToXml(strWriter, XmlRootTag, XmlTreeNodesTag, XmlTreeNodeTag))
                {
                    sb.Append(strWriter.ToString());
                }
            }
            return sb;
        }

        public override List<CustomizableLogicFunctionBlockNode> GetFunctionBlockNodeList()
        {
            List<CustomizableLogicFunctionBlockNode> list = new List<CustomizableLogicFunctionBlockNode>();
            // Without a tab page the result is an empty list, never null.
            if (CustomizableLogicTabPage != null)
            {
                list = CustomizableLogicTabPage.GetFunctionBlockNodeList();
            }
            return list;
        }

        public override bool CanDropFunctionBlock(CustomizableLogicToolBoxFunctionBlock toolBoxFunctionBlock)
        {
            bool bRetVal = false;
            // A drop is allowed only when the tree view and its local FB root exist and the
            // instance count is below MaxNumFB. Example: with a maximum of 10, a count of 9 allows
            // one more drop and a count of 10 refuses it.
            if ((CustomizableLogicTreeView != null) && (CustomizableLogicTreeView.LocalFbRootNode != null))
            {
                bRetVal = CustomizableLogicTreeView.LocalFbRootNode.LocalFbInstanceCount < CustomizableLogicIni.CSTMINF.MaxNumFB;
            }
            return bRetVal;
        }

        public override CustomizableLogicFunctionBlockNode AddFunctionBlock(CustomizableLogicFunctionBlockInfo fbInfo,CustomizableLogicDef.FbTypes eAddFbType, StringBuilder source)
        {
            // Every block added to a program is created as a local function block through the tree
            // view.
            return CustomizableLogicTreeView.AddLocalFb(fbInfo, eAddFbType, source);
        }

        public CustomizableLogicXmlNode CreateChildNode()
        {
            // New children are local FB nodes created under the tree view's local FB root.
            return CustomizableLogicLocalFbNode.Create(CustomizableLogicTreeView.LocalFbRootNode, null ,1);
        }

        public List<CustomizableLogicXmlNode> GetChildNodeList(bool bGetAllChildren)
        {
            // Direct children are the tab page's function-block nodes. With bGetAllChildren, each
            // one's descendants are collected and appended after all direct children, so the list
            // holds direct children first, then descendants in block order.
            List<CustomizableLogicXmlNode> list = CommonParts.CommonFunc.Downcast<CustomizableLogicXmlNode, CustomizableLogicFunctionBlockNode>( GetFunctionBlockNodeList());
            if (bGetAllChildren)
            {
                List<CustomizableLogicXmlNode> arrChildNode = new List<CustomizableLogicXmlNode>();
                foreach (CustomizableLogicXmlNode node in list)
                {
                    CommonParts.CommonFunc.Concat<CustomizableLogicXmlNode>(arrChildNode, CommonParts.ControlFunc.GetChildNodeList<CustomizableLogicXmlNode>(node, 0));
                }
                CommonParts.CommonFunc.Concat<CustomizableLogicXmlNode>(list, arrChildNode);
            }
            return list;
        }

        public static CustomizableLogicProgramNode Create(CustomizableLogicTreeNode tvnParent, string strProgramName)
        {
            CustomizableLogicProgramNode node = new CustomizableLogicProgramNode();
            node.Text = strProgramName;
            // The new node takes its context menu from the parent's menu for children.
            node.ContextMenuStrip = tvnParent.ChidlenContextMenuStrip;
            tvnParent.AddNode(node);
            // The tab page is created after AddNode, so the node is already in place when the tab
            // control is looked up; without a tab control the node gets no page.
            if (node.CustomizableLogicTabControl != null)
            {
                node.m_tabPage = node.CustomizableLogicTabControl.CreateProgramPage(node);
            }
            return node;
        }

        public static bool ReadFromXml(ICustomizableLogicXmlNodeParent tvnParent, System.Text.StringBuilder source)
        {
            // Reads with the same flag-dependent tags that GetLayoutXml writes.
            return ReadFromXml(tvnParent, source, XmlRootTag, XmlTreeNodesTag, XmlTreeNodeTag);
        }

        protected override void WriteXmlElement( XmlWriter xmlWriter)
        {
            base.WriteXmlElement(xmlWriter);
            xmlWriter.WriteElementString( XML_TAG_NAME, Text);
            xmlWriter.WriteElementString( XML_TAG_EXPLANATION, m_strExplanation);
            // In copy-paste mode the function-block nodes are nested in a copy-nodes element after
            // the name and explanation, so a pasted program brings its blocks along; nothing is
            // written when the list is null or empty.
            if( CustomizableLogicGlobal.TreeNodeCopyPaste)
            {
                List<CustomizableLogicFunctionBlockNode> list = GetFunctionBlockNodeList();
                if( ( list != null) && ( list.Count >= 1))
                {
                    xmlWriter.WriteStartElement( XML_TAG_COPY_NODES);
                    foreach( CustomizableLogicFunctionBlockNode node in list)
                    {
                        node.WriteXml(xmlWriter);
                    }
                    xmlWriter.WriteEndElement();
                }
            }
        }

        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch( xmlReader.Name)
            {
                case XML_TAG_NAME:
                    Text = xmlReader.ReadElementString().ToString();
                    break;
                case XML_TAG_EXPLANATION:
                    m_strExplanation = xmlReader.ReadElementString().ToString();
                    break;
                // Counterpart of the copy-nodes block in WriteXmlElement: the nested nodes are
                // read back as children of this node.
                case XML_TAG_COPY_NODES:
                    ReadParentXml(xmlReader, this);
                    break;
                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
    }
}
