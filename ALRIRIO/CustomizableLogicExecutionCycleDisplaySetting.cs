/*
 * Reads execution-cycle display entries from its own INI section into a list, and turns a step
 * count into display text. The base class decides when ReadOneKey runs and with which index. Each
 * call reads one numbered key, builds a data object from its string and appends it to the shared
 * list. GetDisplayExecutionCycle looks up the entry for a step count in that list and returns its
 * execution cycle as text.
 */
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// 実行周期表示設定
    /// </summary>
    public class CustomizableLogicExecutionCycleDisplaySetting : CustomizableLogicCountIni
    {
        #region Const
        /// <summary>
        /// セクション名
        /// </summary>
        private const string SECTION = "EXECUTIONCYCLEDISPLAY";

        /// <summary>
        /// キー名
        /// </summary>
        private const string KEY_DISPLAY_DATA_FORMAT = "DisplayData{0}";
        #endregion
        
        #region フィールド
        //--表示データ一覧
        public CustomizableLogicExecutionCycleDisplayDataList m_displayDataList = new CustomizableLogicExecutionCycleDisplayDataList();
        #endregion

        #region CustomizableLogicCountIniファイルのアクセス操作
        /// <summary>
        /// セクション名取得
        /// </summary>
        protected override string Section
        {
            get { return SECTION; }
        }
        #endregion

        /// <summary>
        /// 実行周期文字列切り取得
        /// </summary>
        /// <param name="nStepNum">ステップ数</param>
        /// <returns>実行周期文字列</returns>
        public string GetDisplayExecutionCycle(int nStepNum)
        {
            // This default is returned unchanged when the list has no entry for the step count.
            string strExecutionCycle = CustomizableLogicResources.ExecutionCycle_Unknown; // 不明
            CustomizableLogicExecutionCycleDisplayData data = m_displayDataList.GetDisplayData(nStepNum);
            if (data != null)
            {
                // The cycle value is turned into text with its own ToString, so the display format
                // depends on that value's type.
                strExecutionCycle = data.ExecutionCycle.ToString();
            }
            return strExecutionCycle;
        }

        /// <summary>
        /// iniファイル1行読み取り
        /// </summary>
        /// <param name="reader">読込ファイル情報</param>
        /// <param name="nIndex">指定index番号</param>
        internal override void ReadOneKey(CIniReadCustom reader, int nIndex)
        {
            // The key name is built from the index: for index 3 the key read is DisplayData3 in
            // the EXECUTIONCYCLEDISPLAY section.
            CustomizableLogicExecutionCycleDisplayData iniData = new CustomizableLogicExecutionCycleDisplayData(reader.GetIniString(SECTION, string.Format(KEY_DISPLAY_DATA_FORMAT, nIndex)));
            // Entries are appended in the order the base class asks for indexes, and earlier
            // entries are never replaced.
            m_displayDataList.Add(iniData);            
        }
    }
}
