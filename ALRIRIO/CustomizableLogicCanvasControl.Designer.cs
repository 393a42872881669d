namespace ALRIRIO {
   partial class CustomizableLogicCanvasControl {
      /// <summary> 
      /// 必要なデザイナ変数です。
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// 使用中のリソースをすべてクリーンアップします。
      /// </summary>
      /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region コンポーネント デザイナで生成されたコード

      /// <summary> 
      /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
      /// コード エディタで変更しないでください。
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicCanvasControl));
         this.contextMenuStrip_Symbol = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.menuItem_Symbol_ConnectLine = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Symbol1 = new System.Windows.Forms.ToolStripSeparator();
         this.menuItem_Symbol_MonitorSelect = new System.Windows.Forms.ToolStripMenuItem();
         this.menuItem_Symbol_TraceSelect = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Symbol2 = new System.Windows.Forms.ToolStripSeparator();
         this.menuItem_Symbol_Cut = new System.Windows.Forms.ToolStripMenuItem();
         this.menuItem_Symbol_Copy = new System.Windows.Forms.ToolStripMenuItem();
         this.menuItem_Symbol_Delete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Symbol3 = new System.Windows.Forms.ToolStripSeparator();
         this.menuItem_Symbol_StepNoSetting = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Symbol4 = new System.Windows.Forms.ToolStripSeparator();
         this.menuItem_Symbol_Property = new System.Windows.Forms.ToolStripMenuItem();
         this.contextMenuStrip_Line = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.menuItem_Line_Cut = new System.Windows.Forms.ToolStripMenuItem();
         this.menuItem_Line_Copy = new System.Windows.Forms.ToolStripMenuItem();
         this.menuItem_Line_Delete = new System.Windows.Forms.ToolStripMenuItem();
         this.contextMenuStrip_Canvas = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.menuItem_Canvas_Paste = new System.Windows.Forms.ToolStripMenuItem();
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.contextMenuStrip_Symbol.SuspendLayout();
         this.contextMenuStrip_Line.SuspendLayout();
         this.contextMenuStrip_Canvas.SuspendLayout();
         this.SuspendLayout();
         // 
         // contextMenuStrip_Symbol
         // 
         this.contextMenuStrip_Symbol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Symbol_ConnectLine,
            this.toolStripSeparator_Symbol1,
            this.menuItem_Symbol_MonitorSelect,
            this.menuItem_Symbol_TraceSelect,
            this.toolStripSeparator_Symbol2,
            this.menuItem_Symbol_Cut,
            this.menuItem_Symbol_Copy,
            this.menuItem_Symbol_Delete,
            this.toolStripSeparator_Symbol3,
            this.menuItem_Symbol_StepNoSetting,
            this.toolStripSeparator_Symbol4,
            this.menuItem_Symbol_Property});
         this.contextMenuStrip_Symbol.Name = "contextMenuStrip";
         resources.ApplyResources(this.contextMenuStrip_Symbol, "contextMenuStrip_Symbol");
         this.contextMenuStrip_Symbol.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Symbol_Opening);
         // 
         // menuItem_Symbol_ConnectLine
         // 
         this.menuItem_Symbol_ConnectLine.Name = "menuItem_Symbol_ConnectLine";
         resources.ApplyResources(this.menuItem_Symbol_ConnectLine, "menuItem_Symbol_ConnectLine");
         this.menuItem_Symbol_ConnectLine.Click += new System.EventHandler(this.menuItem_Symbol_ConnectLine_Click);
         // 
         // toolStripSeparator_Symbol1
         // 
         this.toolStripSeparator_Symbol1.Name = "toolStripSeparator_Symbol1";
         resources.ApplyResources(this.toolStripSeparator_Symbol1, "toolStripSeparator_Symbol1");
         // 
         // menuItem_Symbol_MonitorSelect
         // 
         this.menuItem_Symbol_MonitorSelect.Name = "menuItem_Symbol_MonitorSelect";
         resources.ApplyResources(this.menuItem_Symbol_MonitorSelect, "menuItem_Symbol_MonitorSelect");
         this.menuItem_Symbol_MonitorSelect.Click += new System.EventHandler(this.menuItem_Symbol_MonitorSelect_Click);
         // 
         // menuItem_Symbol_TraceSelect
         // 
         this.menuItem_Symbol_TraceSelect.Name = "menuItem_Symbol_TraceSelect";
         resources.ApplyResources(this.menuItem_Symbol_TraceSelect, "menuItem_Symbol_TraceSelect");
         this.menuItem_Symbol_TraceSelect.Click += new System.EventHandler(this.menuItem_Symbol_TraceSelect_Click);
         // 
         // toolStripSeparator_Symbol2
         // 
         this.toolStripSeparator_Symbol2.Name = "toolStripSeparator_Symbol2";
         resources.ApplyResources(this.toolStripSeparator_Symbol2, "toolStripSeparator_Symbol2");
         // 
         // menuItem_Symbol_Cut
         // 
         this.menuItem_Symbol_Cut.Name = "menuItem_Symbol_Cut";
         resources.ApplyResources(this.menuItem_Symbol_Cut, "menuItem_Symbol_Cut");
         this.menuItem_Symbol_Cut.Click += new System.EventHandler(this.menuItem_Symbol_Cut_Click);
         // 
         // menuItem_Symbol_Copy
         // 
         this.menuItem_Symbol_Copy.Name = "menuItem_Symbol_Copy";
         resources.ApplyResources(this.menuItem_Symbol_Copy, "menuItem_Symbol_Copy");
         this.menuItem_Symbol_Copy.Click += new System.EventHandler(this.menuItem_Symbol_Copy_Click);
         // 
         // menuItem_Symbol_Delete
         // 
         this.menuItem_Symbol_Delete.Name = "menuItem_Symbol_Delete";
         resources.ApplyResources(this.menuItem_Symbol_Delete, "menuItem_Symbol_Delete");
         this.menuItem_Symbol_Delete.Click += new System.EventHandler(this.menuItem_Symbol_Delete_Click);
         // 
         // toolStripSeparator_Symbol3
         // 
         this.toolStripSeparator_Symbol3.Name = "toolStripSeparator_Symbol3";
         resources.ApplyResources(this.toolStripSeparator_Symbol3, "toolStripSeparator_Symbol3");
         // 
         // menuItem_Symbol_StepNoSetting
         // 
         this.menuItem_Symbol_StepNoSetting.Name = "menuItem_Symbol_StepNoSetting";
         resources.ApplyResources(this.menuItem_Symbol_StepNoSetting, "menuItem_Symbol_StepNoSetting");
         this.menuItem_Symbol_StepNoSetting.Click += new System.EventHandler(this.menuItem_Symbol_StepNoSetting_Click);
         // 
         // toolStripSeparator_Symbol4
         // 
         this.toolStripSeparator_Symbol4.Name = "toolStripSeparator_Symbol4";
         resources.ApplyResources(this.toolStripSeparator_Symbol4, "toolStripSeparator_Symbol4");
         // 
         // menuItem_Symbol_Property
         // 
         this.menuItem_Symbol_Property.Name = "menuItem_Symbol_Property";
         resources.ApplyResources(this.menuItem_Symbol_Property, "menuItem_Symbol_Property");
         this.menuItem_Symbol_Property.Click += new System.EventHandler(this.menuItem_Symbol_Property_Click);
         // 
         // contextMenuStrip_Line
         // 
         this.contextMenuStrip_Line.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Line_Cut,
            this.menuItem_Line_Copy,
            this.menuItem_Line_Delete});
         this.contextMenuStrip_Line.Name = "contextMenuStrip_Line";
         resources.ApplyResources(this.contextMenuStrip_Line, "contextMenuStrip_Line");
         this.contextMenuStrip_Line.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Line_Opening);
         // 
         // menuItem_Line_Cut
         // 
         this.menuItem_Line_Cut.Name = "menuItem_Line_Cut";
         resources.ApplyResources(this.menuItem_Line_Cut, "menuItem_Line_Cut");
         this.menuItem_Line_Cut.Click += new System.EventHandler(this.menuItem_Symbol_Cut_Click);
         // 
         // menuItem_Line_Copy
         // 
         this.menuItem_Line_Copy.Name = "menuItem_Line_Copy";
         resources.ApplyResources(this.menuItem_Line_Copy, "menuItem_Line_Copy");
         this.menuItem_Line_Copy.Click += new System.EventHandler(this.menuItem_Symbol_Copy_Click);
         // 
         // menuItem_Line_Delete
         // 
         this.menuItem_Line_Delete.Name = "menuItem_Line_Delete";
         resources.ApplyResources(this.menuItem_Line_Delete, "menuItem_Line_Delete");
         this.menuItem_Line_Delete.Click += new System.EventHandler(this.menuItem_Symbol_Delete_Click);
         // 
         // contextMenuStrip_Canvas
         // 
         this.contextMenuStrip_Canvas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Canvas_Paste});
         this.contextMenuStrip_Canvas.Name = "contextMenuStrip_Canvas";
         resources.ApplyResources(this.contextMenuStrip_Canvas, "contextMenuStrip_Canvas");
         this.contextMenuStrip_Canvas.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Canvas_Opening);
         // 
         // menuItem_Canvas_Paste
         // 
         this.menuItem_Canvas_Paste.Name = "menuItem_Canvas_Paste";
         resources.ApplyResources(this.menuItem_Canvas_Paste, "menuItem_Canvas_Paste");
         this.menuItem_Canvas_Paste.Click += new System.EventHandler(this.menuItem_Canvas_Paste_Click);
         // 
         // toolTip
         // 
         this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
         // 
         // CustomizableLogicCanvasControl
         // 
         this.AllowDrop = true;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.ContextMenuStrip = this.contextMenuStrip_Canvas;
         this.Name = "CustomizableLogicCanvasControl";
         this.contextMenuStrip_Symbol.ResumeLayout(false);
         this.contextMenuStrip_Line.ResumeLayout(false);
         this.contextMenuStrip_Canvas.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Symbol;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_ConnectLine;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_MonitorSelect;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Symbol1;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_TraceSelect;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Symbol2;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_Cut;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_Copy;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_Delete;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Symbol3;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_Property;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Line_Cut;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Line_Copy;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Line_Delete;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Canvas;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Canvas_Paste;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Line;
      private System.Windows.Forms.ToolStripMenuItem menuItem_Symbol_StepNoSetting;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Symbol4;
      private System.Windows.Forms.ToolTip toolTip;
   }
}
