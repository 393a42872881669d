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
