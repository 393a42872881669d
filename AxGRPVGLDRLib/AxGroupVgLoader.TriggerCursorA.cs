/*
 * Exposes a block of the wrapped ActiveX control's properties as .NET properties on this
 * AxHost-derived wrapper, each forwarding its get and set to the member of the same name on
 * comControl. Every accessor first checks comControl and throws
 * AxHost.InvalidActiveXStateException, naming the property and whether a get or a set failed, so
 * no call goes toward COM while that field is null. The two Color properties convert between
 * System.Drawing.Color and the OLE_COLOR integer with AxHost helpers, and every other property
 * passes its int or bool value through unchanged. The dispatch IDs rise by one from 0xe9 to 0x10f,
 * and every property is hidden from the Windows Forms designer's code serialization.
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
        /// TrgPntLn is typed as Color on the .NET side, while ComAliasName records that the COM
        /// member itself is a System.UInt32 holding an OLE_COLOR. DispId 0xe9 (233) is the dispatch
        /// ID this property maps to, and each property below takes the next ID in turn. Hidden
        /// serialization means the designer writes no InitializeComponent code for this value, so a
        /// color chosen at design time is not emitted as a property assignment.
        /// </summary>
        [DispId(0xe9), ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color TrgPntLn
        {
            // Reads the raw integer from the COM object and converts it before returning, so
            // callers never see the OLE_COLOR form.
            get
            {
                // While comControl is null there is no COM object to read from, so the guard
                // throws a descriptive exception instead of letting a NullReferenceException
                // escape from the member access below.
                if (this.comControl == null)
                {
                    // The exception is built from the property name and PropertyGet, so its
                    // message says which property and which kind of access failed; the setter
                    // passes PropertySet instead.
                    throw new AxHost.InvalidActiveXStateException("TrgPntLn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor unpacks the integer in OLE byte order, red in the low byte,
                // so 0x000000FF comes back as a Color with R 255, G 0 and B 0.
                return AxHost.GetColorFromOleColor(this.comControl.TrgPntLn);
            }
            // The property is virtual, so a derived wrapper can override it; the null guard below
            // then runs only if the override calls this base implementation.
            set
            {
                // The setter needs the same guard as the getter, because the assignment below
                // would otherwise fail on a null comControl with a less useful error.
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TrgPntLn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor packs the Color back into OLE order, so R 255, G 0, B 0 is
                // sent as 0x000000FF. The alpha channel is not part of that integer, so a
                // semi-transparent color reaches the control as fully opaque RGB.
                this.comControl.TrgPntLn = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// TrgPntSize is a plain int pass-through at DispId 0xea (234). No range check happens on
        /// this side, so any limit on acceptable values is left to the COM object.
        /// </summary>
        [DispId(0xea), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TrgPntSize
        {
            get
            {
                if (this.comControl == null)
                {
                    // Same guard pattern as every accessor in this file: a null comControl becomes
                    // an InvalidActiveXStateException tagged with this name and PropertyGet.
                    throw new AxHost.InvalidActiveXStateException("TrgPntSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the COM value as is; nothing is cached in the wrapper, so each read goes
                // to the control again.
                return this.comControl.TrgPntSize;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TrgPntSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int is forwarded unchanged, so a negative or very large value reaches the
                // control exactly as given.
                this.comControl.TrgPntSize = value;
            }
        }

        /// <summary>
        /// TrgANCh is another int forwarded unchanged at DispId 0xeb (235); the wrapper does not
        /// check the value against anything before handing it on.
        /// </summary>
        [DispId(0xeb), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TrgANCh
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TrgANCh", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read asks the COM object again, so a value the control changes internally
                // shows up on the next get without any notification from this wrapper.
                return this.comControl.TrgANCh;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TrgANCh", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A failure raised by the COM object during this assignment is not caught here and
                // propagates to the caller as an interop exception.
                this.comControl.TrgANCh = value;
            }
        }

        /// <summary>
        /// AchY1TrgEnable through AchY8TrgEnable are eight bool properties with DispIds 0xec to
        /// 0xf3, one per numbered Y. Each forwards to its own COM member, and nothing in this
        /// wrapper couples them, so setting one leaves the others untouched from this side.
        /// </summary>
        [DispId(0xec), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY1TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY1TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The bool comes straight from the COM member; the wrapper applies no default of
                // its own when the control has not set it.
                return this.comControl.AchY1TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY1TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning the same value twice is still forwarded twice, since the setter does
                // not compare against the current value first.
                this.comControl.AchY1TrgEnable = value;
            }
        }

        /// <summary>
        /// Second flag of the eight, DispId 0xed; its accessors follow the same guard-then-forward
        /// shape as AchY1TrgEnable.
        /// </summary>
        [DispId(0xed), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY2TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY2TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY2TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY2TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY2TrgEnable = value;
            }
        }

        /// <summary>
        /// Third flag of the run, DispId 0xee.
        /// </summary>
        [DispId(0xee), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY3TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY3TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY3TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY3TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY3TrgEnable = value;
            }
        }

        /// <summary>
        /// Fourth flag, DispId 0xef (239); the next property's ID is written in decimal.
        /// </summary>
        [DispId(0xef), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY4TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY4TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY4TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY4TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY4TrgEnable = value;
            }
        }

        /// <summary>
        /// DispId 240 is 0xf0, the value between 0xef and 0xf1, so the dispatch IDs stay
        /// consecutive even though this one is spelled in decimal.
        /// </summary>
        [DispId(240), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY5TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY5TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY5TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY5TrgEnable = value;
            }
        }

        /// <summary>
        /// Sixth flag, DispId 0xf1 (241).
        /// </summary>
        [DispId(0xf1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY6TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY6TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY6TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY6TrgEnable = value;
            }
        }

        /// <summary>
        /// Seventh flag, DispId 0xf2.
        /// </summary>
        [DispId(0xf2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY7TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY7TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY7TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY7TrgEnable = value;
            }
        }

        /// <summary>
        /// Last of the eight flags, DispId 0xf3 (243).
        /// </summary>
        [DispId(0xf3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AchY8TrgEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY8TrgEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AchY8TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY8TrgEnable = value;
            }
        }

        /// <summary>
        /// GrpShowMod is an int at DispId 0xf4. The attribute order is reversed here compared with
        /// most properties, which changes nothing, since attribute order has no effect on its
        /// meaning.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xf4)]
        public virtual int GrpShowMod
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GrpShowMod", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int is returned exactly as the COM object reports it; the wrapper does not
                // map it to an enum or check it against a set of known values.
                return this.comControl.GrpShowMod;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GrpShowMod", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any integer can be assigned; values the control does not accept are for the COM
                // object to reject or ignore.
                this.comControl.GrpShowMod = value;
            }
        }

        /// <summary>
        /// GrpXMaxMod is a bool at DispId 0xf5, separate from the int GrpShowMod above even though
        /// the two names share a prefix.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xf5)]
        public virtual bool GrpXMaxMod
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GrpXMaxMod", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.GrpXMaxMod;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GrpXMaxMod", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.GrpXMaxMod = value;
            }
        }

        /// <summary>
        /// Repaint is a readable and writable bool at DispId 0xf6, not a method. The wrapper only
        /// forwards the flag, and what the control does when it changes is up to the COM object.
        /// </summary>
        [DispId(0xf6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Repaint
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Repaint", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Repaint;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Repaint", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writing true here does not call Invalidate or Refresh on the .NET side; only the
                // COM member receives the value.
                this.comControl.Repaint = value;
            }
        }

        /// <summary>
        /// CursolEnable is a bool at DispId 0xf7, spelled as it stands in the COM interface, since
        /// the wrapper member name matches the COM member it forwards to.
        /// </summary>
        [DispId(0xf7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CursolEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.CursolEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursolEnable = value;
            }
        }

        /// <summary>
        /// CursolClr is the second color property, at DispId 0xf8. Like TrgPntLn it is a UInt32 on
        /// the COM side and is converted in both directions with the same AxHost helpers.
        /// </summary>
        [DispId(0xf8), ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color CursolClr
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolClr", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same conversion as TrgPntLn: the OLE integer 0x0000FF00 becomes a Color with R
                // 0, G 255 and B 0.
                return AxHost.GetColorFromOleColor(this.comControl.CursolClr);
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolClr", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Alpha is dropped here too, so reading the property back after setting a
                // translucent color returns an opaque one.
                this.comControl.CursolClr = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// CursolXdat is an int at DispId 0xf9, forwarded unchanged with no range check.
        /// </summary>
        [DispId(0xf9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CursolXdat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolXdat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.CursolXdat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CursolXdat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursolXdat = value;
            }
        }

        /// <summary>
        /// Y1CsXDat through Y8CsXDat are eight int properties with DispIds 0xfa (250) to 0x101
        /// (257). Each maps to its own COM member, and the wrapper keeps no relation between them
        /// or with CursolXdat.
        /// </summary>
        [DispId(0xfa), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y1CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y1CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y1CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y1CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes to the control unchanged; whether it must lie inside some range
                // is not checked on this side.
                this.comControl.Y1CsXDat = value;
            }
        }

        /// <summary>
        /// Second of the eight, DispId 0xfb.
        /// </summary>
        [DispId(0xfb), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y2CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y2CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y2CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y2CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y2CsXDat = value;
            }
        }

        /// <summary>
        /// Third, DispId 0xfc.
        /// </summary>
        [DispId(0xfc), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y3CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y3CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y3CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y3CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y3CsXDat = value;
            }
        }

        /// <summary>
        /// Fourth, DispId 0xfd (253).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xfd)]
        public virtual int Y4CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y4CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y4CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y4CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y4CsXDat = value;
            }
        }

        /// <summary>
        /// Fifth, DispId 0xfe.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xfe)]
        public virtual int Y5CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y5CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y5CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y5CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y5CsXDat = value;
            }
        }

        /// <summary>
        /// Sixth, DispId 0xff (255), the last ID that fits in one byte.
        /// </summary>
        [DispId(0xff), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y6CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y6CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y6CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y6CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y6CsXDat = value;
            }
        }

        /// <summary>
        /// DispId 0x100 is 256, the next value after 0xff, so the sequence carries on into a second
        /// byte without a break.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x100)]
        public virtual int Y7CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y7CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y7CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y7CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y7CsXDat = value;
            }
        }

        /// <summary>
        /// Last of the eight, DispId 0x101 (257).
        /// </summary>
        [DispId(0x101), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y8CsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y8CsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y8CsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y8CsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y8CsXDat = value;
            }
        }

        /// <summary>
        /// Y1CsYDat begins the int properties at DispIds 0x102 (258) onward. Like the X group, each
        /// forwards unchanged to its own COM member.
        /// </summary>
        [DispId(0x102), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y1CsYDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y1CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y1CsYDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y1CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y1CsYDat = value;
            }
        }

        /// <summary>
        /// DispId 0x103 (259), with the same guard-then-forward shape as Y1CsYDat.
        /// </summary>
        [DispId(0x103), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y2CsYDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y2CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y2CsYDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y2CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y2CsYDat = value;
            }
        }

        /// <summary>
        /// DispId 260 in decimal is 0x104, so this property sits directly between 0x103 and 0x105.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(260)]
        public virtual int Y3CsYDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y3CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y3CsYDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y3CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y3CsYDat = value;
            }
        }

        /// <summary>
        /// DispId 0x105 (261).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x105)]
        public virtual int Y4CsYDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y4CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y4CsYDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y4CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y4CsYDat = value;
            }
        }

        /// <summary>
        /// Y6CsYDat takes DispId 0x106, the ID directly after Y4CsYDat's 0x105, so the names are
        /// matched to IDs one by one and are not derived from the number in the name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x106)]
        public virtual int Y6CsYDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y6CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y6CsYDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y6CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y6CsYDat = value;
            }
        }

        /// <summary>
        /// DispId 0x107 (263).
        /// </summary>
        [DispId(0x107), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y7CsYDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y7CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y7CsYDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y7CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y7CsYDat = value;
            }
        }

        /// <summary>
        /// DispId 0x108 (264), the last of this group.
        /// </summary>
        [DispId(0x108), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y8CsYDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y8CsYDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y8CsYDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Y8CsYDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y8CsYDat = value;
            }
        }

        /// <summary>
        /// DigiCsXDat is an int at DispId 0x109 (265), forwarded unchanged and unrelated in this
        /// wrapper to the per-Y X values above.
        /// </summary>
        [DispId(0x109), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DigiCsXDat
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DigiCsXDat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DigiCsXDat;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DigiCsXDat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DigiCsXDat = value;
            }
        }

        /// <summary>
        /// TraceMemCh1 through TraceMemCh4 are four int properties at DispIds 0x10a to 0x10d, each
        /// forwarded unchanged with no check on the value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x10a)]
        public virtual int TraceMemCh1
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemCh1;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No validation happens here, so an integer the control cannot use is passed on as
                // given.
                this.comControl.TraceMemCh1 = value;
            }
        }

        /// <summary>
        /// Second of the four, DispId 0x10b.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x10b)]
        public virtual int TraceMemCh2
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemCh2;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemCh2 = value;
            }
        }

        /// <summary>
        /// Third, DispId 0x10c.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x10c)]
        public virtual int TraceMemCh3
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemCh3;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemCh3 = value;
            }
        }

        /// <summary>
        /// Fourth, DispId 0x10d (269).
        /// </summary>
        [DispId(0x10d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemCh4
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh4", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemCh4;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemCh4", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemCh4 = value;
            }
        }

        /// <summary>
        /// DispId 270 is 0x10e, directly after 0x10d. TraceMemDg1 and TraceMemDg2 are two more int
        /// properties forwarded unchanged.
        /// </summary>
        [DispId(270), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg1
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TraceMemDg1;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TraceMemDg1 = value;
            }
        }

        /// <summary>
        /// TraceMemDg2 has DispId 0x10f (271), the highest ID in this block.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x10f)]
        public virtual int TraceMemDg2
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // As with every getter here, the value comes from the COM object on each call
                // rather than from a copy kept in the wrapper.
                return this.comControl.TraceMemDg2;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TraceMemDg2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Once the guard passes, the assignment goes straight to the control; the wrapper
                // raises no change event of its own.
                this.comControl.TraceMemDg2 = value;
            }
        }
    }
}
