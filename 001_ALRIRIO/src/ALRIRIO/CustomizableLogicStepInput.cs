namespace ALRIRIO
{
    /// <summary>
    /// ステップ入力定義ファイル
    /// </summary>
    public class CustomizableLogicStepInput : CustomizableLogicInOutSetting
    {
        public CustomizableLogicStepInput()
            : base(FileTypes.StepInput)
        {
        }
    }
}
