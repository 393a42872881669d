/*
 * Groups the digital and analog trace-monitor settings and loads both from one INI section. The
 * two setting objects are created with this object and never replaced, so Digital and Analog never
 * return null, and callers holding them see values read later.
 */
using CommonParts;

namespace ALRIRIO
{
  /// <summary>
  /// トレースモニタ設定情報
  /// </summary>
  public class CustomizableLogicTraceMonitorSetting
  {
    #region define

    /// <summary>
    /// セクション
    /// </summary>
    const string INI_SECTION = "TRACEMONITOR";

    #endregion

    #region private member

    /// <summary>
    /// デジタル変数表示用設定情報
    /// </summary>
    private CustomizableLogicTraceMonitorDigitalSetting m_digital = new CustomizableLogicTraceMonitorDigitalSetting();

    /// <summary>
    /// アナログ変数表示用設定情報
    /// </summary>
    private CustomizableLogicTraceMonitorAnalogSetting m_analog = new CustomizableLogicTraceMonitorAnalogSetting();
    #endregion

    #region public member

    /// <summary>
    /// デジタル変数表示用設定情報
    /// </summary>
    public CustomizableLogicTraceMonitorDigitalSetting Digital
    {
      get
      {
        return m_digital;
      }
    }

    /// <summary>
    /// アナログ変数表示用設定情報
    /// </summary>
    public CustomizableLogicTraceMonitorAnalogSetting Analog
    {
      get
      {
        return m_analog;
      }
    }
    #endregion

    #region internal method

    /// <summary>
    /// ファイルから読み込み
    /// </summary>
    /// <param name="reader"></param>
    internal void ReadFromFile( CIniReadCustom reader )
    {
      // Both parts read from the same TRACEMONITOR section, digital first and then analog, each
      // taking the keys it knows.
      m_digital.ReadFromFile( reader, INI_SECTION );
      m_analog.ReadFromFile( reader, INI_SECTION );
    }
    #endregion
  }
}
