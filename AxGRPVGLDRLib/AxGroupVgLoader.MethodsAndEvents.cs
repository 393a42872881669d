/*
 * Wraps an ActiveX graph control in a Windows Forms AxHost so a form can drive it through typed
 * .NET members and receive its events. Once AxHost has created the COM object, AttachInterfaces
 * casts it to the dispatch interface and stores it in comControl. Every property and method then
 * forwards a single call through that field, and throws InvalidActiveXStateException while the
 * field is still null. Events run the other way: CreateSink registers an
 * AxGrpVGLdrEventMulticaster on the control's event connection point, the control calls that sink,
 * and the sink wraps the arguments and hands them to the host's Raise methods, which invoke the
 * handlers the form attached. DetachSink disconnects the sink again, and no property value is
 * cached on the .NET side.
 */
namespace AxGRPVGLDRLib {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// DesignTimeVisible lets the control appear in the forms designer, and ClsidAttribute names
    /// the COM class that AxHost hosts. Besides the interface pointer and the event plumbing,
    /// nothing is stored here, so every value read comes straight from the live COM object.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{0df7a60c-8d9b-4026-82d3-d5911733d66d}")]
    public class AxGroupVgLoader : AxHost {
        
        /// <summary>
        /// Typed view of the hosted object, set only by AttachInterfaces. It stays null until the
        /// COM object exists, and also stays null if the cast there fails. Every wrapper member
        /// tests it first, so properties and methods must not be used until the control is live.
        /// </summary>
        private GRPVGLDRLib.IGroupVgLoaderDispatch comControl;
        /// <summary>
        /// The sink object handed to COM; holding it in a field keeps a managed reference to it for
        /// as long as this host exists.
        /// </summary>
        private AxGrpVGLdrEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection returned when CreateSink registers the sink; DetachSink needs it to
        /// unregister. It remains null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate lists for the four custom events. Each starts null and returns to null
        /// when its last handler is removed, which is why each Raise method checks for null before
        /// invoking.
        /// </summary>
        private System.EventHandler dblClickHandler;
        private _DGrpVGLdrEvents_MouseDownEventHandler mouseDownHandler;
        private _DGrpVGLdrEvents_MouseUpEventHandler mouseUpHandler;
        private _DGrpVGLdrEvents_MouseMoveEventHandler mouseMoveHandler;
        
        /// <summary>
        /// Hidden from designer serialization, so values chosen in the Properties window are not
        /// written into the form's InitializeComponent code. Such settings have to be made in code
        /// at run time, after the control is live.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(631)]
        public virtual bool DchY10TrgEnable {
            // Reads straight through to the COM object on every call, so the result is the
            // control's current value, not the last value assigned through this wrapper.
            get {
                if ((this.comControl == null)) {
                    // The exception carries the member name and marks the access as a property
                    // get, so the message identifies exactly which access came too early.
                    throw new AxHost.InvalidActiveXStateException("DchY10TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY10TrgEnable;
            }
            // Same null guard, then the value is passed on unchecked; this wrapper applies no
            // range or validity test of its own.
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY10TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY10TrgEnable = value;
            }
        }
        
        /// <summary>
        /// DchY11TrgEnable through DchY16TrgEnable repeat the DchY10TrgEnable pattern: a guard,
        /// then a direct read or write of one boolean on the control. The differing order of the
        /// attributes has no effect.
        /// </summary>
        [DispIdAttribute(632)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY11TrgEnable {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY11TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY11TrgEnable;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY11TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY11TrgEnable = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(633)]
        public virtual bool DchY12TrgEnable {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY12TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY12TrgEnable;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY12TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY12TrgEnable = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(634)]
        public virtual bool DchY13TrgEnable {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY13TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY13TrgEnable;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY13TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY13TrgEnable = value;
            }
        }
        
        [DispIdAttribute(635)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY14TrgEnable {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY14TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY14TrgEnable;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY14TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY14TrgEnable = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(636)]
        public virtual bool DchY15TrgEnable {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY15TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY15TrgEnable;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY15TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY15TrgEnable = value;
            }
        }
        
        [DispIdAttribute(637)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool DchY16TrgEnable {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY16TrgEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.DchY16TrgEnable;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("DchY16TrgEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.DchY16TrgEnable = value;
            }
        }
        
        /// <summary>
        /// Integer properties such as CursorALn, CursorABo, CursorBLn, CursorBBo, TriggerLn and
        /// TriggerBo are passed both ways unchanged, with no bounds check on this side.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(638)]
        public virtual int CursorALn {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorALn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.CursorALn;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorALn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursorALn = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(639)]
        public virtual int CursorABo {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorABo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.CursorABo;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorABo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursorABo = value;
            }
        }
        
        /// <summary>
        /// ComAliasName records that the COM property holds a 32-bit unsigned OLE colour, while the
        /// .NET side exposes a Color. The getter and setter convert between the two on every
        /// access.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(640)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color CursorACl {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorACl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor turns the stored OLE value back into a Color. A plain RGB
                // value always comes back fully opaque, with alpha 255.
                return ((System.Drawing.Color)(AxHost.GetColorFromOleColor(this.comControl.CursorACl)));
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorACl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor keeps only red, green and blue, with red in the low byte.
                // For example, Color.FromArgb(128, 0, 128, 255) is stored as 0xFF8000 and reads
                // back as FromArgb(255, 0, 128, 255), so the alpha given here is lost.
                this.comControl.CursorACl = AxHost.GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(641)]
        public virtual int CursorBLn {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorBLn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.CursorBLn;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorBLn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursorBLn = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(642)]
        public virtual int CursorBBo {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorBBo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.CursorBBo;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorBBo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursorBBo = value;
            }
        }
        
        /// <summary>
        /// CursorBCl, and TriggerCl further down, convert colours exactly as CursorACl does.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(643)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color CursorBCl {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorBCl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((System.Drawing.Color)(AxHost.GetColorFromOleColor(this.comControl.CursorBCl)));
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("CursorBCl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.CursorBCl = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// TrgPointMove and WaveMixture are plain boolean pass-throughs with the same guard on both
        /// get and set.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(644)]
        public virtual bool TrgPointMove {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TrgPointMove", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TrgPointMove;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TrgPointMove", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TrgPointMove = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(645)]
        public virtual bool WaveMixture {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("WaveMixture", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.WaveMixture;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("WaveMixture", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.WaveMixture = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(646)]
        public virtual int TriggerLn {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TriggerLn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TriggerLn;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TriggerLn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TriggerLn = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(647)]
        public virtual int TriggerBo {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TriggerBo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.comControl.TriggerBo;
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TriggerBo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TriggerBo = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(648)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color TriggerCl {
            get {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TriggerCl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((System.Drawing.Color)(AxHost.GetColorFromOleColor(this.comControl.TriggerCl)));
            }
            set {
                if ((this.comControl == null)) {
                    throw new AxHost.InvalidActiveXStateException("TriggerCl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.comControl.TriggerCl = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Custom accessors keep handlers in dblClickHandler rather than in the base event list.
        /// Delegate.Combine appends, so handlers run in the order attached, and adding the same
        /// handler twice makes it run twice.
        /// </summary>
        public event System.EventHandler DblClick {
            add {
                this.dblClickHandler = ((System.EventHandler)(Delegate.Combine(this.dblClickHandler, value)));
            }
            remove {
                // Delegate.Remove drops the last matching occurrence. Removing a handler that was
                // never added leaves the list unchanged, and removing the only one sets the field
                // back to null.
                this.dblClickHandler = ((System.EventHandler)(Delegate.Remove(this.dblClickHandler, value)));
            }
        }
        
        /// <summary>
        /// These mouse events carry an Event suffix and have their own delegate types. They are fed
        /// only from the COM control's sink and are separate from the MouseDown, MouseUp and
        /// MouseMove events that every Control already has.
        /// </summary>
        public event _DGrpVGLdrEvents_MouseDownEventHandler MouseDownEvent {
            add {
                this.mouseDownHandler = ((_DGrpVGLdrEvents_MouseDownEventHandler)(Delegate.Combine(this.mouseDownHandler, value)));
            }
            remove {
                this.mouseDownHandler = ((_DGrpVGLdrEvents_MouseDownEventHandler)(Delegate.Remove(this.mouseDownHandler, value)));
            }
        }
        
        public event _DGrpVGLdrEvents_MouseUpEventHandler MouseUpEvent {
            add {
                this.mouseUpHandler = ((_DGrpVGLdrEvents_MouseUpEventHandler)(Delegate.Combine(this.mouseUpHandler, value)));
            }
            remove {
                this.mouseUpHandler = ((_DGrpVGLdrEvents_MouseUpEventHandler)(Delegate.Remove(this.mouseUpHandler, value)));
            }
        }
        
        public event _DGrpVGLdrEvents_MouseMoveEventHandler MouseMoveEvent {
            add {
                this.mouseMoveHandler = ((_DGrpVGLdrEvents_MouseMoveEventHandler)(Delegate.Combine(this.mouseMoveHandler, value)));
            }
            remove {
                this.mouseMoveHandler = ((_DGrpVGLdrEvents_MouseMoveEventHandler)(Delegate.Remove(this.mouseMoveHandler, value)));
            }
        }
        
        /// <summary>
        /// Each method wrapper checks comControl, makes one call on the COM interface and returns
        /// its int result unchanged. No result code is interpreted or turned into an exception
        /// here, so callers must test the returned value themselves.
        /// </summary>
        public virtual int FuncGrpRsize() {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpRsize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpRsize();
            return retVal;
        }
        
        /// <summary>
        /// The strings and nBMWrite are forwarded as given. pStatus is passed by reference, so the
        /// caller's variable receives whatever the control writes to it, in addition to the return
        /// value.
        /// </summary>
        public virtual int FuncGrpMakeBM(string szObjectName, int nBMWrite, string pBitMap, string szBitMap, ref int pStatus) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpMakeBM", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpMakeBM(szObjectName, nBMWrite, pBitMap, szBitMap, ref pStatus);
            return retVal;
        }
        
        /// <summary>
        /// Like FuncGrpMakeBM, this returns a second result through the ref pStatus; these two are
        /// the only methods here that do so.
        /// </summary>
        public virtual int FuncGrpPrint(string szObjectName, ref int pStatus) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpPrint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpPrint(szObjectName, ref pStatus);
            return retVal;
        }
        
        /// <summary>
        /// nDispFlag is forwarded without validation; the wrapper does not know which values the
        /// control accepts.
        /// </summary>
        public virtual int FuncGrpDraw(int nDispFlag) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpDraw", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpDraw(nDispFlag);
            return retVal;
        }
        
        public virtual int FuncGrpRealRflash() {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpRealRflash", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpRealRflash();
            return retVal;
        }
        
        /// <summary>
        /// FuncGrpCurMove, FuncGrpCurMoveB, FuncGrpYkCurMove and FuncGrpYkCurMoveB all take (int,
        /// int), and each is routed to its own COM method. Calling the wrong one still compiles,
        /// because the argument types match.
        /// </summary>
        public virtual int FuncGrpCurMove(int nCursor, int nOffset) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpCurMove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpCurMove(nCursor, nOffset);
            return retVal;
        }
        
        public virtual int FuncGrpErase(int nGraph) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpErase", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpErase(nGraph);
            return retVal;
        }
        
        /// <summary>
        /// The argument order here is offset first, then nSet, whereas the cursor methods take the
        /// cursor first and the offset second. Swapped arguments are not caught.
        /// </summary>
        public virtual int FuncGrpXMove(int nOffset, int nSet) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpXMove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpXMove(nOffset, nSet);
            return retVal;
        }
        
        public virtual int FuncGrpYGraphAdjust() {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpYGraphAdjust", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpYGraphAdjust();
            return retVal;
        }
        
        /// <summary>
        /// nCh is forwarded as given, with no bounds check against any channel count.
        /// </summary>
        public virtual int FuncGrpGraphIchiReset(int nCh) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpGraphIchiReset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpGraphIchiReset(nCh);
            return retVal;
        }
        
        public virtual int FuncGrpCurMoveB(int nCursor, int nOffset) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpCurMoveB", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpCurMoveB(nCursor, nOffset);
            return retVal;
        }
        
        public virtual int FuncGrpYkCurMove(int nCursor, int nOffset) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpYkCurMove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpYkCurMove(nCursor, nOffset);
            return retVal;
        }
        
        public virtual int FuncGrpYkCurMoveB(int nCursor, int nOffset) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpYkCurMoveB", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpYkCurMoveB(nCursor, nOffset);
            return retVal;
        }
        
        /// <summary>
        /// szFileName goes to the control as given; the .NET side performs no path or existence
        /// check before the call.
        /// </summary>
        public virtual int FuncGrpSaveTempFile(string szFileName) {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("FuncGrpSaveTempFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.comControl.FuncGrpSaveTempFile(szFileName);
            return retVal;
        }
        
        /// <summary>
        /// Same guard as the other methods, but there is no return value, so there is no result to
        /// check.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.comControl == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.comControl.AboutBox();
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. It relies on AttachInterfaces having already set
        /// comControl. If comControl is null or the control offers no connection point for
        /// _DGrpVGLdrEvents, ConnectionPointCookie throws; the exception is caught and ignored, and
        /// the form's handlers then never fire.
        /// </summary>
        protected override void CreateSink() {
            // Create the event manager object
            try {
                // The multicaster has to exist before the cookie is created, because the
                // connection point registers that object as the receiver of callbacks.
                this.eventMulticaster = new AxGrpVGLdrEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.comControl, this.eventMulticaster, typeof(GRPVGLDRLib._DGrpVGLdrEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Disconnecting stops the control from calling back into the multicaster. Any exception is
        /// caught so that teardown continues, including the one raised when CreateSink never
        /// assigned a cookie.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the underlying COM object, and the cast queries it for
        /// IGroupVgLoaderDispatch. If that fails, the exception is ignored and comControl stays
        /// null, so later members throw InvalidActiveXStateException rather than an invalid cast.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.comControl = ((GRPVGLDRLib.IGroupVgLoaderDispatch)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// The Raise methods are internal and are called by the multicaster. The null check skips
        /// invocation when no handler is attached. An exception thrown by a handler propagates out
        /// of the sink method that the control called.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e) {
            if ((this.dblClickHandler != null)) {
                this.dblClickHandler(sender, e);
            }
        }
        
        internal void RaiseOnMouseDownEvent(object sender, _DGrpVGLdrEvents_MouseDownEvent e) {
            if ((this.mouseDownHandler != null)) {
                this.mouseDownHandler(sender, e);
            }
        }
        
        internal void RaiseOnMouseUpEvent(object sender, _DGrpVGLdrEvents_MouseUpEvent e) {
            if ((this.mouseUpHandler != null)) {
                this.mouseUpHandler(sender, e);
            }
        }
        
        internal void RaiseOnMouseMoveEvent(object sender, _DGrpVGLdrEvents_MouseMoveEvent e) {
            if ((this.mouseMoveHandler != null)) {
                this.mouseMoveHandler(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Public fields hold the four values exactly as the control sent them. Nothing is converted to
    /// MouseButtons, Keys or client coordinates, so handlers must interpret button and shift
    /// themselves.
    /// </summary>
    public class _DGrpVGLdrEvents_MouseDownEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DGrpVGLdrEvents_MouseDownEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same layout as the mouse-down argument type. The three argument classes are distinct types,
    /// so a handler written for one event cannot be attached to another.
    /// </summary>
    public class _DGrpVGLdrEvents_MouseUpEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DGrpVGLdrEvents_MouseUpEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same four fields again, for movement. One of these objects is created for every move the
    /// control reports.
    /// </summary>
    public class _DGrpVGLdrEvents_MouseMoveEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DGrpVGLdrEvents_MouseMoveEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the _DGrpVGLdrEvents interface implemented here,
    /// which is what the connection point expects of a sink. Each method is a callback that the
    /// control invokes.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxGrpVGLdrEventMulticaster : GRPVGLDRLib._DGrpVGLdrEvents {
        
        /// <summary>
        /// The host that owns the handler lists, set once in the constructor; every callback is
        /// forwarded to it.
        /// </summary>
        private AxGroupVgLoader parent;
        
        public AxGrpVGLdrEventMulticaster(AxGroupVgLoader parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Passes parent as the sender, so handlers receive the AxGroupVgLoader, not the COM object
        /// or this multicaster. A fresh EventArgs is allocated on every call.
        /// </summary>
        public virtual void DblClick() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnDblClick(parent, e);
        }
        
        /// <summary>
        /// Wraps the four raw arguments in a new argument object per call before forwarding;
        /// MouseUp and MouseMove below do the same with their own types.
        /// </summary>
        public virtual void MouseDown(short button, short shift, int x, int y) {
            _DGrpVGLdrEvents_MouseDownEvent e = new _DGrpVGLdrEvents_MouseDownEvent(button, shift, x, y);
            this.parent.RaiseOnMouseDownEvent(parent, e);
        }
        
        public virtual void MouseUp(short button, short shift, int x, int y) {
            _DGrpVGLdrEvents_MouseUpEvent e = new _DGrpVGLdrEvents_MouseUpEvent(button, shift, x, y);
            this.parent.RaiseOnMouseUpEvent(parent, e);
        }
        
        public virtual void MouseMove(short button, short shift, int x, int y) {
            _DGrpVGLdrEvents_MouseMoveEvent e = new _DGrpVGLdrEvents_MouseMoveEvent(button, shift, x, y);
            this.parent.RaiseOnMouseMoveEvent(parent, e);
        }
    }
    
    /// <summary>
    /// The sender is always the host, and the argument is the matching event class; the three
    /// delegate types differ only in that argument.
    /// </summary>
    public delegate void _DGrpVGLdrEvents_MouseDownEventHandler(object sender, _DGrpVGLdrEvents_MouseDownEvent e);
    
    public delegate void _DGrpVGLdrEvents_MouseMoveEventHandler(object sender, _DGrpVGLdrEvents_MouseMoveEvent e);
    
    public delegate void _DGrpVGLdrEvents_MouseUpEventHandler(object sender, _DGrpVGLdrEvents_MouseUpEvent e);
}
