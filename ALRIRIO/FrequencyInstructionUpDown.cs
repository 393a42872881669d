/*
 * Numeric spin box that adds a second, adjustable pair of limits inside its fixed -9999 to 9999
 * range. The up and down buttons work out the next value first. When that value would pass a soft
 * limit, the box snaps to the limit instead of stepping. setValueSafety writes values without
 * raising when the base range rejects them.
 */
using System ;
using System.Windows.Forms ;

namespace ALRIRIO
{
	public class FrequencyInstructionUpDown : NumericUpDown
	{
		/// <summary>
		/// These soft limits are read only by the buttons and IsRangeover, so Value can still be
		/// set outside them.
		/// </summary>
		private decimal m_decUpDownMinimum ;
		private decimal m_decUpDownMaximum ;

		public FrequencyInstructionUpDown()
		{
			m_decUpDownMinimum = Decimal.Parse ("-9999.0") ;
			m_decUpDownMaximum = Decimal.Parse ("9999.0") ;
			base.Minimum = Decimal.Parse ("-9999.0")  ;
			base.Maximum = Decimal.Parse ("9999.0")  ;
		}

		public decimal IncrementValue
		{
			// This is the value the next up step would give; for example, Value 9.5 with Increment
			// 0.5 gives 10.0.
			get { return base.Value + base.Increment ; }
		}

		public decimal DecrementValue
		{
			get { return base.Value - base.Increment ; }
		}

		public new int DecimalPlaces
		{
			get { return base.DecimalPlaces ; }
			set 
			{
				if (base.DecimalPlaces != value)
				{
					base.DecimalPlaces = value ;
				}
			}
		}

		public new decimal Increment
		{
			get { return base.Increment ; }
			set
			{
				if (base.Increment != value)
				{
					base.Increment = value ;
				}
			}
		}

		public decimal UpDownMinimum
		{
			get
			{
				return m_decUpDownMinimum ;
			}
			set
			{
				m_decUpDownMinimum = value ;
			}
		}

		public decimal UpDownMaximum
		{
			get
			{
				return m_decUpDownMaximum ;
			}
			set
			{
				m_decUpDownMaximum = value ;
			}
		}

		public bool IsRangeover
		{
			// This is true when Value lies outside the soft limits, which the wider base range
			// still allows.
			get { return ((base.Value < m_decUpDownMinimum) || (base.Value > m_decUpDownMaximum)) ; }
		}

		public void setValueSafety (double dValue)
		{
			setValueSafety ((decimal)dValue) ;
		}
		public void setValueSafety (decimal decValue)
		{
			try
			{
				// The base setter throws for a value outside Minimum..Maximum; the exception is
				// swallowed, so Value keeps its old value.
				base.Value = decValue ;
			}
			catch 
			{
			}
		}
		public override void UpButton()
		{
			// For example, with Value 9.5, Increment 1 and UpDownMaximum 10, IncrementValue is
			// 10.5, so Value becomes 10 and the normal step is skipped.
			if (adjustValue (IncrementValue) == true)
			{
				return ;
			}
			base.UpButton() ;
		}

		public override void DownButton()
		{
			if (adjustValue (DecrementValue) == true)
			{
				return ;
			}
			base.DownButton() ;
		}

		/// <summary>
		/// It returns true when it has clamped Value to a soft limit, telling the caller to skip
		/// the base step.
		/// </summary>
		private bool adjustValue (decimal decValue)
		{

			if (decValue > m_decUpDownMaximum)
			{
				Value = m_decUpDownMaximum ;
				return true ;
			}

			if (decValue < m_decUpDownMinimum)
			{
				Value = m_decUpDownMinimum ;
				return true ;
			}
			return false ;
		}
	}
}
