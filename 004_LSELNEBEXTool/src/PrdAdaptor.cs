using System;
using System.Runtime.InteropServices;

public partial class PrdAdaptor
{
    public class SZokusei
    {
        public double dTransferData;
        public ushort wTransferData;
        public ushort wZokuse;
        public double dStep;
        public int nDecimalPoint;
    }

    public static ushort ReadFuncCode(short kyoku, string code)
    {
        ushort value = 0;
        return ReadFuncCode(kyoku, code, ref value);
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static Boolean IsVG_Model(int model)
    {
        switch (model)
        {
            case 6:
            case 7:
                return true;
            default:
                break;
        }

        return false;
    }

    public static int ToModelOfApplication(UInt16 value)
    {
        return convertInverterKisyuCodeToApply(value, 2);
    }

    public static ushort ConvertInverterKisyuCodeToApply(ushort format, ushort generation)
    {
        return convertInverterKisyuCodeToApply(format, generation);
    }

    public static ushort ConvertInverterKisyuCodeToApply(ushort kisyu, ref byte format, ref byte generation)
    {
        format = (byte)((kisyu & 0xF000) >> 12);
        generation = (byte)((kisyu & 0x0F00) >> 8);

        return ConvertInverterKisyuCodeToApply(format, generation);
    }

    public static ushort ConvertInverterKisyuCodeToApply(ushort kisyu)
    {
        byte format;
        byte generation;
        format = 0;
        generation = 0;

        return ConvertInverterKisyuCodeToApply(kisyu, ref format, ref generation);
    }

    public static ushort ToUInt16(int kisyu, double value, ushort dataFormat)
    {
        return ToUInt16(kisyu, value, dataFormat, 0, 0, 0, (ushort)(0), (ushort)0);
    }

    public static ushort ToUInt16(double value, ushort dataFormat)
    {
        return ToUInt16(GetKisyuFromInverter(), value, dataFormat);
    }

    public static ushort ToUInt16(double value, ushort dataFormat, double maxFrequency, int initSetVal, double capaCopyInf, ushort cancelSts, ushort nmax)
    {
        return ToUInt16(GetKisyuFromInverter(), value, dataFormat, maxFrequency, initSetVal, capaCopyInf, cancelSts, nmax);
    }



    public static int GetDecimalPoint(int kisyu, ushort dataFormat, double maxFrequency)
    {
        int lDecimalPoint = 0;
        if (IsVG_Model(kisyu))
        {
            lDecimalPoint = srvPrd_wDecimalPoint_VG7Rd(dataFormat, maxFrequency);
        }
        else
        {
            lDecimalPoint = srvPrd_wDecimalPoint_XRd(dataFormat, maxFrequency);
        }

        return lDecimalPoint;
    }



    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool StartCommunicationWithPortLock(object key, int nKyoku)
    {
        return CustomizableLogicAdaptor.StartCommunicationWithPortLock(key, nKyoku);
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool StartCommunicationWithoutPortLock(object key)
    {
        return CustomizableLogicAdaptor.StartCommunicationWithoutPortLock(key);
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsCommunicating()
    {
        return CustomizableLogicAdaptor.IsCommunicating();
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsPortLocked()
    {
        return CustomizableLogicAdaptor.IsPortLocked();
    }

    public static object GetPortLockObject()
    {
        return CustomizableLogicAdaptor.GetPortLockObject();
    }

    public static void EndCommunication(object key)
    {
        CustomizableLogicAdaptor.EndCommunication(key);
    }
}
