namespace ALRIRIO
{
	partial class CustomizableLogicCompareSelectDialog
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

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicCompareSelectDialog));
			this.groupBox_Select = new System.Windows.Forms.GroupBox();
			this.button_Inverter = new System.Windows.Forms.Button();
			this.button_File = new System.Windows.Forms.Button();
			this.groupBox_Result = new System.Windows.Forms.GroupBox();
			this.button_Result = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.groupBox_Select.SuspendLayout();
			this.groupBox_Result.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Select
			// 
			this.groupBox_Select.AccessibleDescription = null;
			this.groupBox_Select.AccessibleName = null;
			resources.ApplyResources(this.groupBox_Select, "groupBox_Select");
			this.groupBox_Select.BackgroundImage = null;
			this.groupBox_Select.Controls.Add(this.button_Inverter);
			this.groupBox_Select.Controls.Add(this.button_File);
			this.groupBox_Select.Font = null;
			this.groupBox_Select.Name = "groupBox_Select";
			this.groupBox_Select.TabStop = false;
			// 
			// button_Inverter
			// 
			this.button_Inverter.AccessibleDescription = null;
			this.button_Inverter.AccessibleName = null;
			resources.ApplyResources(this.button_Inverter, "button_Inverter");
			this.button_Inverter.BackgroundImage = null;
			this.button_Inverter.Font = null;
			this.button_Inverter.Name = "button_Inverter";
			this.button_Inverter.UseVisualStyleBackColor = true;
			this.button_Inverter.Click += new System.EventHandler(this.button_Inverter_Click);
			// 
			// button_File
			// 
			this.button_File.AccessibleDescription = null;
			this.button_File.AccessibleName = null;
			resources.ApplyResources(this.button_File, "button_File");
			this.button_File.BackgroundImage = null;
			this.button_File.Font = null;
			this.button_File.Name = "button_File";
			this.button_File.UseVisualStyleBackColor = true;
			this.button_File.Click += new System.EventHandler(this.button_File_Click);
			// 
			// groupBox_Result
			// 
			this.groupBox_Result.AccessibleDescription = null;
			this.groupBox_Result.AccessibleName = null;
			resources.ApplyResources(this.groupBox_Result, "groupBox_Result");
			this.groupBox_Result.BackgroundImage = null;
			this.groupBox_Result.Controls.Add(this.button_Result);
			this.groupBox_Result.Font = null;
			this.groupBox_Result.Name = "groupBox_Result";
			this.groupBox_Result.TabStop = false;
			// 
			// button_Result
			// 
			this.button_Result.AccessibleDescription = null;
			this.button_Result.AccessibleName = null;
			resources.ApplyResources(this.button_Result, "button_Result");
			this.button_Result.BackgroundImage = null;
			this.button_Result.Font = null;
			this.button_Result.Name = "button_Result";
			this.button_Result.UseVisualStyleBackColor = true;
			this.button_Result.Click += new System.EventHandler(this.button_Result_Click);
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
			// CustomizableLogicCompareSelectDialog
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.button_Cancel;
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.groupBox_Result);
			this.Controls.Add(this.groupBox_Select);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomizableLogicCompareSelectDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBox_Select.ResumeLayout(false);
			this.groupBox_Result.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox_Select;
		private System.Windows.Forms.GroupBox groupBox_Result;
		private System.Windows.Forms.Button button_Inverter;
		private System.Windows.Forms.Button button_File;
		private System.Windows.Forms.Button button_Result;
		private System.Windows.Forms.Button button_Cancel;
	}
}
