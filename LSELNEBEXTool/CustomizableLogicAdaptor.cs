using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;

/// <summary>
/// Customizable Logic Adaptor.
/// </summary>
/// <remarks>
/// Methods of Customizable Logic Adaptor.
/// </remarks>
public class CustomizableLogicAdaptor
{
    /// <summary>
    /// Lock of communication with port.
    /// </summary>
    private static object m_commWithPortLock = null;

    /// <summary>
    /// List of lock of communication without port.
    /// </summary>
    private static List<object> m_commWithoutPortLockList = new List<object>();

    /// <summary>
    /// ID of communication.
    /// </summary>
    private static int m_nCommID = 0;

    /// <summary>
    /// Start communication without port lock.
    /// </summary>
    /// <param name="key">Unique object.</param>
    /// <returns>TRUE:succeeded to start communication, FALSE:failed to start communication.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool StartCommunicationWithoutPortLock(object key)
    {
        bool bSuccess = false;

        //--------------------------------
        // NOTE
        //--------------------------------
        // The function finishes without waiting when port is not locked.
        //--------------------------------

        Debug.WriteLine(string.Format("--> StartCommunicationWithoutPortLock({0})", key.ToString()));

        m_commWithoutPortLockList.Add(key);

        bSuccess = true;

        return bSuccess;
    }

    /// <summary>
    /// Status of a function code the drive refused.
    /// </summary>
    private const ushort STATUS_REFUSED = 1;

    /// <summary>
    /// Start communication with port lock.
    /// </summary>
    /// <param name="key">Unique object.</param>
    /// <param name="nKyoku">Station number.</param>
    /// <returns>TRUE:succeeded to start communication, FALSE:the port is locked by another.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool StartCommunicationWithPortLock(object key, int nKyoku)
    {
        Debug.WriteLine(string.Format("--> StartCommunicationWithPortLock({0}, {1})", key.ToString(), nKyoku));

        if (m_commWithPortLock != null && m_commWithPortLock != key)
        {
            return false;
        }

        m_commWithPortLock = key;
        m_nCommID = nKyoku;

        return true;
    }

    /// <summary>
    /// Read one function code.
    /// </summary>
    /// <param name="kyoku">Station number.</param>
    /// <param name="funcCode">Function code; Value and Status are set.</param>
    /// <returns>TRUE:succeeded, FALSE:failed.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool ReadFuncCode(short kyoku, PrdParaFuncCode funcCode)
    {
        ushort usValue;
        bool bSuccess = SimDrive.TryRead(kyoku, funcCode.FuncCode, out usValue);
        if (bSuccess)
        {
            funcCode.Value = usValue;
        }
        funcCode.Status = bSuccess ? (ushort)0 : STATUS_REFUSED;
        return bSuccess;
    }

    /// <summary>
    /// Read consecutive function codes.
    /// </summary>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool ReadFuncCodes(short kyoku, PrdParaFuncCodes funcCodes)
    {
        bool bSuccess = true;
        foreach (PrdParaFuncCode funcCode in funcCodes.GetFuncCodeList())
        {
            bSuccess &= ReadFuncCode(kyoku, funcCode);
        }
        return bSuccess;
    }

    /// <summary>
    /// Read a list of function codes.
    /// </summary>
    /// <param name="kyoku">Station number.</param>
    /// <param name="funcList">Function codes.</param>
    /// <param name="bStopOnError">TRUE:stop at the first code that fails.</param>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool ReadMonFuncCodes(short kyoku, PrdParaMonFuncList funcList, bool bStopOnError)
    {
        bool bSuccess = true;
        foreach (PrdParaFuncCode funcCode in funcList)
        {
            bSuccess &= ReadFuncCode(kyoku, funcCode);
            if (!bSuccess && bStopOnError)
            {
                break;
            }
        }
        return bSuccess;
    }

    /// <summary>
    /// Write one function code.
    /// </summary>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool WriteFuncCode(short kyoku, PrdParaFuncCode funcCode)
    {
        bool bSuccess = SimDrive.Write(kyoku, funcCode.FuncCode, funcCode.Value);
        funcCode.Status = bSuccess ? (ushort)0 : STATUS_REFUSED;
        return bSuccess;
    }

    /// <summary>
    /// Write a list of function codes.
    /// </summary>
    /// <param name="kyoku">Station number.</param>
    /// <param name="funcList">Function codes.</param>
    /// <param name="bStopOnError">TRUE:stop at the first code that fails.</param>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool WriteMonFuncCodes(short kyoku, PrdParaMonFuncList funcList, bool bStopOnError)
    {
        bool bSuccess = true;
        foreach (PrdParaFuncCode funcCode in funcList)
        {
            bSuccess &= WriteFuncCode(kyoku, funcCode);
            if (!bSuccess && bStopOnError)
            {
                break;
            }
        }
        return bSuccess;
    }

    /// <summary>
    /// Is communicating.
    /// </summary>
    /// <returns>TRUE:communicating, FALSE:not communicating.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool IsCommunicating()
    {
        return (m_commWithPortLock != null || m_commWithoutPortLockList.Count != 0);
    }

    /// <summary>
    /// Is port locked.
    /// </summary>
    /// <returns>TRUE:port locked, FALSE:port not locked.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool IsPortLocked()
    {
        return m_commWithPortLock != null;
    }

    /// <summary>
    /// Get port lock object.
    /// </summary>
    /// <returns>Port lock object.</returns>
    public static object GetPortLockObject()
    {
        return m_commWithPortLock;
    }

    /// <summary>
    /// End communication.
    /// </summary>
    /// <param name="key">Unique object.</param>
    public static void EndCommunication(object key)
    {
        Debug.WriteLine(string.Format("<-- EndCommunication({0})", key.ToString()));

        if (m_commWithPortLock == key)
        {
            Module1.Onc_Net_Close(m_nCommID);
            m_nCommID = 0;

            m_commWithPortLock = null;
        }
        else if (m_commWithoutPortLockList.Contains(key))
        {
            m_commWithoutPortLockList.Remove(key);
        }
    }

    /// <summary>
    /// Return whether now equiment is running RUN mode.
    /// </summary>
    /// <param name="wStatus">Status.</param>
    /// <returns>TRUE:running, FALSE:not running.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public static bool IsRunning(ushort wStatus)
    {
        return (((wStatus & (ushort)0xF000) >> 12) == (ushort)5);
    }
}
