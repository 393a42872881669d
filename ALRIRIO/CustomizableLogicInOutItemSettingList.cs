namespace ALRIRIO
{
    /// <summary>
    /// List of input/output menu items in step functions
    /// </summary>
    public class CustomizableLogicInOutItemSettingList : CustomizableLogicSettingItemList<CustomizableLogicInOutItemSetting>
    {
        protected override CustomizableLogicInOutItemSetting CreateSetting()
        {
            return new CustomizableLogicInOutItemSetting();
        }
    }
}
