using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// TrialRun 運転時処理のデータモデル一覧（項番をキーとする）
    /// </summary>
    public class TrialRunDriveItems :
        Dictionary<string, TrialRunDriveItem>
    {

        /// <summary>
        /// 運転・端子指令の項番
        /// </summary>
        private static readonly string[] ITEM_NAMES =
        {
            "FWD", "REV", "STOP", "RESET",
            "X1", "X2", "X3", "X4", "X5", "X6", "X7", "X8", "X9", "XF", "XR"
        };

        /// <summary>
        /// iniファイルから項番ごとのマスク情報を読み込みます
        /// </summary>
        /// <param name="oIniReader">iniファイル解析オブジェクト</param>
        internal void readFromFile(TrialRunInifile oIniReader)
        {
            Clear();

            foreach (string strName in ITEM_NAMES)
            {
                this[strName] = new TrialRunDriveItem(oIniReader, strName);
            }
        }

        /// <summary>
        /// データ取得時の解析処理
        /// </summary>
        /// <param name="usValue">読み込んだデータ</param>
        /// <returns>項番ごとのデータ取得中判定結果</returns>
        public Dictionary<string, bool> parseMonitorValue(ushort usValue)
        {
            Dictionary<string, bool> oResult = new Dictionary<string, bool>();

            foreach (KeyValuePair<string, TrialRunDriveItem> oPair in this)
            {
                oResult[oPair.Key] = oPair.Value.parseMonitorValue(usValue);
            }

            return oResult;
        }

    }
}
