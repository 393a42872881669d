/*
 * A tree node for a master function block. One node per master GUID sits directly under the master
 * FB root as the template, and other nodes with the same GUID are its usages. Nodes register with
 * the root under their GUID, and the root answers lookups for the template and for every node that
 * references a GUID. Non-template nodes take the template's tab page, and the need to save is
 * judged only on a template and the master FB nodes under it. Drop checks use these relations so
 * that a master FB cannot be placed inside itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    public class CustomizableLogicMasterFbNode : CustomizableLogicFunctionBlockNode
    {
        public const string XML_TAG_FUNCTION_BLOCK_INFO = "FunctionBlockInfo";

        public bool IsTemplate
        {
            get
            {
                // True only for a direct child of the master FB root; every other master FB node
                // is treated as a usage.
                return (Parent != null) &&
                    (MasterFbRootNode != null) &&
                    ( Parent == (TreeNode)MasterFbRootNode);
            }
        }
        public bool IsNeedSave
        {
            get
            {
                // Non-template nodes report false. For a template, the first node with a property
                // change or an unsaved tab page ends the check with true.
                if (IsTemplate)
                {
                    foreach (CustomizableLogicMasterFbNode fbNode in GetThisAndUsingNodes())
                    {
                        if (fbNode.m_bPropertyChanged) return true;
                        if (!(fbNode.IsTabPageSaved)) return true;
                    }
                }
                return false;
            }
        }
        protected override CustomizableLogicFunctionBlockRootNode FunctionBlockRootNode
        {
            get
            {
                // Null when the node is not in a tree view. That makes MasterFbRootNode null and
                // turns most methods here into no-ops.
                return (CustomizableLogicTreeView != null) ? CustomizableLogicTreeView.MasterFbRootNode : null;
            }
        }

        protected override CustomizableLogicTreeView.Images CollapsedImage
        {
            get { return ALRIRIO.CustomizableLogicTreeView.Images.MasterFb; }
        }
        protected override CustomizableLogicTreeView.Images ExpandedImage
        {
            get { return ALRIRIO.CustomizableLogicTreeView.Images.MasterFb; }
        }
        private CustomizableLogicMasterFbInfo MasterFbInfo
        {
            get { return CustomizableLogicGlobal.GetMasterFb(FunctionBlockInfo.MasterGuid); }
        }
        private CustomizableLogicMasterFbRootNode MasterFbRootNode
        {
            // The "as" cast yields null if the tree view's root is of another type.
            get { return FunctionBlockRootNode as CustomizableLogicMasterFbRootNode; }
        }
        public CustomizableLogicMasterFbNode(int nDepth)
            : base(nDepth)
        {
        }

        public bool SaveAsMasterFb(string strFilePath)
        {
            // Writes with the inherited root, nodes and node tags; the result is logged with the
            // node path before it is returned.
            bool bRet = WriteToXml(strFilePath,
                XmlRootTag,
                CustomizableLogicFunctionBlockNode.XmlTreeNodesTag,
                CustomizableLogicFunctionBlockNode.XmlTreeNodeTag);
            WriteDebugLog(string.Format("CustomizableLogicMasterFbNode.SaveAsMasterFb: {0}, Result: {1}",
                FullPath, bRet));
            return bRet;
        }
        public void RegistLinkedNode()
        {
            if (MasterFbRootNode != null){
                // Registration is keyed by MasterGuid, so FunctionBlockInfo must already be set;
                // Create and OnReadXmlFinished call this only at such a point.
                MasterFbRootNode.RegistMasterFbNode(FunctionBlockInfo.MasterGuid, this);
            }
        }
        public bool UpdateMasterFbTabPageReference()
        {
            bool bRet = false;
            // A template owns its tab page, so there is nothing to relink.
            if (IsTemplate){
                bRet = true;
            }
            else
            {
                CustomizableLogicMasterFbNode fbNode = GetTemplateNode();
                if (fbNode != null)
                {
                    // This node takes the template's tab page, and the tab control is told of the
                    // link.
                    m_tabPage = fbNode.CustomizableLogicTabPage;
                    CustomizableLogicTabControl.LinkMasterFbTabPage(this, m_tabPage);
                    bRet = true;
                    // Child master FB nodes are relinked recursively. The first failure stops the
                    // loop and returns false, leaving later children unlinked; a missing template
                    // also gives false.
                    foreach (CustomizableLogicMasterFbNode childFbNode in ControlFunc.GetChildNodeList<CustomizableLogicMasterFbNode>(this,1))
                    {
                        if (!(childFbNode.UpdateMasterFbTabPageReference()))
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }
            return bRet;
        }
        public CustomizableLogicMasterFbNode GetTemplateNode()
        {
            CustomizableLogicMasterFbNode fbNode = null;
            if (MasterFbRootNode != null)
            {
                fbNode = MasterFbRootNode.GetTemplateNode(FunctionBlockInfo.MasterGuid);
            }
            return fbNode;
        }
        public List<CustomizableLogicMasterFbNode> GetUsedNodeList()
        {
            List<CustomizableLogicMasterFbNode> list = new List<CustomizableLogicMasterFbNode>();
            if (MasterFbRootNode != null)
            {
                // For each node that uses this master, the master FB nodes that GetParentNodeList
                // returns for it are collected; these are the masters that contain a usage of this
                // one.
                foreach(CustomizableLogicMasterFbNode fbNode in MasterFbRootNode.GetMasterFbReferenceNodeList(FunctionBlockInfo.MasterGuid))
                {
                    CommonFunc.Concat<CustomizableLogicMasterFbNode>(list, ControlFunc.GetParentNodeList<CustomizableLogicMasterFbNode>(fbNode,0));
                }
            }
            return list;
        }
        public void UpdateMasterFbControlReference()
        {
            // Only a function block tab page holds controls to update; other tab page types are
            // left alone.
            if (CustomizableLogicTabPage is CustomizableLogicFunctionBlockTabPage)
            {
                (CustomizableLogicTabPage as CustomizableLogicFunctionBlockTabPage).UpdateMasterFbControlAndNodeReference();
            }
        }
        public CustomizableLogicMasterFbNode FindChildNode(string strMasterGuid)
        {
            // Returns the first master FB node in GetFunctionBlockNodeList whose GUID matches, or
            // null. Other node types are skipped even if their GUID matches.
            foreach (CustomizableLogicFunctionBlockNode fbNode in GetFunctionBlockNodeList())
            {
                if ((fbNode is CustomizableLogicMasterFbNode) &&
                    (fbNode.FunctionBlockInfo.MasterGuid == strMasterGuid))
                {
                    return fbNode as CustomizableLogicMasterFbNode;
                }
            }
            return null;
        }
        public override bool CanDropFunctionBlock(CustomizableLogicToolBoxFunctionBlock toolBoxFunctionBlock)
        {
            bool bRet = base.CanDropFunctionBlock(toolBoxFunctionBlock);
            CustomizableLogicToolBoxMasterFb toolBoxMasterFb = toolBoxFunctionBlock as CustomizableLogicToolBoxMasterFb;
            // The extra check runs only for master FB toolbox items that the base already accepts;
            // other items keep the base result.
            if (bRet && (toolBoxMasterFb != null))
            {
                bRet = false;
                // Dropping a master into a node with the same GUID is refused outright.
                if (toolBoxMasterFb.FunctionBlockInfo.MasterGuid != FunctionBlockInfo.MasterGuid)
                {
                    foreach(CustomizableLogicMasterFbNode fbNode in GetUsedNodeList())
                    {
                        // A master that already contains a usage of this one would contain itself
                        // once dropped here, so it is refused. For example, if master A uses
                        // master B, dropping A into B is rejected.
                        if (toolBoxMasterFb.FunctionBlockInfo.MasterGuid == fbNode.FunctionBlockInfo.MasterGuid)
                        {
                            return false;
                        }
                    }
                    bRet = true;
                }
            }
            return bRet;
        }

        public override CustomizableLogicFunctionBlockNode AddFunctionBlock(CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicDef.FbTypes eAddFbType, System.Text.StringBuilder source)
        {
            // Creation is handed to the tree view, with this node as parent.
            return CustomizableLogicTreeView.AddMasterFb(this, fbInfo, eAddFbType, source);
        }
        public override bool Open()
        {
            // Reports success without doing anything.
            return true;
        }
        public override bool Delete(object sender)
        {
            // Always returns true, even when no root node is known and nothing is deleted.
            bool bRet = true;
            if (MasterFbRootNode != null)
            {
                // When called from a function block control, only that control's usage is removed,
                // and only if it has one.
                CustomizableLogicFunctionBlockControl control = sender as CustomizableLogicFunctionBlockControl;
                if (control != null){
                    CustomizableLogicMasterFbNode usedMasterFbNode = control.GetUsedMasterFbNode();
                    if (usedMasterFbNode != null){
                        MasterFbRootNode.DeleteMasterFb(this, false, usedMasterFbNode);
                    }
                }
                else {
                    // From any other sender, the master FB itself is deleted and its toolbox entry
                    // is removed as well.
                    MasterFbRootNode.DeleteMasterFb(this, true, null);
                    CustomizableLogicToolBox toolBox = CustomizableLogicToolBox.GetInstance();
                    if (toolBox != null) {
                        toolBox.DeleteMasterFb(FunctionBlockInfo);
                    }
                }
            }
            return bRet;
        }
        public override CustomizableLogicFunctionBlockNode CreateInstance(CustomizableLogicTreeNode tvnParent, CustomizableLogicFunctionBlockInfo fbInfo, int nDepth)
        {
            return Create(tvnParent, fbInfo, nDepth);
        }

        #region private
        
        public static CustomizableLogicMasterFbNode Create(CustomizableLogicTreeNode tvnParent, CustomizableLogicFunctionBlockInfo fbInfo, int nDepth)
        {
            CustomizableLogicMasterFbNode tvNode = new CustomizableLogicMasterFbNode(nDepth);
            AddNode(tvnParent, tvNode, fbInfo);
            // Registration needs a master GUID, so nodes created without info are not registered
            // here and are left to OnReadXmlFinished.
            if (fbInfo != null) {
                tvNode.RegistLinkedNode();
            }
            return tvNode;
        }
        protected override void WriteXmlHeader(XmlWriter xmlWriter)
        {
            // The header wraps the FunctionBlockInfo in its own element.
            xmlWriter.WriteStartElement(XML_TAG_FUNCTION_BLOCK_INFO);
            FunctionBlockInfo.WriteXmlElement(xmlWriter);
            xmlWriter.WriteEndElement();
        }
        protected override void OnReadXmlFinished()
        {
            base.OnReadXmlFinished();
            // Runs after the base handling, so the node registers with whatever FunctionBlockInfo
            // the read produced.
            RegistLinkedNode();
        }
        protected override List<string> GetDebugToolTipTextList()
        {
            List<string> list = base.GetDebugToolTipTextList();
            list.Add("[CustomizableLogicMasterFbNode]");
            // A missing template is formatted by string.Format as an empty string.
            list.Add(string.Format("Template: {0}", GetTemplateNode()));
            list.Add("Used nodes -->");
            foreach (CustomizableLogicMasterFbNode fbNode in GetUsedNodeList())
            {
                list.Add(fbNode.FullPath);
            }
            list.Add("<-- Used nodes");
            return list;
        }
        private bool Attest()
        {
            bool bRet = false;
            if (MasterFbInfo != null)
            {
                bool bNeedPassword = false;
                switch (MasterFbInfo.AccessLevel)
                {
                case CustomizableLogicMasterFbInfo.AccessLevels.Public:
                    bRet = true;
                    break;
                case CustomizableLogicMasterFbInfo.AccessLevels.Password:
                    bNeedPassword = true;
                    break;
                case CustomizableLogicMasterFbInfo.AccessLevels.Private:
                    break;
                }

                if (bNeedPassword)
                {
                    bRet = true;
                }
            }
            return bRet;
        }
        private List<CustomizableLogicMasterFbNode> GetThisAndUsingNodes()
        {
            List<CustomizableLogicMasterFbNode> list = ControlFunc.GetChildNodeList<CustomizableLogicMasterFbNode>(this, 0);
            // The node itself is put first, so IsNeedSave checks it before its children.
            list.Insert(0, this);
            return list;
        }

        #endregion
    }
}
