/*
 * Toolbox entry for a master function block. When dropped on a canvas, it creates the block
 * control and registers a function block node on the canvas's tree node. The node type follows the
 * target: on a master FB node it is a copy if the same master is already used in the target's
 * template chain, otherwise a reference; anywhere else it becomes a local instance. The layout XML
 * is the master's file content, found by MasterGuid in the global registry.
 */
using System.Collections.Generic;
using System.Text;

namespace ALRIRIO
{
    /// <summary>
    /// ツールボックスに表示する一品モデル部品情報のクラス
    /// </summary>
    public class CustomizableLogicToolBoxMasterFb : CustomizableLogicToolBoxFunctionBlock
    {
        public CustomizableLogicToolBoxMasterFb(CustomizableLogicFunctionBlockInfo fbInfo)
            : base(fbInfo)
        {
        }

        /// <summary>
        /// Adds nothing to the base tooltip.
        /// </summary>
        public override string ToolTipText
        {
            get
            {
                return base.ToolTipText;
            }
        }

        private CustomizableLogicMasterFbInfo MasterFbInfo
        {
            // Looked up on every access; null when no master with this guid is registered.
            get { return CustomizableLogicGlobal.GetMasterFb(FunctionBlockInfo.MasterGuid); }
        }

        public override CustomizableLogicSymbolControl CreateLayoutControl(CustomizableLogicCanvasControl canvasControl)
        {
            CustomizableLogicFunctionBlockControl blockControl = base.CreateLayoutControl(canvasControl) as CustomizableLogicFunctionBlockControl;
            // Registration happens only when the base returns a function block control and the
            // canvas has a tree node; otherwise the base result is returned unchanged.
            if ((blockControl != null) && (canvasControl.CustomizableLogicTreeNode != null))
            {
                CustomizableLogicMasterFbNode tvnMasterFbDropTo = canvasControl.CustomizableLogicTreeNode as CustomizableLogicMasterFbNode;
                if ((tvnMasterFbDropTo != null) && (MasterFbInfo != null))
                {
                    // A copy is chosen when the master is already used by the drop target or by
                    // any node in its used list; otherwise the block only references the master.
                    if (IsCreateMaserFbCopy(tvnMasterFbDropTo))
                    {
                        blockControl.FunctionBlockNode =
                            canvasControl.CustomizableLogicTreeNode.AddFunctionBlock(
                                FunctionBlockInfo,
                                CustomizableLogicDef.FbTypes.MasterFbCopy,
                                GetLayoutXml()
                            );
                    }
                    else
                    {
                        blockControl.FunctionBlockNode =
                            canvasControl.CustomizableLogicTreeNode.AddFunctionBlock(
                                FunctionBlockInfo,
                                CustomizableLogicDef.FbTypes.MasterFbReference,
                                GetLayoutXml()
                        );
                    }
                }
                else
                {
                    blockControl.FunctionBlockNode =
                        canvasControl.CustomizableLogicTreeNode.AddFunctionBlock(
                            FunctionBlockInfo,
                            CustomizableLogicDef.FbTypes.LocalFbInstance,
                            GetLayoutXml()
                    );
                }

                // The tab page is linked back to the symbol before the null check below.
                if (blockControl.FunctionBlockTabPage != null)
                {
                    blockControl.FunctionBlockTabPage.FunctionBlockSymbol = blockControl;
                }

                // If the tree node refused the block, the drop yields no control.
                if (blockControl.FunctionBlockNode == null)
                {
                    blockControl = null;
                }
            }

            return blockControl;
        }

        public override StringBuilder GetLayoutXml()
        {
            StringBuilder sb = new StringBuilder();
            if (MasterFbInfo != null)
            {
                // The master's file is read again on each call; with no master or no file data the
                // result is an empty builder.
                StringBuilder sbFileData = CommonParts.CommonFunc.ReadStringFromFile(MasterFbInfo.FilePath);
                if (sbFileData != null)
                {
                    sb = sbFileData;
                }
            }
            return sb;
        }

        private bool IsCreateMaserFbCopy(CustomizableLogicMasterFbNode tvnMasterFbDropTo)
        {
            bool bRetVal = false;
            if (IsMaserFbUsed(tvnMasterFbDropTo))
            {
                bRetVal = true;
            }
            else
            {
                // The drop target is checked first, then each node in its used list, stopping at
                // the first match.
                foreach (CustomizableLogicMasterFbNode node in tvnMasterFbDropTo.GetUsedNodeList())
                {
                    if (IsMaserFbUsed(node))
                    {
                        bRetVal = true;
                        break;
                    }
                }
            }
            return bRetVal;
        }

        private bool IsMaserFbUsed(CustomizableLogicMasterFbNode tvnMasterFb)
        {
            bool bRetVal = false;
            // Only template nodes count: the node is placed at the front of its descendants, and
            // each is compared by MasterGuid with this entry's master. This is reached only after
            // MasterFbInfo was found non-null in CreateLayoutControl.
            if (tvnMasterFb.IsTemplate)
            {
                List<CustomizableLogicMasterFbNode> list = CommonParts.ControlFunc.GetChildNodeList< CustomizableLogicMasterFbNode>(tvnMasterFb, 0);
                list.Insert(0, tvnMasterFb);
                foreach (CustomizableLogicMasterFbNode node in list)
                {
                    if (node.FunctionBlockInfo.MasterGuid == MasterFbInfo.MasterGuid)
                    {
                        bRetVal = true;
                        break;
                    }
                }
            }
            return bRetVal;
        }
    }

}
