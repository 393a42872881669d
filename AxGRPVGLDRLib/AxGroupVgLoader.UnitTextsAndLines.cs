/*
 * Exposes settings of a hosted ActiveX chart as ordinary .NET properties on an AxHost-derived
 * Windows Forms control, so form code reads and writes them like any other control property. Every
 * accessor follows the same path. It checks the comControl field and throws
 * AxHost.InvalidActiveXStateException when that field is null, naming the property and whether it
 * was a get or a set. Otherwise it forwards the call unchanged to the matching member of
 * comControl. No value is cached, converted or checked in the wrapper, so the control holds all
 * state and decides what each value means. Every read or write must therefore come only after
 * comControl has been assigned.
 */
namespace AxGRPVGLDRLib {
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///This class contains the ActiveX control information as well as a wrapped
    ///object of the ActiveX control.
    ///</summary>
    public partial class AxGroupVgLoader : System.Windows.Forms.AxHost {
        /// <summary>
        /// The Hidden serialization setting stops the Windows Forms designer from writing this
        /// property into generated form setup code, so any value must come from code that runs once
        /// comControl exists. DispId 80 is its dispatch number; in this part the numbers run from
        /// 80 to 118, one per property, with none repeated.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(80)]
        public virtual  int DchY6Bias {
            // The getter reads straight from comControl on every call and the wrapper stores
            // nothing, so there is no stale copy to keep in step with the control.
            get {
                if ((comControl == null)) {
                    // Throwing this specific exception, with the property name and PropertyGet,
                    // gives callers a descriptive error they can catch, in place of the
                    // NullReferenceException the forwarding line would raise on a null comControl.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY6Bias", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY6Bias;
            }
            // The setter repeats the null check on its own, because a set can arrive with no
            // earlier get; a null comControl makes it throw with PropertySet instead of
            // PropertyGet.
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY6Bias", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int is handed over as given, with no range check or clamping, so a value of
                // -5 or 100000 reaches the control and only the control decides whether to accept
                // it.
                this.comControl.DchY6Bias = value;
            }
        }
        
        /// <summary>
        /// DchY7Bias, DispId 81, uses the same guard-then-forward pattern as DchY6Bias. Only the
        /// name in the exception message and the member reached on comControl change, and both must
        /// stay matched if the property is renamed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(81)]
        public virtual  int DchY7Bias {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY7Bias", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY7Bias;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY7Bias", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY7Bias = value;
            }
        }
        
        /// <summary>
        /// DchY8Bias, DispId 82, ends the run of bias properties in this part. It is virtual, so a
        /// derived class may override it; such an override bypasses this null check unless it calls
        /// the base accessor or repeats the check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(82)]
        public virtual  int DchY8Bias {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY8Bias", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY8Bias;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY8Bias", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY8Bias = value;
            }
        }
        
        /// <summary>
        /// ScreenTime, DispId 83, reads and writes a plain int through the same guard. The wrapper
        /// attaches no unit to the number, so whatever the number stands for is set by the control,
        /// not by this code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(83)]
        public virtual  int ScreenTime {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.ScreenTime;
            }
            // A write made while comControl is still null throws here and is not remembered for
            // later, because the wrapper keeps no copy to apply once the control appears.
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.ScreenTime = value;
            }
        }
        
        /// <summary>
        /// AxisXOffset, DispId 84, is a signed int passed through unchanged in both directions, so
        /// a negative offset such as -20 is neither rejected nor altered by the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(84)]
        public virtual  int AxisXOffset {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxisXOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AxisXOffset;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxisXOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AxisXOffset = value;
            }
        }
        
        /// <summary>
        /// GrpDim lists DispId before the serialization attribute, unlike the properties above.
        /// This has no effect, because attributes behave the same in any order; its dispatch number
        /// is 85.
        /// </summary>
        [DispId(85)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int GrpDim {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GrpDim", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.GrpDim;
            }
            // Like every setter in this part, this one writes through at once with no batching.
            // Setting several properties in a row therefore makes one separate call on comControl
            // for each.
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GrpDim", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.GrpDim = value;
            }
        }
        
        /// <summary>
        /// String properties follow the same pattern, starting here with dispatch number 86. The
        /// reference is passed as is, so a null or empty string reaches the control with no
        /// substitution, and what the control then displays is up to the control.
        /// </summary>
        [DispId(86)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  string AchY1UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY1UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY1UnitText;
            }
            // Text length is not limited in the wrapper; a long label is sent whole, and any
            // trimming or wrapping is left to the control.
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY1UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY1UnitText = value;
            }
        }
        
        /// <summary>
        /// Each unit-text property maps one-to-one onto the comControl member of the same name.
        /// Writing AchY2UnitText, DispId 87, touches only that member; the wrapper never writes the
        /// other channels' texts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(87)]
        public virtual  string AchY2UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY2UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY2UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY2UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY2UnitText = value;
            }
        }
        
        /// <summary>
        /// AchY3UnitText, DispId 88, follows the same pattern as AchY2UnitText. The string passed
        /// to the exception must equal the property name so that an error points at the member the
        /// caller actually used.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(88)]
        public virtual  string AchY3UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY3UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY3UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY3UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY3UnitText = value;
            }
        }
        
        /// <summary>
        /// AchY4UnitText, DispId 89, is the last Ach unit text in this part. The Dch unit texts
        /// that follow take dispatch numbers 90 to 97, one for each of DchY1 to DchY8 in order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(89)]
        public virtual  string AchY4UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY4UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY4UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY4UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY4UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY1UnitText, DispId 90, is hidden from designer serialization like the rest. A label
        /// entered in the property grid at design time is therefore not written into form setup
        /// code; assign it in code once comControl is set.
        /// </summary>
        [DispId(90)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  string DchY1UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY1UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY1UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY1UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY1UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY2UnitText, DispId 91, forwards to comControl.DchY2UnitText under the same null
        /// guard. Both accessors throw independently when comControl is null.
        /// </summary>
        [DispId(91)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  string DchY2UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY2UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY2UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY2UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY2UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY3UnitText, DispId 92, uses the same pattern. Reading it right after a write returns
        /// whatever comControl.DchY3UnitText reports, because the wrapper holds no copy of its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(92)]
        public virtual  string DchY3UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY3UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY3UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY3UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY3UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY4UnitText, DispId 93, is a string forwarded in both directions. The property is
        /// virtual, so an override may change how it reaches the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(93)]
        public virtual  string DchY4UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY4UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY4UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY4UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY4UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY5UnitText, DispId 94, starts the upper four Dch unit texts. The Ach channels in this
        /// part have unit texts for Y1 to Y4 only, while the Dch channels run from Y1 to Y8.
        /// </summary>
        [DispId(94)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  string DchY5UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY5UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY5UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY5UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY5UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY6UnitText, DispId 95, uses the same guard-then-forward pattern. It pairs by number
        /// with DchY6Bias, DispId 80, which is earlier in this part.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(95)]
        public virtual  string DchY6UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY6UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY6UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY6UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY6UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY7UnitText, DispId 96, forwards the string unchanged. A null comControl yields
        /// InvalidActiveXStateException naming DchY7UnitText with the matching get or set kind.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(96)]
        public virtual  string DchY7UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY7UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY7UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY7UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY7UnitText = value;
            }
        }
        
        /// <summary>
        /// DchY8UnitText, DispId 97, is the last unit text in this part. Its getter and setter each
        /// repeat the null check before touching comControl.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(97)]
        public virtual  string DchY8UnitText {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY8UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY8UnitText;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY8UnitText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY8UnitText = value;
            }
        }
        
        /// <summary>
        /// Y5Text to Y8Text, dispatch numbers 98 to 101, carry strings whose names have no Ach or
        /// Dch prefix. The wrapper forwards them exactly like the unit texts, one comControl member
        /// each.
        /// </summary>
        [DispId(98)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  string Y5Text {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y5Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y5Text;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y5Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y5Text = value;
            }
        }
        
        /// <summary>
        /// Y6Text, DispId 99, is passed through with no trimming or null substitution in either
        /// direction.
        /// </summary>
        [DispId(99)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  string Y6Text {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y6Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y6Text;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y6Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y6Text = value;
            }
        }
        
        /// <summary>
        /// Y7Text, DispId 100, follows the same pattern. Its message string must stay identical to
        /// the property name so the error names the right member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(100)]
        public virtual  string Y7Text {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y7Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y7Text;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y7Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y7Text = value;
            }
        }
        
        /// <summary>
        /// Y8Text, DispId 101, ends the string properties in this part. From here on the wrapped
        /// values are bools and ints.
        /// </summary>
        [DispId(101)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  string Y8Text {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y8Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y8Text;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Y8Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y8Text = value;
            }
        }
        
        /// <summary>
        /// DpackTextEnabel, DispId 102, has the same spelling on the wrapper and on comControl, and
        /// both forwarding lines depend on it. Renaming only the public side would still compile,
        /// but the message text would then no longer match unless it changes too.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(102)]
        public virtual  bool DpackTextEnabel {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DpackTextEnabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DpackTextEnabel;
            }
            // A bool passes through without conversion; true and false are its only values, so
            // there is no range to check in the wrapper.
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DpackTextEnabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DpackTextEnabel = value;
            }
        }
        
        /// <summary>
        /// DpackMinTEnabel, DispId 103, is a second bool toggle handled exactly like
        /// DpackTextEnabel and forwarded to the comControl member of the same name.
        /// </summary>
        [DispId(103)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  bool DpackMinTEnabel {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DpackMinTEnabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DpackMinTEnabel;
            }
            // As with every setter here, the new value takes effect on comControl at once. The
            // wrapper raises no change event of its own.
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DpackMinTEnabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DpackMinTEnabel = value;
            }
        }
        
        /// <summary>
        /// AchY1Line, DispId 104, starts the line-style ints. The value is not mapped onto any enum
        /// in the wrapper, so callers pass and receive the raw integer the control uses.
        /// </summary>
        [DispId(104)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int AchY1Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY1Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY1Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY1Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY1Line = value;
            }
        }
        
        /// <summary>
        /// AchY2Line, DispId 105, forwards the raw int for the second Ach channel under the same
        /// null guard.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(105)]
        public virtual  int AchY2Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY2Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY2Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY2Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY2Line = value;
            }
        }
        
        /// <summary>
        /// AchY3Line, DispId 106, uses the same pattern. An out-of-range style number is not caught
        /// by the wrapper and goes straight to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(106)]
        public virtual  int AchY3Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY3Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY3Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY3Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY3Line = value;
            }
        }
        
        /// <summary>
        /// AchY4Line, DispId 107, is the last Ach line style. The Dch line styles that follow take
        /// dispatch numbers 108 to 111.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(107)]
        public virtual  int AchY4Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY4Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY4Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY4Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY4Line = value;
            }
        }
        
        /// <summary>
        /// DchY1Line, DispId 108, forwards to comControl.DchY1Line. Unlike the Dch unit texts, the
        /// Dch line styles in this part cover Y1 to Y4 only.
        /// </summary>
        [DispId(108)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int DchY1Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY1Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY1Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY1Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY1Line = value;
            }
        }
        
        /// <summary>
        /// DchY2Line, DispId 109, follows the same guard-then-forward pattern; get and set each
        /// throw on their own when comControl is null.
        /// </summary>
        [DispId(109)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int DchY2Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY2Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY2Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY2Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY2Line = value;
            }
        }
        
        /// <summary>
        /// DchY3Line, DispId 110, passes the int through unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(110)]
        public virtual  int DchY3Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY3Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY3Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY3Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY3Line = value;
            }
        }
        
        /// <summary>
        /// DchY4Line, DispId 111, ends the line-style group. The border properties after it reach
        /// comControl members whose names differ from their own.
        /// </summary>
        [DispId(111)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int DchY4Line {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY4Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY4Line;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY4Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY4Line = value;
            }
        }
        
        /// <summary>
        /// AchY2LineBorder, DispId 112, forwards to comControl.AchY2LnBor, while its exception
        /// still names AchY2LineBorder, so the error text matches what callers wrote. A rename must
        /// change the public name and the message together and leave the LnBor member name as it
        /// is.
        /// </summary>
        [DispId(112)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int AchY2LineBorder {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY2LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The getter reads AchY2LnBor, the member name the control uses for this setting.
                return this.comControl.AchY2LnBor;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY2LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter writes to the same AchY2LnBor member the getter reads, which keeps a
                // write followed by a read consistent.
                this.comControl.AchY2LnBor = value;
            }
        }
        
        /// <summary>
        /// AchY3LineBorder, DispId 113, maps to comControl.AchY3LnBor the same way; an error
        /// message would still name the longer public name.
        /// </summary>
        [DispId(113)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int AchY3LineBorder {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY3LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY3LnBor;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY3LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY3LnBor = value;
            }
        }
        
        /// <summary>
        /// AchY4LineBorder, DispId 114, is the last Ach border. It forwards to AchY4LnBor with no
        /// range check.
        /// </summary>
        [DispId(114)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int AchY4LineBorder {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY4LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY4LnBor;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AchY4LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY4LnBor = value;
            }
        }
        
        /// <summary>
        /// DchY1LineBorder, DispId 115, starts the Dch borders and forwards to
        /// comControl.DchY1LnBor under the same null guard.
        /// </summary>
        [DispId(115)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int DchY1LineBorder {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY1LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY1LnBor;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY1LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY1LnBor = value;
            }
        }
        
        /// <summary>
        /// DchY2LineBorder, DispId 116, maps to DchY2LnBor; both accessors use the public name in
        /// their exceptions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(116)]
        public virtual  int DchY2LineBorder {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY2LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY2LnBor;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY2LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY2LnBor = value;
            }
        }
        
        /// <summary>
        /// DchY3LineBorder, DispId 117, follows the same pattern, forwarding to DchY3LnBor and
        /// passing the int through unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(117)]
        public virtual  int DchY3LineBorder {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY3LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY3LnBor;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY3LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY3LnBor = value;
            }
        }
        
        /// <summary>
        /// DchY4LineBorder, DispId 118, carries the highest dispatch number in this part and maps
        /// to comControl.DchY4LnBor.
        /// </summary>
        [DispId(118)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  int DchY4LineBorder {
            get {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY4LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A read while comControl is null throws before this line runs, so DchY4LnBor is
                // only reached on an assigned control.
                return this.comControl.DchY4LnBor;
            }
            set {
                if ((comControl == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DchY4LineBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is written to DchY4LnBor as given, so any validation of the border
                // number is left to the control.
                this.comControl.DchY4LnBor = value;
            }
        }
    }
}
