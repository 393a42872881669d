namespace ALRIRIO
{
    /// <summary>Axis settings of the trace graph.</summary>
    public static class Axis_StatusSetting
    {
        /// <summary>Kind of a graph axis (the graph's WaveType of a channel).</summary>
        public enum AXIS_NAME
        {
            ANALOG = 0,
            DIGITAL = 1,
        }
    }
}
