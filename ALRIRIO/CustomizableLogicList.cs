/*
 * Defines settings read from INI files through CustomizableLogicCountIni. Subclasses name the
 * section and, for function-code lists, the count key. ReadOneKey turns one numbered key into an
 * entry. One list keeps function-code strings. The compare setting groups its entries by their
 * Initial value in a list-valued dictionary.
 */
using System.Collections.Generic;
using CommonParts;

namespace ALRIRIO
{
  #region CustomizableLogicSpecialFunctionCodeList<CustomizableLogicSpecialFunctionCode>

  /// <summary>
  /// Left abstract because it supplies no Section. Each subclass names the INI section its codes
  /// come from.
  /// </summary>
  public abstract class CustomizableLogicSpecialFunctionCodeList : CustomizableLogicCountIni
  {
    #region define

    const string KEY_FUNCTION_CODE_COUNT = "FunctionCodeCount";
    const string KEY_FORMAT = "FunctionCode{0}";

    #endregion

    #region protected member

    /// <summary>
    /// ファンクションコードのリスト
    /// </summary>
    protected List<string> m_specialFunctionCodeList = new List< string >();

    #endregion

    #region public member

    /// <summary>
    /// ファンクションコードのリスト
    /// </summary>
    public List<string> SpecialFunctionCodeList
    {
      get { return m_specialFunctionCodeList; }
    }

    #endregion

    protected override string ConutKey
    {
      get { return KEY_FUNCTION_CODE_COUNT; }
    }

    #region internal method

    /// <summary>
    /// ファイルから読み込み
    /// </summary>
    /// <param name="reader"></param>
    internal override void ReadFromFile( CIniReadCustom reader )
    {
      // Clears the list before the base read, so reading again replaces the previous contents
      // instead of appending to them.
      m_specialFunctionCodeList.Clear();

      base.ReadFromFile( reader );
    }

    internal override void ReadOneKey( CIniReadCustom reader, int nIndex )
    {
      string str = string.Empty;

      // For index 3 the key is FunctionCode3. Null results are skipped, so list positions need not
      // match key indices.
      str = reader.GetIniString( Section, string.Format( KEY_FORMAT, nIndex ) );
      if( str != null )
      {
        m_specialFunctionCodeList.Add( str );
      }
    }
    #endregion
  }

  /// <summary>
  /// 特殊機能_変換対象 FunctionCode 一覧格納リスト
  /// </summary>
  public class CustomizableLogicSpecialFunctionConversionManualList : CustomizableLogicSpecialFunctionCodeList
  {
    #region define

    /// <summary>
    /// Fixes the section that this list's count key and numbered keys are read from.
    /// </summary>
    const string SECTION = "SPECIALFUNCCONVERSIONMANUAL";

    #endregion

    protected override string Section
    {
      get { return SECTION; }
    }
  }

  public class CustomizableLogicCompareSetting : CustomizableLogicCountIni
  {
    #region define
    private const string SECTION = "COMPARE";
    private const string KEY_INITIAL_FORMAT = "Initial{0}";
    #endregion

    #region public member
    /// <summary>
    /// The public field and the InitialDictionary property expose the same instance.
    /// </summary>
    public CustomizableLogicCompareFunctionCodeDictionary m_initialDictionary = new CustomizableLogicCompareFunctionCodeDictionary();
    #endregion

    public CustomizableLogicCompareFunctionCodeDictionary InitialDictionary
    {
      get
      {
        return m_initialDictionary;
      }
    }

    protected override string Section
    {
      get { return SECTION; }
    }

    internal override void ReadOneKey( CIniReadCustom reader, int nIndex )
    {
      // For index 2 the key is Initial2. The entry parses its own text, and its Initial becomes
      // the dictionary key.
      CustomizableLogicCompareFunctionCode initialFunctionCode = new CustomizableLogicCompareFunctionCode( reader.GetIniString( SECTION, string.Format( KEY_INITIAL_FORMAT, nIndex ) ) );

      // Uses the list-valued add, so several entries that share one Initial are all kept under
      // that key.
      m_initialDictionary.@add( initialFunctionCode.Initial, initialFunctionCode );
    }
  }

  #endregion
}
