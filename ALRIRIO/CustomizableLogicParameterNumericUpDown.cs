/*
 * A parameter field whose step size and decimal places come from Dialog_FuncCodeSet.getHaba, based
 * on the data format, the current value and the step direction. The step is recomputed before each
 * spin-button step and again after every value change. The direction comes from comparing the new
 * value with the value recorded by this type's Value setter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CustomControl;

namespace ALRIRIO
{
  class CustomizableLogicParameterNumericUpDown : CustomRangeNumericUpDown
  {
    /// <summary>
    /// These values are passed unchanged to getHaba on every recomputation.
    /// </summary>
    private ushort m_usDataFormat;
    private double m_dMaxFrequency;
    private int m_nInitSetVal;
    private double m_dCapacity;
    private bool m_bVgModel;
    /// <summary>
    /// Holds the value from before the last assignment through this type's Value property, and is
    /// used to tell whether a change went up.
    /// </summary>
    private decimal m_decResumeValue;


    public CustomizableLogicParameterNumericUpDown()
      : base()
    {
      m_decResumeValue = base.Value;
    }

    [ Browsable( false ) ]
    public ushort DataFormat
    {
      get { return m_usDataFormat; }
      set { m_usDataFormat = value; }
    }

    /// <summary>
    /// Hides the base property rather than overriding it. Only assignments made through this type
    /// record the resume value. Assignments through a NumericUpDown reference, or by the spin
    /// logic, do not.
    /// </summary>
    public new decimal Value
    {
      get { return base.Value; }
      set
      {
        m_decResumeValue = base.Value;
        base.Value = value;
      }
    }

    public override void UpButton()
    {
      // Recomputes the increment for the current value and the upward direction before the base
      // step uses it.
      this.AdjustIncrementAndDecimalPlaces( true );
      base.UpButton();
    }

    public override void DownButton()
    {
      this.AdjustIncrementAndDecimalPlaces( false );
      base.DownButton();
    }

    public bool IsEnableDecimalPlaces()
    {
      int Display = this.DecimalPlaces;

      // Passes whether the value is non-negative as the direction flag. The result is true when
      // the text shows no more decimal digits than getHaba allows.
      AlmeTo.Dialog_FuncCodeSet.getHaba( this.m_usDataFormat, Decimal.ToDouble( base.Value ), ( base.Value >= 0 ), this.m_dMaxFrequency, this.m_nInitSetVal, this.m_dCapacity, ref Display, this.m_bVgModel );

      return this.getScale( this.Text ) <= Display;
    }

    /// <summary>
    /// 増分と小数点以下の桁数を調整する
    /// </summary>
    /// <param name="bUp"></param>
    private void AdjustIncrementAndDecimalPlaces( bool bUp )
    {
      int Display = this.DecimalPlaces;

      double increment = AlmeTo.Dialog_FuncCodeSet.getHaba( this.m_usDataFormat, Decimal.ToDouble( base.Value ), bUp, this.m_dMaxFrequency, this.m_nInitSetVal, this.m_dCapacity, ref Display, this.m_bVgModel );

      this.Increment = (decimal)increment;
      this.DecimalPlaces = Display;
    }

    /// <summary>
    /// 小数点以下のケタ数を取得する
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private int getScale( string data )
    {
      // Counts the digits after the first period. For example, 12.345 gives 3 and 12 gives 0. Text
      // that uses a comma as the decimal separator always gives 0.
      int iStartPoint = data.IndexOf( "." );

      if ( iStartPoint == -1 )
      {
        return 0;
      }
      return data.Substring( iStartPoint + 1 ).Length;
    }

    protected override void OnValueChanged( EventArgs e )
    {
      base.OnValueChanged( e );

      // Runs after the base raises ValueChanged. The direction is up only when the new value is
      // larger than the recorded resume value.
      this.AdjustIncrementAndDecimalPlaces( ( m_decResumeValue < Value ) );
    }
  }
}
