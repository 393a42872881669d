/*
 * Bundles a target symbol, the connection information leading to it, and the list of symbols
 * already passed on the way there. That list lets a walk across connections detect that it has
 * come back to a symbol and avoid looping forever. All three parts can be replaced after
 * construction through their setters.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
  public class CustomizableLogicSymbolConnect
  {
    #region private member

    /// <summary>
    /// 対象Symbol
    /// </summary>
    private CustomizableLogicSymbolControl m_symbolControl;

    /// <summary>
    /// 対象Symbolへの接続情報
    /// </summary>
    private CustomizableLogicConnectInfo m_connectInfo;

    /// <summary>
    /// 対象Symbolへ接続されていたSymbolリスト（無限ループ防止用）
    /// </summary>
    private List<CustomizableLogicSymbolControl> m_symbolGoesBackList;

    #endregion

    #region public propaty
    /// <summary>
    /// 対象Symbol
    /// </summary>
    public CustomizableLogicSymbolControl SymbolControl
    {
      get { return m_symbolControl; }
      set { m_symbolControl = value; }
    }

    /// <summary>
    /// 対象Symbolへの接続情報
    /// </summary>
    public CustomizableLogicConnectInfo ConnectInfo
    {
      get { return m_connectInfo; }
      set { m_connectInfo = value; }
    }

    /// <summary>
    /// 対象Symbolへ接続されていたSymbolリスト（無限ループ防止用）
    /// </summary>
    public List<CustomizableLogicSymbolControl> SymbolGoesBackList
    {
      get { return m_symbolGoesBackList; }
      set { m_symbolGoesBackList = value; }
    }

    #endregion

    /// <summary>
    /// 生成
    /// </summary>
    /// <param name="symbolControl"></param>
    /// <param name="connectInfo"></param>
    /// <param name="symbolGoesBackList"></param>
    public CustomizableLogicSymbolConnect( CustomizableLogicSymbolControl symbolControl, CustomizableLogicConnectInfo connectInfo, List<CustomizableLogicSymbolControl> symbolGoesBackList )
    {
      if( symbolControl != null && m_connectInfo != null )
      {
        return;
      }

      m_symbolControl = symbolControl;
      m_connectInfo = connectInfo;
      // The list is stored as given, not copied, so the caller and this object modify the same
      // list.
      m_symbolGoesBackList = symbolGoesBackList;
    }
  }
}
