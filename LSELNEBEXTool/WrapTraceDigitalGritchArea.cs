/*
 * Wraps one natively allocated tagGGT_DATA block whose pointer entries hold sixteen channel byte
 * buffers. It follows the same create, fill and release order as WrapTraceDigitalDataArea but has
 * no view copies. The constructor zeroes the block, CreateBuffer gives every channel a buffer of
 * one size, and SetData fills the buffers from the upper sixteen bits of packed 32-bit words. The
 * Ch*Reference getters expose the buffers as ints from Module1.Handle, and Dispose releases the
 * buffers before the block.
 */
using System.Runtime.InteropServices;
using System;

public class WrapTraceDigitalGritchArea : IDisposable
{
	private unsafe tagGGT_DATA* data;

	/// <summary>
	/// Byte length of each channel buffer; it stays at its default 0 until CreateBuffer sets it,
	/// and SetData clamps its count to it.
	/// </summary>
	private int traceBufferSize;

	public unsafe WrapTraceDigitalGritchArea()
	{
		tagGGT_DATA* intPtr = (tagGGT_DATA*)Module1.@new((uint)sizeof(tagGGT_DATA));
		data = intPtr;
		// Zeroing leaves every Slot entry at IntPtr.Zero, which DeleteBuffer and the SetData guard
		// rely on.
		Module1.memset(data, 0, (uint)sizeof(tagGGT_DATA));
	}

	private void Destroy()
	{
		Release();
	}

	private unsafe void Release()
	{
		// The guard and the reset below keep a repeated Dispose from releasing the block twice;
		// the buffers go first because their pointers live inside the block.
		if (data != null)
		{
			DeleteBuffer();
			Module1.delete(data);
			data = null;
		}
	}

	public unsafe tagGGT_DATA* GetReference()
	{
		tagGGT_DATA* intPtr = data;
		return intPtr;
	}

	// Buffer address of the 32-bit layout's int word at the given offset.
	private unsafe ref IntPtr Slot(int offset)
	{
		// Offsets step by 4 to consecutive pointer-size entries, so offsets 26 to 86 are sixteen
		// entries in a row.
		return ref ((IntPtr*)data->Slot)[(offset - tagGGT_DATA.SlotBase) / 4];
	}

	public unsafe void CreateBuffer(int size)
	{
		// Releasing first lets CreateBuffer be called again without losing the earlier buffers.
		DeleteBuffer();
		byte* intPtr = (byte*)Module1.gyj((uint)size);
		Slot(26) = (IntPtr)intPtr;
		byte* intPtr2 = (byte*)Module1.gyj((uint)size);
		Slot(30) = (IntPtr)intPtr2;
		byte* intPtr3 = (byte*)Module1.gyj((uint)size);
		Slot(34) = (IntPtr)intPtr3;
		byte* intPtr4 = (byte*)Module1.gyj((uint)size);
		Slot(38) = (IntPtr)intPtr4;
		byte* intPtr5 = (byte*)Module1.gyj((uint)size);
		Slot(42) = (IntPtr)intPtr5;
		byte* intPtr6 = (byte*)Module1.gyj((uint)size);
		Slot(46) = (IntPtr)intPtr6;
		byte* intPtr7 = (byte*)Module1.gyj((uint)size);
		Slot(50) = (IntPtr)intPtr7;
		byte* intPtr8 = (byte*)Module1.gyj((uint)size);
		Slot(54) = (IntPtr)intPtr8;
		byte* intPtr9 = (byte*)Module1.gyj((uint)size);
		Slot(58) = (IntPtr)intPtr9;
		byte* intPtr10 = (byte*)Module1.gyj((uint)size);
		Slot(62) = (IntPtr)intPtr10;
		byte* intPtr11 = (byte*)Module1.gyj((uint)size);
		Slot(66) = (IntPtr)intPtr11;
		byte* intPtr12 = (byte*)Module1.gyj((uint)size);
		Slot(70) = (IntPtr)intPtr12;
		byte* intPtr13 = (byte*)Module1.gyj((uint)size);
		Slot(74) = (IntPtr)intPtr13;
		byte* intPtr14 = (byte*)Module1.gyj((uint)size);
		Slot(78) = (IntPtr)intPtr14;
		byte* intPtr15 = (byte*)Module1.gyj((uint)size);
		Slot(82) = (IntPtr)intPtr15;
		byte* intPtr16 = (byte*)Module1.gyj((uint)size);
		Slot(86) = (IntPtr)intPtr16;
		traceBufferSize = size;
	}

	public unsafe void DeleteBuffer()
	{
		// Only non-zero entries go to Module1.gwz, and each one is cleared afterwards, so repeated
		// calls are harmless.
		if (Slot(26) != IntPtr.Zero)
		{
			Module1.gwz(Slot(26));
			Slot(26) = IntPtr.Zero;
		}
		if (Slot(30) != IntPtr.Zero)
		{
			Module1.gwz(Slot(30));
			Slot(30) = IntPtr.Zero;
		}
		if (Slot(34) != IntPtr.Zero)
		{
			Module1.gwz(Slot(34));
			Slot(34) = IntPtr.Zero;
		}
		if (Slot(38) != IntPtr.Zero)
		{
			Module1.gwz(Slot(38));
			Slot(38) = IntPtr.Zero;
		}
		if (Slot(42) != IntPtr.Zero)
		{
			Module1.gwz(Slot(42));
			Slot(42) = IntPtr.Zero;
		}
		if (Slot(46) != IntPtr.Zero)
		{
			Module1.gwz(Slot(46));
			Slot(46) = IntPtr.Zero;
		}
		if (Slot(50) != IntPtr.Zero)
		{
			Module1.gwz(Slot(50));
			Slot(50) = IntPtr.Zero;
		}
		if (Slot(54) != IntPtr.Zero)
		{
			Module1.gwz(Slot(54));
			Slot(54) = IntPtr.Zero;
		}
		if (Slot(58) != IntPtr.Zero)
		{
			Module1.gwz(Slot(58));
			Slot(58) = IntPtr.Zero;
		}
		if (Slot(62) != IntPtr.Zero)
		{
			Module1.gwz(Slot(62));
			Slot(62) = IntPtr.Zero;
		}
		if (Slot(66) != IntPtr.Zero)
		{
			Module1.gwz(Slot(66));
			Slot(66) = IntPtr.Zero;
		}
		if (Slot(70) != IntPtr.Zero)
		{
			Module1.gwz(Slot(70));
			Slot(70) = IntPtr.Zero;
		}
		if (Slot(74) != IntPtr.Zero)
		{
			Module1.gwz(Slot(74));
			Slot(74) = IntPtr.Zero;
		}
		if (Slot(78) != IntPtr.Zero)
		{
			Module1.gwz(Slot(78));
			Slot(78) = IntPtr.Zero;
		}
		if (Slot(82) != IntPtr.Zero)
		{
			Module1.gwz(Slot(82));
			Slot(82) = IntPtr.Zero;
		}
		if (Slot(86) != IntPtr.Zero)
		{
			Module1.gwz(Slot(86));
			Slot(86) = IntPtr.Zero;
		}
	}

	public unsafe int MaxSize
	{
		get
		{
			return *(int*)((byte*)data + 10);
		}
	}

	public unsafe int Count
	{
		get
		{
			// Count and CountReference read the same int at offset 14; there is no setter, so
			// SetData writes that int directly.
			return *(int*)((byte*)data + 14);
		}
	}

	public unsafe int CountReference
	{
		get
		{
			return *(int*)((byte*)data + 14);
		}
	}

	public unsafe int StartIndex
	{
		get
		{
			return *(int*)((byte*)data + 18);
		}
	}

	public unsafe int EndIndex
	{
		get
		{
			return *(int*)((byte*)data + 22);
		}
	}

	public unsafe int Ch1Reference
	{
		get
		{
			// Channel n's buffer is at offset 26 + 4(n - 1), so Ch16 is at 86.
			return Module1.Handle(Slot(26));
		}
	}

	public unsafe int Ch2Reference
	{
		get
		{
			return Module1.Handle(Slot(30));
		}
	}

	public unsafe int Ch3Reference
	{
		get
		{
			return Module1.Handle(Slot(34));
		}
	}

	public unsafe int Ch4Reference
	{
		get
		{
			return Module1.Handle(Slot(38));
		}
	}

	public unsafe int Ch5Reference
	{
		get
		{
			return Module1.Handle(Slot(42));
		}
	}

	public unsafe int Ch6Reference
	{
		get
		{
			return Module1.Handle(Slot(46));
		}
	}

	public unsafe int Ch7Reference
	{
		get
		{
			return Module1.Handle(Slot(50));
		}
	}

	public unsafe int Ch8Reference
	{
		get
		{
			return Module1.Handle(Slot(54));
		}
	}

	public unsafe int Ch9Reference
	{
		get
		{
			return Module1.Handle(Slot(58));
		}
	}

	public unsafe int Ch10Reference
	{
		get
		{
			return Module1.Handle(Slot(62));
		}
	}

	public unsafe int Ch11Reference
	{
		get
		{
			return Module1.Handle(Slot(66));
		}
	}

	public unsafe int Ch12Reference
	{
		get
		{
			return Module1.Handle(Slot(70));
		}
	}

	public unsafe int Ch13Reference
	{
		get
		{
			return Module1.Handle(Slot(74));
		}
	}

	public unsafe int Ch14Reference
	{
		get
		{
			return Module1.Handle(Slot(78));
		}
	}

	public unsafe int Ch15Reference
	{
		get
		{
			return Module1.Handle(Slot(82));
		}
	}

	public unsafe int Ch16Reference
	{
		get
		{
			return Module1.Handle(Slot(86));
		}
	}

	/// <summary>Unpacks the glitch bits of the digital words (bit n+16 = channel n+1).</summary>
	public unsafe void SetData(int chdRef, int count)
	{
		int* chd = (int*)Module1.Address(chdRef);
		// Nothing is written when the address is null or when no buffers exist.
		if (chd == null || Slot(26) == IntPtr.Zero)
		{
			return;
		}
		// Clamped to the buffer size: a count of 1000 with a size of 512 fills 512 samples.
		count = Math.Min(count, traceBufferSize);
		for (int ch = 0; ch < 16; ch++)
		{
			byte* buffer = (byte*)Slot(26 + ch * 4);
			for (int i = 0; i < count; i++)
			{
				// Channel ch takes bit 16 + ch, so the word 0x30000 sets channels 0 and 1 to 1;
				// the low sixteen bits are ignored here.
				buffer[i] = (byte)((chd[i] >> (16 + ch)) & 1);
			}
		}
		*(int*)((byte*)data + 14) = count;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
	{
		// Both branches end in Release, so the native memory is given back either way.
		if (bDisposing)
		{
			Destroy();
			return;
		}
		Release();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
