using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// ステップ情報一覧
    /// </summary>
    public class CustomizableLogicStepInfoList : List<CustomizableLogicStepInfo>
    {
    }
}
