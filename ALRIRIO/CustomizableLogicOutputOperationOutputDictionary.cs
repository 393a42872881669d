using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// 出力操作出力辞書
    /// </summary>
    internal class CustomizableLogicOutputOperationOutputDictionary : Dictionary<int, CustomizableLogicOutputOperationOutput>
    {
    }
}
