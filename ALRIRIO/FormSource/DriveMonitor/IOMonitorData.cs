using System;

namespace ALRIRIO.FormSource.DriveMonitor
{
    /// <summary>
    /// I/Oモニタ画面に表示するデータの情報です。
    /// </summary>
    public class IOMonitorData
    {
        public string FunctionCode { get; set; }
        public int ReferenceBitPositon { get; set; }
        public string NomalFunctionCode { get; set; }
        public int NormalReferenceBitPosition { get; set; }
        public string DisplayName { get; set; }
        public string FunctionNo { get; set; }
        public int ID { get; set; }
        public string DisplayFunction { get; set; }
        public string DisplayUnit { get; set; }

        public string FormatType { get; set; }

        public string DisplayUnit0 { get; set; }

        public string DisplayUnit1 { get; set; }
        /// <summary>
        /// FunctionCode0, ReferenceBitPositon0 and FormatType0 form one group, and the 1-suffixed
        /// properties form a parallel group. The constructor sets neither group, so their strings
        /// start as null and their ints as 0.
        /// </summary>
        public string FunctionCode0 { get; set; }
        public int ReferenceBitPositon0 { get; set; }
        public string FormatType0 { get; set; }
        public string FunctionCode1 { get; set; }
        public int ReferenceBitPositon1 { get; set; }
        public string FormatType1 { get; set; }

        /// <summary>
        /// Only FunctionCode, DisplayName and FunctionNo become empty strings here. Every other
        /// string property, such as NomalFunctionCode, DisplayUnit and FormatType, stays null until
        /// assigned, so readers must handle null.
        /// </summary>
        public IOMonitorData()
        {
            FunctionCode = String.Empty;
            ReferenceBitPositon = 0;
            DisplayName = String.Empty;
            FunctionNo = String.Empty;
        }

    }
}
