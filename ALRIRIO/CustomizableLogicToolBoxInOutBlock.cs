/*
 * Tool box section titled with the IN/OUT resource text. It always holds In and Out items, and the
 * tool box type passed in decides whether two extra link items follow.
 */
namespace ALRIRIO
{
    /// <summary>
    /// ツールボックスのIN/OUTブロックを制御するクラスです
    /// </summary>
    public class CustomizableLogicToolBoxInOutBlock : CustomizableLogicToolBoxBlock
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eToolBoxType">ツールボックスの種別</param>
        public CustomizableLogicToolBoxInOutBlock(CustomizableLogicDef.ToolBoxTypes eToolBoxType)
            : base(CustomizableLogicResources.ToolBox_InOut)
        {
            // In and Out are added before the switch, so they always take the first two slots.
            AddItem(CustomizableLogicResources.ToolBox_In, CustomizableLogicDef.InOutTypes.In);
            AddItem(CustomizableLogicResources.ToolBox_Out, CustomizableLogicDef.InOutTypes.Out);

            // ツールボックスの種別
            switch (eToolBoxType)
            {
                // Step-function tool boxes add the link-program input and output items.
                case CustomizableLogicDef.ToolBoxTypes.StepFunction:
                    // ステップファンクションブロック
                    AddItem(CustomizableLogicResources.ToolBox_LinkProgramIn, CustomizableLogicDef.InOutTypes.LinkProgramIn);
                    AddItem(CustomizableLogicResources.ToolBox_LinkProgramOut, CustomizableLogicDef.InOutTypes.LinkProgramOut);
                    break;
                // Function-block tool boxes add the FB link items. Any other type has no case, so
                // it keeps only In and Out.
                case CustomizableLogicDef.ToolBoxTypes.FunctionBlock:
                    // ファンクションブロック
                    AddItem(CustomizableLogicResources.ToolBox_LinkFbIn, CustomizableLogicDef.InOutTypes.LinkFbIn);
                    AddItem(CustomizableLogicResources.ToolBox_LinkFbOut, CustomizableLogicDef.InOutTypes.LinkFbOut);
                    break;
            }
        }

        /// <summary>
        /// IN,OUTを追加する
        /// </summary>
        /// <param name="strDisplayName">表示する文言</param>
        /// <param name="eInOutType">種別</param>
        private void AddItem(string strDisplayName, CustomizableLogicDef.InOutTypes eInOutType)
        {
            // Builds the in/out item and places it through the base AddItem.
            AddItem(new CustomizableLogicToolBoxInOut(strDisplayName, eInOutType));
        }
    }
}
