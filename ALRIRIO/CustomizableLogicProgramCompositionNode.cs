/*
 * Tree node for a program composition entry: it overrides only the two image properties, so it
 * shows the Folder image when collapsed and FolderOpen when expanded.
 */
namespace ALRIRIO
{
    /// <summary>
    /// プログラム構成ノードを定義したClassです
    /// </summary>
    class CustomizableLogicProgramCompositionNode : CustomizableLogicTreeNode
    {
        /// <summary>
        /// ノードが閉じた状態の画像種別
        /// </summary>
        protected override CustomizableLogicTreeView.Images CollapsedImage
        {
            get { return CustomizableLogicTreeView.Images.Folder; }
        }

        /// <summary>
        /// ノードが開いた状態の画像種別
        /// </summary>
        protected override CustomizableLogicTreeView.Images ExpandedImage
        {
            get { return CustomizableLogicTreeView.Images.FolderOpen; }
        }
    }
}
