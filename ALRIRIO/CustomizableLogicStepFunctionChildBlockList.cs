/*
 * Supplies the item factory that lets the generic XML list read child blocks. Also defines a
 * string-keyed dictionary type for the same blocks, which adds no behavior of its own.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    public class CustomizableLogicStepFunctionChildBlockList : CustomizableLogicSettingItemList<CustomizableLogicStepFunctionChildBlock>
    {
        protected override CustomizableLogicStepFunctionChildBlock CreateSetting()
        {
            return new CustomizableLogicStepFunctionChildBlock();
        }
    }
    
    public class CustomizableLogicStepFunctionChildBlockDictionary : Dictionary<string, CustomizableLogicStepFunctionChildBlock>
    {

    }
}
