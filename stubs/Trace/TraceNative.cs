/*
 * Stand-in for the native structs and memory calls of the trace library's native core (the
 * C++/CLI globals the managed wrappers call). Each struct keeps its 32-bit packed layout as a
 * byte block (the wrappers read it by offset); the buffer addresses the 32-bit layout held in
 * int words are kept in a table of full-width pointers after that block, one per int word.
 * Module1 allocates native memory and hands out int handles for the buffer addresses that the
 * callers keep in int (graph references), so no address is cut on 64-bit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>Analog trace data: head 196 bytes, buffer words 80..184 (27 slots).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct tagTRC_DATA
{
    public const int SlotBase = 80;
    public fixed byte Head[196];
    public fixed long Slot[27];
}

/// <summary>Digital trace data: head 154 bytes, buffer words 26..150 (32 slots).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct tagDGT_DATA
{
    public const int SlotBase = 26;
    public fixed byte Head[154];
    public fixed long Slot[32];
}

/// <summary>Digital glitch data: head 90 bytes, buffer words 26..86 (16 slots).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct tagGGT_DATA
{
    public const int SlotBase = 26;
    public fixed byte Head[90];
    public fixed long Slot[16];
}

/// <summary>Sampling table of a trace command (64 bytes).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct LTRSMEMTBL
{
    public int SamplingTime_us;     // sampling period
    public int NumOfData;           // samples per trace
    public int NumOfPreTrig;        // samples before the trigger
    public int HighSamplingTime_us;
    public int NumOfHighPreTrig;
    public fixed byte Reserve[44];
}

/// <summary>Trace-back bank read block (3327 bytes).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct stTRACE_BACK_BANK_READ_INFO
{
    public fixed byte Data[3327];
}

/// <summary>Trace command parameters (packed, 720 bytes).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct stTRACECOMMANDPRM
{
    public fixed byte Data[720];
}

/// <summary>Trigger settings kept by TrgAccess (82 bytes).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct Trigger
{
    public fixed byte Data[82];
}

/// <summary>A native string: address and length of its bytes.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct MYSTRING
{
    public sbyte* Text;
    public uint Length;
}

public static unsafe class CrtAdapter
{
    public static sbyte* c_str(MYSTRING* str)
    {
        return str->Text;
    }

    public static uint length(MYSTRING* str)
    {
        return str->Length;
    }
}

public static unsafe partial class Module1
{
    private static readonly object sync = new object();
    private static readonly Dictionary<long, int> handles = new Dictionary<long, int>();
    private static readonly Dictionary<int, long> addresses = new Dictionary<int, long>();
    private static int lastHandle;

    /// <summary>Zeroed native memory.</summary>
    public static void* @new(uint size)
    {
        IntPtr p = Marshal.AllocHGlobal((int)Math.Max(size, 1u));
        memset((void*)p, 0, size);
        return (void*)p;
    }

    public static void delete(void* p)
    {
        if (p != null)
        {
            Forget(p);
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    public static void @delete(IntPtr p)
    {
        delete((void*)p);
    }

    /// <summary>Trace buffer allocation (zeroed).</summary>
    public static void* gyj(uint size)
    {
        return @new(size);
    }

    /// <summary>Frees a trace buffer.</summary>
    public static void gwz(void* p)
    {
        delete(p);
    }

    public static void gwz(IntPtr p)
    {
        delete((void*)p);
    }

    public static void memset(void* p, int value, uint size)
    {
        byte* b = (byte*)p;
        for (uint i = 0; i < size; i++)
        {
            b[i] = (byte)value;
        }
    }

    public static int memcpy_s(void* dst, uint dstSize, void* src, uint count)
    {
        if (dst == null || src == null)
        {
            return 22;
        }
        Buffer.MemoryCopy(src, dst, dstSize, Math.Min(dstSize, count));
        return 0;
    }

    public static int memcpy_s(IntPtr dst, uint dstSize, IntPtr src, uint count)
    {
        return memcpy_s((void*)dst, dstSize, (void*)src, count);
    }

    /// <summary>A non-zero int handle standing for a native address (0 for none).</summary>
    public static int Handle(void* p)
    {
        if (p == null)
        {
            return 0;
        }
        lock (sync)
        {
            int h;
            if (!handles.TryGetValue((long)p, out h))
            {
                h = ++lastHandle;
                handles[(long)p] = h;
                addresses[h] = (long)p;
            }
            return h;
        }
    }

    public static int Handle(IntPtr p)
    {
        return Handle((void*)p);
    }

    /// <summary>The native address a handle stands for (null when unknown).</summary>
    public static void* Address(int handle)
    {
        lock (sync)
        {
            long p;
            return addresses.TryGetValue(handle, out p) ? (void*)p : null;
        }
    }

    private static void Forget(void* p)
    {
        lock (sync)
        {
            int h;
            if (handles.TryGetValue((long)p, out h))
            {
                handles.Remove((long)p);
                addresses.Remove(h);
            }
        }
    }
}
