/*
 * Holds a function code and a format type as strings, both starting empty rather than null.
 */
namespace ALRIRIO.FormSource.DriveMonitor
{
    public class AlarmMonitorData        
    {
        public string FunctionCode { get; set; }
        
        public string FormatType { get; set; }

        public AlarmMonitorData()
        {
            this.FunctionCode = string.Empty;
            this.FormatType = string.Empty;
        }
    }
}
