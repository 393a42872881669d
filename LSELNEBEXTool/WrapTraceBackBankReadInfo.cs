/// <summary>
/// Owns a 3327-byte, zero-filled native stTRACE_BACK_BANK_READ_INFO block and reads and writes its
/// fields at fixed byte offsets rather than through struct members. GetReference hands the raw
/// pointer to native code such as TrgSetCommandTables, and the accessors then work on that same
/// memory. Dispose and the finalizer both free the block through Release, which nulls the pointer
/// so a repeated call does nothing. No accessor checks its index.
/// </summary>
public class WrapTraceBackBankReadInfo : System.IDisposable {
    private unsafe stTRACE_BACK_BANK_READ_INFO* data;
    public unsafe WrapTraceBackBankReadInfo() {
        stTRACE_BACK_BANK_READ_INFO* memory = (stTRACE_BACK_BANK_READ_INFO*)NativeMethods.@new(3327u);
        data = memory;
        NativeMethods.memset((void*)data, 0, 3327u);
    }
    ~WrapTraceBackBankReadInfo() {
        Dispose(false);
    }
    private void OnDispose() {
        Release();
    }
    private unsafe void Release() {
        if (data != null) {
            NativeMethods.delete((void*)data);
        }
        data = null;
    }
    public unsafe stTRACE_BACK_BANK_READ_INFO* GetReference() {
        return data;
    }
    public unsafe short BankNo {
        set {
            *(short*)data = value;
        }
    }
    public unsafe byte FuncKind_BankNo {
        set {
            *(byte*)((nint)data + 2) = value;
        }
    }
    public unsafe byte FuncNo_BankNo {
        set {
            *(byte*)((nint)data + 3) = value;
        }
    }
    public unsafe int MaxItem {
        get {
            return *(int*)((nint)data + 4);
        }
        set {
            *(int*)((nint)data + 4) = value;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe byte get_FuncKind_Items(int i) {
        return *(byte*)((nint)data + 8 + i);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_FuncKind_Items(int i, byte value) {
        *(byte*)((nint)data + 8 + i) = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe byte get_FuncNo_Items(int i) {
        return *(byte*)((nint)data + 263 + i);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_FuncNo_Items(int i, byte value) {
        *(byte*)((nint)data + 263 + i) = value;
    }
    /// <summary>
    /// Each item is a 2-byte short at 518+2*i, and the byte value is widened, so 200 is stored as
    /// 0x00C8.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_DataFormatNo_Items(int i, byte value) {
        *(short*)((nint)data + 518 + i * 2) = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe byte get_Bank_Items(int i) {
        // Bank bytes start at 3072 and the block ends at byte 3326, so i must stay at 254 or
        // below.
        return *(byte*)((nint)data + 3072 + i);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_Bank_Items(int i, byte value) {
        *(byte*)((nint)data + 3072 + i) = value;
    }
    [System.Runtime.CompilerServices.IndexerName("RecData")]
    public unsafe double this[int i] {
        get {
            // Doubles from offset 1028, e.g. RecData[3] reads bytes 1052 to 1059.
            return *(double*)((nint)data + 1028 + i * 8);
        }
    }
    public unsafe int K82Setting {
        get {
            return *(int*)((nint)data + 3068);
        }
    }
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            OnDispose();
        } else {
            Release();
        }
    }
    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize((object)this);
    }
}
