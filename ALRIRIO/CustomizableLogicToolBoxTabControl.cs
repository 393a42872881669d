/*
 * Tab control of the logic tool box, with one page per step-function signal type plus at most one
 * function-block page. Pages must first be made through the Create methods, which ignore repeated
 * calls. Initialize then fills only the pages that already exist. Later function-block additions,
 * deletions and project switches are passed on to the matching pages.
 */
using System;
using System.Collections.Generic;

namespace ALRIRIO
{
    public class CustomizableLogicToolBoxTabControl : System.Windows.Forms.TabControl
    {
        /// <summary>
        /// Holds one page per signal type; the key check in CreateStepFunctionTabPage stops a
        /// second call for the same type from adding a duplicate tab.
        /// </summary>
        private Dictionary<CustomizableLogicDef.SignalTypes, CustomizableLogicToolBoxTabPage> m_tabPageDictionary = new Dictionary<CustomizableLogicDef.SignalTypes,CustomizableLogicToolBoxTabPage>();
        private CustomizableLogicToolBoxTabPage m_functionBlockTabPage;
        private System.ComponentModel.IContainer components;

        public CustomizableLogicToolBoxTabControl()
        {
            InitializeComponent();
        }

        public CustomizableLogicToolBox ParentToolBox
        {
            get { return CommonParts.ControlFunc.FindParentControl<CustomizableLogicToolBox>(this); }
        }

        public void AdjustLayout()
        {
            foreach (System.Windows.Forms.TabPage page in TabPages)
            {
                // Pages of any other type are left untouched.
                if (page is CustomizableLogicToolBoxTabPage)
                {
                    (page as CustomizableLogicToolBoxTabPage).AdjustLayout();
                }
            }
        }

        public void CreateStepFunctionTabPage(CustomizableLogicDef.SignalTypes eFunctionType, string strText)
        {
            if (!m_tabPageDictionary.ContainsKey(eFunctionType))
            {
                m_tabPageDictionary[eFunctionType] = new CustomizableLogicToolBoxTabPage(strText);
                TabPages.Add(m_tabPageDictionary[eFunctionType]);
            }
        }

        public void CreateFunctionBlockTabPage()
        {
            if (m_functionBlockTabPage == null)
            {
                m_functionBlockTabPage = new CustomizableLogicToolBoxTabPage(CustomizableLogicResources.ToolBox_FunctionBlock);
                TabPages.Add(m_functionBlockTabPage);
            }
        }

        public void Initialize(CustomizableLogicStepFunction setting)
        {
            foreach (CustomizableLogicStepFunctionTab tab in setting.TabList)
            {
                // Tabs whose signal type has no page yet are skipped, so a page created after this
                // call stays empty until Initialize runs again.
                if (m_tabPageDictionary.ContainsKey(tab.FunctionType))
                {
                    m_tabPageDictionary[tab.FunctionType].SetStepFunction(tab);
                }
            }

            if (m_functionBlockTabPage != null)
            {
                m_functionBlockTabPage.SetFunctionBlock();
            }
        }

        public void AddFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form, CustomizableLogicLocalFbNode tvnLocalFb)
        {
            // Nothing happens if the function-block page was never created; otherwise the new
            // block is added and that page is brought to the front.
            if (m_functionBlockTabPage != null)
            {
                m_functionBlockTabPage.AddFunctionBlock(eFbType, fbInfo, form, tvnLocalFb);
                SelectedTab = m_functionBlockTabPage;
            }
        }

        public void DeleteFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form, CustomizableLogicFunctionBlockNode tvnFunctionBlock)
        {
            if (m_functionBlockTabPage != null)
            {
                // Only the page's block list is updated; unlike AddFunctionBlock, the selected tab
                // does not change.
                m_functionBlockTabPage.DeleteFunctionBlock(eFbType, fbInfo, form);
            }
        }


        public void SwitchProject(CustomizableLogicForm form)
        {
            // Every signal-type page and the function-block page receive the same form, so all
            // pages refer to the new project.
            foreach (CustomizableLogicToolBoxTabPage tab in m_tabPageDictionary.Values)
            {
                tab.SwitchProject(form);
            }

            if (m_functionBlockTabPage != null)
            {
                m_functionBlockTabPage.SwitchProject(form);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The owning tool box is invalidated on every tab change, so it repaints along with
            // the new page.
            ParentToolBox.Invalidate();
            base.OnSelectedIndexChanged(e);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomizableLogicToolBoxTabControl
            // 
            this.ResumeLayout(false);

        }
    }
}
