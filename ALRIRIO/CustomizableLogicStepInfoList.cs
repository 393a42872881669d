using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// List of step info
    /// </summary>
    public class CustomizableLogicStepInfoList : List<CustomizableLogicStepInfo>
    {
    }
}
