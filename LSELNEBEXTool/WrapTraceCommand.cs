/// <summary>
/// Builds the parameter block for trace commands. It allocates a native stTRACECOMMANDPRM along
/// with an LTRS table and a trace-back bank info block, and links the three on the native side
/// through TrgSetCommandTables. Callers fill fields through the offset-based properties and
/// accessor pairs, pass the object to TrgAdaptor calls such as SendCommand or ReadTraceInfo, and
/// read results back the same way. Release frees the command block and the directory string; the
/// two wrapper objects free their own blocks in their Dispose or finalizer. The nested Type and
/// Trace classes only hold integer constants.
/// </summary>
public class WrapTraceCommand : System.IDisposable {
    private WrapLTRS ltrs;
    private WrapTraceBackBankReadInfo traceBackBankReadInfo;
    private unsafe sbyte* pathApplicationDirectory;
    public unsafe stTRACECOMMANDPRM* data;
    public unsafe WrapTraceCommand() {
        // Sized with sizeof(stTRACECOMMANDPRM), so the fixed offsets used by the accessors below
        // assume that struct's layout.
        data = (stTRACECOMMANDPRM*)NativeMethods.@new((uint)sizeof(stTRACECOMMANDPRM));
        ltrs = new WrapLTRS();
        traceBackBankReadInfo = new WrapTraceBackBankReadInfo();
        // Must run after all three allocations, since it passes each native pointer; the wrappers
        // are held in fields so they are not finalized while this object is reachable.
        NativeMethods.TrgSetCommandTables(data, ltrs.GetReference(), traceBackBankReadInfo.GetReference());
    }
    public unsafe string ApplicationDirectoryPath {
        get {
            // new string(sbyte*) stops at the first zero byte and decodes with the system ANSI
            // code page.
            return pathApplicationDirectory == null ? string.Empty : new string(pathApplicationDirectory);
        }
        set {
            if (pathApplicationDirectory != null) {
                // The earlier buffer is freed before a new one replaces it, so repeated sets do
                // not hold on to old buffers.
                NativeMethods.delete((void*)pathApplicationDirectory);
            }
            // The text is encoded with code page 932 and copied into a new native buffer one byte
            // longer than the encoded text; null is stored as an empty string.
            byte[] bytes = System.Text.Encoding.GetEncoding(932).GetBytes(value ?? string.Empty);
            pathApplicationDirectory = (sbyte*)NativeMethods.@new((uint)bytes.Length + 1u);
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (System.IntPtr)pathApplicationDirectory, bytes.Length);
        }
    }
    ~WrapTraceCommand() {
        Dispose(false);
    }
    private void OnDispose() {
        Release();
    }
    private unsafe void Release() {
        if (data != null) {
            // Each pointer is nulled after delete so that a later Dispose or the finalizer skips
            // it.
            NativeMethods.delete((void*)data);
            data = null;
        }
        if (pathApplicationDirectory != null) {
            NativeMethods.delete((void*)pathApplicationDirectory);
            pathApplicationDirectory = null;
        }
    }
    public unsafe stTRACECOMMANDPRM* GetReference() {
        return data;
    }
    public unsafe LTRSMEMTBL* GetLTRSReference() {
        return ltrs.GetReference();
    }
    public unsafe int CommandType {
        set {
            *(int*)data = value;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe int get_CommunicationID(int i) {
        // Communication IDs are ints from offset 4; an index of 24 reaches the RS485No ints at 100
        // (4+24*4).
        return *(int*)((nint)data + 4 + i * 4);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_CommunicationID(int i, int value) {
        *(int*)((nint)data + 4 + i * 4) = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe int get_RS485No(int i) {
        // RS485 numbers are ints at 100+4*i; an index of 24 reaches TargetInverterType at 196.
        return *(int*)((nint)data + 100 + i * 4);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_RS485No(int i, int value) {
        *(int*)((nint)data + 100 + i * 4) = value;
    }
    public unsafe int TargetInverterType {
        get {
            return *(int*)((nint)data + 196);
        }
    }
    public unsafe uint MaxTraceBufferSize {
        get {
            // The field is stored as int and reinterpreted, so a set value of 3000000000 is held
            // as a negative int and reads back unchanged.
            return (uint)(*(int*)((nint)data + 200));
        }
        set {
            *(int*)((nint)data + 200) = (int)value;
        }
    }
    public unsafe int HistricalTraceInverterIndex {
        get {
            return *(int*)((nint)data + 204);
        }
    }
    public unsafe int HistricalTraceMaxSizePerCh {
        get {
            return *(int*)((nint)data + 208);
        }
    }
    public unsafe int NumberOfAnalog {
        get {
            return *(int*)((nint)data + 212);
        }
        set {
            *(int*)((nint)data + 212) = value;
        }
    }
    public unsafe int NumberOfDigital {
        get {
            return *(int*)((nint)data + 216);
        }
        set {
            *(int*)((nint)data + 216) = value;
        }
    }
    public unsafe int NumberOfRS485No {
        get {
            return *(int*)((nint)data + 220);
        }
        set {
            *(int*)((nint)data + 220) = value;
        }
    }
    public unsafe int RS485ReferenceIndex {
        get {
            return *(int*)((nint)data + 224);
        }
    }
    public unsafe int TraceType {
        get {
            return *(int*)((nint)data + 236);
        }
        set {
            *(int*)((nint)data + 236) = value;
        }
    }
    public WrapLTRS LTRS {
        get {
            return ltrs;
        }
    }
    public WrapTraceBackBankReadInfo TraceBackBankReadInfo {
        get {
            return traceBackBankReadInfo;
        }
    }
    public unsafe bool IsAutoTrace {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            // Only an exact 1 reads as true; any other stored value, such as 2, reads false.
            return *(int*)((nint)data + 248) == 1;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            *(int*)((nint)data + 248) = value ? 1 : 0;
        }
    }
    public unsafe bool IsBufferFull {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return *(int*)((nint)data + 252) == 1;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            *(int*)((nint)data + 252) = value ? 1 : 0;
        }
    }
    public unsafe ushort STR {
        get {
            return *(ushort*)((nint)data + 256);
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe double get_ActualMaxFrequency(int i) {
        // Doubles at 258+8*i; an index of 8 reaches MaxFrequencyFormat at 322.
        return *(double*)((nint)data + 258 + i * 8);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_ActualMaxFrequency(int i, double value) {
        *(double*)((nint)data + 258 + i * 8) = value;
    }
    public unsafe ushort MaxFrequencyFormat {
        get {
            return *(ushort*)((nint)data + 322);
        }
    }
    public unsafe byte MaxFrequencyCode {
        get {
            return *(byte*)((nint)data + 324);
        }
    }
    public unsafe byte MaxFrequencyNo {
        get {
            return *(byte*)((nint)data + 325);
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe short get_DataFormats(int i) {
        // Read-only shorts at 326+2*i; an index of 112 reaches the ChType shorts at 550.
        return *(short*)((nint)data + 326 + i * 2);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe short get_ChType(int i) {
        // ChType shorts at 550+2*i; an index of 24 reaches FuncCodeAddress at 598.
        return *(short*)((nint)data + 550 + i * 2);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_ChType(int i, short value) {
        *(short*)((nint)data + 550 + i * 2) = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe byte get_FuncCodeAddress(int i) {
        // FuncCodeAddress, FuncCodeNumber and FuncCodeBitPosition are byte arrays at 598, 622 and
        // 646, so an index of 24 in either of the first two crosses into the next array.
        return *(byte*)((nint)data + 598 + i);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_FuncCodeAddress(int i, byte value) {
        *(byte*)((nint)data + 598 + i) = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe byte get_FuncCodeNumber(int i) {
        return *(byte*)((nint)data + 622 + i);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_FuncCodeNumber(int i, byte value) {
        *(byte*)((nint)data + 622 + i) = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe byte get_FuncCodeBitPosition(int i) {
        return *(byte*)((nint)data + 646 + i);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_FuncCodeBitPosition(int i, byte value) {
        *(byte*)((nint)data + 646 + i) = value;
    }
    public unsafe short TraceBackBank {
        // Write-only short at 676, directly before the BitMask words at 678.
        set {
            *(short*)((nint)data + 676) = value;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ushort get_BitMask(int i) {
        // Mask words at 678+2*i; an index of 8 reaches the BitShift bytes at 694.
        return *(ushort*)((nint)data + 678 + i * 2);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_BitMask(int i, ushort value) {
        *(ushort*)((nint)data + 678 + i * 2) = value;
    }
    [System.Runtime.CompilerServices.IndexerName("BitShift")]
    public unsafe sbyte this[int i] {
        get {
            return *(sbyte*)((nint)data + 694 + i);
        }
        set {
            *(sbyte*)((nint)data + 694 + i) = value;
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
    public class Type {
        /// <summary>
        /// Command codes 0 to 6; the CommandType setter stores any int without checking it against
        /// these.
        /// </summary>
        public const int Stop = 0;
        public const int Write = 1;
        public const int On = 2;
        public const int Start = 3;
        public const int ForcedTermination = 4;
        public const int Read = 5;
        public const int TraceBackBankWrite = 6;
        public Type() {
        }
    }
    public class Trace {
        /// <summary>
        /// Trace kinds 0 to 3; the TraceType setter likewise stores any int unchecked.
        /// </summary>
        public const int Histrical = 0;
        public const int RealTime = 1;
        public const int TraceBack = 2;
        public const int ReHistrical = 3;
        public Trace() {
        }
    }
}
