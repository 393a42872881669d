/*
 * Exposes a block of properties of a hosted ActiveX control to .NET callers: trace memory slots,
 * trace state values, chart label and axis settings, and the font, size and text colour of several
 * text areas. Each accessor first checks comControl, the control interface held by the AxHost
 * wrapper, and throws InvalidActiveXStateException while it is null. Otherwise it reads or writes
 * the control's matching member directly. Colour properties convert between System.Drawing.Color
 * and OLE colour numbers on the way through, while int, bool and string values pass unchanged. No
 * property keeps a value of its own, so every read goes to the control.
 */
namespace AxGRPVGLDRLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxGroupVgLoader : AxHost {
        /// <summary>
        /// DispId 272 records the dispatch identifier of the control member this property stands
        /// for. The ids in this block rise in steps of one from 272 to 309 and must stay paired
        /// with their members when properties are added or moved. Hidden stops the designer from
        /// writing the value into form initialization code, so it is never restored from there and
        /// has to be set in code at run time.
        /// </summary>
        [DispId(272)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg3 {
            // Nothing is cached, so each read is a fresh call into the control, and repeated reads
            // in a loop each pay that cost.
            get {
                // Dereferencing a null comControl would raise a NullReferenceException that does
                // not say what was being accessed. This guard raises InvalidActiveXStateException
                // instead, carrying the member name and PropertyGet.
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg3", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemDg3;
            }
            // The int is forwarded unchecked, with no range or sign test in the wrapper. A value
            // of -1, for example, reaches the control's TraceMemDg3 as -1, so any limits are the
            // control's to enforce.
            set {
                // A write made while comControl is null is not queued for later. It throws here,
                // and the value is lost unless the caller sets it again once the control is
                // present.
                if (comControl == null) {
                    // PropertySet in the exception distinguishes a failed write from a failed read
                    // of the same property.
                    throw new InvalidActiveXStateException("TraceMemDg3", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemDg3 = value;
            }
        }

        /// <summary>
        /// TraceMemDg4 to TraceMemDg8 repeat the TraceMemDg3 pattern on ids 273 to 277, and only
        /// the name and id change. A change to the guard or forwarding in one of them has to be
        /// repeated in each.
        /// </summary>
        [DispId(273)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg4 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg4", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemDg4;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg4", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemDg4 = value;
            }
        }

        [DispId(274)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg5 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg5", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemDg5;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg5", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemDg5 = value;
            }
        }

        [DispId(275)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg6 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg6", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemDg6;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg6", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemDg6 = value;
            }
        }

        [DispId(276)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg7 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg7", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemDg7;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg7", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemDg7 = value;
            }
        }

        [DispId(277)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemDg8 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg8", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemDg8;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemDg8", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemDg8 = value;
            }
        }

        /// <summary>
        /// TraceMemGrg1 to TraceMemGrg8 form a second run of eight int properties on ids 278 to
        /// 285, laid out like the TraceMemDg ones. Each is a separate virtual property, so a
        /// subclass can override one without touching the rest, but an override that skips the null
        /// check loses the guard.
        /// </summary>
        [DispId(278)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg1 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg1", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg1;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg1", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg1 = value;
            }
        }

        [DispId(279)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg2 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg2", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg2;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg2", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg2 = value;
            }
        }

        [DispId(280)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg3 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg3", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg3;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg3", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg3 = value;
            }
        }

        [DispId(281)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg4 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg4", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg4;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg4", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg4 = value;
            }
        }

        [DispId(282)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg5 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg5", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg5;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg5", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg5 = value;
            }
        }

        [DispId(283)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg6 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg6", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg6;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg6", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg6 = value;
            }
        }

        [DispId(284)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg7 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg7", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg7;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg7", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg7 = value;
            }
        }

        [DispId(285)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceMemGrg8 {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg8", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceMemGrg8;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceMemGrg8", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceMemGrg8 = value;
            }
        }

        /// <summary>
        /// TraceStatus and the two int properties after it use the same pass-through. The wrapper
        /// gives no meaning to particular returned numbers; any such meaning rests with the
        /// control.
        /// </summary>
        [DispId(286)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceStatus {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceStatus", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceStatus;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceStatus", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceStatus = value;
            }
        }

        [DispId(287)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceHistCont {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceHistCont", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceHistCont;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceHistCont", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceHistCont = value;
            }
        }

        [DispId(288)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TraceRealCont {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceRealCont", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceRealCont;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceRealCont", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceRealCont = value;
            }
        }

        /// <summary>
        /// The wrapper name and the control member differ here: ChartLabel1Left reads and writes
        /// the control's Dch1LblL. Both exceptions name Dch1LblL, not ChartLabel1Left, so error
        /// text cites the control's member. The wrapper property can be renamed without affecting
        /// the control as long as the forwarded member stays Dch1LblL.
        /// </summary>
        [DispId(289)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ChartLabel1Left {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("Dch1LblL", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.Dch1LblL;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("Dch1LblL", ActiveXInvokeKind.PropertySet);
                }
                // The string is passed as is, and the wrapper does not swap a null for an empty
                // string.
                comControl.Dch1LblL = value;
            }
        }

        /// <summary>
        /// AxisY1LineBorder forwards to the control's AchY1LnBor, again with the control's name in
        /// the exception text.
        /// </summary>
        [DispId(290)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AxisY1LineBorder {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("AchY1LnBor", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.AchY1LnBor;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("AchY1LnBor", ActiveXInvokeKind.PropertySet);
                }
                comControl.AchY1LnBor = value;
            }
        }

        /// <summary>
        /// ComAliasName("System.UInt32") marks the control side of this Color property as an
        /// unsigned OLE colour number. That is why both accessors convert rather than assign
        /// directly.
        /// </summary>
        [DispId(291)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color ChartY1LineColor {
            // The null check runs before the colour conversion, so a missing control is reported
            // as an ActiveX state error rather than failing inside the conversion.
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchY1LnCl", ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor reads the control's number in the 0x00BBGGRR layout. A
                // value of 0x000000FF, whose low byte is red, comes back as a Color with R 255, G
                // 0, B 0.
                return GetColorFromOleColor(comControl.DchY1LnCl);
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchY1LnCl", ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor runs the other way. Color.Red, whose ARGB value is
                // 0xFFFF0000, is sent as 0x000000FF: the byte order is reversed and the alpha byte
                // is dropped. A half-transparent colour therefore reads back as fully opaque.
                comControl.DchY1LnCl = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Y8DotCnnec uses the same name on both sides and passes its int straight through.
        /// </summary>
        [DispId(292)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y8DotCnnec {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("Y8DotCnnec", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.Y8DotCnnec;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("Y8DotCnnec", ActiveXInvokeKind.PropertySet);
                }
                comControl.Y8DotCnnec = value;
            }
        }

        /// <summary>
        /// Y5CsYData forwards to the control's Y5CsYDat, and the exception text uses that control
        /// name.
        /// </summary>
        [DispId(293)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Y5CsYData {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("Y5CsYDat", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.Y5CsYDat;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("Y5CsYDat", ActiveXInvokeKind.PropertySet);
                }
                comControl.Y5CsYDat = value;
            }
        }

        /// <summary>
        /// TitleFont, SampleFont, XYTxtFont and DchLblFont carry the font as a string, not a
        /// System.Drawing.Font. No Font object is built or checked here, so a misspelt name reaches
        /// the control unchanged.
        /// </summary>
        [DispId(294)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TitleFont {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TitleFont", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TitleFont;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TitleFont", ActiveXInvokeKind.PropertySet);
                }
                comControl.TitleFont = value;
            }
        }

        /// <summary>
        /// The size is a plain int with no unit conversion in the wrapper. Whatever unit the
        /// control expects, the caller must supply it directly.
        /// </summary>
        [DispId(295)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TitleFontSize {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TitleFontSize", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TitleFontSize;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TitleFontSize", ActiveXInvokeKind.PropertySet);
                }
                comControl.TitleFontSize = value;
            }
        }

        /// <summary>
        /// TitleTxtClr uses the same Color to OLE conversion as ChartY1LineColor, so alpha is
        /// dropped here as well.
        /// </summary>
        [DispId(296)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color TitleTxtClr {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TitleTxtClr", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(comControl.TitleTxtClr);
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TitleTxtClr", ActiveXInvokeKind.PropertySet);
                }
                comControl.TitleTxtClr = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// SampleFont, SampleFontSize and SampleTxtClr repeat the title trio's layout of string
        /// font, int size and converted colour, on ids 297 to 299.
        /// </summary>
        [DispId(297)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SampleFont {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("SampleFont", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.SampleFont;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("SampleFont", ActiveXInvokeKind.PropertySet);
                }
                comControl.SampleFont = value;
            }
        }

        [DispId(298)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SampleFontSize {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("SampleFontSize", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.SampleFontSize;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("SampleFontSize", ActiveXInvokeKind.PropertySet);
                }
                comControl.SampleFontSize = value;
            }
        }

        [DispId(299)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color SampleTxtClr {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("SampleTxtClr", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(comControl.SampleTxtClr);
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("SampleTxtClr", ActiveXInvokeKind.PropertySet);
                }
                // A system colour such as SystemColors.Window converts to the system colour code
                // 0x80000005 rather than to its current RGB value. Reading that code back yields
                // the system colour again, not a fixed RGB colour.
                comControl.SampleTxtClr = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// XYTxtFont and XYTxtFontSize keep the control's names; the colour property that follows
        /// does not.
        /// </summary>
        [DispId(300)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string XYTxtFont {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XYTxtFont", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.XYTxtFont;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XYTxtFont", ActiveXInvokeKind.PropertySet);
                }
                comControl.XYTxtFont = value;
            }
        }

        [DispId(301)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int XYTxtFontSize {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XYTxtFontSize", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.XYTxtFontSize;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XYTxtFontSize", ActiveXInvokeKind.PropertySet);
                }
                comControl.XYTxtFontSize = value;
            }
        }

        /// <summary>
        /// XYTextColor forwards to the control's XYTxtClr, and both of its exceptions name
        /// XYTxtClr.
        /// </summary>
        [DispId(302)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color XYTextColor {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XYTxtClr", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(comControl.XYTxtClr);
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XYTxtClr", ActiveXInvokeKind.PropertySet);
                }
                comControl.XYTxtClr = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// The DchLbl trio on ids 303 to 305 follows the same string font, int size and converted
        /// colour layout as the title, sample and XY groups.
        /// </summary>
        [DispId(303)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DchLblFont {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchLblFont", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.DchLblFont;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchLblFont", ActiveXInvokeKind.PropertySet);
                }
                comControl.DchLblFont = value;
            }
        }

        [DispId(304)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DchLblFontSize {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchLblFontSize", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.DchLblFontSize;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchLblFontSize", ActiveXInvokeKind.PropertySet);
                }
                comControl.DchLblFontSize = value;
            }
        }

        [DispId(305)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color DchLblTxtClr {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchLblTxtClr", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(comControl.DchLblTxtClr);
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DchLblTxtClr", ActiveXInvokeKind.PropertySet);
                }
                comControl.DchLblTxtClr = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// XText forwards its string unchanged, null included, and the getter returns whatever
        /// string the control hands back.
        /// </summary>
        [DispId(306)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string XText {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XText", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.XText;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("XText", ActiveXInvokeKind.PropertySet);
                }
                comControl.XText = value;
            }
        }

        /// <summary>
        /// TraceFullMod and TraceBsy are bool values read from and written to the control. The
        /// wrapper keeps no copy, so what a later read returns after a write depends only on the
        /// control.
        /// </summary>
        [DispId(307)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TraceFullMod {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceFullMod", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceFullMod;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceFullMod", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceFullMod = value;
            }
        }

        /// <summary>
        /// TraceBsy can be written as well as read here; the wrapper puts no restriction on either
        /// direction.
        /// </summary>
        [DispId(308)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TraceBsy {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceBsy", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.TraceBsy;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("TraceBsy", ActiveXInvokeKind.PropertySet);
                }
                comControl.TraceBsy = value;
            }
        }

        /// <summary>
        /// DispForm closes the id run at 309 and forwards its int in the same way as the other int
        /// properties.
        /// </summary>
        [DispId(309)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DispForm {
            get {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DispForm", ActiveXInvokeKind.PropertyGet);
                }
                return comControl.DispForm;
            }
            set {
                if (comControl == null) {
                    throw new InvalidActiveXStateException("DispForm", ActiveXInvokeKind.PropertySet);
                }
                comControl.DispForm = value;
            }
        }
    }
}
