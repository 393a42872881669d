using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// List of function code of product parameter monitor.
/// </summary>
[
DefaultMemberAttribute("Item")
]
public class PrdParaMonFuncList : List<PrdParaFuncCode>
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public PrdParaMonFuncList()
        : base()
    {
    }

    /// <summary>
    /// Divide PrdParaFuncCode by specified max size.
    /// </summary>
    /// <param name="nMaxFuncCode">max count of function code.</param>
    /// <returns>List of PrdParaMonFuncList.</returns>
    public List<PrdParaMonFuncList> Divide(int nMaxFuncCode)
    {
        List<PrdParaMonFuncList> listRegions = null;
        PrdParaMonFuncList listFuncCode = null;

        listFuncCode = null;

        PrdParaFuncCode funcCode = null;

        listRegions = new List<PrdParaMonFuncList>();

        listFuncCode = new PrdParaMonFuncList();
        foreach (PrdParaFuncCode item in this)
        {
            funcCode = item;
            listFuncCode.Add(funcCode);

            if (listFuncCode.Count >= nMaxFuncCode)
            {
                listRegions.Add(listFuncCode);

                listFuncCode = new PrdParaMonFuncList();
            }
        }

        if (listFuncCode.Count >= 1)
        {
            listRegions.Add(listFuncCode);
        }

        return listRegions;
    }

    /// <summary>
    /// Base function code list.
    /// (Continue function codes are composed as same as the products)
    /// </summary>
    /// <param name="nMaxFuncCode">max count of function code.</param>
    /// <returns>Base function code list.</returns>
    public List<PrdParaFuncCodes> ToSerialList(int nMaxFuncCode)
    {
        List<PrdParaFuncCodes> listFuncGroup = null;
        PrdParaMonFuncList listFuncCode = null;
        PrdParaMonFuncList listSort = null;
        PrdParaFuncCode funcCode = null;

        listFuncGroup = new List<PrdParaFuncCodes>();

        listSort = new PrdParaMonFuncList();
        listSort.AddRange(this);
        listSort.Sort();

        listFuncCode = new PrdParaMonFuncList();
        bool bInited = true;
        byte nAddrH = 0;
        byte nFuncNo = 0;
        foreach (PrdParaFuncCode codes in listSort)
        {
            funcCode = codes;
            if (!bInited)
            {
                if (listFuncCode.Count >= nMaxFuncCode
                    || funcCode.AddressH != nAddrH
                    || funcCode.FuncNo != (nFuncNo + 1))
                {
                    listFuncGroup.Add(new PrdParaFuncCodes(listFuncCode));
                    listFuncCode.Clear();
                }
            }
            listFuncCode.Add(funcCode);

            bInited = false;
            nAddrH = funcCode.AddressH;
            nFuncNo = funcCode.FuncNo;
        }

        if (listFuncCode.Count >= 1)
        {
            listFuncGroup.Add(new PrdParaFuncCodes(listFuncCode));
        }

        return listFuncGroup;
    }
}
