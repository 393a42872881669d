using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// List of execution cycle display data
    /// </summary>
    public class CustomizableLogicExecutionCycleDisplayDataList : List<CustomizableLogicExecutionCycleDisplayData>
    {
        /// <summary>
        /// Gets the display data that covers the step count (null if none)
        /// </summary>
        public CustomizableLogicExecutionCycleDisplayData GetDisplayData(int nStepNum)
        {
            return Find(data => data.Contains(nStepNum));
        }
    }
}
