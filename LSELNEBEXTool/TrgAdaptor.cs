public partial class TrgAdaptor {
    private int id;
    private int code;
    private bool isOpen;
    private WrapTraceData data;
    private WrapTraceDigitalDataArea digitalDataArea;
    private WrapTraceDigitalGritchArea digitalGritchArea;
    private int adaptorId;
    public static void EndTraceThread() {
        NativeMethods.Sleep(100);
        NativeMethods.TrgInit();
        NativeMethods.EndThread();
    }
    public TrgAdaptor(WrapTraceData data, WrapTraceDigitalDataArea digitalDataArea, WrapTraceDigitalGritchArea digitalGritchArea) {
        id = -1;
        code = -1;
        isOpen = false;
        this.data = data;
        this.digitalDataArea = digitalDataArea;
        this.digitalGritchArea = digitalGritchArea;
    }
    private TrgAdaptor() {
    }
    ~TrgAdaptor() {
        Dispose(false);
    }
    public void Open(int code) {
        this.code = code;
        Open();
    }
    private unsafe void Open() {
        int result = NativeMethods.TrgNetOpen(code, data.GetReference(), digitalDataArea.GetReference(), digitalGritchArea.GetReference());
        if (result >= 0) {
            id = result;
            adaptorId = result;
            isOpen = true;
        } else {
            isOpen = false;
        }
    }
    private void Release() {
    }
    public void Close() {
        if (!isOpen) {
        } else {
            int result = NativeMethods.TrgNetClose(id);
            if (result == 0) {
                isOpen = true;
            } else {
                isOpen = false;
            }
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsRunningThread() {
        byte flag;
        if (NativeMethods.IsRunningThread() != 0) {
            flag = 1;
        } else {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool GetadaptorNmaxValtoINV(int nAmpNo, ushort* wNmax) {
        byte flag;
        if (NativeMethods.TrgGetNmaxValtoINV(nAmpNo, wNmax) != 0) {
            flag = 1;
        } else {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool GetadaptorINVModel(int nAmpNo, sbyte* pszInverterType) {
        byte flag;
        if (NativeMethods.TrgGetINVModel(nAmpNo, pszInverterType) != 0) {
            flag = 1;
        } else {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    public int GetadaptorROMNo(int nAmpNo) {
        int result = NativeMethods.TrgGetROMNo(nAmpNo);
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool SendCommand(WrapTraceCommand traceCommand) {
        bool result;
        if (NativeMethods.MultiInvTraceCommand(traceCommand.GetReference()) == 0) {
            result = false;
        } else {
            result = true;
        }
        return result;
    }
    public void ResetOffRingBuffSts() {
        NativeMethods.ResetTriggerStatusBit(13);
    }
    public void SetTraceStopFlg(int traceType) {
        NativeMethods.setTraceStopFlg((short)traceType);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool ExistTraceThread() {
        int flag;
        if (NativeMethods.ExistThread() != 0) {
            flag = 1;
        } else {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    public int GetTriggerStatus() {
        int result = NativeMethods.GetTriggerStatus();
        return result;
    }
    public ushort GetRealTimeTraceStatus() {
        ushort result = NativeMethods.getStatus();
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool IsTraceStart(WrapTraceCommand traceCommand) {
        bool result = NativeMethods.IsTraceStart(traceCommand.GetReference());
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool GetHistricalSample(WrapTraceCommand traceCommand) {
        bool result = NativeMethods.GetHistricalSample(traceCommand.GetReference());
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool ReHistricalCommand(WrapTraceCommand traceCommand) {
        bool result = NativeMethods.ReHistricalCommand(traceCommand.GetReference());
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool ReadTraceInfo(WrapTraceCommand traceCommand) {
        bool result = NativeMethods.ReadTraceInfo(traceCommand.GetReference());
        return result;
    }
    public unsafe void WriteSourceInf(short nATrgCh, short nDataType, float fTrgValue, short nATrgType, short nPreTrg, short* pnDTrgCh, short* pnDTrgType) {
        NativeMethods.WriteSourceInf(nATrgCh, 0, nDataType, 0, fTrgValue, nATrgType, nPreTrg, 9, pnDTrgCh, pnDTrgType);
    }
    public int Id {
        get {
            int result = adaptorId;
            return result;
        }
        set {
            adaptorId = value;
        }
    }
    public int Code {
        get {
            int result = code;
            return result;
        }
    }
    public bool IsOpen {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            bool result = isOpen;
            return result;
        }
    }
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (!disposing) {
            Release();
        }
    }
}
