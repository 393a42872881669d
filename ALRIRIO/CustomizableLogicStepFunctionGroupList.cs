/*
 * A list of step function groups whose CreateSetting factory creates each new item as an empty
 * CustomizableLogicStepFunctionGroup.
 */
namespace ALRIRIO
{
    /// <summary>
    ///     カスタマイズロジックのステップ処理グループのリスト。
    /// </summary>
    public class CustomizableLogicStepFunctionGroupList : CustomizableLogicSettingItemList<CustomizableLogicStepFunctionGroup>
    {
        /// <summary>
        ///     インスタンスを生成するメソッド。
        /// </summary>
        protected override CustomizableLogicStepFunctionGroup CreateSetting()
        {
            return new CustomizableLogicStepFunctionGroup();
        }
    }
}
