// The trace library's trace mode is the trace window's RealTimeTraceForm.TRACE_MODE: one type, two names.
global using TraceMode = ALRIRIO.RealTimeTraceForm.TRACE_MODE;
