using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// 実行周期表示データ一覧
    /// </summary>
    public class CustomizableLogicExecutionCycleDisplayDataList : List<CustomizableLogicExecutionCycleDisplayData>
    {
        /// <summary>
        /// ステップ数を含む表示データを取得する（無ければnull）
        /// </summary>
        public CustomizableLogicExecutionCycleDisplayData GetDisplayData(int nStepNum)
        {
            return Find(data => data.Contains(nStepNum));
        }
    }
}
