/*
 * Wraps one natively allocated tagDGT_DATA block that holds header ints and pointer entries
 * reached through Slot: sixteen channel sample buffers and sixteen view buffers. The constructor
 * obtains and zeroes the block, and CreateBuffer gives every entry a buffer of one shared size.
 * SetData splits packed 32-bit words into one byte per sample per channel, writing only the
 * channel buffers. MakeVisibleBuffer then copies each of those into its matching view buffer,
 * which the view getters and GetVisibleChannelReference read. Dispose releases the buffers before
 * the block itself.
 */
using System.Runtime.InteropServices;
using System;

public class WrapTraceDigitalDataArea : IDisposable
{
	/// <summary>
	/// Obtained in the constructor and set to null by Release; members other than Release and
	/// GetReference dereference it without a check, so the object must not be used after Dispose.
	/// </summary>
	private unsafe tagDGT_DATA* data;

	/// <summary>
	/// Byte length of every buffer, set by CreateBuffer; SetData clamps its count to it and
	/// MakeVisibleBuffer copies this many bytes per channel.
	/// </summary>
	private int traceBufferSize;

	public unsafe WrapTraceDigitalDataArea()
	{
		tagDGT_DATA* intPtr = (tagDGT_DATA*)Module1.@new((uint)sizeof(tagDGT_DATA));
		data = intPtr;
		// Zeroing leaves every Slot entry at IntPtr.Zero, which the first CreateBuffer relies on
		// when it calls DeleteBuffer and which the SetData guard checks.
		Module1.memset(data, 0, (uint)sizeof(tagDGT_DATA));
		traceBufferSize = 0;
	}

	private void Destroy()
	{
		Release();
	}

	private unsafe void Release()
	{
		// The null check and the reset below make a second Dispose do nothing instead of passing
		// the block to Module1.delete twice; the buffers are released first because their pointers
		// live inside the block.
		if (data != null)
		{
			DeleteBuffer();
			Module1.delete(data);
			data = null;
		}
	}

	public unsafe tagDGT_DATA* GetReference()
	{
		// The pointer stays owned by this object and becomes invalid after Dispose.
		tagDGT_DATA* intPtr = data;
		return intPtr;
	}

	// Buffer address of the 32-bit layout's int word at the given offset.
	private unsafe ref IntPtr Slot(int offset)
	{
		// Offsets step by 4 and map to consecutive pointer-size entries: offset 30 is one entry
		// after 26, and offset 90 is (90 - 26) / 4 = 16 entries after it. The ref return lets
		// callers assign an entry directly.
		return ref ((IntPtr*)data->Slot)[(offset - tagDGT_DATA.SlotBase) / 4];
	}

	public unsafe void CreateBuffer(int size)
	{
		// Releasing first lets CreateBuffer be called again without losing the earlier buffers.
		// Offsets 26 to 86 receive the sixteen channel buffers and 90 to 150 the sixteen view
		// buffers, all of the same size.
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
		byte* intPtr17 = (byte*)Module1.gyj((uint)size);
		Slot(90) = (IntPtr)intPtr17;
		byte* intPtr18 = (byte*)Module1.gyj((uint)size);
		Slot(94) = (IntPtr)intPtr18;
		byte* intPtr19 = (byte*)Module1.gyj((uint)size);
		Slot(98) = (IntPtr)intPtr19;
		byte* intPtr20 = (byte*)Module1.gyj((uint)size);
		Slot(102) = (IntPtr)intPtr20;
		byte* intPtr21 = (byte*)Module1.gyj((uint)size);
		Slot(106) = (IntPtr)intPtr21;
		byte* intPtr22 = (byte*)Module1.gyj((uint)size);
		Slot(110) = (IntPtr)intPtr22;
		byte* intPtr23 = (byte*)Module1.gyj((uint)size);
		Slot(114) = (IntPtr)intPtr23;
		byte* intPtr24 = (byte*)Module1.gyj((uint)size);
		Slot(118) = (IntPtr)intPtr24;
		byte* intPtr25 = (byte*)Module1.gyj((uint)size);
		Slot(122) = (IntPtr)intPtr25;
		byte* intPtr26 = (byte*)Module1.gyj((uint)size);
		Slot(126) = (IntPtr)intPtr26;
		byte* intPtr27 = (byte*)Module1.gyj((uint)size);
		Slot(130) = (IntPtr)intPtr27;
		byte* intPtr28 = (byte*)Module1.gyj((uint)size);
		Slot(134) = (IntPtr)intPtr28;
		byte* intPtr29 = (byte*)Module1.gyj((uint)size);
		Slot(138) = (IntPtr)intPtr29;
		byte* intPtr30 = (byte*)Module1.gyj((uint)size);
		Slot(142) = (IntPtr)intPtr30;
		byte* intPtr31 = (byte*)Module1.gyj((uint)size);
		Slot(146) = (IntPtr)intPtr31;
		byte* intPtr32 = (byte*)Module1.gyj((uint)size);
		Slot(150) = (IntPtr)intPtr32;
		// The size is stored only after all 32 entries are filled, and SetData and
		// MakeVisibleBuffer use it for every buffer.
		traceBufferSize = size;
	}

	public unsafe void DeleteBuffer()
	{
		// Each entry goes to Module1.gwz only when it is non-zero and is cleared afterwards, so
		// calling this twice, or before CreateBuffer, is harmless.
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
		if (Slot(90) != IntPtr.Zero)
		{
			Module1.gwz(Slot(90));
			Slot(90) = IntPtr.Zero;
		}
		if (Slot(94) != IntPtr.Zero)
		{
			Module1.gwz(Slot(94));
			Slot(94) = IntPtr.Zero;
		}
		if (Slot(98) != IntPtr.Zero)
		{
			Module1.gwz(Slot(98));
			Slot(98) = IntPtr.Zero;
		}
		if (Slot(102) != IntPtr.Zero)
		{
			Module1.gwz(Slot(102));
			Slot(102) = IntPtr.Zero;
		}
		if (Slot(106) != IntPtr.Zero)
		{
			Module1.gwz(Slot(106));
			Slot(106) = IntPtr.Zero;
		}
		if (Slot(110) != IntPtr.Zero)
		{
			Module1.gwz(Slot(110));
			Slot(110) = IntPtr.Zero;
		}
		if (Slot(114) != IntPtr.Zero)
		{
			Module1.gwz(Slot(114));
			Slot(114) = IntPtr.Zero;
		}
		if (Slot(118) != IntPtr.Zero)
		{
			Module1.gwz(Slot(118));
			Slot(118) = IntPtr.Zero;
		}
		if (Slot(122) != IntPtr.Zero)
		{
			Module1.gwz(Slot(122));
			Slot(122) = IntPtr.Zero;
		}
		if (Slot(126) != IntPtr.Zero)
		{
			Module1.gwz(Slot(126));
			Slot(126) = IntPtr.Zero;
		}
		if (Slot(130) != IntPtr.Zero)
		{
			Module1.gwz(Slot(130));
			Slot(130) = IntPtr.Zero;
		}
		if (Slot(134) != IntPtr.Zero)
		{
			Module1.gwz(Slot(134));
			Slot(134) = IntPtr.Zero;
		}
		if (Slot(138) != IntPtr.Zero)
		{
			Module1.gwz(Slot(138));
			Slot(138) = IntPtr.Zero;
		}
		if (Slot(142) != IntPtr.Zero)
		{
			Module1.gwz(Slot(142));
			Slot(142) = IntPtr.Zero;
		}
		if (Slot(146) != IntPtr.Zero)
		{
			Module1.gwz(Slot(146));
			Slot(146) = IntPtr.Zero;
		}
		if (Slot(150) != IntPtr.Zero)
		{
			Module1.gwz(Slot(150));
			Slot(150) = IntPtr.Zero;
		}
	}

	public unsafe int GetVisibleChannelReference(int ChannelNumber)
	{
		int result = default(int);
		// Channel numbers are zero-based and select view buffers: channel n maps to offset 90 +
		// 4n, so 3 gives 102. Any number outside 0 to 15 throws ArgumentException.
		switch (ChannelNumber)
		{
		case 0:
			result = Module1.Handle(Slot(90));
			break;
		case 1:
			result = Module1.Handle(Slot(94));
			break;
		case 2:
			result = Module1.Handle(Slot(98));
			break;
		case 3:
			result = Module1.Handle(Slot(102));
			break;
		case 4:
			result = Module1.Handle(Slot(106));
			break;
		case 5:
			result = Module1.Handle(Slot(110));
			break;
		case 6:
			result = Module1.Handle(Slot(114));
			break;
		case 7:
			result = Module1.Handle(Slot(118));
			break;
		case 8:
			result = Module1.Handle(Slot(122));
			break;
		case 9:
			result = Module1.Handle(Slot(126));
			break;
		case 10:
			result = Module1.Handle(Slot(130));
			break;
		case 11:
			result = Module1.Handle(Slot(134));
			break;
		case 12:
			result = Module1.Handle(Slot(138));
			break;
		case 13:
			result = Module1.Handle(Slot(142));
			break;
		case 14:
			result = Module1.Handle(Slot(146));
			break;
		case 15:
			result = Module1.Handle(Slot(150));
			break;
		default:
			throw new ArgumentException();
		}
		return result;
	}

	public unsafe void MakeVisibleBuffer()
	{
		// Each channel buffer is copied into the view buffer 64 offset units further on (26 to 90,
		// 30 to 94, and so on), traceBufferSize bytes each. View readers therefore see the data as
		// of this call; later SetData calls change the views only when this runs again.
		// CreateBuffer must have run first.
		Module1.memcpy_s(Slot(90), (uint)traceBufferSize, Slot(26), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(94), (uint)traceBufferSize, Slot(30), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(98), (uint)traceBufferSize, Slot(34), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(102), (uint)traceBufferSize, Slot(38), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(106), (uint)traceBufferSize, Slot(42), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(110), (uint)traceBufferSize, Slot(46), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(114), (uint)traceBufferSize, Slot(50), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(118), (uint)traceBufferSize, Slot(54), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(122), (uint)traceBufferSize, Slot(58), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(126), (uint)traceBufferSize, Slot(62), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(130), (uint)traceBufferSize, Slot(66), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(134), (uint)traceBufferSize, Slot(70), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(138), (uint)traceBufferSize, Slot(74), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(142), (uint)traceBufferSize, Slot(78), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(146), (uint)traceBufferSize, Slot(82), (uint)traceBufferSize);
		Module1.memcpy_s(Slot(150), (uint)traceBufferSize, Slot(86), (uint)traceBufferSize);
	}

	public unsafe int MaxSize
	{
		get
		{
			// Header ints sit at byte offsets 10, 14, 18 and 22 of the block and are read in
			// place; in this class only the Count setter writes one of them.
			return *(int*)((byte*)data + 10);
		}
	}

	public unsafe uint Count
	{
		get
		{
			// Count and CountReference read the same int at offset 14. Count reinterprets it as
			// unsigned, and its setter, which SetData uses, stores it back as a signed int.
			return (uint)(*(int*)((byte*)data + 14));
		}
		set
		{
			*(int*)((byte*)data + 14) = (int)value;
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
			// Ch1 to Ch16 Reference return the channel buffers at offsets 26 to 86 as ints from
			// Module1.Handle. The View variants below do the same for offsets 90 to 150.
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

	public unsafe int Ch1ViewReference
	{
		get
		{
			return Module1.Handle(Slot(90));
		}
	}

	public unsafe int Ch2ViewReference
	{
		get
		{
			return Module1.Handle(Slot(94));
		}
	}

	public unsafe int Ch3ViewReference
	{
		get
		{
			return Module1.Handle(Slot(98));
		}
	}

	public unsafe int Ch4ViewReference
	{
		get
		{
			return Module1.Handle(Slot(102));
		}
	}

	public unsafe int Ch5ViewReference
	{
		get
		{
			return Module1.Handle(Slot(106));
		}
	}

	public unsafe int Ch6ViewReference
	{
		get
		{
			return Module1.Handle(Slot(110));
		}
	}

	public unsafe int Ch7ViewReference
	{
		get
		{
			return Module1.Handle(Slot(114));
		}
	}

	public unsafe int Ch8ViewReference
	{
		get
		{
			return Module1.Handle(Slot(118));
		}
	}

	public unsafe int Ch9ViewReference
	{
		get
		{
			return Module1.Handle(Slot(122));
		}
	}

	public unsafe int Ch10ViewReference
	{
		get
		{
			return Module1.Handle(Slot(126));
		}
	}

	public unsafe int Ch11ViewReference
	{
		get
		{
			return Module1.Handle(Slot(130));
		}
	}

	public unsafe int Ch12ViewReference
	{
		get
		{
			return Module1.Handle(Slot(134));
		}
	}

	public unsafe int Ch13ViewReference
	{
		get
		{
			return Module1.Handle(Slot(138));
		}
	}

	public unsafe int Ch14ViewReference
	{
		get
		{
			return Module1.Handle(Slot(142));
		}
	}

	public unsafe int Ch15ViewReference
	{
		get
		{
			return Module1.Handle(Slot(146));
		}
	}

	public unsafe int Ch16ViewReference
	{
		get
		{
			return Module1.Handle(Slot(150));
		}
	}

	public unsafe byte get_Ch1ViewBitData(int i)
	{
		// Byte i of a view buffer is read with no bounds check, so i must stay below the size
		// given to CreateBuffer. After SetData and MakeVisibleBuffer, each byte is 0 or 1.
		return ((byte*)Slot(90))[i];
	}

	public unsafe byte get_Ch2ViewBitData(int i)
	{
		return ((byte*)Slot(94))[i];
	}

	public unsafe byte get_Ch3ViewBitData(int i)
	{
		return ((byte*)Slot(98))[i];
	}

	public unsafe byte get_Ch4ViewBitData(int i)
	{
		return ((byte*)Slot(102))[i];
	}

	public unsafe byte get_Ch5ViewBitData(int i)
	{
		return ((byte*)Slot(106))[i];
	}

	public unsafe byte get_Ch6ViewBitData(int i)
	{
		return ((byte*)Slot(110))[i];
	}

	public unsafe byte get_Ch7ViewBitData(int i)
	{
		return ((byte*)Slot(114))[i];
	}

	public unsafe byte get_Ch8ViewBitData(int i)
	{
		return ((byte*)Slot(118))[i];
	}

	public unsafe byte get_Ch9ViewBitData(int i)
	{
		return ((byte*)Slot(122))[i];
	}

	public unsafe byte get_Ch10ViewBitData(int i)
	{
		return ((byte*)Slot(126))[i];
	}

	public unsafe byte get_Ch11ViewBitData(int i)
	{
		return ((byte*)Slot(130))[i];
	}

	public unsafe byte get_Ch12ViewBitData(int i)
	{
		return ((byte*)Slot(134))[i];
	}

	public unsafe byte get_Ch13ViewBitData(int i)
	{
		return ((byte*)Slot(138))[i];
	}

	public unsafe byte get_Ch14ViewBitData(int i)
	{
		return ((byte*)Slot(142))[i];
	}

	public unsafe byte get_Ch15ViewBitData(int i)
	{
		return ((byte*)Slot(146))[i];
	}

	public unsafe byte get_Ch16ViewBitData(int i)
	{
		return ((byte*)Slot(150))[i];
	}

	/// <summary>Unpacks the digital words (bit n = channel n+1) into the channel buffers.</summary>
	public unsafe void SetData(int chdRef, int count)
	{
		// chdRef is resolved through Module1.Address to an array of 32-bit words, one word per
		// sample.
		int* chd = (int*)Module1.Address(chdRef);
		// Nothing is written when the address is null or when no buffers exist; Count then keeps
		// its old value.
		if (chd == null || Slot(26) == IntPtr.Zero)
		{
			return;
		}
		// Clamping keeps writes inside the buffers: a count of 1000 with a buffer size of 512
		// writes 512 samples and sets Count to 512.
		count = Math.Min(count, traceBufferSize);
		for (int ch = 0; ch < 16; ch++)
		{
			// Channel ch uses offset 26 + 4ch, so ch 0 is 26 and ch 15 is 86; only channel buffers
			// are written here.
			byte* buffer = (byte*)Slot(26 + ch * 4);
			for (int i = 0; i < count; i++)
			{
				// Each sample keeps bit ch of its word as 0 or 1: for the word 0x5, channels 0 and
				// 2 get 1 and channel 1 gets 0.
				buffer[i] = (byte)((chd[i] >> ch) & 1);
			}
		}
		Count = (uint)count;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
	{
		// Both branches end in Release, through Destroy when disposing, so the buffers and the
		// block are given back either way.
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
