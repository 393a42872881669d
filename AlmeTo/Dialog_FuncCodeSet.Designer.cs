namespace AlmeTo
{
    partial class Dialog_FuncCodeSet
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Dialog_FuncCodeSet ) );
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.FuncCodeSet_SpinBox = new AlmeTo.Dialog_FuncCodeSet.ExtendedNumericUpDown();
            this.label_Code = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.FuncCodeSet_SpinBox ) ).BeginInit();
            this.SuspendLayout();
            // button_OK
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources( this.button_OK, "button_OK" );
            this.button_OK.BackgroundImage = null;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler( this.button_OK_Click );
            // button_Cancel
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources( this.button_Cancel, "button_Cancel" );
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler( this.button_Cancel_Click );
            // label1
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Name = "label1";
            // FuncCodeSet_SpinBox
            this.FuncCodeSet_SpinBox.AccessibleDescription = null;
            this.FuncCodeSet_SpinBox.AccessibleName = null;
            resources.ApplyResources( this.FuncCodeSet_SpinBox, "FuncCodeSet_SpinBox" );
            this.FuncCodeSet_SpinBox.Name = "FuncCodeSet_SpinBox";
            this.FuncCodeSet_SpinBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FuncCodeSet_SpinBox_KeyDown );
            // label_Code
            this.label_Code.AccessibleDescription = null;
            this.label_Code.AccessibleName = null;
            resources.ApplyResources( this.label_Code, "label_Code" );
            this.label_Code.Name = "label_Code";
            // Dialog_FuncCodeSet
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add( this.label_Code );
            this.Controls.Add( this.FuncCodeSet_SpinBox );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.button_Cancel );
            this.Controls.Add( this.button_OK );
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncCodeSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ( (System.ComponentModel.ISupportInitialize)( this.FuncCodeSet_SpinBox ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label1;
        private Dialog_FuncCodeSet.ExtendedNumericUpDown FuncCodeSet_SpinBox;
        private System.Windows.Forms.Label label_Code;
    }
}
