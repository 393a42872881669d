/*
 * Passes communication settings between CommunicationViewData and the native loader through one
 * packed struct. CommunicationAPI keeps a single SPrdSupData_View, zeroed in its constructor, as
 * the transfer buffer: getSetting lets the loader fill it and builds a CommunicationViewData from
 * it, and setSetting copies a CommunicationViewData into it and then passes it by reference. Type
 * and check values are read through pointers to locals, which is why the class is unsafe.
 */
using System;

using System.Runtime.InteropServices;

namespace ALRIRIO
{
    // SPrdSupData_View 構造体
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SPrdSupData_View
    {
        /// <summary>
        /// With ByValTStr the marshaller reserves one character of this size for the terminator, so
        /// at most 254 characters of each string reach the loader.
        /// </summary>
        private const int CONNECTION_BOARD_BUFFER_SIZE = 255;    // 接続ボードのバッファ文字数

        /// <summary>
        /// Under Pack = 1, field order and the Int32 sizes fix the offsets the loader reads, so
        /// reordering or retyping fields changes the native layout.
        /// </summary>
        public Int32 nConnectType;
        public Int32 nSxBusNo;
        public Int32 nPort;
        public Int32 nBoo;
        public Int32 nDTR_RTS;
        public Int32 nByteSize;
        public Int32 nParity;
        public Int32 nStopBits;
        public Int32 nUSBConTarget;
        public Int32 nPortKind;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CONNECTION_BOARD_BUFFER_SIZE)]
        public string aszParameter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CONNECTION_BOARD_BUFFER_SIZE)]
        public string aszPortNo;
        public Int32 nRetry;
        public Int32 nTime_Out;

        // 初期化
        public void init()
        {
            // Every field gets a defined value before the first native call, and the strings
            // become empty rather than null.
            nConnectType    = 0;
            nSxBusNo        = 0;
            nPort           = 0;
            nBoo            = 0;
            nDTR_RTS        = 0;
            nByteSize       = 0;
            nParity         = 0;
            nStopBits       = 0;
            nUSBConTarget   = 0;
            nPortKind       = 0;
            aszParameter    = "";
            aszPortNo       = "";
            nRetry          = 0;
            nTime_Out       = 0; 
        }
    }

    public unsafe class CommunicationAPI
    {
        /// <summary>
        /// getSetting and setSetting both overwrite this buffer, so it holds only the data of the
        /// latest call.
        /// </summary>
        public SPrdSupData_View stTable; // 構造体の実体

        public CommunicationAPI()
        {
            stTable.init();
        }

        public void convertTableControlToView(CommunicationViewData control)
        {
            stTable.nConnectType = control.nConnectType;
            stTable.nSxBusNo = control.nSxBusNo;
            stTable.nPort = control.nPort;
            stTable.nBoo = control.nBoo;
            stTable.nDTR_RTS = control.nDTR_RTS;
            stTable.nByteSize = control.nByteSize;
            stTable.nParity = control.nParity;
            stTable.nStopBits = control.nStopBits;
            stTable.nUSBConTarget = control.nUSBConTarget;
            stTable.nPortKind = control.nPortKind;
            stTable.aszParameter = control.aszParameter;
            stTable.aszPortNo = control.aszPortNo;
            stTable.nRetry = control.nRetry;
            stTable.nTime_Out = control.nTime_Out;
        }

        // 通信設定のタイプを取得
        public Int32 getType()
        {
            Int32 result;
            // The loader writes the type through the address of this local.
            API.Loader_Com_TypeGet(&result);
            return result;
        }

        // 通信設定のタイプを設定
        public Int32 setType(Int32 type)
        {
            return API.Loader_Com_TypeSet(type);
        }

        // 設定を取得
        public CommunicationViewData getSetting(Int32 type)
        {
            API.Loader_Com_SettingGet(type, ref stTable);

            return new CommunicationViewData(stTable);
        }

        // 設定を設定
        public void setSetting(Int32 type, CommunicationViewData data)
        {
            // This must run before the set call, because the loader receives whatever stTable
            // holds at that moment.
            this.convertTableControlToView(data);

            API.Loader_Com_SettingSet(type, ref stTable);
        }

        // 接続確認状態を取得
        public bool getCheck()
        {
            bool check = false;
            API.Loader_Com_ConectCheckGet(&check);
            return check;
        }

        // 接続確認状態を設定
        public void setCheck(bool check)
        {
            // The old state is read before setting, so that a change from on to off shows the
            // warning; turning the check on or repeating the same value shows nothing.
            bool oldstate = getCheck();
            API.Loader_Com_ConectCheckSet(check); // 設定する
            if (oldstate && !check)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_SelectNotConnectCheck);
            }

        }
    }
}
