using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Function code group of product parameter.
/// (The function codes on the product parameter which continue.)
/// </summary>
public class PrdParaFuncCodes
{
    /// <summary>
    /// Instance of PrdParaFuncCode.
    /// </summary>
    PrdParaFuncCode[] m_aFuncCode;

    internal PrdParaFuncCodes(IList<PrdParaFuncCode> list)
    {
        m_aFuncCode = new PrdParaFuncCode[list.Count];
        for (int nCnt = 0; nCnt < list.Count; nCnt++)
        {
            m_aFuncCode[nCnt] = list[nCnt];
        }
    }

    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool IsEnableIndex(int nIndex)
    {
        return m_aFuncCode != null &&
            0 <= nIndex && nIndex < m_aFuncCode.Length;
    }

    public List<PrdParaFuncCode> GetFuncCodeList()
    {
        List<PrdParaFuncCode> list = null;

        list = new List<PrdParaFuncCode>();
        if (m_aFuncCode != null)
        {
            list.AddRange(m_aFuncCode);
        }

        return list;
    }

    /// <summary>
    /// H Address.
    /// </summary>
    public byte AddressH
    {
        get
        {
            return (byte)(IsEnableIndex(0) ? m_aFuncCode[0].AddressH : 0);
        }
    }

    /// <summary>
    /// Starting point number of function code.
    /// </summary>
    public byte StartNo
    {
        get
        {
            return (byte)(IsEnableIndex(0) ? m_aFuncCode[0].FuncNo : 0);
        }
    }

    /// <summary>
    /// Count of contains function code.
    /// </summary>
    public byte Count
    {
        get
        {
            return (byte)(m_aFuncCode != null ? m_aFuncCode.Length : 0);
        }
    }

    /// <summary>
    /// The function code of specification index.
    /// </summary>
    public PrdParaFuncCode this[int index]
    {
        get
        {
            return (IsEnableIndex(index) ? m_aFuncCode[index] : null);
        }
    }
}
