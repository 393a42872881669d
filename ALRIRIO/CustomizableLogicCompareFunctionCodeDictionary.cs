/*
 * Decides whether a function code is a compare target. It parses the code into a type and a
 * number, then checks the number against every range stored under that type.
 */
using System.Windows.Forms;

using CommonParts;
namespace ALRIRIO
{
  #region CustomizableLogicCompareFunctionCodeDictionary
  public class CustomizableLogicCompareFunctionCodeDictionary : CommonParts.ValueListDictionary<string, CustomizableLogicCompareFunctionCode>
  {
    public bool IsCompareTarget( string strFunctionCode )
    {
      string strType = string.Empty;
      byte byNo = 0;
      // Codes that fail to parse are never compare targets.
      if ( PrdParaFuncCode.ParseFuncCode( strFunctionCode, ref strType, ref byNo) )
      {
        if( ContainsKey( strType ) && this[strType] != null)
        {
          foreach ( CustomizableLogicCompareFunctionCode compareFunctionCode in this[ strType ] )
          {
            // Both bounds are inclusive. A range of 10 to 20 matches 10, 15 and 20, but not 21.
            if ( byNo >= compareFunctionCode.StartNo && byNo <= compareFunctionCode.EndNo )
            {
              return true;
            }
          }
        }
      }

      return false;
    }
  }
  #endregion
}
