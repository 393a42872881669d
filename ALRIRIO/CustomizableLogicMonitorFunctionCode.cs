/*
 * Holds five function-code strings, one per slot from WA00 to WA04. They are plain settable
 * properties that start as null.
 */
namespace ALRIRIO
{
  public class CustomizableLogicMonitorFunctionCode
  {
    #region public member

    public string WA00FunctionCode { get; set; }

    public string WA01FunctionCode { get; set; }

    public string WA02FunctionCode { get; set; }

    public string WA03FunctionCode { get; set; }

    public string WA04FunctionCode { get; set; }

    #endregion
  }
}
