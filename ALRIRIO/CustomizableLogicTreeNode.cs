/*
 * Abstract base for nodes of the customizable-logic tree. Each node reaches its tree view, tab
 * control and form through a null-checked chain that starts at TreeView, so those lookups return
 * null while the node is detached. Icons follow the expansion state through UpdateImage, which
 * AddNode and the expand/collapse overrides call. Derived nodes must supply the two images and may
 * override the drop, function-block, delete, debug-text and default-path hooks, whose base
 * versions do nothing or return empty results. Deletion tells the tab control first and then
 * removes the node from its parent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ式ロジックで利用するツリーノード
    /// </summary>
    public abstract class CustomizableLogicTreeNode : CustomControl.ExtensionTreeNode
    {
        /// <summary>
        /// Used while the node is not in a tree; it matches the WinForms TreeView default
        /// separator.
        /// </summary>
        private const string PATH_SEPARATOR_DEFAULT = @"\";

        /// <summary>オペレーションの一意となるGUID</summary>
        protected string m_strOperationGuid = string.Empty;

        #region カスタマイズ式ロジックツリービューの相対パスへの変更
        /// <summary>ルートノードからの相対パス</summary>
        protected string m_strRelativePath = string.Empty;
        #endregion

        /// <summary>このツリーノードが保持するタブページ</summary>
        protected CustomizableLogicTabPage m_tabPage;

        /// <summary>子ノードで使用するコンテキストメニューストリップ</summary>
        private ContextMenuStrip m_chidlenContextMenuStrip;

        #region プロパティ定義

        /// <summary>オペレーションのGUID</summary>
        public string OperationGuid
        {
            get { return this.m_strOperationGuid; }
        }

        #region カスタマイズ式ロジックツリービューの相対パスへの変更
        /// <summary>相対パス</summary>
        public string RelativePath
        {
            get
            {
                // A null or empty stored path falls back to DefaultRelativePath, which is empty in
                // this class, so a node with no stored path reports whatever its subclass defines.
                if (string.IsNullOrEmpty(this.m_strRelativePath))
                {
                    return DefaultRelativePath;
                }

                return this.m_strRelativePath;
            }
        }
        #endregion

        /// <summary>子ノードのコンテキストメニュー</summary>
        public ContextMenuStrip ChidlenContextMenuStrip
        {
            get { return this.m_chidlenContextMenuStrip; }
            set { this.m_chidlenContextMenuStrip = value; }
        }
        #region カスタマイズ式ロジックツリービューの相対パスへの変更
        /// <summary> カスタマイズ式ロジックツリービューを取得 </summary>
        public CustomizableLogicTreeView CustomizableLogicTreeView
        {
            get
            {
                // TreeView is null until the node is attached, and the as cast also gives null in
                // any other kind of tree view; every lookup built on this property checks for
                // that.
                return this.TreeView as CustomizableLogicTreeView;
            }
        }
        #endregion

        /// <summary> カスタマイズ式ロジックタブページ </summary>
        public CustomizableLogicTabPage CustomizableLogicTabPage
        {
            get
            {
                return this.m_tabPage;
            }
        }

        /// <summary> カスタマイズ式ロジックタブページが保存されているかどうか </summary>
        public bool IsTabPageSaved
        {
            get
            {
                // A node without a tab page counts as unsaved.
                if (this.m_tabPage == null)
                {
                    return false;
                }

                return this.m_tabPage.IsSaved;
            }
        }

        /// <summary> 一番最後の子ノード </summary>
        public CustomizableLogicTreeNode LastChildNode
        {
            get
            {
                if (this.Nodes.Count < 1)
                {
                    return null;
                }

                // Null when there are no children, or when the last child fails the cast.
                return this.Nodes[this.Nodes.Count - 1] as CustomizableLogicTreeNode;
            }
        }
        #endregion

        #region プロパティ（継承先のみアクセス可能）
        /// <summary> カスタマイズ式ロジックタブコントロール </summary>
        protected CustomizableLogicTabControl CustomizableLogicTabControl
        {
            get
            {
                if (this.CustomizableLogicTreeView == null)
                {
                    return null;
                }

                return this.CustomizableLogicTreeView.CustomizableLogicTabControl;
            }
        }

        /// <summary> カスタマイズ式ロジックフォーム </summary>
        protected CustomizableLogicForm CustomizableLogicForm
        {
            get
            {
                // The tab control itself may be null even when the tree view is not, so each link
                // of the chain is checked instead of throwing.
                if (this.CustomizableLogicTabControl == null)
                {
                    return null;
                }

                return this.CustomizableLogicTabControl.CustomizableLogicForm;
            }
        }
        #endregion

        #region プロパティ（プライベート）
        /// <summary> パスセパレータ </summary>
        protected string PathSeparator
        {
            get
            {
                // Detached nodes use the constant separator.
                if (this.TreeView == null)
                {
                    return PATH_SEPARATOR_DEFAULT;
                }

                return this.TreeView.PathSeparator;
            }
        }
        #endregion

        #region メソッド
        /// <summary> 子ノードの追加 </summary>
        public void AddNode(CustomizableLogicTreeNode node)
        {
            // The node is attached first because UpdateImage returns early while the node has no
            // TreeView; swapping these lines would leave the new node without an icon.
            this.Nodes.Add(node);
            node.UpdateImage();
        }

        /// <summary> ツリー展開状態に基づいた枝/葉ノードのイメージ取得 </summary>
        public void UpdateImage()
        {
            if (this.CustomizableLogicTreeView == null)
            {
                return;
            }

            // The subclass image for the current state is mapped to an index by the tree view;
            // copying that index to SelectedImageIndex keeps the icon the same when the node is
            // selected.
            this.ImageIndex = this.CustomizableLogicTreeView.GetImageIndex(this.IsExpanded ? ExpandedImage : CollapsedImage);
            this.SelectedImageIndex = this.ImageIndex;
        }

        #region カスタマイズ式ロジックツリービューの相対パスへの変更
        /// <summary> 相対パスのリセット </summary>
        public void ResetRelativePath()
        {
            this.m_strRelativePath = string.Empty;
        }
        #endregion

        /// <summary> デバッグテキストに基づいたツールチップ表示文字列の更新 </summary>
        public void UpdateDebugToolTipText()
        {
            string strMessage = string.Empty;

            // The debug lines, including any a subclass adds, become one tooltip with a newline
            // between lines.
            strMessage += CommonParts.CommonFunc.Join("\n", GetDebugToolTipTextList());

            this.ToolTipText = strMessage;
        }

        /// <summary> 指定したファンクションブロックがドロップできるかどうか </summary>
        public virtual bool CanDropFunctionBlock(CustomizableLogicToolBoxFunctionBlock toolBoxFunctionBlock)
        {
            return false;
        }

        /// <summary> 子ファンクションブロックノードのリストの取得 </summary>
        public virtual List<CustomizableLogicFunctionBlockNode> GetFunctionBlockNodeList()
        {
            return new List<CustomizableLogicFunctionBlockNode>();
        }

        /// <summary> 削除 </summary>
        public virtual bool Delete(object sender)
        {
            // Overload resolution picks the static Delete(CustomizableLogicTreeNode) here rather
            // than this method, so the call does not recurse.
            return Delete(this);
        }

        /// <summary> 指定したファンクションブロック情報から子ノードとしてファンクションブロックを追加する </summary>
        /// <remarks>
        ///     フォルダの場合はたとえどんなタイプのファンクションブロックが追加されようとも追加されません。
        /// </remarks>
        public virtual CustomizableLogicFunctionBlockNode AddFunctionBlock(CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicDef.FbTypes eAddFbType, StringBuilder source)
        {
            return null;
        }

        /// <summary>文字列への変換</summary>
        public override string ToString()
        {
            // Appends FullPath to the base TreeNode text so debug output shows where the node
            // sits.
            return string.Format("{0}, FullPath: {1}", base.ToString(), this.FullPath);
        }

        /// <summary> 削除 </summary>
        public static bool Delete(CustomizableLogicTreeNode tvnNode)
        {
            bool blnResult = true;

            // This runs before removal because the tab control is found through TreeView, which
            // becomes null once the node leaves its tree.
            if (tvnNode.CustomizableLogicTabControl != null)
            {
                tvnNode.CustomizableLogicTabControl.DeleteProgram(tvnNode);
            }

            // A root node has no Parent and is not removed here.
            if (tvnNode.Parent != null)
            {
                try
                {
                    tvnNode.Parent.Nodes.Remove(tvnNode);
                }
                catch
                {

                }
                // The result is true on every path, including when Remove throws.
                blnResult = true;
            }

            return blnResult;
        }
        #endregion

        #region メソッド（継承先のみアクセス可能）
        /// <summary> 相対パスの取得 </summary>
        /// <param name="tvnBase">相対パスの基準とするツリービューノード</param>
        protected string GetRelativePath(TreeNode tvnBase)
        {
            string strResult = this.FullPath;
            // When the base path is a prefix of this path the prefix is cut and the leading
            // separator kept, so base "Root\A" and node "Root\A\B" give "\B"; with a null base or
            // no prefix match the full path is returned.
            if (tvnBase != null && this.FullPath.IndexOf(tvnBase.FullPath) == 0)
            {
                strResult = this.FullPath.Remove(0, tvnBase.FullPath.Length);
            }

            return strResult;
        }

        /// <summary> デバッグ情報の書き込み </summary>
        protected void WriteDebugLog(string strMessage)
        {
            // Nothing is logged when the node is not connected to a form.
            if (this.CustomizableLogicForm != null)
            {
                this.CustomizableLogicForm.LogWriterDebug(strMessage, 1);
            }
        }
        #endregion

        #region メソッド（仮想メソッド）
        /// <summary> デバッグ用文字列リストの取得 </summary>
        protected virtual List<string> GetDebugToolTipTextList()
        {
            List<string> lstMessage = new List<string>();

            lstMessage.Add("***** Debug Information *****");
            lstMessage.Add("[CustomizableLogicTreeNode]");
            lstMessage.Add(string.Format("OperetionGuid: {0}", this.m_strOperationGuid));
            // Uses the property, not the field, so the default path appears when none is stored.
            lstMessage.Add(string.Format("RelativePath: {0}", this.RelativePath));

            return lstMessage;
        }
        #endregion

        #region メソッド（抽象メソッド）
        /// <summary> 折りたたみ状態のイメージ </summary>
        protected abstract CustomizableLogicTreeView.Images CollapsedImage { get; }

        /// <summary> 展開状態のイメージ</summary>
        protected abstract CustomizableLogicTreeView.Images ExpandedImage { get; }
        #endregion

        #region イベント
        /// <summary> ノードが展開された際に発生するイベント </summary>
        public override void OnAfterExpand(TreeViewEventArgs e)
        {
            // The icon is refreshed before the base hook runs; ExtensionTreeNode does not wire
            // these hooks to TreeView events, so they run only when a caller invokes them.
            this.UpdateImage();

            base.OnAfterExpand(e);
        }

        /// <summary> ノードが折りたたまれた際に発生するイベント </summary>
        public override void OnAfterCollapse(TreeViewEventArgs e)
        {
            this.UpdateImage();

            base.OnAfterCollapse(e);
        }
        #endregion

        #region カスタマイズ式ロジックツリービューの相対パスへの変更
        /// <summary> デフォルトの相対パス </summary>
        protected virtual string DefaultRelativePath
        {
            get
            {
                // Empty here, so RelativePath stays empty unless a subclass overrides this or sets
                // m_strRelativePath.
                return string.Empty;
            }
        }
        #endregion
    }
}
