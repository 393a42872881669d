namespace ALRIRIO
{
    partial class CustomizableLogicFloatingTab
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolButton_DockTab = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton_ZoomPlus = new System.Windows.Forms.ToolStripButton();
            this.toolButton_ZoomMinus = new System.Windows.Forms.ToolStripButton();
            this.toolButton_Zoom100 = new System.Windows.Forms.ToolStripButton();
            this.panel = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButton_DockTab,
            this.toolStripSeparator1,
            this.toolButton_ZoomPlus,
            this.toolButton_ZoomMinus,
            this.toolButton_Zoom100});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(301, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolButton_DockTab
            // 
            this.toolButton_DockTab.Image = global::ALRIRIO.CustomizableLogicResources.Tab;
            this.toolButton_DockTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton_DockTab.Name = "toolButton_DockTab";
            this.toolButton_DockTab.Size = new System.Drawing.Size(88, 22);
            this.toolButton_DockTab.Text = "タブに戻す";
            this.toolButton_DockTab.Click += new System.EventHandler(this.toolButton_DockTab_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolButton_ZoomPlus
            // 
            this.toolButton_ZoomPlus.Image = global::ALRIRIO.CustomizableLogicResources.Zoom_Plus;
            this.toolButton_ZoomPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton_ZoomPlus.Name = "toolButton_ZoomPlus";
            this.toolButton_ZoomPlus.Size = new System.Drawing.Size(52, 22);
            this.toolButton_ZoomPlus.Text = "拡大";
            // 
            // toolButton_ZoomMinus
            // 
            this.toolButton_ZoomMinus.Image = global::ALRIRIO.CustomizableLogicResources.Zoom_Minus;
            this.toolButton_ZoomMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton_ZoomMinus.Name = "toolButton_ZoomMinus";
            this.toolButton_ZoomMinus.Size = new System.Drawing.Size(52, 22);
            this.toolButton_ZoomMinus.Text = "縮小";
            // 
            // toolButton_Zoom100
            // 
            this.toolButton_Zoom100.Image = global::ALRIRIO.CustomizableLogicResources.Zoom_100;
            this.toolButton_Zoom100.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton_Zoom100.Name = "toolButton_Zoom100";
            this.toolButton_Zoom100.Size = new System.Drawing.Size(61, 22);
            this.toolButton_Zoom100.Text = "100%";
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 25);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(301, 254);
            this.panel.TabIndex = 1;
            // 
            // CustomizableLogicFloatingTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 279);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStrip);
            this.Name = "CustomizableLogicFloatingTab";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Program";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolButton_DockTab;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolButton_ZoomPlus;
        private System.Windows.Forms.ToolStripButton toolButton_ZoomMinus;
        private System.Windows.Forms.ToolStripButton toolButton_Zoom100;
        private System.Windows.Forms.Panel panel;
    }
}
