/*
 * Tool box section titled with the BRANCH resource text. Its constructor adds three branch items,
 * UR, DR and UDR, in that order, each with its resource label.
 */
namespace ALRIRIO
{
    /// <summary>
    /// ツールボックスのBRANCHブロックを制御するクラスです
    /// </summary>
    public class CustomizableLogicToolBoxBranchBlock : CustomizableLogicToolBoxBlock
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicToolBoxBranchBlock()
            : base(CustomizableLogicResources.ToolBox_Branch)
        {
            // The order of these calls is the order of the grid slots, left to right.
            AddItem(CustomizableLogicResources.ToolBox_Branch_UR, CustomizableLogicDef.BranchTypes.UR);
            AddItem(CustomizableLogicResources.ToolBox_Branch_DR, CustomizableLogicDef.BranchTypes.DR);
            AddItem(CustomizableLogicResources.ToolBox_Branch_UDR, CustomizableLogicDef.BranchTypes.UDR);
        }

        /// <summary>
        /// BRANCHを追加する
        /// </summary>
        /// <param name="strDisplayName">表示する文言</param>
        /// <param name="eBranchType">種別</param>
        private void AddItem(string strDisplayName, CustomizableLogicDef.BranchTypes eBranchType)
        {
            // Wraps the label and branch type in a branch item and places it through the base
            // AddItem.
            AddItem(new CustomizableLogicToolBoxBranch(strDisplayName, eBranchType));
        }
    }
}
