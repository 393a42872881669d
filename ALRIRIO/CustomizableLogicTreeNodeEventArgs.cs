/*
 * Event data carrying a single tree node reference that is fixed at construction. It has no
 * setter, so handlers can read the node but not replace it. It does not derive from EventArgs.
 */
namespace ALRIRIO
{
    /// <summary>
    /// TreeNode用のEvent用に、派生型のreadonlyパラメータを定義するためのクラス
    /// </summary>
    public class CustomizableLogicTreeNodeEventArgs
    {
        // ノード参照
        private CustomizableLogicTreeNode m_tvnNode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tvnNode">ノード</param>
        public CustomizableLogicTreeNodeEventArgs(CustomizableLogicTreeNode tvnNode)
        {
            m_tvnNode = tvnNode;
        }

        //
        // public プロパティ
        //
        #region public properties

        /// <summary>
        /// このクラスで管理対象とするツリーノードを取得します。
        /// </summary>
        public CustomizableLogicTreeNode Node
        {
            get { return m_tvnNode; }
        }

        #endregion public properties
    }
}
