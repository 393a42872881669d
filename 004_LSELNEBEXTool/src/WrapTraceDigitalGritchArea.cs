using System.Runtime.InteropServices;
using System;

public class WrapTraceDigitalGritchArea : IDisposable
{
	private unsafe tagGGT_DATA* data;

	public unsafe WrapTraceDigitalGritchArea()
	{
		tagGGT_DATA* intPtr = (tagGGT_DATA*)Module1.@new(90u);
		data = intPtr;
		Module1.memset(data, 0, 90u);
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

	public unsafe tagGGT_DATA* GetReference()
	{
		tagGGT_DATA* intPtr = data;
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
	}

	public unsafe int MaxSize
	{
		get
		{
			int result = *(int*)((byte*)data + 10);
			return result;
		}
	}

	public unsafe int Count
	{
		get
		{
			int result = *(int*)((byte*)data + 14);
			return result;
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
