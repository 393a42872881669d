/*
 * Toolbox group that lists the master function blocks. On construction it adds one item for each
 * entry in CustomizableLogicGlobal.MasterFbList. Later additions and deletions update that global
 * registry and the toolbox together. Each master info object keeps a reference to its toolbox
 * item, which is how deletion finds the item to remove. All items share one context menu, and its
 * Property entry opens a read-only function-block property dialog for the item that was
 * right-clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonParts;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック ツールボックス機能ブロック 階層クラス
    /// </summary>
    public class CustomizableLogicToolBoxMasterFbBlock : CustomizableLogicToolBoxBlock
    {
        #region override

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Standard disposal pattern; the container also owns the shared context menu created
            // in InitializeComponent.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region designer

        /// <summary>
        /// プロパティコントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicToolBoxMasterFbBlock));
            this.contextMenuStrip = new CustomControl.ExtensionContextMenuStrip(this.components);
            this.menuItem_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Property});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // menuItem_Property
            // 
            this.menuItem_Property.Name = "menuItem_Property";
            resources.ApplyResources(this.menuItem_Property, "menuItem_Property");
            this.menuItem_Property.Click += new System.EventHandler(this.menuItem_Property_Click);
            // 
            // CustomizableLogicToolBoxMasterFbBlock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomizableLogicToolBoxMasterFbBlock";
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicToolBoxMasterFbBlock() : base( CustomizableLogicResources.ToolBox_MasterFb )
        {
            // Creates the shared context menu before any item is added, since AddMasterFb attaches
            // it to every item.
            InitializeComponent();

            // ツールボックスに追加
            foreach( var masterFbInfo in CustomizableLogicGlobal.MasterFbList )
            {
                AddMasterFb( masterFbInfo );
            }
        }
        #endregion

        #region method

        /// <summary>
        /// 機能ブロックの追加
        /// </summary>
        /// <param name="fbInfo">機能ブロック情報</param>
        public void AddFunctionBlock( CustomizableLogicFunctionBlockInfo fbInfo )
        {
            // The new block is registered globally before it is shown, so the registry and the
            // toolbox both hold the same info object.
            var masterFbInfo = new CustomizableLogicMasterFbInfo( fbInfo );
            CustomizableLogicGlobal.RegistMasterFb( masterFbInfo );

            AddMasterFb( masterFbInfo );
        }

        /// <summary>
        /// 機能ブロックの削除
        /// </summary>
        /// <param name="strMasterFbGuid">マスター機能ブロックGUID</param>
        public void DeleteFunctionBlock( string strMasterFbGuid )
        {
            // An unknown GUID is ignored and nothing is removed.
            var masterFbInfo = CustomizableLogicGlobal.GetMasterFb( strMasterFbGuid );
            if( null != masterFbInfo )
            {
                // The toolbox item is removed only if one is attached; the global entry is deleted
                // either way.
                if( null != masterFbInfo.ToolBoxItem )
                {
                    DeleteItem( masterFbInfo.ToolBoxItem );
                }

                // マスタ機能ブロック情報の削除
                CustomizableLogicGlobal.DeleteMasterFb( strMasterFbGuid, bDeleteMasterFbFile: true );
            }
        }

        /// <summary>
        /// マスタ機能ブロックの追加
        /// </summary>
        /// <param name="masterFbInfo">マスタ機能ブロック情報</param>
        private void AddMasterFb( CustomizableLogicMasterFbInfo masterFbInfo )
        {
            // ツールボックスアイテムを生成
            masterFbInfo.ToolBoxItem = new CustomizableLogicToolBoxMasterFb( masterFbInfo );
            // Every item shares this one menu, and the Click handler finds its target through
            // GetRightClickControl.
            masterFbInfo.ToolBoxItem.ContextMenuStrip = contextMenuStrip;
            AddItem( masterFbInfo.ToolBoxItem );
        }
        #endregion

        #region Event

        /// <summary>
        /// プロパティメニューのクリックイベント
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント</param>
        private void menuItem_Property_Click( object sender, EventArgs e )
        {
            // Looks up the toolbox item the menu was opened on; if none is found, nothing happens.
            var toolBoxMasterFb = contextMenuStrip.GetRightClickControl<CustomizableLogicToolBoxMasterFb>();
            if( null != toolBoxMasterFb )
            {
                // 機能ブロック特性ダイアログ
                using( var dialog = new CustomizableLogicFunctionBlockPropertyDialog( toolBoxMasterFb ) )
                {
                    // Master blocks can only be viewed here, not edited, and the dialog is
                    // disposed after it closes.
                    dialog.ReadOnly = true;
                    dialog.ShowDialog();
                }
            }
        }
        #endregion

        #region コンポーネント

        /// <summary>
        /// システムが使用するコンポーネント
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private CustomControl.ExtensionContextMenuStrip contextMenuStrip;

        /// <summary>
        /// メニューアイテム(プロパティ)
        /// </summary>
        private ToolStripMenuItem menuItem_Property;
        #endregion
    }
}
