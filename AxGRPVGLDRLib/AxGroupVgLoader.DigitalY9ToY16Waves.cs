/*
 * Exposes a hosted ActiveX control's per-line display settings and trace memory values to a
 * Windows Forms host as typed .NET properties. Each property is a pass-through. Its getter reads
 * the same-named member of comControl, and its setter writes to it, so the accessors store nothing
 * themselves and every read returns the control's current value. Before forwarding, each accessor
 * checks comControl for null and throws InvalidActiveXStateException naming the property and
 * whether a get or a set was attempted. Callers must therefore use these properties only once the
 * control is live. No accessor depends on another, so they can be called in any order.
 */
namespace AxGRPVGLDRLib {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    public partial class AxGroupVgLoader : AxHost {
        
        /// <summary>
        /// Float amplitude for DchY15. The value goes to comControl exactly as given, with no range
        /// or NaN check here, so any limits are left to the control. Hidden serialization keeps the
        /// designer from writing it into form setup code, so it has to be assigned at run time.
        /// </summary>
        [DispId(513)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY15Amplitude {
            // The null check runs before the dereference on the return line. Reading before the
            // control exists therefore raises the named exception rather than a
            // NullReferenceException.
            get {
                if ((this.comControl == null)) {
                    // The first argument is the property name as a string literal. If the property
                    // is renamed, this literal must change with it, or the exception will still
                    // report the old name.
                    throw new InvalidActiveXStateException("DchY15Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                // Reads straight through to the control on every call. Two reads in a row can
                // differ if the control changed the value in between.
                return this.comControl.DchY15Amplitude;
            }
            // Mirrors the getter but reports ActiveXInvokeKind.PropertySet, so the exception tells
            // a caller whether a read or a write failed.
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15Amplitude", ActiveXInvokeKind.PropertySet);
                }
                // Example: assigning 2.5f forwards 2.5f. A later get returns whatever comControl
                // then reports, which this code does not force to be 2.5f.
                this.comControl.DchY15Amplitude = value;
            }
        }
        
        /// <summary>
        /// Same shape as DchY15Amplitude. DispId gives the dispatch identifier the property is
        /// exposed under over COM. The values in this class rise by one from 513 to 551 in
        /// declaration order, and each must stay paired with its own property.
        /// </summary>
        [DispId(514)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY16Amplitude {
            get {
                if ((this.comControl == null)) {
                    // Both accessors in every property repeat this same test, so the failure
                    // appears on whichever access comes first, read or write.
                    throw new InvalidActiveXStateException("DchY16Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY16Amplitude;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16Amplitude", ActiveXInvokeKind.PropertySet);
                }
                // Negative amplitudes and zero are forwarded unchanged; the wrapper does not
                // reject them.
                this.comControl.DchY16Amplitude = value;
            }
        }
        
        /// <summary>
        /// First of eight bool flags, DchY9Show through DchY16Show, at DispIds 515 to 522. Each
        /// flag is independent, so setting one has no effect in this code on any other.
        /// </summary>
        [DispId(515)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY9Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9Show", ActiveXInvokeKind.PropertyGet);
                }
                // There is no cached default to fall back on, so before the control exists a read
                // yields only the exception, never a value.
                return this.comControl.DchY9Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9Show", ActiveXInvokeKind.PropertySet);
                }
                // False is forwarded just like true. An assignment is not skipped when the value
                // is unchanged, so every write reaches the control.
                this.comControl.DchY9Show = value;
            }
        }
        
        /// <summary>
        /// Identical in form to DchY9Show. Only the name, the DispId and the literal in both
        /// exception calls differ, and all three must change together when editing.
        /// </summary>
        [DispId(516)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY10Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10Show", ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's answer directly, with no conversion on this side.
                return this.comControl.DchY10Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10Show", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY10Show = value;
            }
        }
        
        /// <summary>
        /// Show flag for DchY11, DispId 517. It follows the same check-then-forward steps as the
        /// other Show properties.
        /// </summary>
        [DispId(517)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY11Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11Show", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY11Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11Show", ActiveXInvokeKind.PropertySet);
                }
                // A write here reaches only DchY11Show on the control; no neighbouring flag is
                // touched by this code.
                this.comControl.DchY11Show = value;
            }
        }
        
        /// <summary>
        /// Show flag for DchY12, DispId 518. Being virtual, a subclass can override it, but an
        /// override that skips the null check would lose the named exception.
        /// </summary>
        [DispId(518)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY12Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12Show", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY12Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12Show", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY12Show = value;
            }
        }
        
        /// <summary>
        /// Show flag for DchY13, DispId 519. The getter and setter each repeat the check because
        /// either may be the first access.
        /// </summary>
        [DispId(519)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY13Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13Show", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY13Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13Show", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY13Show = value;
            }
        }
        
        /// <summary>
        /// Show flag for DchY14, DispId 520. Like its neighbours, the designer does not persist it,
        /// so form code must set it after creation.
        /// </summary>
        [DispId(520)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY14Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14Show", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY14Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14Show", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY14Show = value;
            }
        }
        
        /// <summary>
        /// Show flag for DchY15, DispId 521. It sits beside DchY15Amplitude, but the two are
        /// separate properties, and this code does not link them.
        /// </summary>
        [DispId(521)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY15Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15Show", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY15Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15Show", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY15Show = value;
            }
        }
        
        /// <summary>
        /// Last Show flag, DchY16, DispId 522. The Show group ends here and the WaveType group
        /// begins at 523.
        /// </summary>
        [DispId(522)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY16Show {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16Show", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY16Show;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16Show", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY16Show = value;
            }
        }
        
        /// <summary>
        /// First of the int WaveType properties, DchY9 to DchY16, at DispIds 523 to 530. The int is
        /// passed raw, with no mapping to named values and no range check, so which values are
        /// accepted is decided by the control.
        /// </summary>
        [DispId(523)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY9WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9WaveType", ActiveXInvokeKind.PropertyGet);
                }
                // Returns the int the control reports, without translating it.
                return this.comControl.DchY9WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9WaveType", ActiveXInvokeKind.PropertySet);
                }
                // A negative or very large int reaches the control unchanged. No validation
                // happens on this side, so any rejection will come from the control, not from this
                // wrapper.
                this.comControl.DchY9WaveType = value;
            }
        }
        
        /// <summary>
        /// WaveType for DchY10, DispId 524. It has the same raw-int pass-through as DchY9WaveType.
        /// </summary>
        [DispId(524)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY10WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10WaveType", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY10WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10WaveType", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY10WaveType = value;
            }
        }
        
        /// <summary>
        /// WaveType for DchY11, DispId 525. The exception literals in both accessors must match the
        /// property name.
        /// </summary>
        [DispId(525)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY11WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11WaveType", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY11WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11WaveType", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY11WaveType = value;
            }
        }
        
        /// <summary>
        /// WaveType for DchY12, DispId 526. Its get and set are separate calls to the control;
        /// there is no combined read-modify-write.
        /// </summary>
        [DispId(526)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY12WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12WaveType", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY12WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12WaveType", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY12WaveType = value;
            }
        }
        
        /// <summary>
        /// WaveType for DchY13, DispId 527. Each property stands alone, so this one can be set
        /// before or after its Show flag with no difference in this code.
        /// </summary>
        [DispId(527)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY13WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13WaveType", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY13WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13WaveType", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY13WaveType = value;
            }
        }
        
        /// <summary>
        /// WaveType for DchY14, DispId 528. It follows the same pattern.
        /// </summary>
        [DispId(528)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY14WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14WaveType", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY14WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14WaveType", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY14WaveType = value;
            }
        }
        
        /// <summary>
        /// WaveType for DchY15, DispId 529. The value is forwarded as given; nothing here holds it
        /// back when it equals the current value.
        /// </summary>
        [DispId(529)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY15WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15WaveType", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY15WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15WaveType", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY15WaveType = value;
            }
        }
        
        /// <summary>
        /// Last WaveType, DchY16, DispId 530.
        /// </summary>
        [DispId(530)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchY16WaveType {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16WaveType", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY16WaveType;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16WaveType", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY16WaveType = value;
            }
        }
        
        /// <summary>
        /// First of the string LnName properties, DchY9 to DchY16, at DispIds 531 to 538. The
        /// getter hands back whatever string the control returns.
        /// </summary>
        [DispId(531)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY9LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY9LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9LnName", ActiveXInvokeKind.PropertySet);
                }
                // The value is not tested for null or empty here, so both are forwarded as they
                // are, and the control decides how to treat them.
                this.comControl.DchY9LnName = value;
            }
        }
        
        /// <summary>
        /// LnName for DchY10, DispId 532. It has the same unchecked string pass-through as
        /// DchY9LnName.
        /// </summary>
        [DispId(532)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY10LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY10LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10LnName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY10LnName = value;
            }
        }
        
        /// <summary>
        /// LnName for DchY11, DispId 533. No trimming or length limit is applied on this side.
        /// </summary>
        [DispId(533)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY11LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY11LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11LnName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY11LnName = value;
            }
        }
        
        /// <summary>
        /// LnName for DchY12, DispId 534. Reading it may return a different string than was last
        /// written if the control alters it; this code returns the control's version.
        /// </summary>
        [DispId(534)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY12LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY12LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12LnName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY12LnName = value;
            }
        }
        
        /// <summary>
        /// LnName for DchY13, DispId 535.
        /// </summary>
        [DispId(535)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY13LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY13LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13LnName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY13LnName = value;
            }
        }
        
        /// <summary>
        /// LnName for DchY14, DispId 536. The designer does not persist it, so any text must be
        /// assigned in code once the control exists.
        /// </summary>
        [DispId(536)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY14LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY14LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14LnName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY14LnName = value;
            }
        }
        
        /// <summary>
        /// LnName for DchY15, DispId 537.
        /// </summary>
        [DispId(537)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY15LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY15LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15LnName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY15LnName = value;
            }
        }
        
        /// <summary>
        /// Last LnName, DchY16, DispId 538.
        /// </summary>
        [DispId(538)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY16LnName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16LnName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY16LnName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16LnName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY16LnName = value;
            }
        }
        
        /// <summary>
        /// First of the string WaveName properties, at DispIds 539 to 546. They share the DchY
        /// suffixes of the LnName properties but are separate values, so setting one does not set
        /// the other in this code.
        /// </summary>
        [DispId(539)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY9WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY9WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY9WaveName", ActiveXInvokeKind.PropertySet);
                }
                // As with LnName, null and empty strings are forwarded unchecked.
                this.comControl.DchY9WaveName = value;
            }
        }
        
        /// <summary>
        /// WaveName for DchY10, DispId 540.
        /// </summary>
        [DispId(540)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY10WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY10WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY10WaveName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY10WaveName = value;
            }
        }
        
        /// <summary>
        /// WaveName for DchY11, DispId 541. It has the same check-then-forward form.
        /// </summary>
        [DispId(541)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY11WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY11WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY11WaveName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY11WaveName = value;
            }
        }
        
        /// <summary>
        /// WaveName for DchY12, DispId 542. Renaming requires updating both exception literals and
        /// the forwarded member name together.
        /// </summary>
        [DispId(542)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY12WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY12WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY12WaveName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY12WaveName = value;
            }
        }
        
        /// <summary>
        /// WaveName for DchY13, DispId 543.
        /// </summary>
        [DispId(543)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY13WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY13WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY13WaveName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY13WaveName = value;
            }
        }
        
        /// <summary>
        /// WaveName for DchY14, DispId 544.
        /// </summary>
        [DispId(544)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY14WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY14WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY14WaveName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY14WaveName = value;
            }
        }
        
        /// <summary>
        /// WaveName for DchY15, DispId 545.
        /// </summary>
        [DispId(545)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY15WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY15WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY15WaveName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY15WaveName = value;
            }
        }
        
        /// <summary>
        /// Last WaveName, DchY16, DispId 546. The per-line DchY groups end here.
        /// </summary>
        [DispId(546)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY16WaveName {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16WaveName", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY16WaveName;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("DchY16WaveName", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY16WaveName = value;
            }
        }
        
        /// <summary>
        /// First of the int TraceMem properties, TraceMemCh5 to TraceMemCh8 at DispIds 547 to 550,
        /// with TraceMemGrg9 after them. They use the same check-then-forward code, with raw ints
        /// and no range check.
        /// </summary>
        [DispId(547)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemCh5 {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh5", ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's int for this slot directly.
                return this.comControl.TraceMemCh5;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh5", ActiveXInvokeKind.PropertySet);
                }
                // Any int, including zero and negatives, is forwarded unchanged; limits, if any,
                // come from the control.
                this.comControl.TraceMemCh5 = value;
            }
        }
        
        /// <summary>
        /// TraceMemCh6, DispId 548. It is independent of the other slots in this code.
        /// </summary>
        [DispId(548)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemCh6 {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh6", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemCh6;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh6", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemCh6 = value;
            }
        }
        
        /// <summary>
        /// TraceMemCh7, DispId 549.
        /// </summary>
        [DispId(549)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemCh7 {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh7", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemCh7;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh7", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemCh7 = value;
            }
        }
        
        /// <summary>
        /// TraceMemCh8, DispId 550. It is the last of the Ch-named slots.
        /// </summary>
        [DispId(550)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemCh8 {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh8", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemCh8;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemCh8", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemCh8 = value;
            }
        }
        
        /// <summary>
        /// Breaks the Ch naming of the four slots before it but uses the same check-then-forward
        /// code. Its DispId, 551, is the highest in this class.
        /// </summary>
        [DispId(551)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg9 {
            get {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemGrg9", ActiveXInvokeKind.PropertyGet);
                }
                // Like every getter here, it throws rather than returning a default when
                // comControl is null.
                return this.comControl.TraceMemGrg9;
            }
            set {
                if ((this.comControl == null)) {
                    throw new InvalidActiveXStateException("TraceMemGrg9", ActiveXInvokeKind.PropertySet);
                }
                // The write goes straight to the control. Nothing in this class records that it
                // happened.
                this.comControl.TraceMemGrg9 = value;
            }
        }
    }
}
