/*
 * Exposes one block of the hosted ActiveX control's properties to Windows Forms code through
 * AxGroupVgLoader, an AxHost subclass. Each property forwards its get or set straight to the
 * comControl interface field, which this partial class shares with the other parts of
 * AxGroupVgLoader. Nothing is cached or reshaped here, except that colour properties are converted
 * between System.Drawing.Color and the control's unsigned OLE colour value. Every accessor first
 * requires comControl to be non-null and otherwise throws InvalidActiveXStateException, so callers
 * may only use these members once comControl has been assigned. The DispId on each property ties
 * it to the member with that dispatch ID in the control's dispatch interface.
 */
namespace AxGRPVGLDRLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Wrapper class for the Windows Forms Ax host
    /// </summary>
    public partial class AxGroupVgLoader : AxHost
    {
        /// <summary>
        /// DispId 0x136 (310 decimal) is the dispatch ID the control answers to. ComAliasName
        /// System.UInt32 records that the COM side types this value as a 32-bit unsigned OLE
        /// colour, while .NET callers see a Color. Hidden serialization stops the Windows Forms
        /// designer from writing this property into generated initialization code, so any value has
        /// to be assigned at run time.
        /// </summary>
        [DispId(0x136), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual Color XYTxtBkClr
        {
            // The getter reads the control live on every call and keeps no copy, so the result
            // reflects whatever the control holds at that moment.
            get
            {
                // The check runs before any use of comControl. On a wrapper whose control is not
                // attached, the call then fails with an exception that names this property and the
                // access kind, not with a NullReferenceException.
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("XYTxtBkClr", ActiveXInvokeKind.PropertyGet);
                }
                // AxHost.GetColorFromOleColor turns the OLE value into a Color. The low byte holds
                // red, so an OLE value of 0x000000FF becomes pure red (255, 0, 0).
                return GetColorFromOleColor(this.comControl.XYTxtBkClr);
            }
            set
            {
                // The exception is raised before value is touched, so a colour assigned while
                // comControl is null is not kept for later; the caller must set it again once the
                // control exists.
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("XYTxtBkClr", ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor drops the alpha channel, so ARGB(128, 0, 255, 0) reaches
                // the control as the opaque OLE value 0x0000FF00.
                this.comControl.XYTxtBkClr = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// This starts a run of four float properties with consecutive DispIds 0x137 to 0x13A, one
        /// per Y index. Each one passes its value through unchanged.
        /// </summary>
        [DispId(0x137), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float AchY1Amplitude
        {
            // The property is virtual. An override that does not call the base accessor skips both
            // the null check and the call into the control.
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY1Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                // The float comes back exactly as the control reports it, with no rounding or unit
                // conversion in the wrapper.
                return this.comControl.AchY1Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY1Amplitude", ActiveXInvokeKind.PropertySet);
                }
                // The wrapper does no range check, so NaN, infinity, zero or negative values all
                // reach the control as given.
                this.comControl.AchY1Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x138 is the second of the four Y amplitude entries. Setting it changes no other
        /// property in the wrapper.
        /// </summary>
        [DispId(0x138), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float AchY2Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY2Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                // The value is read from the control on every access; the wrapper keeps no copy of
                // it.
                return this.comControl.AchY2Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY2Amplitude", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY2Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x139 is the third entry of the run. It behaves like AchY1Amplitude, except that
        /// it uses its own dispatch ID.
        /// </summary>
        [DispId(0x139), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float AchY3Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY3Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY3Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY3Amplitude", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AchY3Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x13A (314) closes the first amplitude run.
        /// </summary>
        [DispId(0x13a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float AchY4Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY4Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AchY4Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AchY4Amplitude", ActiveXInvokeKind.PropertySet);
                }
                // A set goes straight to the control. Any error the control raises reaches the
                // caller from this line.
                this.comControl.AchY4Amplitude = value;
            }
        }

        /// <summary>
        /// This starts a second run of four float properties, DispIds 0x13B to 0x13E. It follows
        /// the same pattern as the AchY group, with an independent value for each index.
        /// </summary>
        [DispId(0x13b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY1Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY1Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY1Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY1Amplitude", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY1Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x13C is the second entry of the second amplitude run.
        /// </summary>
        [DispId(0x13c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY2Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY2Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY2Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY2Amplitude", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY2Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x13D is the third entry. It forwards in the same way.
        /// </summary>
        [DispId(0x13d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY3Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY3Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY3Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY3Amplitude", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY3Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x13E (318) ends the second run.
        /// </summary>
        [DispId(0x13e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float DchY4Amplitude
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY4Amplitude", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY4Amplitude;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DchY4Amplitude", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY4Amplitude = value;
            }
        }

        /// <summary>
        /// DispId 0x13F (319). This integer passes both ways without clamping, so zero and negative
        /// values are not filtered out here.
        /// </summary>
        [DispId(0x13f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AxKankaku
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AxKankaku", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AxKankaku;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AxKankaku", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AxKankaku = value;
            }
        }

        /// <summary>
        /// The DispId is written in decimal: 320 equals 0x140. It therefore fills the gap between
        /// AxKankaku at 0x13F and GrdRtp at 0x141, despite the different notation.
        /// </summary>
        [DispId(320), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool HlblSH
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("HlblSH", ActiveXInvokeKind.PropertyGet);
                }
                // The bool is returned as the control reports it.
                return this.comControl.HlblSH;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("HlblSH", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.HlblSH = value;
            }
        }

        /// <summary>
        /// DispId 0x141 (321). This is a plain boolean forward with the same null guard as the
        /// rest.
        /// </summary>
        [DispId(0x141), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool GrdRtp
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("GrdRtp", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.GrdRtp;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("GrdRtp", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.GrdRtp = value;
            }
        }

        /// <summary>
        /// DispId 0x142 (322). This colour goes through the same OLE conversion as XYTxtBkClr, so
        /// alpha is lost on set and the colour is rebuilt from the OLE value on get.
        /// </summary>
        [DispId(0x142), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual Color YTxtBCl
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("YTxtBCl", ActiveXInvokeKind.PropertyGet);
                }
                // A Color set earlier with alpha below 255 reads back from here as fully opaque,
                // because the OLE value carries only red, green and blue.
                return GetColorFromOleColor(this.comControl.YTxtBCl);
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("YTxtBCl", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.YTxtBCl = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// DispId 0x16E (366) lies outside the 0x136 to 0x159 range used by the other properties in
        /// this part. Dispatch IDs only have to match the control's interface, not their order in
        /// the source.
        /// </summary>
        [DispId(0x16e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Zoom
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Zoom", ActiveXInvokeKind.PropertyGet);
                }
                // The boolean comes straight from the control; the wrapper does not relate it to
                // MinZoomWidth.
                return this.comControl.Zoom;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Zoom", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Zoom = value;
            }
        }

        /// <summary>
        /// DispId 0x16F (367) follows Zoom. The wrapper does not check this width against Zoom or
        /// against the control's size, so any int, including zero or a negative one, is forwarded.
        /// </summary>
        [DispId(0x16f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MinZoomWidth
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("MinZoomWidth", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.MinZoomWidth;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("MinZoomWidth", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.MinZoomWidth = value;
            }
        }

        /// <summary>
        /// DispId 0x143 (323) takes up the main sequence again after YTxtBCl at 0x142.
        /// </summary>
        [DispId(0x143), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AxisLine
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AxisLine", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AxisLine;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("AxisLine", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AxisLine = value;
            }
        }

        /// <summary>
        /// DispId 0x144 begins the run of B-suffixed cursor members, which continues without gaps
        /// through DigiCsXDatB at 0x157.
        /// </summary>
        [DispId(0x144), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CursolEnableB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("CursolEnableB", ActiveXInvokeKind.PropertyGet);
                }
                // The flag is read from the control each time. Its value is not linked in the
                // wrapper to CursolClrB or to the position properties that follow.
                return this.comControl.CursolEnableB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("CursolEnableB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursolEnableB = value;
            }
        }

        /// <summary>
        /// The attributes are listed in a different order from the other colour properties, which
        /// has no effect. DispId 0x145 and the UInt32 alias work exactly as on XYTxtBkClr.
        /// </summary>
        [ComAliasName("System.UInt32"), DispId(0x145), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color CursolClrB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("CursolClrB", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.comControl.CursolClrB);
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("CursolClrB", ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor keeps red, green and blue only. Color.FromArgb(255, 0, 0)
                // becomes 0x000000FF.
                this.comControl.CursolClrB = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// DispId 0x146. This integer passes both ways with no bounds check.
        /// </summary>
        [DispId(0x146), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CursolXdatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("CursolXdatB", ActiveXInvokeKind.PropertyGet);
                }
                // The value is whatever the control currently holds. The wrapper does not compute
                // or adjust it.
                return this.comControl.CursolXdatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("CursolXdatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursolXdatB = value;
            }
        }

        /// <summary>
        /// This starts eight X/Y pairs for Y1 to Y8. For index n, the X property has DispId 0x147 +
        /// 2(n-1) and the Y property has the next ID. For example, n = 3 gives 0x14B and 0x14C,
        /// which match Y3CsXDatB and Y3CsYDatB.
        /// </summary>
        [DispId(0x147), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y1CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y1CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y1CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y1CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                // The X and Y members of a pair are set by separate calls. Changing X here leaves
                // Y1CsYDatB unchanged in the wrapper.
                this.comControl.Y1CsXDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x148 is the Y half of the first pair (0x147 + 1).
        /// </summary>
        [DispId(0x148), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y1CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y1CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y1CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y1CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y1CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x149 is the X half of the second pair: 0x147 + 2.
        /// </summary>
        [DispId(0x149), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y2CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y2CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y2CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y2CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y2CsXDatB = value;
            }
        }

        /// <summary>
        /// Decimal 330 equals 0x14A, which is 0x147 + 2 + 1, the Y half of pair two. It fits the
        /// sequence even though it is written in a different base.
        /// </summary>
        [DispId(330), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y2CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y2CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y2CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y2CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y2CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x14B. The pair formula with n = 3 gives 0x147 + 4.
        /// </summary>
        [DispId(0x14b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y3CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y3CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y3CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y3CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y3CsXDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x14C is the Y half of pair three.
        /// </summary>
        [DispId(0x14c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y3CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y3CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y3CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y3CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y3CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x14D = 0x147 + 6, the X half of pair four.
        /// </summary>
        [DispId(0x14d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y4CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y4CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y4CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y4CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y4CsXDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x14E is the Y half of pair four.
        /// </summary>
        [DispId(0x14e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y4CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y4CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y4CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y4CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y4CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x14F = 0x147 + 8, the X half of pair five.
        /// </summary>
        [DispId(0x14f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y5CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y5CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y5CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y5CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y5CsXDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x150 (336) is the Y half of pair five.
        /// </summary>
        [DispId(0x150), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y5CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y5CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y5CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y5CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y5CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x151 = 0x147 + 10, the X half of pair six.
        /// </summary>
        [DispId(0x151), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y6CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y6CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y6CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y6CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y6CsXDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x152 is the Y half of pair six.
        /// </summary>
        [DispId(0x152), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y6CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y6CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y6CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y6CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y6CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x153 = 0x147 + 12, the X half of pair seven.
        /// </summary>
        [DispId(0x153), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y7CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y7CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y7CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y7CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y7CsXDatB = value;
            }
        }

        /// <summary>
        /// Decimal 340 equals 0x154 = 0x147 + 12 + 1, the Y half of pair seven, again written in
        /// decimal.
        /// </summary>
        [DispId(340), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y7CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y7CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y7CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y7CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y7CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x155 = 0x147 + 14, the X half of the last pair (n = 8).
        /// </summary>
        [DispId(0x155), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y8CsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y8CsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y8CsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y8CsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y8CsXDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x156 closes the eight pairs. The next ID, 0x157, goes to DigiCsXDatB.
        /// </summary>
        [DispId(0x156), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y8CsYDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y8CsYDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Y8CsYDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("Y8CsYDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Y8CsYDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x157 (343). Among these members only an X value is exposed for it, and no Y
        /// property follows. The int passes through without checks.
        /// </summary>
        [DispId(0x157), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DigiCsXDatB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DigiCsXDatB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DigiCsXDatB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("DigiCsXDatB", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DigiCsXDatB = value;
            }
        }

        /// <summary>
        /// DispId 0x158 (344). This flag and YkCursolEnableB are independent properties, and
        /// setting one does not change the other in the wrapper.
        /// </summary>
        [DispId(0x158), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool YkCursolEnable
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("YkCursolEnable", ActiveXInvokeKind.PropertyGet);
                }
                // The flag is read fresh from the control each time.
                return this.comControl.YkCursolEnable;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("YkCursolEnable", ActiveXInvokeKind.PropertySet);
                }
                this.comControl.YkCursolEnable = value;
            }
        }

        /// <summary>
        /// DispId 0x159 (345) is the highest ID in the main run of this part.
        /// </summary>
        [DispId(0x159), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool YkCursolEnableB
        {
            get
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("YkCursolEnableB", ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.YkCursolEnableB;
            }
            set
            {
                if (this.comControl == null)
                {
                    throw new InvalidActiveXStateException("YkCursolEnableB", ActiveXInvokeKind.PropertySet);
                }
                // A set on a wrapper with no control throws before this line runs, so the control
                // never gets a partial or deferred update.
                this.comControl.YkCursolEnableB = value;
            }
        }
    }
}
