using System;
using System.Windows.Forms;
using System.Drawing;
namespace ALRIRIO
{
	partial class CustomizableLogicProgramPriorityDialog
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicProgramPriorityDialog));
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Program = new System.Windows.Forms.Label();
            this.listBox_Program = new System.Windows.Forms.ListBox();
            this.button_Up = new System.Windows.Forms.Button();
            this.button_Down = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            // label_Program
            // 
            this.label_Program.AccessibleDescription = null;
            this.label_Program.AccessibleName = null;
            resources.ApplyResources(this.label_Program, "label_Program");
            this.label_Program.Font = null;
            this.label_Program.Name = "label_Program";
            // 
            // listBox_Program
            // 
            this.listBox_Program.AccessibleDescription = null;
            this.listBox_Program.AccessibleName = null;
            resources.ApplyResources(this.listBox_Program, "listBox_Program");
            this.listBox_Program.BackgroundImage = null;
            this.listBox_Program.DisplayMember = "Text";
            this.listBox_Program.Font = null;
            this.listBox_Program.FormattingEnabled = true;
            this.listBox_Program.Name = "listBox_Program";
            // 
            // button_Up
            // 
            this.button_Up.AccessibleDescription = null;
            this.button_Up.AccessibleName = null;
            resources.ApplyResources(this.button_Up, "button_Up");
            this.button_Up.BackgroundImage = null;
            this.button_Up.Font = null;
            this.button_Up.Name = "button_Up";
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // button_Down
            // 
            this.button_Down.AccessibleDescription = null;
            this.button_Down.AccessibleName = null;
            resources.ApplyResources(this.button_Down, "button_Down");
            this.button_Down.BackgroundImage = null;
            this.button_Down.Font = null;
            this.button_Down.Name = "button_Down";
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // CustomizableLogicProgramPriorityDialog
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_Down);
            this.Controls.Add(this.button_Up);
            this.Controls.Add(this.listBox_Program);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Program);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicProgramPriorityDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private Button button_Cancel;
		private Button button_OK;
		private Label label_Program;
		private ListBox listBox_Program;
        private Button button_Up;
        private Button button_Down;
		private CustomizableLogicProgramMainNode m_tvnProgramMain = null;
		private CustomizableLogicProgramNode	m_tvnProgram		= null;

	}
}
