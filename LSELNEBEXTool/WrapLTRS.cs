/// <summary>
/// Owns a 64-byte, zero-filled native LTRSMEMTBL block and hands out its raw pointer through
/// GetReference. Dispose and the finalizer both free it through Release, which nulls the field so a
/// second call does nothing. Any pointer taken earlier must not be used after that.
/// </summary>
public class WrapLTRS : System.IDisposable {
    private unsafe LTRSMEMTBL* data;
    public unsafe WrapLTRS() {
        LTRSMEMTBL* memory = (LTRSMEMTBL*)NativeMethods.@new(64u);
        data = memory;
        NativeMethods.memset((void*)data, 0, 64u);
    }
    ~WrapLTRS() {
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
    public unsafe LTRSMEMTBL* GetReference() {
        return data;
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
