/// <summary>
/// Trace mode as the trace library names it. The trace window's RealTimeTraceForm.TRACE_MODE has the
/// same values; once the window builds, this enum gives way to
/// <c>global using TraceMode = ALRIRIO.RealTimeTraceForm.TRACE_MODE;</c> so both are one type.
/// </summary>
public enum TraceMode
{
    RTM = 0,        // real-time trace
    HIM = 1,        // historical trace
    TBM = 2,        // trace-back
    MAIN = 3,
    RealTime = RTM,
    REALTIME = RTM,
    MM = RTM,
    TRC_MODE = HIM,
    TRB = TBM,
    TRC_TBACK = TBM,
}
