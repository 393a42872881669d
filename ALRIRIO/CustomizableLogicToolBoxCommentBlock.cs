/*
 * A toolbox block shown with the ToolBox_Comment resource, holding a single comment item.
 */
namespace ALRIRIO
{
    class CustomizableLogicToolBoxCommentBlock : CustomizableLogicToolBoxBlock
    {
        public CustomizableLogicToolBoxCommentBlock()
            : base(CustomizableLogicResources.ToolBox_Comment)
        {
            AddItem(new CustomizableLogicToolBoxComment());
        }
    }
}
