namespace ALRIRIO
{
    partial class OutputSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputSetting));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_U71 = new System.Windows.Forms.Label();
            this.label_U81 = new System.Windows.Forms.Label();
            this.button_ContextU71 = new System.Windows.Forms.Button();
            this.button_ContextU81 = new System.Windows.Forms.Button();
            this.textBox_OperationU71 = new System.Windows.Forms.TextBox();
            this.textBox_FunctionU81 = new System.Windows.Forms.TextBox();
            this.textBox_NoU71 = new System.Windows.Forms.TextBox();
            this.textBox_NoU81 = new System.Windows.Forms.TextBox();
            this.button_SETU71 = new System.Windows.Forms.Button();
            this.button_SETU81 = new System.Windows.Forms.Button();
            this.contextMenuStrip_U71 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_U81 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.button_Clear = new System.Windows.Forms.Button();
            this.label_InformationU71 = new System.Windows.Forms.Label();
            this.label_InformationU81 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_U71
            // 
            this.label_U71.AccessibleDescription = null;
            this.label_U71.AccessibleName = null;
            resources.ApplyResources(this.label_U71, "label_U71");
            this.label_U71.Font = null;
            this.label_U71.Name = "label_U71";
            // 
            // label_U81
            // 
            this.label_U81.AccessibleDescription = null;
            this.label_U81.AccessibleName = null;
            resources.ApplyResources(this.label_U81, "label_U81");
            this.label_U81.Font = null;
            this.label_U81.Name = "label_U81";
            // 
            // button_ContextU71
            // 
            this.button_ContextU71.AccessibleDescription = null;
            this.button_ContextU71.AccessibleName = null;
            resources.ApplyResources(this.button_ContextU71, "button_ContextU71");
            this.button_ContextU71.BackgroundImage = null;
            this.button_ContextU71.Font = null;
            this.button_ContextU71.Name = "button_ContextU71";
            this.button_ContextU71.TabStop = false;
            this.button_ContextU71.UseVisualStyleBackColor = true;
            this.button_ContextU71.Click += new System.EventHandler(this.button_ContextU71_Click);
            // 
            // button_ContextU81
            // 
            this.button_ContextU81.AccessibleDescription = null;
            this.button_ContextU81.AccessibleName = null;
            resources.ApplyResources(this.button_ContextU81, "button_ContextU81");
            this.button_ContextU81.BackgroundImage = null;
            this.button_ContextU81.Font = null;
            this.button_ContextU81.Name = "button_ContextU81";
            this.button_ContextU81.TabStop = false;
            this.button_ContextU81.UseVisualStyleBackColor = true;
            this.button_ContextU81.Click += new System.EventHandler(this.button_ContextU81_Click);
            // 
            // textBox_OperationU71
            // 
            this.textBox_OperationU71.AccessibleDescription = null;
            this.textBox_OperationU71.AccessibleName = null;
            resources.ApplyResources(this.textBox_OperationU71, "textBox_OperationU71");
            this.textBox_OperationU71.BackColor = System.Drawing.Color.White;
            this.textBox_OperationU71.BackgroundImage = null;
            this.textBox_OperationU71.Font = null;
            this.textBox_OperationU71.Name = "textBox_OperationU71";
            this.textBox_OperationU71.ReadOnly = true;
            // 
            // textBox_FunctionU81
            // 
            this.textBox_FunctionU81.AccessibleDescription = null;
            this.textBox_FunctionU81.AccessibleName = null;
            resources.ApplyResources(this.textBox_FunctionU81, "textBox_FunctionU81");
            this.textBox_FunctionU81.BackColor = System.Drawing.Color.White;
            this.textBox_FunctionU81.BackgroundImage = null;
            this.textBox_FunctionU81.Font = null;
            this.textBox_FunctionU81.Name = "textBox_FunctionU81";
            this.textBox_FunctionU81.ReadOnly = true;
            // 
            // textBox_NoU71
            // 
            this.textBox_NoU71.AccessibleDescription = null;
            this.textBox_NoU71.AccessibleName = null;
            resources.ApplyResources(this.textBox_NoU71, "textBox_NoU71");
            this.textBox_NoU71.BackgroundImage = null;
            this.textBox_NoU71.Font = null;
            this.textBox_NoU71.Name = "textBox_NoU71";
            this.textBox_NoU71.Tag = "U71";
            this.textBox_NoU71.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox_NoU81
            // 
            this.textBox_NoU81.AccessibleDescription = null;
            this.textBox_NoU81.AccessibleName = null;
            resources.ApplyResources(this.textBox_NoU81, "textBox_NoU81");
            this.textBox_NoU81.BackgroundImage = null;
            this.textBox_NoU81.Font = null;
            this.textBox_NoU81.Name = "textBox_NoU81";
            this.textBox_NoU81.Tag = "U81";
            this.textBox_NoU81.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // button_SETU71
            // 
            this.button_SETU71.AccessibleDescription = null;
            this.button_SETU71.AccessibleName = null;
            resources.ApplyResources(this.button_SETU71, "button_SETU71");
            this.button_SETU71.BackgroundImage = null;
            this.button_SETU71.Font = null;
            this.button_SETU71.Name = "button_SETU71";
            this.button_SETU71.UseVisualStyleBackColor = true;
            this.button_SETU71.Click += new System.EventHandler(this.button_SETU71_Click);
            // 
            // button_SETU81
            // 
            this.button_SETU81.AccessibleDescription = null;
            this.button_SETU81.AccessibleName = null;
            resources.ApplyResources(this.button_SETU81, "button_SETU81");
            this.button_SETU81.BackgroundImage = null;
            this.button_SETU81.Font = null;
            this.button_SETU81.Name = "button_SETU81";
            this.button_SETU81.UseVisualStyleBackColor = true;
            this.button_SETU81.Click += new System.EventHandler(this.button_SETU81_Click);
            // 
            // contextMenuStrip_U71
            // 
            this.contextMenuStrip_U71.AccessibleDescription = null;
            this.contextMenuStrip_U71.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip_U71, "contextMenuStrip_U71");
            this.contextMenuStrip_U71.BackgroundImage = null;
            this.contextMenuStrip_U71.Font = null;
            this.contextMenuStrip_U71.Name = "contextMenuStrip_U71";
            // 
            // contextMenuStrip_U81
            // 
            this.contextMenuStrip_U81.AccessibleDescription = null;
            this.contextMenuStrip_U81.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip_U81, "contextMenuStrip_U81");
            this.contextMenuStrip_U81.BackgroundImage = null;
            this.contextMenuStrip_U81.Font = null;
            this.contextMenuStrip_U81.Name = "contextMenuStrip1";
            // 
            // button_Clear
            // 
            this.button_Clear.AccessibleDescription = null;
            this.button_Clear.AccessibleName = null;
            resources.ApplyResources(this.button_Clear, "button_Clear");
            this.button_Clear.BackgroundImage = null;
            this.button_Clear.Font = null;
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // label_InformationU71
            // 
            this.label_InformationU71.AccessibleDescription = null;
            this.label_InformationU71.AccessibleName = null;
            resources.ApplyResources(this.label_InformationU71, "label_InformationU71");
            this.label_InformationU71.Font = null;
            this.label_InformationU71.Name = "label_InformationU71";
            // 
            // label_InformationU81
            // 
            this.label_InformationU81.AccessibleDescription = null;
            this.label_InformationU81.AccessibleName = null;
            resources.ApplyResources(this.label_InformationU81, "label_InformationU81");
            this.label_InformationU81.Font = null;
            this.label_InformationU81.Name = "label_InformationU81";
            // 
            // OutputSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_InformationU81);
            this.Controls.Add(this.label_InformationU71);
            this.Controls.Add(this.button_SETU71);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.button_SETU81);
            this.Controls.Add(this.textBox_NoU71);
            this.Controls.Add(this.textBox_OperationU71);
            this.Controls.Add(this.textBox_NoU81);
            this.Controls.Add(this.textBox_FunctionU81);
            this.Controls.Add(this.button_ContextU71);
            this.Controls.Add(this.label_U71);
            this.Controls.Add(this.button_ContextU81);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_U81);
            this.Controls.Add(this.button_Cancel);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputSetting";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.OutputSetting_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_U71;
        private System.Windows.Forms.Label label_U81;
        private System.Windows.Forms.Button button_ContextU71;
        private System.Windows.Forms.Button button_ContextU81;
        private System.Windows.Forms.TextBox textBox_OperationU71;
        private System.Windows.Forms.TextBox textBox_FunctionU81;
        private System.Windows.Forms.TextBox textBox_NoU71;
        private System.Windows.Forms.TextBox textBox_NoU81;
        private System.Windows.Forms.Button button_SETU71;
        private System.Windows.Forms.Button button_SETU81;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_U71;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_U81;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.Label label_InformationU71;
        private System.Windows.Forms.Label label_InformationU81;
    }
}
