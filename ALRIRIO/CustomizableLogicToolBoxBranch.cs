/*
 * Toolbox entry for one fixed branch type. It gets its picture from a shared lookup by that type
 * and accepts the default tab pages. A drop creates a canvas branch symbol of the same type.
 */
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ可能なロジック ツールボックスの分岐
    /// </summary>
    internal class CustomizableLogicToolBoxBranch : CustomizableLogicToolBoxItem
    {
        private CustomizableLogicDef.BranchTypes m_eBranchType;

        public CustomizableLogicToolBoxBranch(string strDisplayName, CustomizableLogicDef.BranchTypes eBranchType)
            : base(strDisplayName)
        {
            m_eBranchType = eBranchType;

            // The picture depends on m_eBranchType, so it is loaded after the type is stored.
            LoadImage();
        }

        public override CustomizableLogicSymbolControl CreateLayoutControl(CustomizableLogicCanvasControl canvasControl)
        {
            return new CustomizableLogicBranchControl(m_eBranchType);
        }

        protected override void LoadImage()
        {
            // The lookup is by branch type alone, so entries of the same type show the same image.
            Image = CustomizableLogicGlobal.GetBranchImage(m_eBranchType);
        }
    }
}
