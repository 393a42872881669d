/*
 * Exposes a block of a hosted ActiveX control's properties as .NET properties on the
 * AxHost-derived wrapper. Each property follows the same path: the getter or setter checks the
 * comControl reference and throws InvalidActiveXStateException if it is null. Otherwise it reads
 * or writes the member of the same name on comControl, with no conversion, caching or validation.
 * Because the wrapper stores nothing, each access crosses into the COM object, and a returned
 * value is whatever the control reports at that moment. The properties are virtual and hidden from
 * designer code serialization, so their values must be assigned in code at run time rather than
 * saved by the designer.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxGRPVGLDRLib
{
	public partial class AxGroupVgLoader : AxHost
	{
		/// <summary>
		/// DispId 437 is this member's dispatch identifier, and the DispIds in this file rise by
		/// one per property, from 437 through 475. Hidden serialization stops the Windows Forms
		/// designer from writing the value into generated initialization code.
		/// </summary>
		[DispId(437), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual float AchY7ScaleValue
		{
			// Two reads in a row can return different values if the control changed the value in
			// between, because the getter asks the COM object on each call.
			get
			{
				// Guards against using the COM reference when none is attached, so the caller gets
				// a specific exception that names the property instead of a
				// NullReferenceException.
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7ScaleValue",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY7ScaleValue;
			}
			// The setter mirrors the getter but reports PropertySet in the exception, so a failure
			// message shows which direction of access was attempted.
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7ScaleValue",AxHost.ActiveXInvokeKind.PropertySet);
				// The float reaches the control unchanged, with no range or NaN check here, so any
				// limits are enforced only on the control's side.
				comControl.AchY7ScaleValue = value;
			}
		}

		/// <summary>
		/// Same pattern as the Y7 scale value, at DispId 438. Attribute order inside the brackets
		/// has no effect; DesignerSerializationVisibility and DispId appear in either order across
		/// this file.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(438)]
		public virtual float AchY8ScaleValue
		{
			get
			{
				// The string passed to the exception is a literal copy of the property name. If
				// the property is renamed, this literal must change too, or error messages will
				// name the old property.
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8ScaleValue",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY8ScaleValue;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8ScaleValue",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY8ScaleValue = value;
			}
		}

		/// <summary>
		/// The amplitude properties for Y5 through Y8 occupy DispIds 439 to 442 and carry floats
		/// through the same pass-through.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(439)]
		public virtual float AchY5Amplitude
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5Amplitude",AxHost.ActiveXInvokeKind.PropertyGet);
				// Returns the control's single-precision value directly; the wrapper applies no
				// scaling, not even from the matching ScaleValue member.
				return comControl.AchY5Amplitude;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5Amplitude",AxHost.ActiveXInvokeKind.PropertySet);
				// The value is not read back after assignment, so if the control adjusts it, the
				// wrapper gives no sign; only an exception from the COM call itself would surface.
				comControl.AchY5Amplitude = value;
			}
		}

		/// <summary>
		/// Y6 amplitude, at DispId 440. Like every member here it is virtual, so a derived wrapper
		/// can override access, for example to add checks, while callers keep the same property.
		/// </summary>
		[DispId(440), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual float AchY6Amplitude
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6Amplitude",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY6Amplitude;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6Amplitude",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY6Amplitude = value;
			}
		}

		/// <summary>
		/// Y7 amplitude, at DispId 441, is read and written independently of AchY7ScaleValue, since
		/// the wrapper never combines the two.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(441)]
		public virtual float AchY7Amplitude
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7Amplitude",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY7Amplitude;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7Amplitude",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY7Amplitude = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(442)]
		public virtual float AchY8Amplitude
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8Amplitude",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY8Amplitude;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8Amplitude",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY8Amplitude = value;
			}
		}

		/// <summary>
		/// The Show flags for Y5 through Y8, at DispIds 443 to 446, are plain bool pass-throughs,
		/// and each assignment writes straight to the control.
		/// </summary>
		[DispId(443), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AchY5Show
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5Show",AxHost.ActiveXInvokeKind.PropertyGet);
				// Whether this bool matches anything visible is decided by the control; the getter
				// only relays what the control returns.
				return comControl.AchY5Show;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5Show",AxHost.ActiveXInvokeKind.PropertySet);
				// Assigning the same value twice still makes two COM calls, because nothing
				// compares the new value with a previous one.
				comControl.AchY5Show = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(444)]
		public virtual bool AchY6Show
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6Show",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY6Show;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6Show",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY6Show = value;
			}
		}

		[DispId(445), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AchY7Show
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7Show",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY7Show;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7Show",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY7Show = value;
			}
		}

		[DispId(446), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AchY8Show
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8Show",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY8Show;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8Show",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY8Show = value;
			}
		}

		/// <summary>
		/// WaveType for Y5 through Y8, at DispIds 447 to 450, is an int with no enumeration type on
		/// the .NET side, so the meaning of each number is defined only by the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(447)]
		public virtual int AchY5WaveType
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5WaveType",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY5WaveType;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5WaveType",AxHost.ActiveXInvokeKind.PropertySet);
				// Any int, negative ones included, reaches the control unchanged; the wrapper does
				// not restrict the range.
				comControl.AchY5WaveType = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(448)]
		public virtual int AchY6WaveType
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6WaveType",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY6WaveType;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6WaveType",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY6WaveType = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(449)]
		public virtual int AchY7WaveType
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7WaveType",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY7WaveType;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7WaveType",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY7WaveType = value;
			}
		}

		[DispId(450), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int AchY8WaveType
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8WaveType",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY8WaveType;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8WaveType",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY8WaveType = value;
			}
		}

		/// <summary>
		/// LnName for Y5 through Y8 uses DispIds 451 to 454 and carries strings.
		/// </summary>
		[DispId(451), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string AchY5LnName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5LnName",AxHost.ActiveXInvokeKind.PropertyGet);
				// The wrapper substitutes no default, so whatever string the control returns, null
				// included, goes straight to the caller.
				return comControl.AchY5LnName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5LnName",AxHost.ActiveXInvokeKind.PropertySet);
				// A null or empty string is forwarded as given, with no null check or trimming
				// before the assignment.
				comControl.AchY5LnName = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(452)]
		public virtual string AchY6LnName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6LnName",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY6LnName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6LnName",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY6LnName = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(453)]
		public virtual string AchY7LnName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7LnName",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY7LnName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7LnName",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY7LnName = value;
			}
		}

		[DispId(454), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string AchY8LnName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8LnName",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY8LnName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8LnName",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY8LnName = value;
			}
		}

		/// <summary>
		/// WaveName for Y5 through Y8, at DispIds 455 to 458, is a second string for each Y index,
		/// separate from LnName; setting one does not touch the other in this wrapper.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(455)]
		public virtual string AchY5WaveName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5WaveName",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY5WaveName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY5WaveName",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY5WaveName = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(456)]
		public virtual string AchY6WaveName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6WaveName",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY6WaveName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY6WaveName",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY6WaveName = value;
			}
		}

		[DispId(457), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string AchY7WaveName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7WaveName",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY7WaveName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY7WaveName",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY7WaveName = value;
			}
		}

		[DispId(458), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string AchY8WaveName
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8WaveName",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.AchY8WaveName;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("AchY8WaveName",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.AchY8WaveName = value;
			}
		}

		/// <summary>
		/// Bias for Y9 through Y16 moves to the Dch-prefixed members at DispIds 459 to 466 and uses
		/// int, where the Ach amplitude and scale members use float.
		/// </summary>
		[DispId(459), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int DchY9Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY9Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY9Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY9Bias",AxHost.ActiveXInvokeKind.PropertySet);
				// Bias values pass through without clamping, and no overflow can arise in the
				// wrapper because it does no arithmetic on them.
				comControl.DchY9Bias = value;
			}
		}

		[DispId(460), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int DchY10Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY10Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY10Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY10Bias",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY10Bias = value;
			}
		}

		[DispId(461), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int DchY11Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY11Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY11Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY11Bias",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY11Bias = value;
			}
		}

		[DispId(462), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int DchY12Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY12Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY12Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY12Bias",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY12Bias = value;
			}
		}

		[DispId(463), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int DchY13Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY13Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY13Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY13Bias",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY13Bias = value;
			}
		}

		[DispId(464), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int DchY14Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY14Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY14Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY14Bias",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY14Bias = value;
			}
		}

		/// <summary>
		/// DispId 465 continues the sequence. Each DispId must stay unique per member, because COM
		/// dispatch finds members by these numbers.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(465)]
		public virtual int DchY15Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY15Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY15Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY15Bias",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY15Bias = value;
			}
		}

		[DispId(466), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int DchY16Bias
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY16Bias",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY16Bias;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY16Bias",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY16Bias = value;
			}
		}

		/// <summary>
		/// UnitText for Y9 through Y16, at DispIds 467 to 474, is one string per Y index, forwarded
		/// like LnName with no validation.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(467)]
		public virtual string DchY9UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY9UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY9UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY9UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				// Setting a unit text writes only this string to the control; the wrapper does not
				// touch the matching Bias value.
				comControl.DchY9UnitText = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(468)]
		public virtual string DchY10UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY10UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY10UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY10UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY10UnitText = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(469)]
		public virtual string DchY11UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY11UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY11UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY11UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY11UnitText = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(470)]
		public virtual string DchY12UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY12UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY12UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY12UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY12UnitText = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(471)]
		public virtual string DchY13UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY13UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY13UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY13UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY13UnitText = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(472)]
		public virtual string DchY14UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY14UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY14UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY14UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY14UnitText = value;
			}
		}

		[DispId(473), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DchY15UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY15UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY15UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY15UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY15UnitText = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(474)]
		public virtual string DchY16UnitText
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY16UnitText",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY16UnitText;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY16UnitText",AxHost.ActiveXInvokeKind.PropertySet);
				comControl.DchY16UnitText = value;
			}
		}

		/// <summary>
		/// DchY9Line, at DispId 475, is an int like the Bias members and follows the same
		/// guard-then-forward pattern.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(475)]
		public virtual int DchY9Line
		{
			get
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY9Line",AxHost.ActiveXInvokeKind.PropertyGet);
				return comControl.DchY9Line;
			}
			set
			{
				if (comControl == null)
					throw new InvalidActiveXStateException("DchY9Line",AxHost.ActiveXInvokeKind.PropertySet);
				// As with every setter here, the value is forwarded once the null check passes; if
				// comControl is set but the call fails, the failure comes from the COM object
				// rather than from this wrapper.
				comControl.DchY9Line = value;
			}
		}
	}
}
