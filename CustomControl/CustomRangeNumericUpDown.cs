/*
 * Adds a second, inner range that only the spin buttons respect. Stepping stops at UpDownMinimum
 * or UpDownMaximum instead of overshooting, while typed values stay bound only by Minimum and
 * Maximum. IsInnerRange reports whether the current value lies in both ranges. The increment can
 * be derived from DecimalPlaces.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
namespace CustomControl
{
  /// <summary>
  /// 範囲付きのNumericUpDown
  /// </summary>
  public class CustomRangeNumericUpDown : NumericUpDown
  {
    /// <summary>
    /// Defaults match the base range of 0 to 100. The inner bounds must lie within Minimum and
    /// Maximum, because the buttons assign them to Value, which throws outside that range.
    /// </summary>
    private decimal m_decUpDownMinimum = 0;  
    private decimal m_decUpDownMaximum = 100;

    public CustomRangeNumericUpDown()
      : base()
    {
      base.Minimum = 0;
      base.Maximum = 100;
    }

    [ Browsable( true ) ]
    public decimal UpDownMinimum
    {
      get { return m_decUpDownMinimum; }
      set { m_decUpDownMinimum = value; }
    }

    [ Browsable( true ) ]
    public decimal UpDownMaximum
    {
      get { return m_decUpDownMaximum; }
      set { m_decUpDownMaximum = value; }
    }

    [ Browsable( true ) ]
    public bool IsInnerRange
    {
      get { return ( Value >= m_decUpDownMinimum &&
          Value >= Minimum &&
          Value <= m_decUpDownMaximum &&
          Value <= Maximum ); }
    }

    [ Browsable( false ) ]
    private decimal IncrementValue
    {
      get { return Value + Increment; }
    }

    [ Browsable( false ) ]
    private decimal DecrementValue
    {
      get { return Value - Increment; }
    }

    public void AdjustIncrementByDecimalPlaces( double dIncrement )
    {
      // Scales the step to the last shown digit. With DecimalPlaces 2 and dIncrement 1, Increment
      // becomes 0.01.
      Increment = (decimal)( dIncrement / Math.Pow( 10, DecimalPlaces ) );
    }

    public void AdjustIncrementByDecimalPlaces()
    {
      AdjustIncrementByDecimalPlaces( 1 );
    }


    public override void UpButton()
    {
      if ( ReadOnly ) return;

      // With an inner range of 10 to 50 and an increment of 5, a value of 5 jumps to 10, 45 steps
      // to 50, and 48 clamps to 50 because 53 would overshoot.
      if ( Value < m_decUpDownMinimum )
      {
        Value = m_decUpDownMinimum;
      }
      else if ( IncrementValue <= m_decUpDownMaximum )
      {
        base.UpButton();
      }
      else
      {
        Value = m_decUpDownMaximum;
      }
    }


    public override void DownButton()
    {
      if ( ReadOnly ) return;

      // Mirrors UpButton. With an inner range of 10 to 50 and an increment of 5, a value of 60
      // drops to 50, and 12 clamps to 10 because 7 would undershoot.
      if ( Value > m_decUpDownMaximum )
      {
        Value = m_decUpDownMaximum;
      }
      else if ( DecrementValue >= m_decUpDownMinimum )
      {
        base.DownButton();
      }
      else
      {
        Value = m_decUpDownMinimum;
      }
    }
  }
}
