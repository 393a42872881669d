using System.Runtime.InteropServices;
using System;

public class WrapTraceDigitalDataArea : IDisposable
{
	private unsafe tagDGT_DATA* data;

	private int traceBufferSize;

	public unsafe WrapTraceDigitalDataArea()
	{
		tagDGT_DATA* intPtr = (tagDGT_DATA*)Module1.@new(154u);
		data = intPtr;
		Module1.memset(data, 0, 154u);
		traceBufferSize = 0;
	}

	private void Destroy()
	{
		Release();
	}

	private unsafe void Release()
	{
		if (data != null)
		{
			DeleteBuffer();
			Module1.delete(data);
			data = null;
		}
	}

	public unsafe tagDGT_DATA* GetReference()
	{
		tagDGT_DATA* intPtr = data;
		return intPtr;
	}

	public unsafe void CreateBuffer(int size)
	{
		DeleteBuffer();
		byte* intPtr = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 26) = (int)intPtr;
		byte* intPtr2 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 30) = (int)intPtr2;
		byte* intPtr3 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 34) = (int)intPtr3;
		byte* intPtr4 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 38) = (int)intPtr4;
		byte* intPtr5 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 42) = (int)intPtr5;
		byte* intPtr6 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 46) = (int)intPtr6;
		byte* intPtr7 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 50) = (int)intPtr7;
		byte* intPtr8 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 54) = (int)intPtr8;
		byte* intPtr9 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 58) = (int)intPtr9;
		byte* intPtr10 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 62) = (int)intPtr10;
		byte* intPtr11 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 66) = (int)intPtr11;
		byte* intPtr12 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 70) = (int)intPtr12;
		byte* intPtr13 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 74) = (int)intPtr13;
		byte* intPtr14 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 78) = (int)intPtr14;
		byte* intPtr15 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 82) = (int)intPtr15;
		byte* intPtr16 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 86) = (int)intPtr16;
		byte* intPtr17 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 90) = (int)intPtr17;
		byte* intPtr18 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 94) = (int)intPtr18;
		byte* intPtr19 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 98) = (int)intPtr19;
		byte* intPtr20 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 102) = (int)intPtr20;
		byte* intPtr21 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 106) = (int)intPtr21;
		byte* intPtr22 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 110) = (int)intPtr22;
		byte* intPtr23 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 114) = (int)intPtr23;
		byte* intPtr24 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 118) = (int)intPtr24;
		byte* intPtr25 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 122) = (int)intPtr25;
		byte* intPtr26 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 126) = (int)intPtr26;
		byte* intPtr27 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 130) = (int)intPtr27;
		byte* intPtr28 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 134) = (int)intPtr28;
		byte* intPtr29 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 138) = (int)intPtr29;
		byte* intPtr30 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 142) = (int)intPtr30;
		byte* intPtr31 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 146) = (int)intPtr31;
		byte* intPtr32 = (byte*)Module1.gyj((uint)size);
		*(int*)((byte*)data + 150) = (int)intPtr32;
		traceBufferSize = size;
	}

	public unsafe void DeleteBuffer()
	{
		if (*(int*)((byte*)data + 26) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 26));
			*(int*)((byte*)data + 26) = 0;
		}
		if (*(int*)((byte*)data + 30) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 30));
			*(int*)((byte*)data + 30) = 0;
		}
		if (*(int*)((byte*)data + 34) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 34));
			*(int*)((byte*)data + 34) = 0;
		}
		if (*(int*)((byte*)data + 38) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 38));
			*(int*)((byte*)data + 38) = 0;
		}
		if (*(int*)((byte*)data + 42) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 42));
			*(int*)((byte*)data + 42) = 0;
		}
		if (*(int*)((byte*)data + 46) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 46));
			*(int*)((byte*)data + 46) = 0;
		}
		if (*(int*)((byte*)data + 50) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 50));
			*(int*)((byte*)data + 50) = 0;
		}
		if (*(int*)((byte*)data + 54) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 54));
			*(int*)((byte*)data + 54) = 0;
		}
		if (*(int*)((byte*)data + 58) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 58));
			*(int*)((byte*)data + 58) = 0;
		}
		if (*(int*)((byte*)data + 62) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 62));
			*(int*)((byte*)data + 62) = 0;
		}
		if (*(int*)((byte*)data + 66) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 66));
			*(int*)((byte*)data + 66) = 0;
		}
		if (*(int*)((byte*)data + 70) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 70));
			*(int*)((byte*)data + 70) = 0;
		}
		if (*(int*)((byte*)data + 74) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 74));
			*(int*)((byte*)data + 74) = 0;
		}
		if (*(int*)((byte*)data + 78) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 78));
			*(int*)((byte*)data + 78) = 0;
		}
		if (*(int*)((byte*)data + 82) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 82));
			*(int*)((byte*)data + 82) = 0;
		}
		if (*(int*)((byte*)data + 86) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 86));
			*(int*)((byte*)data + 86) = 0;
		}
		if (*(int*)((byte*)data + 90) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 90));
			*(int*)((byte*)data + 90) = 0;
		}
		if (*(int*)((byte*)data + 94) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 94));
			*(int*)((byte*)data + 94) = 0;
		}
		if (*(int*)((byte*)data + 98) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 98));
			*(int*)((byte*)data + 98) = 0;
		}
		if (*(int*)((byte*)data + 102) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 102));
			*(int*)((byte*)data + 102) = 0;
		}
		if (*(int*)((byte*)data + 106) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 106));
			*(int*)((byte*)data + 106) = 0;
		}
		if (*(int*)((byte*)data + 110) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 110));
			*(int*)((byte*)data + 110) = 0;
		}
		if (*(int*)((byte*)data + 114) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 114));
			*(int*)((byte*)data + 114) = 0;
		}
		if (*(int*)((byte*)data + 118) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 118));
			*(int*)((byte*)data + 118) = 0;
		}
		if (*(int*)((byte*)data + 122) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 122));
			*(int*)((byte*)data + 122) = 0;
		}
		if (*(int*)((byte*)data + 126) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 126));
			*(int*)((byte*)data + 126) = 0;
		}
		if (*(int*)((byte*)data + 130) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 130));
			*(int*)((byte*)data + 130) = 0;
		}
		if (*(int*)((byte*)data + 134) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 134));
			*(int*)((byte*)data + 134) = 0;
		}
		if (*(int*)((byte*)data + 138) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 138));
			*(int*)((byte*)data + 138) = 0;
		}
		if (*(int*)((byte*)data + 142) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 142));
			*(int*)((byte*)data + 142) = 0;
		}
		if (*(int*)((byte*)data + 146) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 146));
			*(int*)((byte*)data + 146) = 0;
		}
		if (*(int*)((byte*)data + 150) != 0)
		{
			Module1.gwz(*(int*)((byte*)data + 150));
			*(int*)((byte*)data + 150) = 0;
		}
	}

	public unsafe int GetVisibleChannelReference(int ChannelNumber)
	{
		int result = default(int);
		switch (ChannelNumber)
		{
		case 0:
			result = *(int*)((byte*)data + 90);
			break;
		case 1:
			result = *(int*)((byte*)data + 94);
			break;
		case 2:
			result = *(int*)((byte*)data + 98);
			break;
		case 3:
			result = *(int*)((byte*)data + 102);
			break;
		case 4:
			result = *(int*)((byte*)data + 106);
			break;
		case 5:
			result = *(int*)((byte*)data + 110);
			break;
		case 6:
			result = *(int*)((byte*)data + 114);
			break;
		case 7:
			result = *(int*)((byte*)data + 118);
			break;
		case 8:
			result = *(int*)((byte*)data + 122);
			break;
		case 9:
			result = *(int*)((byte*)data + 126);
			break;
		case 10:
			result = *(int*)((byte*)data + 130);
			break;
		case 11:
			result = *(int*)((byte*)data + 134);
			break;
		case 12:
			result = *(int*)((byte*)data + 138);
			break;
		case 13:
			result = *(int*)((byte*)data + 142);
			break;
		case 14:
			result = *(int*)((byte*)data + 146);
			break;
		case 15:
			result = *(int*)((byte*)data + 150);
			break;
		default:
			throw new ArgumentException();
		}
		return result;
	}

	public unsafe void MakeVisibleBuffer()
	{
		Module1.memcpy_s(*(int*)((byte*)data + 90), (uint)traceBufferSize, *(int*)((byte*)data + 26), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 94), (uint)traceBufferSize, *(int*)((byte*)data + 30), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 98), (uint)traceBufferSize, *(int*)((byte*)data + 34), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 102), (uint)traceBufferSize, *(int*)((byte*)data + 38), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 106), (uint)traceBufferSize, *(int*)((byte*)data + 42), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 110), (uint)traceBufferSize, *(int*)((byte*)data + 46), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 114), (uint)traceBufferSize, *(int*)((byte*)data + 50), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 118), (uint)traceBufferSize, *(int*)((byte*)data + 54), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 122), (uint)traceBufferSize, *(int*)((byte*)data + 58), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 126), (uint)traceBufferSize, *(int*)((byte*)data + 62), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 130), (uint)traceBufferSize, *(int*)((byte*)data + 66), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 134), (uint)traceBufferSize, *(int*)((byte*)data + 70), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 138), (uint)traceBufferSize, *(int*)((byte*)data + 74), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 142), (uint)traceBufferSize, *(int*)((byte*)data + 78), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 146), (uint)traceBufferSize, *(int*)((byte*)data + 82), (uint)traceBufferSize);
		Module1.memcpy_s(*(int*)((byte*)data + 150), (uint)traceBufferSize, *(int*)((byte*)data + 86), (uint)traceBufferSize);
	}

	public unsafe int MaxSize
	{
		get
		{
			int result = *(int*)((byte*)data + 10);
			return result;
		}
	}

	public unsafe uint Count
	{
		get
		{
			uint result = (uint)(*(int*)((byte*)data + 14));
			return result;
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
			int result = *(int*)((byte*)data + 14);
			return result;
		}
	}

	public unsafe int StartIndex
	{
		get
		{
			int result = *(int*)((byte*)data + 18);
			return result;
		}
	}

	public unsafe int EndIndex
	{
		get
		{
			int result = *(int*)((byte*)data + 22);
			return result;
		}
	}

	public unsafe int Ch1Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 26);
			return result;
		}
	}

	public unsafe int Ch2Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 30);
			return result;
		}
	}

	public unsafe int Ch3Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 34);
			return result;
		}
	}

	public unsafe int Ch4Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 38);
			return result;
		}
	}

	public unsafe int Ch5Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 42);
			return result;
		}
	}

	public unsafe int Ch6Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 46);
			return result;
		}
	}

	public unsafe int Ch7Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 50);
			return result;
		}
	}

	public unsafe int Ch8Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 54);
			return result;
		}
	}

	public unsafe int Ch9Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 58);
			return result;
		}
	}

	public unsafe int Ch10Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 62);
			return result;
		}
	}

	public unsafe int Ch11Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 66);
			return result;
		}
	}

	public unsafe int Ch12Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 70);
			return result;
		}
	}

	public unsafe int Ch13Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 74);
			return result;
		}
	}

	public unsafe int Ch14Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 78);
			return result;
		}
	}

	public unsafe int Ch15Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 82);
			return result;
		}
	}

	public unsafe int Ch16Reference
	{
		get
		{
			int result = *(int*)((byte*)data + 86);
			return result;
		}
	}

	public unsafe int Ch1ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 90);
			return result;
		}
	}

	public unsafe int Ch2ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 94);
			return result;
		}
	}

	public unsafe int Ch3ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 98);
			return result;
		}
	}

	public unsafe int Ch4ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 102);
			return result;
		}
	}

	public unsafe int Ch5ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 106);
			return result;
		}
	}

	public unsafe int Ch6ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 110);
			return result;
		}
	}

	public unsafe int Ch7ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 114);
			return result;
		}
	}

	public unsafe int Ch8ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 118);
			return result;
		}
	}

	public unsafe int Ch9ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 122);
			return result;
		}
	}

	public unsafe int Ch10ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 126);
			return result;
		}
	}

	public unsafe int Ch11ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 130);
			return result;
		}
	}

	public unsafe int Ch12ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 134);
			return result;
		}
	}

	public unsafe int Ch13ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 138);
			return result;
		}
	}

	public unsafe int Ch14ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 142);
			return result;
		}
	}

	public unsafe int Ch15ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 146);
			return result;
		}
	}

	public unsafe int Ch16ViewReference
	{
		get
		{
			int result = *(int*)((byte*)data + 150);
			return result;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
	{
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
