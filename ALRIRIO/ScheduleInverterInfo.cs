namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [ScheduleInverterInfo]
    // Target inverter of a schedule write or read (station and connection number)
    // -------------------------------------------------------------------------------
    public class ScheduleInverterInfo
    {
        public short Kyoku;
        public int InverterNo;
    }
}
