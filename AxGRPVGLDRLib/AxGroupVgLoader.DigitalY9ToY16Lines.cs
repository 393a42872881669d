/*
 * Exposes a block of per-channel settings on the AxGroupVgLoader ActiveX wrapper as typed .NET
 * properties, for the channels named Y9 through Y16, each a thin get/set over the comControl
 * field. Every accessor first checks that comControl is non-null and throws
 * InvalidActiveXStateException otherwise, so no property can be read or written while that field
 * is null. Integer and float values pass through unchanged, while the LnCl colour properties
 * convert between System.Drawing.Color and the OLE colour integer by using AxHost's helpers. The
 * DispId values run consecutively from 476 to 512 across the Line, LnBor, LnCl, ScaleValue and
 * Amplitude groups.
 */
namespace AxGRPVGLDRLib {
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class AxGroupVgLoader : AxHost {

    /// <summary>
    ///  DispId(476)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(476)]
    public virtual int DchY10Line {
      // Every getter reads the value from comControl on each call; the wrapper keeps no copy of
      // its own, so a change made inside the control is seen on the next read.
      get {
        // The null check comes before any member access, so a call made while comControl is null
        // surfaces as an ActiveX state error naming this property instead of a
        // NullReferenceException.
        if ((comControl == null)) {
          // ActiveXInvokeKind.PropertyGet tells the exception message that a read failed; the
          // setter below passes PropertySet for the same property name.
          throw new InvalidActiveXStateException("DchY10Line", ActiveXInvokeKind.PropertyGet);
        }
        // Any exception raised by comControl itself propagates to the caller unchanged, since
        // there is no try/catch here.
        return comControl.DchY10Line;
      }
      // Marked Hidden for designer serialization, so a value set in the designer is not written
      // into generated initialization code and has to be assigned at run time.
      set {
        // The same guard is repeated in the setter, so a write while comControl is null throws
        // before anything is forwarded.
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10Line", ActiveXInvokeKind.PropertySet);
        }
        // No range check is made here; any int, including zero or negative values, is handed to
        // comControl as is, and what it does with them is decided there.
        comControl.DchY10Line = value;
      }
    }
    
    /// <summary>
    ///  DispId(477)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(477)]
    public virtual int DchY11Line {
      // DchY11Line follows the DchY10Line pattern exactly, differing only in DispId 477 and the
      // member name passed to the exception.
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11Line", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY11Line;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11Line", ActiveXInvokeKind.PropertySet);
        }
        // Because the property is virtual, a derived wrapper can override it to add validation
        // before this assignment.
        comControl.DchY11Line = value;
      }
    }
    
    /// <summary>
    ///  DispId(478)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(478)]
    public virtual int DchY12Line {
      // DchY12Line through DchY16Line continue the Line group with DispIds 478 to 482, one step
      // per channel number.
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12Line", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY12Line;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12Line", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY12Line = value;
      }
    }
    
    /// <summary>
    ///  DispId(479)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(479)]
    public virtual int DchY13Line {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13Line", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY13Line;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13Line", ActiveXInvokeKind.PropertySet);
        }
        // DchY13Line writes straight through; nothing here raises a change event after the
        // assignment.
        comControl.DchY13Line = value;
      }
    }
    
    /// <summary>
    ///  DispId(480)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(480)]
    public virtual int DchY14Line {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14Line", ActiveXInvokeKind.PropertyGet);
        }
        // DchY14Line, DispId 480, reads the current int from comControl with no conversion.
        return comControl.DchY14Line;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14Line", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY14Line = value;
      }
    }
    
    /// <summary>
    ///  DispId(481)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(481)]
    public virtual int DchY15Line {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15Line", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY15Line;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15Line", ActiveXInvokeKind.PropertySet);
        }
        // DchY15Line, DispId 481, forwards the value unchanged, like the rest of the group.
        comControl.DchY15Line = value;
      }
    }
    
    /// <summary>
    ///  DispId(482)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(482)]
    public virtual int DchY16Line {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16Line", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY16Line;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16Line", ActiveXInvokeKind.PropertySet);
        }
        // DchY16Line closes the Line group at DispId 482; the next group starts at 483.
        comControl.DchY16Line = value;
      }
    }
    
    /// <summary>
    ///  DispId(483)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(483)]
    public virtual int DchY9LnBor {
      // The LnBor group begins here with DchY9LnBor at DispId 483 and runs through DchY16LnBor at
      // 490, covering Y9 to Y16 with the same int pass-through pattern.
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9LnBor", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY9LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9LnBor", ActiveXInvokeKind.PropertySet);
        }
        // No conversion or clamping is applied to the int before it reaches comControl.
        comControl.DchY9LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(484)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(484)]
    public virtual int DchY10LnBor {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10LnBor", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY10LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10LnBor", ActiveXInvokeKind.PropertySet);
        }
        // DchY10LnBor, DispId 484, uses the same null guard and PropertySet exception kind as
        // every other setter in the file.
        comControl.DchY10LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(485)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(485)]
    public virtual int DchY11LnBor {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11LnBor", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY11LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11LnBor", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY11LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(486)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(486)]
    public virtual int DchY12LnBor {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12LnBor", ActiveXInvokeKind.PropertyGet);
        }
        // DchY12LnBor, DispId 486, returns whatever int comControl currently reports.
        return comControl.DchY12LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12LnBor", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY12LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(487)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(487)]
    public virtual int DchY13LnBor {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13LnBor", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY13LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13LnBor", ActiveXInvokeKind.PropertySet);
        }
        // DchY13LnBor, DispId 487, forwards any int without checks.
        comControl.DchY13LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(488)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(488)]
    public virtual int DchY14LnBor {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14LnBor", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY14LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14LnBor", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY14LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(489)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(489)]
    public virtual int DchY15LnBor {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15LnBor", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY15LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15LnBor", ActiveXInvokeKind.PropertySet);
        }
        // DchY15LnBor, DispId 489, passes the assigned value through as is.
        comControl.DchY15LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(490)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(490)]
    public virtual int DchY16LnBor {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16LnBor", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY16LnBor;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16LnBor", ActiveXInvokeKind.PropertySet);
        }
        // DchY16LnBor ends the LnBor group at DispId 490; the colour group follows at 491.
        comControl.DchY16LnBor = value;
      }
    }
    
    /// <summary>
    ///  DispId(491)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(491)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY9LnCl {
      // The LnCl group, DispIds 491 to 498 for Y9 to Y16, is the only one whose values are
      // converted: ComAliasName marks the COM type as System.UInt32 while the .NET property is a
      // Color.
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9LnCl", ActiveXInvokeKind.PropertyGet);
        }
        // GetColorFromOleColor turns the uint OLE colour into a Color; OLE colours store red in
        // the low byte, so 0x000000FF comes back as pure red.
        return GetColorFromOleColor(comControl.DchY9LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9LnCl", ActiveXInvokeKind.PropertySet);
        }
        // GetOleColorFromColor runs only after the null check; assigning Color.Red yields the OLE
        // value 0x000000FF, and the alpha channel of the Color is not represented in that value.
        comControl.DchY9LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(492)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(492)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY10LnCl {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10LnCl", ActiveXInvokeKind.PropertyGet);
        }
        // DchY10LnCl, DispId 492, converts on every read, so each get builds a fresh Color from
        // the uint held by comControl.
        return GetColorFromOleColor(comControl.DchY10LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10LnCl", ActiveXInvokeKind.PropertySet);
        }
        // Conversion happens inside the setter, so callers always work with Color and never see
        // the raw uint.
        comControl.DchY10LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(493)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(493)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY11LnCl {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11LnCl", ActiveXInvokeKind.PropertyGet);
        }
        return GetColorFromOleColor(comControl.DchY11LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11LnCl", ActiveXInvokeKind.PropertySet);
        }
        // DchY11LnCl, DispId 493, uses the same pair of AxHost helpers in the same order: Color to
        // uint on set, uint to Color on get.
        comControl.DchY11LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(494)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(494)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY12LnCl {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12LnCl", ActiveXInvokeKind.PropertyGet);
        }
        return GetColorFromOleColor(comControl.DchY12LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12LnCl", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY12LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(495)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(495)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY13LnCl {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13LnCl", ActiveXInvokeKind.PropertyGet);
        }
        return GetColorFromOleColor(comControl.DchY13LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13LnCl", ActiveXInvokeKind.PropertySet);
        }
        // DchY13LnCl, DispId 495, writes the converted OLE colour to comControl.
        comControl.DchY13LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(496)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(496)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY14LnCl {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14LnCl", ActiveXInvokeKind.PropertyGet);
        }
        return GetColorFromOleColor(comControl.DchY14LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14LnCl", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY14LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(497)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(497)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY15LnCl {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15LnCl", ActiveXInvokeKind.PropertyGet);
        }
        return GetColorFromOleColor(comControl.DchY15LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15LnCl", ActiveXInvokeKind.PropertySet);
        }
        // DchY15LnCl, DispId 497, follows the identical conversion path.
        comControl.DchY15LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(498)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(498)]
    [ComAliasName("System.UInt32")]
    public virtual Color DchY16LnCl {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16LnCl", ActiveXInvokeKind.PropertyGet);
        }
        return GetColorFromOleColor(comControl.DchY16LnCl);
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16LnCl", ActiveXInvokeKind.PropertySet);
        }
        // DchY16LnCl ends the colour group at DispId 498.
        comControl.DchY16LnCl = GetOleColorFromColor(value);
      }
    }
    
    /// <summary>
    ///  DispId(499)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(499)]
    public virtual float DchY9ScaleValue {
      // The ScaleValue group, DispIds 499 to 506 for Y9 to Y16, carries float values with no
      // conversion in either direction.
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY9ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        // NaN, infinities and negative floats are not filtered here; they reach comControl exactly
        // as assigned.
        comControl.DchY9ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(500)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(500)]
    public virtual float DchY10ScaleValue {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY10ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        // DchY10ScaleValue, DispId 500, forwards the float unchanged.
        comControl.DchY10ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(501)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(501)]
    public virtual float DchY11ScaleValue {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY11ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY11ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(502)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(502)]
    public virtual float DchY12ScaleValue {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY12ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        // DchY12ScaleValue, DispId 502, writes through the same guarded path.
        comControl.DchY12ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(503)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(503)]
    public virtual float DchY13ScaleValue {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY13ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY13ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(504)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(504)]
    public virtual float DchY14ScaleValue {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY14ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        // DchY14ScaleValue, DispId 504, keeps the float pass-through with no rounding.
        comControl.DchY14ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(505)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(505)]
    public virtual float DchY15ScaleValue {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY15ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY15ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY15ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(506)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(506)]
    public virtual float DchY16ScaleValue {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16ScaleValue", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY16ScaleValue;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY16ScaleValue", ActiveXInvokeKind.PropertySet);
        }
        // DchY16ScaleValue closes the ScaleValue group at DispId 506.
        comControl.DchY16ScaleValue = value;
      }
    }
    
    /// <summary>
    ///  DispId(507)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(507)]
    public virtual float DchY9Amplitude {
      // The Amplitude group starts with DchY9Amplitude at DispId 507 and, in this file, runs
      // through DchY14Amplitude at 512, again as float pass-through.
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9Amplitude", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY9Amplitude;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY9Amplitude", ActiveXInvokeKind.PropertySet);
        }
        // As with ScaleValue, the assigned float is handed to comControl without validation.
        comControl.DchY9Amplitude = value;
      }
    }
    
    /// <summary>
    ///  DispId(508)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(508)]
    public virtual float DchY10Amplitude {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10Amplitude", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY10Amplitude;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY10Amplitude", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY10Amplitude = value;
      }
    }
    
    /// <summary>
    ///  DispId(509)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(509)]
    public virtual float DchY11Amplitude {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11Amplitude", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY11Amplitude;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY11Amplitude", ActiveXInvokeKind.PropertySet);
        }
        // DchY11Amplitude, DispId 509, uses the shared guard-then-forward pattern.
        comControl.DchY11Amplitude = value;
      }
    }
    
    /// <summary>
    ///  DispId(510)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(510)]
    public virtual float DchY12Amplitude {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12Amplitude", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY12Amplitude;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY12Amplitude", ActiveXInvokeKind.PropertySet);
        }
        comControl.DchY12Amplitude = value;
      }
    }
    
    /// <summary>
    ///  DispId(511)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(511)]
    public virtual float DchY13Amplitude {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13Amplitude", ActiveXInvokeKind.PropertyGet);
        }
        return comControl.DchY13Amplitude;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY13Amplitude", ActiveXInvokeKind.PropertySet);
        }
        // DchY13Amplitude, DispId 511, writes the float straight to comControl.
        comControl.DchY13Amplitude = value;
      }
    }
    
    /// <summary>
    ///  DispId(512)
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispIdAttribute(512)]
    public virtual float DchY14Amplitude {
      get {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14Amplitude", ActiveXInvokeKind.PropertyGet);
        }
        // DchY14Amplitude, DispId 512, has the highest DispId in this file and reads its value
        // directly from comControl.
        return comControl.DchY14Amplitude;
      }
      set {
        if ((comControl == null)) {
          throw new InvalidActiveXStateException("DchY14Amplitude", ActiveXInvokeKind.PropertySet);
        }
        // The write goes straight to comControl; if comControl rejects the value, the error
        // surfaces from that call and not from this wrapper.
        comControl.DchY14Amplitude = value;
      }
    }
  }
}
