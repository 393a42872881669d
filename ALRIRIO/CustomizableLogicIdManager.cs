/*
 * Hands out sequential IDs within a window: GetNext increments first, so the default start of -1
 * yields 0, 1, 2 and so on. ToString and Parse convert IDs to and from text, with -1 passed to the
 * parser as its fallback.
 */
using System;
using CommonParts;

namespace ALRIRIO
{
  public class CustomizableLogicIdManager
  {
    private long
      m_lId = -1,
      m_lStart = -1,
      m_lMax = long.MaxValue;

    #region constructor

    public CustomizableLogicIdManager( long lStart, long lMax )
    {
      m_lStart = Math.Max( lStart, -1 );
      m_lMax = lMax;

      Reset();
    }

    public CustomizableLogicIdManager()
      : this( -1, long.MaxValue )
    {
    }

    #endregion

    public void Reset()
    {
      m_lId = m_lStart;
    }

    public long GetNext()
    {
      m_lId++;

      // Wraps back to the start. For example, with start 0 and max 2, the sequence is 1, 2, 0, 1.
      // The lower check also catches the counter overflowing past long.MaxValue to a negative
      // value.
      if( m_lId > m_lMax || m_lId < m_lStart )
      {
        Reset();
      }

      return m_lId;
    }

    
    public static string ToString( long value )
    {
      return value.ToString();
    }

    public static long Parse( string str )
    {
      return ConversionFunc.parse( str, -1L );
    }
  }
}
