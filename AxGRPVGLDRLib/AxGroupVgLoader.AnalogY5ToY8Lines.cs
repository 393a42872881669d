/*
 * Forwards a set of graph settings from a Windows Forms host to the ActiveX object held in
 * comControl, and every property follows one pattern. Each getter and setter first tests
 * comControl for null. If it is null, the accessor throws AxHost.InvalidActiveXStateException,
 * naming the property and whether a read or a write was tried; otherwise it reads or writes the
 * member of the same name on comControl. Nothing is stored in the wrapper, so every read asks the
 * control for its current value. Only the colour properties change the value on the way through,
 * converting between the control's unsigned OLE colour and System.Drawing.Color.
 */
namespace AxGRPVGLDRLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxGroupVgLoader : AxHost
    {
        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this property into generated
        /// initialisation code. Its value is therefore never restored from a designer file and must
        /// be set in code once comControl exists. DispId 0x18f is 399, the first of one consecutive
        /// run of dispatch identifiers that continues through every property below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x18f)]
        public virtual string DchY2WaveName
        {
            // Reads through to the control on every call; because nothing is cached, two reads can
            // differ if the control changes the value in between.
            get
            {
                // The guard must come before the member access: without it, a null comControl
                // would surface as a NullReferenceException that does not say which property
                // failed.
                if (this.comControl == null)
                {
                    // PropertyGet marks the failure as a read, so the exception can tell it apart
                    // from a failed write of the same property.
                    throw new AxHost.InvalidActiveXStateException("DchY2WaveName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY2WaveName;
            }
            // The incoming string goes to the control unchanged, including null or empty values,
            // because this wrapper does no validation of its own.
            set
            {
                if (this.comControl == null)
                {
                    // PropertySet marks the failed call as a write; the value is dropped and is
                    // not kept for a later moment when comControl has been assigned.
                    throw new AxHost.InvalidActiveXStateException("DchY2WaveName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY2WaveName = value;
            }
        }

        /// <summary>
        /// This identifier is written in decimal: 400 is 0x190, which directly follows 0x18f above,
        /// so the mixed notation does not break the sequence.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(400)]
        public virtual string DchY3WaveName
        {
            get
            {
                if (this.comControl == null)
                {
                    // The first argument is the property name as a string literal, so renaming the
                    // property means updating this literal too, or the exception will name the old
                    // member.
                    throw new AxHost.InvalidActiveXStateException("DchY3WaveName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY3WaveName;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY3WaveName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY3WaveName = value;
            }
        }

        /// <summary>
        /// The attribute order differs from the neighbouring properties but has no effect. DispId
        /// 0x191 (401) continues the run.
        /// </summary>
        [DispId(0x191), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY4WaveName
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY4WaveName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns whatever string the control reports; a null from the control reaches the
                // caller as null, since no substitute is supplied.
                return this.comControl.DchY4WaveName;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY4WaveName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY4WaveName = value;
            }
        }

        /// <summary>
        /// DchY2WaveName through DchY8WaveName differ only in their name and identifier (0x18f to
        /// 0x195, that is 399 to 405). A change to the guard or the forwarding in one of them
        /// should be repeated in all seven so they keep behaving the same.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x192)]
        public virtual string DchY5WaveName
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY5WaveName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY5WaveName;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY5WaveName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment is the only side effect; nothing in the wrapper records that a
                // write happened.
                this.comControl.DchY5WaveName = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x193)]
        public virtual string DchY6WaveName
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY6WaveName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY6WaveName;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY6WaveName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY6WaveName = value;
            }
        }

        /// <summary>
        /// DispId 0x194 is 404, the next step after DchY6WaveName's 0x193 (403).
        /// </summary>
        [DispId(0x194), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchY7WaveName
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY7WaveName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY7WaveName;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY7WaveName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // As with the other wave-name setters, an empty string is forwarded as written and
                // is not treated as a request to clear or reset.
                this.comControl.DchY7WaveName = value;
            }
        }

        /// <summary>
        /// DchY8WaveName (0x195, 405) closes the wave-name group. The properties after it change
        /// type but keep the same guard-then-forward shape.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x195)]
        public virtual string DchY8WaveName
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY8WaveName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY8WaveName;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY8WaveName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY8WaveName = value;
            }
        }

        /// <summary>
        /// A bool passed straight through in both directions. DispId 0x196 is 406.
        /// </summary>
        [DispId(0x196), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CursolAFollowingGraph
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolAFollowingGraph", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The control's value comes back unconverted; true and false take the same path
                // through the guard.
                return this.comControl.CursolAFollowingGraph;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolAFollowingGraph", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursolAFollowingGraph = value;
            }
        }

        /// <summary>
        /// DispId 0x197 is 407. The getter and the setter both forward an int.
        /// </summary>
        [DispId(0x197), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int GraphMaxIndex
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GraphMaxIndex", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.GraphMaxIndex;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GraphMaxIndex", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No range check is done here: negative or very large values reach the control
                // unchanged, so any limit must come from the control itself.
                this.comControl.GraphMaxIndex = value;
            }
        }

        /// <summary>
        /// DispId 0x198 is 408.
        /// </summary>
        [DispId(0x198), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ScrollY
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScrollY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reading gives the control's current value, not the last value written through
                // this wrapper. Code that sets ScrollY and reads it back sees whatever the control
                // kept.
                return this.comControl.ScrollY;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScrollY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int is forwarded unclamped, as with GraphMaxIndex.
                this.comControl.ScrollY = value;
            }
        }

        /// <summary>
        /// DispId 0x199 is 409. GridTime is an int, so a fractional value must be rounded by the
        /// caller before it is assigned.
        /// </summary>
        [DispId(0x199), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int GridTime
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GridTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.GridTime;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GridTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment reaches the control at once; nothing is batched or deferred until
                // a redraw.
                this.comControl.GridTime = value;
            }
        }

        /// <summary>
        /// DchY5Amplitude through DchY8Amplitude carry dispatch identifiers 0x19a to 0x19d, that is
        /// 410 to 413.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x19a)]
        public virtual float DchY5Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY5Amplitude", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A float is single precision, so 0.1 is held as about 0.100000001. Comparing a
                // value read back against the double literal 0.1 with == gives false, because the
                // float widens to 0.10000000149.
                return this.comControl.DchY5Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY5Amplitude", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A double argument must be cast to float before it is assigned, which can lose
                // precision; 1.23456789 becomes about 1.2345679.
                this.comControl.DchY5Amplitude = value;
            }
        }

        [DispId(0x19b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY6Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY6Amplitude", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY6Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY6Amplitude", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // NaN and the infinities are not filtered out; they pass to the control exactly as
                // written.
                this.comControl.DchY6Amplitude = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x19c)]
        public virtual float DchY7Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY7Amplitude", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY7Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY7Amplitude", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY7Amplitude = value;
            }
        }

        /// <summary>
        /// DchY8Amplitude (0x19d, 413) is the last of the amplitude group.
        /// </summary>
        [DispId(0x19d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY8Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY8Amplitude", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY8Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DchY8Amplitude", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Same single-precision forwarding as the other amplitude setters.
                this.comControl.DchY8Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x19e is 414. The int value travels unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x19e)]
        public virtual int SubXAxisPartValue
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SubXAxisPartValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.SubXAxisPartValue;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SubXAxisPartValue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No check ties this value to GraphMaxIndex or GridTime; each int setter forwards
                // on its own, in whatever order the caller uses.
                this.comControl.SubXAxisPartValue = value;
            }
        }

        /// <summary>
        /// The AchY5Bias to AchY8Bias group uses 0x19f to 0x1a2 (415 to 418). Unlike the float
        /// amplitudes, bias values are ints, so fractions must be rounded by the caller.
        /// </summary>
        [DispId(0x19f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY5Bias
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5Bias", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY5Bias;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5Bias", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int is forwarded without a range check, so a negative bias reaches the
                // control unchanged.
                this.comControl.AchY5Bias = value;
            }
        }

        [DispId(0x1a0), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY6Bias
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6Bias", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY6Bias;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6Bias", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY6Bias = value;
            }
        }

        [DispId(0x1a1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY7Bias
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7Bias", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY7Bias;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7Bias", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY7Bias = value;
            }
        }

        /// <summary>
        /// AchY8Bias (0x1a2, 418) ends the bias group.
        /// </summary>
        [DispId(0x1a2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY8Bias
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8Bias", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY8Bias;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8Bias", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY8Bias = value;
            }
        }

        /// <summary>
        /// The AchY5UnitText to AchY8UnitText group runs 0x1a3 (419), 420, 0x1a5 (421) and 0x1a6
        /// (422). The decimal 420 is 0x1a4, so the run has no gap.
        /// </summary>
        [DispId(0x1a3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AchY5UnitText
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5UnitText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY5UnitText;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5UnitText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Strings are forwarded as given; null and empty values are passed to the control
                // without being replaced.
                this.comControl.AchY5UnitText = value;
            }
        }

        /// <summary>
        /// The identifier is written in decimal here; 420 equals 0x1a4.
        /// </summary>
        [DispId(420), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AchY6UnitText
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6UnitText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY6UnitText;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6UnitText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY6UnitText = value;
            }
        }

        [DispId(0x1a5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AchY7UnitText
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7UnitText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY7UnitText;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7UnitText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY7UnitText = value;
            }
        }

        /// <summary>
        /// AchY8UnitText closes the unit-text group at 0x1a6 (422).
        /// </summary>
        [DispId(0x1a6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AchY8UnitText
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8UnitText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY8UnitText;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8UnitText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY8UnitText = value;
            }
        }

        /// <summary>
        /// The AchY5Line to AchY8Line group uses 0x1a7 to 0x1aa (423 to 426). Each is an int
        /// forwarded unchanged, and no check limits it to particular values.
        /// </summary>
        [DispId(0x1a7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY5Line
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5Line", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY5Line;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5Line", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int reaches the control unchecked, so any value outside what the control
                // accepts is left for the control to handle.
                this.comControl.AchY5Line = value;
            }
        }

        [DispId(0x1a8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY6Line
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6Line", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY6Line;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6Line", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY6Line = value;
            }
        }

        [DispId(0x1a9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY7Line
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7Line", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY7Line;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7Line", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY7Line = value;
            }
        }

        /// <summary>
        /// AchY8Line (0x1aa, 426) ends the group.
        /// </summary>
        [DispId(0x1aa), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY8Line
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8Line", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY8Line;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8Line", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY8Line = value;
            }
        }

        /// <summary>
        /// The AchY5LnBor to AchY8LnBor group runs 0x1ab (427), 0x1ac (428), 0x1ad (429) and the
        /// decimal 430, which is 0x1ae.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1ab)]
        public virtual int AchY5LnBor
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5LnBor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY5LnBor;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5LnBor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged, like the other int properties.
                this.comControl.AchY5LnBor = value;
            }
        }

        [DispId(0x1ac), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY6LnBor
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6LnBor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY6LnBor;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6LnBor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY6LnBor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1ad)]
        public virtual int AchY7LnBor
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7LnBor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY7LnBor;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7LnBor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY7LnBor = value;
            }
        }

        /// <summary>
        /// Decimal 430 is 0x1ae; it follows 0x1ad above and comes just before AchY5LnCl at 0x1af.
        /// </summary>
        [DispId(430), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AchY8LnBor
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8LnBor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY8LnBor;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8LnBor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY8LnBor = value;
            }
        }

        /// <summary>
        /// ComAliasName("System.UInt32") marks the COM-side type as an unsigned 32-bit colour,
        /// which is why these accessors convert, unlike every other property. DispId 0x1af is 431.
        /// </summary>
        [DispId(0x1af), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual Color AchY5LnCl
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5LnCl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor unpacks the OLE value with red in the low byte, so
                // 0x000000FF becomes red 255, green 0, blue 0 as an opaque Color.
                return AxHost.GetColorFromOleColor(this.comControl.AchY5LnCl);
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5LnCl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor packs red, green and blue into a uint and drops alpha.
                // Color.FromArgb(128, 255, 0, 0) is written as 0x000000FF and reads back opaque,
                // so compare colours with ToArgb() rather than ==. System colours are encoded as
                // references to the system palette rather than as their current RGB values.
                this.comControl.AchY5LnCl = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// DispId 0x1b0 is 432. The conversion is the same as for AchY5LnCl.
        /// </summary>
        [DispId(0x1b0), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual Color AchY6LnCl
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6LnCl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.comControl.AchY6LnCl);
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6LnCl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Without the conversion the assignment would not compile, because the control
                // member takes the unsigned OLE form, not a Color.
                this.comControl.AchY6LnCl = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// DispId 0x1b1 is 433. Only the identifier and the target member differ from the two
        /// colour properties above.
        /// </summary>
        [ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1b1)]
        public virtual Color AchY7LnCl
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7LnCl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.comControl.AchY7LnCl);
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7LnCl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY7LnCl = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// AchY8LnCl (0x1b2, 434) is the last colour property. Any change to the conversion should
        /// be applied to all four colour accessors so reads and writes stay symmetric.
        /// </summary>
        [ComAliasName("System.UInt32"), DispId(0x1b2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color AchY8LnCl
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8LnCl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.comControl.AchY8LnCl);
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8LnCl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Alpha is lost here just as for the other colour setters; a transparent Color is
                // written as its opaque RGB.
                this.comControl.AchY8LnCl = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// DispId 0x1b3 is 435. AchY5ScaleValue is a float, so the single-precision rounding
        /// described for the amplitudes also applies to values read back.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1b3)]
        public virtual float AchY5ScaleValue
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5ScaleValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY5ScaleValue;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5ScaleValue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // NaN, infinity and negative values are forwarded unchecked.
                this.comControl.AchY5ScaleValue = value;
            }
        }

        /// <summary>
        /// DispId 0x1b4 (436) is the highest identifier in the run that began at 0x18f.
        /// </summary>
        [DispId(0x1b4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float AchY6ScaleValue
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6ScaleValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's current float; a value written as a double may read back
                // slightly different after the narrowing to float.
                return this.comControl.AchY6ScaleValue;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6ScaleValue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The guard above is all that protects this call; once comControl is assigned, the
                // value goes straight to the control.
                this.comControl.AchY6ScaleValue = value;
            }
        }
    }
}
