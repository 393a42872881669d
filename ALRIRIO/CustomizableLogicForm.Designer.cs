namespace ALRIRIO
{
    partial class CustomizableLogicForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cleans up all resources in use.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_formList.Remove(this);
                if (m_funcCodeCollection != null)
                {
                    m_funcCodeCollection.Dispose();
                    m_funcCodeCollection = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ZoomReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_Scale = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Grid = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Float = new System.Windows.Forms.ToolStripButton();
            this.splitContainer_Project = new System.Windows.Forms.SplitContainer();
            this.treeView = new ALRIRIO.CustomizableLogicTreeView();
            this.splitContainer_Output = new System.Windows.Forms.SplitContainer();
            this.tabControl = new ALRIRIO.CustomizableLogicTabControl();
            this.dataGridView_Output = new ALRIRIO.CustomizableLogicLogOutputDataGridView();
            this.Column_Icon = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip.SuspendLayout();
            this.splitContainer_Project.Panel1.SuspendLayout();
            this.splitContainer_Project.Panel2.SuspendLayout();
            this.splitContainer_Project.SuspendLayout();
            this.splitContainer_Output.Panel1.SuspendLayout();
            this.splitContainer_Output.Panel2.SuspendLayout();
            this.splitContainer_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Output)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ZoomIn,
            this.toolStripButton_ZoomOut,
            this.toolStripButton_ZoomReset,
            this.toolStripLabel_Scale,
            this.toolStripSeparator1,
            this.toolStripButton_Grid,
            this.toolStripButton_Float});
            this.toolStrip.Name = "toolStrip";
            resources.ApplyResources(this.toolStrip, "toolStrip");
            // 
            // toolStripButton_ZoomIn
            // 
            this.toolStripButton_ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ZoomIn.Name = "toolStripButton_ZoomIn";
            resources.ApplyResources(this.toolStripButton_ZoomIn, "toolStripButton_ZoomIn");
            this.toolStripButton_ZoomIn.Click += new System.EventHandler(this.toolStripButton_ZoomIn_Click);
            // 
            // toolStripButton_ZoomOut
            // 
            this.toolStripButton_ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ZoomOut.Name = "toolStripButton_ZoomOut";
            resources.ApplyResources(this.toolStripButton_ZoomOut, "toolStripButton_ZoomOut");
            this.toolStripButton_ZoomOut.Click += new System.EventHandler(this.toolStripButton_ZoomOut_Click);
            // 
            // toolStripButton_ZoomReset
            // 
            this.toolStripButton_ZoomReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ZoomReset.Name = "toolStripButton_ZoomReset";
            resources.ApplyResources(this.toolStripButton_ZoomReset, "toolStripButton_ZoomReset");
            this.toolStripButton_ZoomReset.Click += new System.EventHandler(this.toolStripButton_ZoomReset_Click);
            // 
            // toolStripLabel_Scale
            // 
            this.toolStripLabel_Scale.Name = "toolStripLabel_Scale";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton_Grid
            // 
            this.toolStripButton_Grid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Grid.Name = "toolStripButton_Grid";
            resources.ApplyResources(this.toolStripButton_Grid, "toolStripButton_Grid");
            this.toolStripButton_Grid.Click += new System.EventHandler(this.toolStripButton_Grid_Click);
            // 
            // toolStripButton_Float
            // 
            this.toolStripButton_Float.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Float.Name = "toolStripButton_Float";
            resources.ApplyResources(this.toolStripButton_Float, "toolStripButton_Float");
            this.toolStripButton_Float.Click += new System.EventHandler(this.toolStripButton_Float_Click);
            // 
            // splitContainer_Project
            // 
            resources.ApplyResources(this.splitContainer_Project, "splitContainer_Project");
            this.splitContainer_Project.Name = "splitContainer_Project";
            this.splitContainer_Project.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Project.Panel1.Controls.Add(this.treeView);
            this.splitContainer_Project.Panel2.Controls.Add(this.splitContainer_Output);
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.Name = "treeView";
            // 
            // splitContainer_Output
            // 
            this.splitContainer_Output.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_Output.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            resources.ApplyResources(this.splitContainer_Output, "splitContainer_Output");
            this.splitContainer_Output.Name = "splitContainer_Output";
            this.splitContainer_Output.Panel1.Controls.Add(this.tabControl);
            this.splitContainer_Output.Panel2.Controls.Add(this.dataGridView_Output);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            // 
            // dataGridView_Output
            // 
            this.dataGridView_Output.AllowUserToAddRows = false;
            this.dataGridView_Output.AllowUserToDeleteRows = false;
            this.dataGridView_Output.ReadOnly = true;
            this.dataGridView_Output.RowHeadersVisible = false;
            this.dataGridView_Output.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Output.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Icon,
            this.Column_Type,
            this.Column_Code,
            this.Column_Message});
            resources.ApplyResources(this.dataGridView_Output, "dataGridView_Output");
            this.dataGridView_Output.Name = "dataGridView_Output";
            // 
            // Column_Icon
            // 
            this.Column_Icon.DataPropertyName = "Icon";
            this.Column_Icon.Name = "Column_Icon";
            resources.ApplyResources(this.Column_Icon, "Column_Icon");
            // 
            // Column_Type
            // 
            this.Column_Type.DataPropertyName = "LogTypeString";
            this.Column_Type.Name = "Column_Type";
            resources.ApplyResources(this.Column_Type, "Column_Type");
            // 
            // Column_Code
            // 
            this.Column_Code.DataPropertyName = "LogCode";
            this.Column_Code.Name = "Column_Code";
            resources.ApplyResources(this.Column_Code, "Column_Code");
            // 
            // Column_Message
            // 
            this.Column_Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Message.DataPropertyName = "Message";
            this.Column_Message.Name = "Column_Message";
            resources.ApplyResources(this.Column_Message, "Column_Message");
            this.dataGridView_Output.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Output_CellDoubleClick);
            // 
            // CustomizableLogicForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_Project);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "CustomizableLogicForm";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer_Project.Panel1.ResumeLayout(false);
            this.splitContainer_Project.Panel2.ResumeLayout(false);
            this.splitContainer_Project.ResumeLayout(false);
            this.splitContainer_Output.Panel1.ResumeLayout(false);
            this.splitContainer_Output.Panel2.ResumeLayout(false);
            this.splitContainer_Output.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Output)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomOut;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomReset;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_Scale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Grid;
        private System.Windows.Forms.ToolStripButton toolStripButton_Float;
        private System.Windows.Forms.SplitContainer splitContainer_Project;
        private CustomizableLogicTreeView treeView;
        private System.Windows.Forms.SplitContainer splitContainer_Output;
        private CustomizableLogicTabControl tabControl;
        private CustomizableLogicLogOutputDataGridView dataGridView_Output;
        private System.Windows.Forms.DataGridViewImageColumn Column_Icon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Message;
    }
}
