/*
 * One group of the toolbox: blocks of items stacked from top to bottom. A step-function group
 * holds the program in/out, branch and comment blocks followed by one block per step-function
 * block; the function-block group holds the function-block in/out, branch, comment and master-FB
 * blocks. Master function blocks added or deleted as templates go to the master-FB block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Toolbox group
    /// </summary>
    public class CustomizableLogicToolBoxGroup : UserControl
    {
        private List<CustomizableLogicToolBoxBlock> m_blockList = new List<CustomizableLogicToolBoxBlock>();
        private CustomizableLogicToolBoxMasterFbBlock m_masterFbBlock = null;

        public CustomizableLogicToolBoxGroup()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Sets the step function blocks
        /// </summary>
        public void SetStepFunction(CustomizableLogicStepFunctionGroup settingGroup)
        {
            if (m_blockList.Count == 0)
            {
                AddBlock(new CustomizableLogicToolBoxInOutBlock(CustomizableLogicDef.ToolBoxTypes.StepFunction));
                AddBlock(new CustomizableLogicToolBoxBranchBlock());
                AddBlock(new CustomizableLogicToolBoxCommentBlock());
            }
            foreach (CustomizableLogicStepFunctionBlock settingBlock in settingGroup.BlockList)
            {
                CustomizableLogicToolBoxBlock block = new CustomizableLogicToolBoxBlock(settingBlock.BlockName);
                block.SetStepFunction(settingBlock);
                AddBlock(block);
            }
        }

        /// <summary>
        /// Sets the function block blocks
        /// </summary>
        public void SetFunctionBlock()
        {
            AddBlock(new CustomizableLogicToolBoxInOutBlock(CustomizableLogicDef.ToolBoxTypes.FunctionBlock));
            AddBlock(new CustomizableLogicToolBoxBranchBlock());
            AddBlock(new CustomizableLogicToolBoxCommentBlock());
            m_masterFbBlock = new CustomizableLogicToolBoxMasterFbBlock();
            AddBlock(m_masterFbBlock);
        }

        /// <summary>
        /// Adds a function block (only master FB templates are shown)
        /// </summary>
        public void AddFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form, CustomizableLogicLocalFbNode tvnLocalFb)
        {
            if (m_masterFbBlock != null && eFbType == CustomizableLogicDef.FbTypes.MasterFbTemplate)
            {
                m_masterFbBlock.AddFunctionBlock(fbInfo);
                AdjustLayout();
            }
        }

        /// <summary>
        /// Removes a function block
        /// </summary>
        public void DeleteFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form)
        {
            if (m_masterFbBlock != null && eFbType == CustomizableLogicDef.FbTypes.MasterFbTemplate)
            {
                m_masterFbBlock.DeleteFunctionBlock(fbInfo.MasterGuid);
                AdjustLayout();
            }
        }

        /// <summary>
        /// Switches the project (shows only logic that fits the model)
        /// </summary>
        public void SwitchProject(CustomizableLogicForm form)
        {
            foreach (CustomizableLogicToolBoxBlock block in m_blockList)
            {
                block.SwitchProject(form);
            }
            AdjustLayout();
        }

        /// <summary>
        /// Lays out the blocks from the top
        /// </summary>
        public void AdjustLayout()
        {
            int nTop = AutoScrollPosition.Y;
            int nWidth = ClientSize.Width;
            foreach (CustomizableLogicToolBoxBlock block in m_blockList)
            {
                block.Location = new Point(0, nTop);
                block.Width = nWidth;
                block.AdjustLayout();
                nTop += block.Height;
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            AdjustLayout();
        }

        private void AddBlock(CustomizableLogicToolBoxBlock block)
        {
            m_blockList.Add(block);
            Controls.Add(block);
        }
    }
}
