/*
 * A TreeView that passes expand and collapse notifications to the affected node when that node is
 * an ExtensionTreeNode, before the base class raises the AfterExpand or AfterCollapse event. This
 * way node-level handling always finishes before any event subscriber runs, and nodes of other
 * types only go through the base handling.
 */
using System.Windows.Forms;

namespace CustomControl
{
    /// <summary>
    /// ExtensionTreeView
    /// </summary>
    public class ExtensionTreeView : TreeView
    {
        /// <summary>
        /// 展開時のイベントをフック<br />
        /// Kick event when the node expand
        /// </summary>
        /// <param name="e">変更されたノードへのポインタを保持する、TreeViewEventArgs</param>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            // ExtensionTreeNodeのOverrideで展開時に行いたい処理を使用できるように
            // Overrideへ処理をディスパッチ
            ExtensionTreeNode node = e.Node as ExtensionTreeNode;
            if (null != node)
            {
                // This runs before base.OnAfterExpand, so the node's own handling is complete when
                // AfterExpand subscribers are called.
                node.OnAfterExpand(e);
            }

            //継承元の処理（イベント発行）
            base.OnAfterExpand(e);
        }

        /// <summary>
        /// 縮小時のイベントをフック<br />
        /// Kick event when the node collapse
        /// </summary>
        /// <param name="e">変更されたノードへのポインタを保持する、TreeViewEventArgs</param>
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            // ExtensionTreeNodeのOverrideで縮小時に行いたい処理を使用できるように
            // Overrideへ処理をディスパッチ
            ExtensionTreeNode node = e.Node as ExtensionTreeNode;
            if (null != node)
            {
                // As with expanding, the node handles the collapse before any AfterCollapse
                // subscriber runs.
                node.OnAfterCollapse(e);
            }

            //継承元の処理（イベント発行）
            base.OnAfterCollapse(e);
        } 
    }
}
