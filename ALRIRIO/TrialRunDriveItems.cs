using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// TrialRun run-time data models (keyed by item name)
    /// </summary>
    public class TrialRunDriveItems :
        Dictionary<string, TrialRunDriveItem>
    {

        /// <summary>
        /// Run and terminal command item names
        /// </summary>
        private static readonly string[] ITEM_NAMES =
        {
            "FWD", "REV", "STOP", "RESET",
            "X1", "X2", "X3", "X4", "X5", "X6", "X7", "X8", "X9", "XF", "XR"
        };

        /// <summary>
        /// Reads each item's mask info from the ini file
        /// </summary>
        /// <param name="oIniReader">ini file reader</param>
        internal void readFromFile(TrialRunInifile oIniReader)
        {
            Clear();

            foreach (string strName in ITEM_NAMES)
            {
                this[strName] = new TrialRunDriveItem(oIniReader, strName);
            }
        }

        /// <summary>
        /// Parses the read data
        /// </summary>
        /// <param name="usValue">Data read</param>
        /// <returns>Per-item on/off result</returns>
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
