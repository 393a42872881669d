public partial class TrgAdaptor {
    /// <summary>
    /// Native handle returned by TrgNetOpen and later passed to TrgNetClose; it is -1 until Open
    /// succeeds.
    /// </summary>
    private int id;
    private int code;
    private bool isOpen;
    private WrapTraceData data;
    private WrapTraceDigitalDataArea digitalDataArea;
    private WrapTraceDigitalGritchArea digitalGritchArea;
    /// <summary>
    /// Copy of the handle exposed through Id; the Id setter changes only this field, so Close still
    /// uses id.
    /// </summary>
    private int adaptorId;
    /// <summary>
    /// Stops the native trace side in a fixed order: a pause through NativeMethods.Sleep(100), then
    /// TrgInit, then EndThread. It is static and touches no adaptor fields, so it can be called
    /// without an open adaptor.
    /// </summary>
    public static void EndTraceThread() {
        NativeMethods.Sleep(100);
        NativeMethods.TrgInit();
        NativeMethods.EndThread();
    }
    /// <summary>
    /// The three wrappers must not be disposed before Open runs, because Open passes their
    /// GetReference pointers to TrgNetOpen.
    /// </summary>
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
    /// <summary>
    /// Stores the code first because the private Open reads this.code; on failure Code still
    /// reports the new value while IsOpen is false.
    /// </summary>
    public void Open(int code) {
        this.code = code;
        Open();
    }
    private unsafe void Open() {
        int result = NativeMethods.TrgNetOpen(code, data.GetReference(), digitalDataArea.GetReference(), digitalGritchArea.GetReference());
        // A non-negative result is the handle. Any negative value counts as failure and leaves id
        // and adaptorId at their earlier values, which are -1 on a fresh adaptor.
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
        // An adaptor that never opened skips the native call, so TrgNetClose is never given the
        // initial id of -1.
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
        return NativeMethods.IsRunningThread() != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool GetadaptorNmaxValtoINV(int nAmpNo, ushort* wNmax) {
        return NativeMethods.TrgGetNmaxValtoINV(nAmpNo, wNmax) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool GetadaptorINVModel(int nAmpNo, sbyte* pszInverterType) {
        return NativeMethods.TrgGetINVModel(nAmpNo, pszInverterType) != 0;
    }
    public int GetadaptorROMNo(int nAmpNo) {
        return NativeMethods.TrgGetROMNo(nAmpNo);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool SendCommand(WrapTraceCommand traceCommand) {
        return NativeMethods.MultiInvTraceCommand(traceCommand.GetReference()) != 0;
    }
    public void ResetOffRingBuffSts() {
        NativeMethods.ResetTriggerStatusBit(13);
    }
    public void SetTraceStopFlg(int traceType) {
        // The int is narrowed to short, so out-of-range values wrap, e.g. 65536 becomes 0.
        NativeMethods.setTraceStopFlg((short)traceType);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool ExistTraceThread() {
        return NativeMethods.ExistThread() != 0;
    }
    public int GetTriggerStatus() {
        return NativeMethods.GetTriggerStatus();
    }
    public ushort GetRealTimeTraceStatus() {
        return NativeMethods.getStatus();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool IsTraceStart(WrapTraceCommand traceCommand) {
        return NativeMethods.IsTraceStart(traceCommand.GetReference());
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool GetHistricalSample(WrapTraceCommand traceCommand) {
        return NativeMethods.GetHistricalSample(traceCommand.GetReference());
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool ReHistricalCommand(WrapTraceCommand traceCommand) {
        return NativeMethods.ReHistricalCommand(traceCommand.GetReference());
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool ReadTraceInfo(WrapTraceCommand traceCommand) {
        return NativeMethods.ReadTraceInfo(traceCommand.GetReference());
    }
    public unsafe void WriteSourceInf(short nATrgCh, short nDataType, float fTrgValue, short nATrgType, short nPreTrg, short* pnDTrgCh, short* pnDTrgType) {
        // Three arguments are fixed at 0, 0 and 9 around the caller's values; pnDTrgCh and
        // pnDTrgType point to caller-owned memory.
        NativeMethods.WriteSourceInf(nATrgCh, 0, nDataType, 0, fTrgValue, nATrgType, nPreTrg, 9, pnDTrgCh, pnDTrgType);
    }
    public int Id {
        get {
            return adaptorId;
        }
        set {
            adaptorId = value;
        }
    }
    public int Code {
        get {
            return code;
        }
    }
    public bool IsOpen {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return isOpen;
        }
    }
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Release runs only on the finalizer path, where disposing is false.
        if (!disposing) {
            Release();
        }
    }
}
