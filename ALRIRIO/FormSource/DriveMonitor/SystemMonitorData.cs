using System;

namespace ALRIRIO.FormSource.DriveMonitor
{
    public class SystemMonitorData
    {
        /// <summary>
        /// Monitored item
        /// </summary>
        public string Function { get; set; }
        /// <summary>
        /// Display name
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// Monitor mode
        /// </summary>
        public Byte Mode { get; set; }

        /// <summary>
        /// Format
        /// (for conversion to eType)
        /// </summary>
        public string FormatType { get; set; }


        public SystemMonitorData()
        {
            Function = string.Empty;
            DisplayName = string.Empty;
            Mode = 0;

            FormatType = string.Empty;
        }

    }
}
