/*
 * Holds compare-info entries in a BindingList, which raises list-change notifications to any
 * data-bound control.
 */
using System.ComponentModel;

namespace ALRIRIO
{
    public class CustomizableLogicCompareInfoList : BindingList<CustomizableLogicCompareInfo>
    {
    }
}
