/*
 * Wraps one native trace record (tagTRC_DATA) and exposes its header integers and the channel
 * buffers it points to. The record is reached two ways: Field reads ints at byte offsets, and Slot
 * maps byte offsets of pointer words onto the record's Slot array. Buffers come in three groups of
 * nine: capture (80–112), view (116–148) and save (152–184). CreateChannelBuffer fills all 27
 * slots, MakeVisibleBuffer copies capture into view, and DeleteChannelBuffer or Dispose releases
 * them.
 */
using System;
using System.Collections.Generic;

public class WrapTraceData : IDisposable
{
	private const int ChannelSlotCount = 9;

	private const int CaptureSlotOffset = 80;

	private const int ViewSlotOffset = 116;

	private const int SaveSlotOffset = 152;

	private const int LastSlotOffset = 184;

	/// <summary>
	/// Owned native record. It stays valid until ReleaseNative frees it and sets it to null.
	/// </summary>
	private unsafe tagTRC_DATA* data;

	/// <summary>
	/// Byte size of each capture and view buffer from the last CreateChannelBuffer call. It stays 0
	/// until then, so MakeVisibleBuffer copies nothing before that call.
	/// </summary>
	public int traceBufferSize;

	public unsafe WrapTraceData()
	{
		data = (tagTRC_DATA*)Module1.@new((uint)sizeof(tagTRC_DATA));
		traceBufferSize = 0;
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		DeleteChannelBuffer();
		if (data != null)
		{
			Module1.@delete((void*)data);
			data = null;
		}
	}

	private unsafe int* Field(int offset)
	{
		// Offsets are in bytes and need not be multiples of four; Count, for example, sits at 14.
		return (int*)((byte*)data + offset);
	}

	// Buffer address of the 32-bit layout's int word at the given offset.
	private unsafe ref IntPtr Slot(int offset)
	{
		// Offsets follow the int-sized layout, so each slot is 4 apart. Subtracting SlotBase and
		// dividing by 4 gives the slot index, whatever size IntPtr has at run time.
		return ref ((IntPtr*)data->Slot)[(offset - tagTRC_DATA.SlotBase) / 4];
	}

	private unsafe int* Element(int slotOffset, int i)
	{
		// Steps i ints past the slot's buffer start, so byte 4*i. No bounds check is made against
		// traceBufferSize.
		return (int*)Slot(slotOffset) + i;
	}

	public unsafe tagTRC_DATA* GetReference()
	{
		return data;
	}

	public unsafe void CreateChannelBuffer(int bufferSize)
	{
		// Any existing buffers are released before the slots are overwritten.
		DeleteChannelBuffer();
		// Covers offsets 80 through 148, the 18 capture and view slots, each given bufferSize.
		for (int offset = CaptureSlotOffset; offset < SaveSlotOffset; offset += 4)
		{
			Slot(offset) = (IntPtr)Module1.gyj((uint)bufferSize);
		}
		traceBufferSize = bufferSize;
		// Covers the 9 save slots, 152 through 184, each given half the size. For bufferSize 1000
		// that is 500, and for 1001 integer division also gives 500.
		for (int offset = SaveSlotOffset; offset <= LastSlotOffset; offset += 4)
		{
			Slot(offset) = (IntPtr)Module1.gyj((uint)(bufferSize / 2));
		}
	}

	public unsafe void DeleteChannelBuffer()
	{
		// Called before the null check, so it runs even after the record is freed and on every
		// repeated call.
		TrgAdaptor.EndTraceThread();
		if (data == null)
		{
			return;
		}
		// Walks all 27 slots from 80 to 184. Zeroing each one lets a second call skip slots
		// already passed to gwz.
		for (int offset = CaptureSlotOffset; offset <= LastSlotOffset; offset += 4)
		{
			if (Slot(offset) != IntPtr.Zero)
			{
				Module1.gwz(Slot(offset));
				Slot(offset) = IntPtr.Zero;
			}
		}
	}

	public unsafe void ClearCountReference()
	{
		*Field(14) = 0;
	}

	public unsafe int GetVisibleChannelReference(int ChannelNumber)
	{
		// Valid channels are 0–8, which match the nine view slots.
		if (ChannelNumber < 0 || ChannelNumber >= ChannelSlotCount)
		{
			throw new ArgumentException();
		}
		// Channel 3 maps to offset 128, the same slot as Ch4ViewReference. Channel 8 maps to 148,
		// which has no named property.
		return Module1.Handle(Slot(ViewSlotOffset + ChannelNumber * 4));
	}

	public unsafe void MakeVisibleBuffer()
	{
		for (int channel = 0; channel < ChannelSlotCount; channel++)
		{
			// Arguments follow memcpy_s order (destination, destination size, source, count).
			// Channel n copies traceBufferSize bytes from capture slot 80+4n to view slot 116+4n.
			Module1.memcpy_s(Slot(ViewSlotOffset + channel * 4), (uint)traceBufferSize, Slot(CaptureSlotOffset + channel * 4), (uint)traceBufferSize);
		}
	}

	public unsafe uint ChMaxSize
	{
		get { return (uint)*Field(10); }
	}

	public unsafe uint Count
	{
		get { return (uint)*Field(14); }
		set { *Field(14) = (int)value; }
	}

	public unsafe int CountReference
	{
		get { return Module1.Handle(Field(14)); }
	}

	public unsafe uint StartPosition
	{
		get { return (uint)*Field(18); }
	}

	public unsafe uint EndPosition
	{
		get { return (uint)*Field(22); }
	}

	public unsafe int DataLength
	{
		get { return *Field(36); }
	}

	public unsafe int Status
	{
		get { return *Field(40); }
	}

	public unsafe int[] DigitalAnalog
	{
		get
		{
			List<int> values = new List<int>();
			// Reads four consecutive ints at byte offsets 44, 48, 52 and 56.
			for (int index = 0; index < 4; index++)
			{
				values.Add(*Field(44 + index * 4));
			}
			return values.ToArray();
		}
	}

	public unsafe int Ch1Reference
	{
		get { return Module1.Handle(Slot(80)); }
	}

	public unsafe int Ch2Reference
	{
		get { return Module1.Handle(Slot(84)); }
	}

	public unsafe int Ch3Reference
	{
		get { return Module1.Handle(Slot(88)); }
	}

	public unsafe int Ch4Reference
	{
		get { return Module1.Handle(Slot(92)); }
	}

	public unsafe int Ch5Reference
	{
		get { return Module1.Handle(Slot(96)); }
	}

	public unsafe int Ch6Reference
	{
		get { return Module1.Handle(Slot(100)); }
	}

	public unsafe int Ch7Reference
	{
		get { return Module1.Handle(Slot(104)); }
	}

	public unsafe int Ch8Reference
	{
		get { return Module1.Handle(Slot(108)); }
	}

	public unsafe int ChdReference
	{
		get { return Module1.Handle(Slot(112)); }
	}

	public unsafe int Ch1ViewReference
	{
		get { return Module1.Handle(Slot(116)); }
	}

	public unsafe int Ch2ViewReference
	{
		get { return Module1.Handle(Slot(120)); }
	}

	public unsafe int Ch3ViewReference
	{
		get { return Module1.Handle(Slot(124)); }
	}

	public unsafe int Ch4ViewReference
	{
		get { return Module1.Handle(Slot(128)); }
	}

	public unsafe int Ch5ViewReference
	{
		get { return Module1.Handle(Slot(132)); }
	}

	public unsafe int Ch6ViewReference
	{
		get { return Module1.Handle(Slot(136)); }
	}

	public unsafe int Ch7ViewReference
	{
		get { return Module1.Handle(Slot(140)); }
	}

	public unsafe int Ch8ViewReference
	{
		get { return Module1.Handle(Slot(144)); }
	}

	/// <summary>
	/// The accessors below index each slot's buffer in ints. Capture and save slots have setters;
	/// view slots are read-only here.
	/// </summary>
	public unsafe int get_Ch1Data(int i)
	{
		return *Element(80, i);
	}

	public unsafe void set_Ch1Data(int i, int value)
	{
		*Element(80, i) = value;
	}

	public unsafe int get_Ch2Data(int i)
	{
		return *Element(84, i);
	}

	public unsafe void set_Ch2Data(int i, int value)
	{
		*Element(84, i) = value;
	}

	public unsafe int get_Ch3Data(int i)
	{
		return *Element(88, i);
	}

	public unsafe void set_Ch3Data(int i, int value)
	{
		*Element(88, i) = value;
	}

	public unsafe int get_Ch4Data(int i)
	{
		return *Element(92, i);
	}

	public unsafe void set_Ch4Data(int i, int value)
	{
		*Element(92, i) = value;
	}

	public unsafe int get_Ch5Data(int i)
	{
		return *Element(96, i);
	}

	public unsafe void set_Ch5Data(int i, int value)
	{
		*Element(96, i) = value;
	}

	public unsafe int get_Ch6Data(int i)
	{
		return *Element(100, i);
	}

	public unsafe void set_Ch6Data(int i, int value)
	{
		*Element(100, i) = value;
	}

	public unsafe int get_Ch7Data(int i)
	{
		return *Element(104, i);
	}

	public unsafe void set_Ch7Data(int i, int value)
	{
		*Element(104, i) = value;
	}

	public unsafe int get_Ch8Data(int i)
	{
		return *Element(108, i);
	}

	public unsafe void set_Ch8Data(int i, int value)
	{
		*Element(108, i) = value;
	}

	public unsafe int get_ChdData(int i)
	{
		return *Element(112, i);
	}

	public unsafe void set_ChdData(int i, int value)
	{
		*Element(112, i) = value;
	}

	public unsafe int get_Ch1ViewData(int i)
	{
		return *Element(116, i);
	}

	public unsafe int get_Ch2ViewData(int i)
	{
		return *Element(120, i);
	}

	public unsafe int get_Ch3ViewData(int i)
	{
		return *Element(124, i);
	}

	public unsafe int get_Ch4ViewData(int i)
	{
		return *Element(128, i);
	}

	public unsafe int get_Ch5ViewData(int i)
	{
		return *Element(132, i);
	}

	public unsafe int get_Ch6ViewData(int i)
	{
		return *Element(136, i);
	}

	public unsafe int get_Ch7ViewData(int i)
	{
		return *Element(140, i);
	}

	public unsafe int get_Ch8ViewData(int i)
	{
		return *Element(144, i);
	}

	public unsafe int get_Ch1SaveData(int i)
	{
		return *Element(152, i);
	}

	public unsafe void set_Ch1SaveData(int i, int value)
	{
		*Element(152, i) = value;
	}

	public unsafe int get_Ch2SaveData(int i)
	{
		return *Element(156, i);
	}

	public unsafe void set_Ch2SaveData(int i, int value)
	{
		*Element(156, i) = value;
	}

	public unsafe int get_Ch3SaveData(int i)
	{
		return *Element(160, i);
	}

	public unsafe void set_Ch3SaveData(int i, int value)
	{
		*Element(160, i) = value;
	}

	public unsafe int get_Ch4SaveData(int i)
	{
		return *Element(164, i);
	}

	public unsafe void set_Ch4SaveData(int i, int value)
	{
		*Element(164, i) = value;
	}

	public unsafe int get_Ch5SaveData(int i)
	{
		return *Element(168, i);
	}

	public unsafe void set_Ch5SaveData(int i, int value)
	{
		*Element(168, i) = value;
	}

	public unsafe int get_Ch6SaveData(int i)
	{
		return *Element(172, i);
	}

	public unsafe void set_Ch6SaveData(int i, int value)
	{
		*Element(172, i) = value;
	}

	public unsafe int get_Ch7SaveData(int i)
	{
		return *Element(176, i);
	}

	public unsafe void set_Ch7SaveData(int i, int value)
	{
		*Element(176, i) = value;
	}

	public unsafe int get_Ch8SaveData(int i)
	{
		return *Element(180, i);
	}

	public unsafe void set_Ch8SaveData(int i, int value)
	{
		*Element(180, i) = value;
	}

	/// <summary>
	/// Gives save slot 184 a default indexer, exposed under the name ChdSaveData.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("ChdSaveData")]
	public unsafe int this[int i]
	{
		get { return *Element(184, i); }
		set { *Element(184, i) = value; }
	}

	public unsafe int Savecount
	{
		get { return *Field(188); }
	}

	public unsafe int Orand
	{
		get { return *Field(192); }
		set { *Field(192) = value; }
	}

	/// <summary>
	/// Both branches end in ReleaseNative, since Destroy only forwards to it.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			Destroy();
		}
		else
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		// A second call finds data null and frees nothing more, but still calls EndTraceThread
		// through DeleteChannelBuffer.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
