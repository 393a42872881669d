/*
 * Two typed setting lists, one for step function tabs and one for the block criteria that classify
 * tab items. Each list differs from the generic CustomizableLogicSettingItemList base only through
 * its CreateSetting override, which produces a new, empty item of that list's element type.
 */
namespace ALRIRIO
{
    /// <summary>
    /// ステップファンクション・タブ設定リスト
    /// </summary>
    public class CustomizableLogicStepFunctionTabList : CustomizableLogicSettingItemList<CustomizableLogicStepFunctionTab>
    {
        #region Protected Properties

        /// <summary>
        /// Returns a fresh instance on every call, so each new item starts from that type's
        /// constructor defaults.
        /// </summary>
        protected override CustomizableLogicStepFunctionTab CreateSetting()
        {
            return new CustomizableLogicStepFunctionTab();
        }

        #endregion

        #region Construction

        public CustomizableLogicStepFunctionTabList() { }

        #endregion
    }

    /// <summary>
    /// ステップファンクション・タブアイテム判別基準設定リスト
    /// </summary>
    public class CustomizableLogicStepFunctionBlockList : CustomizableLogicSettingItemList<CustomizableLogicStepFunctionBlock>
    {
        #region Protected Properties

        /// <summary>
        /// Same pattern as the tab list, but for block entries.
        /// </summary>
        protected override CustomizableLogicStepFunctionBlock CreateSetting()
        {
            return new CustomizableLogicStepFunctionBlock();
        }

        #endregion

        #region Construction

        public CustomizableLogicStepFunctionBlockList() { }

        #endregion
    }
}
