using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
    /// <summary>
    /// Shows a dockable tool window whose tab control holds one step-function page per signal type
    /// plus a function-block page. Initialize must run after construction to create those pages.
    /// Adding, deleting and project switching are forwarded to the tab control and followed by
    /// Invalidate, and every paint re-lays out the tabs before drawing. GetInstance reaches the
    /// toolbox through the main form found among the open forms.
    /// </summary>
    public class CustomizableLogicToolBox : DockContent
    {
        /// <summary>
        /// This name serves both as the persist string in saved dock layouts and as the base of the
        /// layout file name.
        /// </summary>
        public const string DOCK_WINDOW_NAME = "CstmLogicToolBox";

        private IContainer components;
        private CustomizableLogicToolBoxTabControl tabControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. HideOnClose makes the close button hide the window, so the same
        /// instance can be shown again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicToolBox));
            this.tabControl = new CustomizableLogicToolBoxTabControl();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // CustomizableLogicToolBox
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HideOnClose = true;
            this.Name = "CustomizableLogicToolBox";
            this.ResumeLayout(false);

        }
        public CustomizableLogicToolBox()
        {
            InitializeComponent();
        }

        public static string LayoutFilePath
        {
            get
            {
                // Places a file named CstmLogicToolBox.xml in the application's startup folder.
                return System.IO.Path.Combine(Application.StartupPath, CustomizableLogicToolBox.DOCK_WINDOW_NAME + ".xml");
            }
        }

        public void Initialize()
        {
            // Tab pages are created in this order, digital, analog, digital-analog and then
            // function block, before the tab control is initialized with the global step function
            // data.
            tabControl.CreateStepFunctionTabPage(CustomizableLogicDef.SignalTypes.Digital, CustomizableLogicResources.ToolBox_Digital);
            tabControl.CreateStepFunctionTabPage(CustomizableLogicDef.SignalTypes.Analog, CustomizableLogicResources.ToolBox_Analog);
            tabControl.CreateStepFunctionTabPage(CustomizableLogicDef.SignalTypes.DigitalAnalog, CustomizableLogicResources.ToolBox_DigitalAnalog);
            tabControl.CreateFunctionBlockTabPage();

            tabControl.Initialize(CustomizableLogicGlobal.StepFunction);

            Invalidate();
        }

        public void AddMasterFb(CustomizableLogicFunctionBlockInfo fbInfo)
        {
            // Master templates aren't tied to a form or tree node, so both of those arguments are
            // null.
            AddFunctionBlock(CustomizableLogicDef.FbTypes.MasterFbTemplate, fbInfo, null, null);
        }

        public void DeleteMasterFb(CustomizableLogicFunctionBlockInfo fbInfo)
        {
            DeleteFunctionBlock(CustomizableLogicDef.FbTypes.MasterFbTemplate, fbInfo, null, null);
        }

        public void SwitchProject(CustomizableLogicForm form)
        {
            tabControl.SwitchProject(form);
            Invalidate();
        }

        public static CustomizableLogicToolBox GetInstance()
        {
            // Returns the toolbox of the first MainForm found. When no MainForm is open it returns
            // null, and callers must check for that.
            foreach (Form form in Application.OpenForms)
            {
                if (form is MainForm)
                {
                    return (form as MainForm).GetToolBoxInstance();
                }
            }

            return null;
        }

        /// <summary>
        /// The docking library stores this string in saved layouts and uses it to match this window
        /// when a layout is loaded.
        /// </summary>
        protected override string GetPersistString()
        {
            return DOCK_WINDOW_NAME;
        }

        private void AdjustLayout()
        {
            this.PerformLayout();

            tabControl.AdjustLayout();
        }

        private void AddFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form, CustomizableLogicLocalFbNode tvnLocalFb)
        {
            tabControl.AddFunctionBlock(eFbType, fbInfo, form, tvnLocalFb);
            Invalidate();
        }

        private void DeleteFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form, CustomizableLogicFunctionBlockNode tvnFunctionBlock)
        {
            tabControl.DeleteFunctionBlock(eFbType, fbInfo, form, tvnFunctionBlock);
            Invalidate();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Layout is adjusted on every paint, and the Invalidate calls after resizes and tab
            // changes trigger that paint, so the tab layout follows size and content changes.
            AdjustLayout();
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            Invalidate();
            base.OnResize(e);
        }
    }
}
