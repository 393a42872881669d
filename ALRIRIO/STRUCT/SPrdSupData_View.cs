/*
 * A communication setup record for display, laid out sequentially with one-byte packing so it can
 * be marshalled field by field to native code. aszParameter is marshalled as a fixed inline buffer
 * of 255 characters including the terminator, so longer text is truncated. DataInit zeroes every
 * number and empties the string. Because this is a struct, DataInit must be called on the variable
 * itself, not on a copy.
 */
using System.Runtime.InteropServices;

namespace ALRIRIO.STRUCT
{
    //-------------------------------------------------------------------------------------
	//		送受信設定構造体定義(画面表示用)
	//-------------------------------------------------------------------------------------
	// _stc_IF_PrdSupData_View　送受信設定構造体定義(画面表示用)
	[StructLayout(LayoutKind.Sequential, Pack=1)]
    struct SPrdSupData_View
    {
        public int nConnectType;
        public int nSxBusNo;
        public int nPort;
        public int nBoo;
        public int nDTR_RTS;
        public int nByteSize;
        public int nParity;
        public int nStopBits;
        public int nUSBConTarget;
        public int nPortKind;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string aszParameter;
        public int nRetry;
        public int nTime_Out;
   
        public void DataInit()
        {
            nConnectType = 0;
            nSxBusNo = 0;
            nPort = 0;
            nBoo = 0;
            nDTR_RTS = 0;
            nByteSize = 0;
            nParity = 0;
            nStopBits = 0;
            nUSBConTarget = 0;
            nPortKind = 0;
            aszParameter = "";
            nRetry = 0;
            nTime_Out = 0;
        }
	}
}
