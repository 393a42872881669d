namespace ALRIRIO
{
	partial class CustomizableLogicInOutPropertyControl
	{
		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップ
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicInOutPropertyControl));
			this.textBox_FunctionCode = new System.Windows.Forms.TextBox();
			this.textBox_No = new System.Windows.Forms.TextBox();
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.button_Set = new System.Windows.Forms.Button();
			this.button_Select = new System.Windows.Forms.Button();
			this.label_FunctionCode = new System.Windows.Forms.Label();
			this.label_Name = new System.Windows.Forms.Label();
			this.contextMenuStrip = new CustomizableLogicInOutContextMenuStrip(this.components);
			this.SuspendLayout();
			// 
			// textBox_FunctionCode
			// 
			resources.ApplyResources(this.textBox_FunctionCode, "textBox_FunctionCode");
			this.textBox_FunctionCode.Name = "textBox_FunctionCode";
			this.textBox_FunctionCode.ReadOnly = true;
			// 
			// textBox_No
			// 
			resources.ApplyResources(this.textBox_No, "textBox_No");
			this.textBox_No.Name = "textBox_No";
			this.textBox_No.TextChanged += new System.EventHandler(this.textBox_No_TextChanged);
			// 
			// textBox_Name
			// 
			resources.ApplyResources(this.textBox_Name, "textBox_Name");
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = true;
			// 
			// button_Set
			// 
			resources.ApplyResources(this.button_Set, "button_Set");
			this.button_Set.Name = "button_Set";
			this.button_Set.UseVisualStyleBackColor = true;
			this.button_Set.Click += new System.EventHandler(this.button_Set_Click);
			// 
			// button_Select
			// 
			resources.ApplyResources(this.button_Select, "button_Select");
			this.button_Select.Name = "button_Select";
			this.button_Select.UseVisualStyleBackColor = true;
			this.button_Select.Click += new System.EventHandler(this.button_Select_Click);
			// 
			// label_FunctionCode
			// 
			resources.ApplyResources(this.label_FunctionCode, "label_FunctionCode");
			this.label_FunctionCode.Name = "label_FunctionCode";
			// 
			// label_Name
			// 
			resources.ApplyResources(this.label_Name, "label_Name");
			this.label_Name.Name = "label_Name";
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			this.contextMenuStrip.MenuItemClick += new CustomizableLogicInOutContextMenuStrip.MenuItemEventHandler(this.contextMenuStrip_MenuItemClick);
			// 
			// CustomizableLogicInOutPropertyControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBox_FunctionCode);
			this.Controls.Add(this.textBox_No);
			this.Controls.Add(this.textBox_Name);
			this.Controls.Add(this.button_Set);
			this.Controls.Add(this.button_Select);
			this.Controls.Add(this.label_FunctionCode);
			this.Controls.Add(this.label_Name);
			this.Name = "CustomizableLogicInOutPropertyControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox textBox_FunctionCode;
		private System.Windows.Forms.TextBox textBox_No;
		private System.Windows.Forms.TextBox textBox_Name;
		private System.Windows.Forms.Button button_Set;
		private System.Windows.Forms.Button button_Select;
		private System.Windows.Forms.Label label_FunctionCode;
		private System.Windows.Forms.Label label_Name;
		private CustomizableLogicInOutContextMenuStrip contextMenuStrip;
	}
}
