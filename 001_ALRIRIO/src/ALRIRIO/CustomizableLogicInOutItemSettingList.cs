namespace ALRIRIO
{
    /// <summary>
    /// ステップ機能内入出力メニュー項目の一覧
    /// </summary>
    public class CustomizableLogicInOutItemSettingList : CustomizableLogicSettingItemList<CustomizableLogicInOutItemSetting>
    {
        protected override CustomizableLogicInOutItemSetting CreateSetting()
        {
            return new CustomizableLogicInOutItemSetting();
        }
    }
}
