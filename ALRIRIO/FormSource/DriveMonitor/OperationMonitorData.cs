/*
 * Holds the settings for one monitored item: an identifier, the monitored function, a display
 * name, a byte mode and a format string used for type conversion.
 */
using System;

namespace ALRIRIO.FormSource.DriveMonitor
{
    public class OperationMonitorData
    {
        /// <summary>
        /// ファンクションコード
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 監視項目
        /// </summary>
        public string Function { get; set; }
        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 監視モード
        /// </summary>
        public Byte Mode { get; set; }

        /// <summary>
        /// フォーマット
        /// （eType型変換用）
        /// </summary>
        public string FormatType { get; set; }


        /// <summary>
        /// Sets every string property to empty rather than null and the mode to zero, so a new
        /// instance can be read or concatenated before anything is assigned.
        /// </summary>
        public OperationMonitorData()
        {
            ID = string.Empty;
            Function = string.Empty;
            DisplayName = string.Empty;
            Mode = 0;

            FormatType = string.Empty;
        }

    }
}
