/*
 * Holds an ordered list of function code entries, filled from a WrapFuncCodeCollection or through
 * AddInfo. It answers lookups by full Code, by CodeType and CodeNumber, or by a byte pair through
 * IsEqual. Entries are never merged, so duplicates stay, and lookups that return a single entry
 * give the first match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonParts;
using ALRIRIO;
namespace ALRIRIO
{
	/// <summary>
	/// 概　要：【カスタマイズ】ロジックPG_機能リスト
	/// </summary>
	public class CustomizableLogicFunctionCodePropertyList
	{
		/// <summary>
		/// 特殊機能を追加
		/// </summary>
		public bool AddInfo(string strCode, string strName, ushort usDataFormat, double dUpperLimit,double dLowerLimit)
		{
			bool bResult		= false;
			CustomizableLogicFunctionCodePropertyInfo sfcInfo	= CustomizableLogicFunctionCodePropertyInfo.Create(strCode, strName, usDataFormat,dUpperLimit,dLowerLimit);
			
			// Entries that Create rejects by returning null are not added, and the method returns
			// false.
			if (sfcInfo != null)
			{
				m_functionCodeList.Add(sfcInfo);
				bResult			= true;
			}
			return bResult;
		}

		public void CreateListFromFuncCodeCollection(WrapFuncCodeCollection funcCodeCollection)
		{
			// The old list is cleared first. A null collection leaves it empty, and entries that
			// AddInfo rejects are skipped silently.
			m_functionCodeList.Clear();
			if (funcCodeCollection != null)
			{
				WrapFuncCode functionCode	= null;

				for (int i = 0; i < funcCodeCollection.getSizeAllFuncCode(); i++)
				{
					functionCode	= funcCodeCollection.getFuncCode(i);
					AddInfo(functionCode.getCode(), functionCode.getName(), functionCode.getDataFormat(),functionCode.getMaxValue(),functionCode.getMinValue());
				}
			}
		}

		public List<string> GetFunctionTypeCodeList()
		{
			List<string>	listCode		= new List<string>();
			foreach (CustomizableLogicFunctionCodePropertyInfo func in m_functionCodeList)
			{
				// Collects distinct CodeType values in order of first appearance.
				if (! listCode.Contains(func.CodeType))
				{
					listCode.Add(func.CodeType);
				}
			}
			return listCode;
		}
		public List<string> GetFunctionCodeTypeListInList(List<string> targetList)
		{
			List<string> resultList = new List<string>();
			// Keeps targetList order and duplicates, dropping codes that are not in this list.
			foreach (string func in targetList)
			{
				if (Contains(func))
				{
					resultList.Add(func);
				}
			}
			return resultList;
		}
		public void RemoveFunctionCodeWithoutList(List<string> targetList)
		{
			// Iterates backwards so that removing an entry does not shift the entries still to be
			// visited.
			for (int i = m_functionCodeList.Count - 1; i >= 0; i--)
			{
				if (!targetList.Contains(m_functionCodeList[i].Code))
				{
					m_functionCodeList.Remove(m_functionCodeList[i]);
				}
			}
		}

		/// <summary>
		/// 特定のコードでの番号リストを取得する
		/// </summary>
		public List<string> GetFunctionNoList(string strTargetCode)
		{
			List<string>		listNo		= new List<string>();
			foreach (CustomizableLogicFunctionCodePropertyInfo func in m_functionCodeList)
			{
				if (func.CodeType == strTargetCode)
				{
					listNo.Add(func.CodeNumber);
				}
			}
			return listNo;
		}

		public string GetFunctionName(string strTargetCode, string strTargetNo)
		{
			foreach (CustomizableLogicFunctionCodePropertyInfo func in m_functionCodeList)
			{
				if (func.CodeType == strTargetCode && func.CodeNumber == strTargetNo)
				{
					return func.Name;
				}
			}
			return string.Empty;
		}

		public CustomizableLogicFunctionCodePropertyInfo GetFunctionCode(string strTargetCode)
		{
			foreach (CustomizableLogicFunctionCodePropertyInfo func in m_functionCodeList)
			{
				if (strTargetCode == func.Code)
				{
					return func;
				}
			}
			return null;
		}

		/// <summary>
		/// リストから一致するものがあるかを検索　両方の番号で
		/// </summary>
		public bool IsEnabled(double dParameter1, double dParameter2)
		{
			bool bResult = false;
			// Both values must lie in 0..255 before the byte cast, so 256 or -1 returns false. The
			// cast then drops any fraction, so 3.7 is looked up as 3.
			if (IsEnableParameter(dParameter1) && IsEnableParameter(dParameter2))
			{
				bResult = Contains((byte)dParameter1, (byte)dParameter2);
			}
			return bResult;
		}

		public bool Contains(byte byAddressH, byte byFuncNo)
		{
			foreach (CustomizableLogicFunctionCodePropertyInfo func in m_functionCodeList)
			{
				if (func.IsEqual(byAddressH, byFuncNo))
				{
					return true;
				}
			}
			return false;
		}

		public bool Contains(string strTargetCode)
		{
			foreach (CustomizableLogicFunctionCodePropertyInfo func in m_functionCodeList)
			{
				if (strTargetCode == func.Code)
				{
					return true;
				}
			}
			return false;
		}

		public bool SetDefaultParameter(ref double dParameter1, ref double dParameter2)
		{
			bool bResult	= false;
			// An empty list, or a pair that is already in the list, leaves the parameters
			// unchanged and returns false. Otherwise the first entry's values replace them.
			if (m_functionCodeList.Count >= 1)
			{
				if (! IsEnabled(dParameter1, dParameter2))
				{
					// As out arguments, both parameters are assigned by TryParse even when it
					// returns false.
					if (m_functionCodeList[0].TryParse(out dParameter1, out dParameter2))
					{
						bResult		= true;
					}
				}
			}
			return bResult;
		}

		private static bool IsEnableParameter(double dParameter)
		{
			return 0 <= dParameter && dParameter <= 255;
		}

		private List<CustomizableLogicFunctionCodePropertyInfo>	m_functionCodeList		= new List<CustomizableLogicFunctionCodePropertyInfo>();
	}
}
