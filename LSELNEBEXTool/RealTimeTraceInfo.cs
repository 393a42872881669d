/// <summary>
/// Loads real-time trace limits from an INI file into a REALTIMEINF value, which callers read
/// through the public m_stRealTimeInf field. Each of seven keys in the REALTIMEINF section is read
/// as a string and parsed to an int. An empty result is stored as 0. Dispose only reaches the empty
/// OnDispose.
/// </summary>
public class RealTimeTraceInfo : System.IDisposable {
    private const string Section = "REALTIMEINF";
    private const string Key = "RealtimeInf";
    public REALTIMEINF m_stRealTimeInf;
    private RealTimeTraceInfo() {
    }
    public unsafe RealTimeTraceInfo(sbyte* fileName, int* index) {
        // The path arrives as a null-terminated native byte string; new string(sbyte*) converts it
        // with the system's default ANSI code page.
        string iniPath = new string(fileName);
        m_stRealTimeInf = new REALTIMEINF();
        // Keys are built as prefix plus name, e.g. "RealtimeInf_NumofMaxData".
        string prefix = string.Concat(Key, "_");
        string value;
        value = Utility.ReadStringFromIniFile(iniPath, Section, string.Concat(prefix, "NumofMaxData"));
        // Only an empty string falls back to 0; any other non-numeric text makes int.Parse throw,
        // which aborts construction.
        m_stRealTimeInf.nNumOfRealMaxData = value == "" ? 0 : int.Parse(value);
        value = Utility.ReadStringFromIniFile(iniPath, Section, string.Concat(prefix, "NumofMaxPreTrigData"));
        m_stRealTimeInf.nNumOfRealMaxPreTrigData = value == "" ? 0 : int.Parse(value);
        value = Utility.ReadStringFromIniFile(iniPath, Section, string.Concat(prefix, "NumofGet_AnalogCh"));
        m_stRealTimeInf.nNumOfGet_AnalogCh = value == "" ? 0 : int.Parse(value);
        value = Utility.ReadStringFromIniFile(iniPath, Section, string.Concat(prefix, "NumofGet_DigitalCh"));
        m_stRealTimeInf.nNumOfGet_DigitalCh = value == "" ? 0 : int.Parse(value);
        value = Utility.ReadStringFromIniFile(iniPath, Section, string.Concat(prefix, "NumofDisp_AnalogCh"));
        m_stRealTimeInf.nNumOfDisp_AnalogCh = value == "" ? 0 : int.Parse(value);
        value = Utility.ReadStringFromIniFile(iniPath, Section, string.Concat(prefix, "NumofDisp_DigitalCh"));
        m_stRealTimeInf.nNumOfDisp_DigitalCh = value == "" ? 0 : int.Parse(value);
        value = Utility.ReadStringFromIniFile(iniPath, Section, string.Concat(prefix, "Sampling_Time_Data"));
        m_stRealTimeInf.nNumOfSamplingData = value == "" ? 0 : int.Parse(value);
    }
    private void OnDispose() {
    }
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            OnDispose();
        }
    }
    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize((object)this);
    }
}
