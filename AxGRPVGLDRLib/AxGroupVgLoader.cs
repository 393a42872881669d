/*
 * Hosts an ActiveX control, identified by CLSID 0df7a60c-8d9b-4026-82d3-d5911733d66d, as a Windows
 * Forms control by deriving from AxHost, and exposes the control's dispatch properties as .NET
 * properties. Every getter and setter first checks the comControl field. While that field is null,
 * the accessor throws AxHost.InvalidActiveXStateException, which names the property and says
 * whether a get or a set was attempted. Otherwise the call goes straight to the matching member of
 * the IGroupVgLoaderDispatch interface. So no property may be touched until comControl holds the
 * running control's interface. AxisColor alone converts values on the way through, and the
 * Ctl-prefixed properties map to COM members without that prefix.
 */
namespace AxGRPVGLDRLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [DesignTimeVisible(true), AxHost.ClsidAttribute("{0df7a60c-8d9b-4026-82d3-d5911733d66d}")]
    public partial class AxGroupVgLoader : AxHost
    {
        /// <summary>
        /// Typed dispatch interface of the hosted COM control, through which every property in this
        /// class is routed. The null check on it is the only guard, so code that reads or writes a
        /// property before this field is set gets an exception, not a default value.
        /// </summary>
        private GRPVGLDRLib.IGroupVgLoaderDispatch comControl;
        private AxGrpVGLdrEventMulticaster eventMulticaster;
        /// <summary>
        /// AxHost.ConnectionPointCookie records an advise connection between a COM object's
        /// connection point and a sink object. While the connection is alive the COM source can
        /// call into the sink, and calling Disconnect on the cookie ends the connection.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Subscriber lists for the double-click and mouse events, held as delegate fields.
        /// DblClick uses the plain EventHandler type, while the mouse down, up and move events each
        /// use their own delegate type.
        /// </summary>
        private EventHandler dblClickHandler;
        private _DGrpVGLdrEvents_MouseDownEventHandler mouseDownHandler;
        private _DGrpVGLdrEvents_MouseUpEventHandler mouseUpHandler;
        private _DGrpVGLdrEvents_MouseMoveEventHandler mouseMoveHandler;

        /// <summary>
        /// Passes the CLSID string to AxHost, which uses it to create the ActiveX instance when the
        /// COM object is needed. The string is the same value as the ClsidAttribute on the class.
        /// </summary>
        public AxGroupVgLoader() : 
                base("0df7a60c-8d9b-4026-82d3-d5911733d66d")
        {
            // Registers AboutBox as the delegate that AxHost.ShowAboutBox invokes. Without this
            // registration, ShowAboutBox has nothing to call for this control.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// DispId(1) binds this property to dispatch member 1 of the COM interface.
        /// DesignerSerializationVisibility.Hidden stops the Windows Forms designer from writing the
        /// value into generated code, so the value has to be set from code at run time. Every
        /// property below carries the same pair of attributes with its own DispId.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ObjectName
        {
            get
            {
                // Guard shared by every accessor: a null interface means the COM object is not
                // available, so the call fails here with a named exception rather than with a
                // NullReferenceException further in.
                if ((this.comControl == null))
                {
                    // The exception carries the property name and PropertyGet, so its message says
                    // which member failed and that the failure was on a read.
                    throw new AxHost.InvalidActiveXStateException("ObjectName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value comes straight from the COM object and is not cached, so each read is
                // a fresh call into the control.
                return this.comControl.ObjectName;
            }
            set
            {
                if ((this.comControl == null))
                {
                    // Setters pass PropertySet to the same exception, so a failed write can be
                    // told apart from a failed read.
                    throw new AxHost.InvalidActiveXStateException("ObjectName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is passed through unchanged; any validation or rejection of it happens
                // inside the COM control, not in this wrapper.
                this.comControl.ObjectName = value;
            }
        }

        /// <summary>
        /// Version is a read-write string like ObjectName, and the wrapper imposes no format on it
        /// in either direction.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Version
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Version;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Version = value;
            }
        }

        /// <summary>
        /// PropFile, PropTbl and PropKeyId are three independent string properties. Setting one
        /// does not touch the others here, so any dependency among them lives in the COM control.
        /// </summary>
        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PropFile
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PropFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.PropFile;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PropFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.PropFile = value;
            }
        }

        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PropTbl
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PropTbl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.PropTbl;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PropTbl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.PropTbl = value;
            }
        }

        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PropKeyId
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PropKeyId", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A null string returned by the COM side reaches the caller as null; the wrapper
                // does not replace it with an empty string.
                return this.comControl.PropKeyId;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PropKeyId", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning null hands a null string to the control, and whether that value is
                // accepted is decided there.
                this.comControl.PropKeyId = value;
            }
        }

        /// <summary>
        /// Takasa, Hidari, Haba and Ue (DispIds 6 to 9) are int properties forwarded as-is. The
        /// wrapper does no range checking, so a negative value such as -5 reaches the control
        /// unchanged.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Takasa
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Takasa", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Takasa;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Takasa", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Takasa = value;
            }
        }

        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Hidari
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Hidari", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Hidari;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Hidari", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Hidari = value;
            }
        }

        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Haba
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Haba", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Haba;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Haba", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Haba = value;
            }
        }

        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Ue
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Ue;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Ue = value;
            }
        }

        /// <summary>
        /// Control already defines Visible, so the COM control's own Visible member is exposed
        /// under the name CtlVisible. This property reads and writes that COM member, not the
        /// inherited Control.Visible of the host window.
        /// </summary>
        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlVisible
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads the COM member named Visible, because the dispatch interface has no member
                // called CtlVisible.
                return this.comControl.Visible;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Visible = value;
            }
        }

        /// <summary>
        /// Exposes the COM control's TabIndex as CtlTabIndex, kept apart from the inherited
        /// Control.TabIndex. Changing one does not change the other in this wrapper.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlTabIndex
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlTabIndex", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TabIndex;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlTabIndex", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TabIndex = value;
            }
        }

        /// <summary>
        /// Exposes the COM control's TabStop as CtlTabStop, separate from the inherited
        /// Control.TabStop for the same reason as CtlVisible.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlTabStop
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlTabStop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TabStop;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlTabStop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TabStop = value;
            }
        }

        /// <summary>
        /// HelpContextID is only forwarded to the COM control; this wrapper does not connect it to
        /// any Windows Forms help mechanism.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HelpContextID
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HelpContextID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.HelpContextID;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HelpContextID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.HelpContextID = value;
            }
        }

        /// <summary>
        /// IndexCtl is a bool flag passed through in both directions without any interpretation.
        /// </summary>
        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IndexCtl
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexCtl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.IndexCtl;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexCtl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.IndexCtl = value;
            }
        }

        /// <summary>
        /// DispStartTime and DispEndTime are strings, not DateTime values. The wrapper does no
        /// parsing, so the caller must build whatever text form the control expects.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DispStartTime
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DispStartTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DispStartTime;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DispStartTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DispStartTime = value;
            }
        }

        [DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DispEndTime
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DispEndTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DispEndTime;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DispEndTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DispEndTime = value;
            }
        }

        /// <summary>
        /// IndexY3 through IndexY8 are int properties that take DispIds 17 to 22, but not in name
        /// order.
        /// </summary>
        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IndexY3
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.IndexY3;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.IndexY3 = value;
            }
        }

        [DispId(18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IndexY4
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY4", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.IndexY4;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY4", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.IndexY4 = value;
            }
        }

        [DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IndexY5
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY5", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.IndexY5;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY5", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.IndexY5 = value;
            }
        }

        /// <summary>
        /// IndexY7 is declared before IndexY6 and takes DispId 20, while IndexY6 takes 21. Dispatch
        /// uses the DispId, not the declaration order, so moving declarations is harmless, but
        /// changing a DispId would bind the property to a different COM member.
        /// </summary>
        [DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IndexY7
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY7", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.IndexY7;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY7", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.IndexY7 = value;
            }
        }

        [DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IndexY6
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY6", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.IndexY6;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY6", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.IndexY6 = value;
            }
        }

        [DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IndexY8
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY8", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.IndexY8;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IndexY8", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.IndexY8 = value;
            }
        }

        /// <summary>
        /// Hint is a plain string forwarded to the control; the wrapper does not connect it to any
        /// Windows Forms ToolTip.
        /// </summary>
        [DispId(23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hint
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Hint", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.Hint;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Hint", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.Hint = value;
            }
        }

        /// <summary>
        /// MouseCursol is an int passed straight through. It is not converted to or from a Windows
        /// Forms Cursor, and it is separate from the inherited Control.Cursor.
        /// </summary>
        [DispId(24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MouseCursol
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseCursol", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.MouseCursol;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MouseCursol", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.MouseCursol = value;
            }
        }

        /// <summary>
        /// TitleText and SampleText are independent strings, each forwarded without trimming or
        /// length checks.
        /// </summary>
        [DispId(25), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TitleText
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TitleText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TitleText;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TitleText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TitleText = value;
            }
        }

        [DispId(26), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SampleText
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SampleText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.SampleText;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SampleText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.SampleText = value;
            }
        }

        /// <summary>
        /// SampleTime is a single-precision float on both sides, so no conversion takes place. A
        /// value such as 0.1 is stored as the nearest float, about 0.100000001.
        /// </summary>
        [DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float SampleTime
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SampleTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.SampleTime;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SampleTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.SampleTime = value;
            }
        }

        /// <summary>
        /// ComAliasName marks the COM-side type as a 32-bit unsigned OLE color rather than a .NET
        /// Color, which is why both accessors below convert the value.
        /// </summary>
        [DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual Color AxisColor
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxisColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor turns the OLE value into a Color. The OLE layout is
                // 0x00BBGGRR, so 0x000000FF comes back as pure red (R=255, G=0, B=0).
                return AxHost.GetColorFromOleColor(this.comControl.AxisColor);
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxisColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor packs the Color into OLE form before the write; for
                // example, Color.Blue becomes 0x00FF0000. A system color is packed as an OLE
                // system-color value rather than its current RGB.
                this.comControl.AxisColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// AxisBorder is an int with no bounds applied here, so zero and negative values are passed
        /// to the control as given.
        /// </summary>
        [DispId(29), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AxisBorder
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxisBorder", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AxisBorder;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxisBorder", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AxisBorder = value;
            }
        }

        /// <summary>
        /// BnCkFnc (bool) and BnCkSet (int) are written independently, and the wrapper enforces no
        /// relation between them.
        /// </summary>
        [DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool BnCkFnc
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BnCkFnc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.BnCkFnc;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BnCkFnc", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.BnCkFnc = value;
            }
        }

        [DispId(31), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BnCkSet
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BnCkSet", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.BnCkSet;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BnCkSet", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.BnCkSet = value;
            }
        }

        /// <summary>
        /// ColumCount, AnrgCount and DigiCount are plain ints with no lower bound in the wrapper. A
        /// count of zero or below is handed to the control exactly as given.
        /// </summary>
        [DispId(32), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ColumCount
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColumCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.ColumCount;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColumCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.ColumCount = value;
            }
        }

        [DispId(33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AnrgCount
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AnrgCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.AnrgCount;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AnrgCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.AnrgCount = value;
            }
        }

        /// <summary>
        /// DigiPack is a bool sent to the control unchanged; it does not alter DigiCount or any
        /// other property here.
        /// </summary>
        [DispId(34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DigiPack
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigiPack", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DigiPack;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigiPack", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DigiPack = value;
            }
        }

        [DispId(35), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DigiCount
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigiCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DigiCount;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigiCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DigiCount = value;
            }
        }

        /// <summary>
        /// ACh1Enable through ACh5Enable are five separate bool flags with DispIds 36 to 40. Each
        /// one is toggled on its own, so enabling several channels means setting each flag.
        /// </summary>
        [DispId(36), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ACh1Enable
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh1Enable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.ACh1Enable;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh1Enable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.ACh1Enable = value;
            }
        }

        [DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ACh2Enable
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh2Enable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.ACh2Enable;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh2Enable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.ACh2Enable = value;
            }
        }

        [DispId(38), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ACh3Enable
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh3Enable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.ACh3Enable;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh3Enable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.ACh3Enable = value;
            }
        }

        [DispId(39), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ACh4Enable
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh4Enable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.ACh4Enable;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh4Enable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.ACh4Enable = value;
            }
        }

        /// <summary>
        /// ACh5Enable, DispId 40, is the highest dispatch id exposed by this class.
        /// </summary>
        [DispId(40), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ACh5Enable
        {
            get
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh5Enable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.ACh5Enable;
            }
            set
            {
                if ((this.comControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ACh5Enable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // As with every setter above, the value is forwarded only after the null check, so
                // a write made before the COM interface exists throws rather than being kept for
                // later.
                this.comControl.ACh5Enable = value;
            }
        }
    }
}
