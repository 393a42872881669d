/*
 * Toolbox entry for a comment. A drop creates a comment symbol.
 */
namespace ALRIRIO
{
    /// <summary>
    /// Customizable logic toolbox comment
    /// </summary>
    internal class CustomizableLogicToolBoxComment : CustomizableLogicToolBoxItem
    {
        public CustomizableLogicToolBoxComment()
            : base(CustomizableLogicResources.ToolBox_Comment)
        {
            LoadImage();
        }

        public override CustomizableLogicSymbolControl CreateLayoutControl(CustomizableLogicCanvasControl canvasControl)
        {
            return new CustomizableLogicCommentControl();
        }

        protected override void LoadImage()
        {
            Image = CustomizableLogicResources.Comment;
        }
    }
}
