namespace ALRIRIO
{
    /// <summary>
    /// Step input definition file
    /// </summary>
    public class CustomizableLogicStepInput : CustomizableLogicInOutSetting
    {
        public CustomizableLogicStepInput()
            : base(FileTypes.StepInput)
        {
        }
    }
}
