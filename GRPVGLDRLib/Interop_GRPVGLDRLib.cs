/*
 * Declares the COM interop surface for a graph ActiveX control: a dispatch interface the host
 * calls by DispId, and a dispatch-only event interface the control calls back on. Events reach
 * managed code through a connection-point provider. On the first handler add, the provider looks
 * up the control's connection point for the event interface. It then advises one sink helper per
 * handler, and each helper holds a single delegate plus the cookie Advise returned. Removing a
 * handler unadvises its sink, and removing the last one releases the connection point so the next
 * add starts again from lookup.
 */
namespace GRPVGLDRLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// The DispIds are the standard COM stock-event identifiers for double-click, mouse down, mouse
    /// up and mouse move. The control calls these members by ID through IDispatch, not through
    /// vtable order, so the declaration order here does not matter.
    /// </summary>
    [ComImport]
    [Guid("383DCE9E-8EDC-45D3-8167-118690A1CEE1")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGrpVGLdrEvents {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-601)]
        void DblClick() ;
        /// <summary>
        /// Button and Shift arrive as 16-bit values, and x and y carry the OLE pixel-coordinate
        /// aliases, so they are in pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId(-605)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y) ;
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-607)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y) ;
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y) ;
    }

    /// <summary>
    /// A sink object that the control calls when an event fires. The provider gives each instance
    /// exactly one non-null delegate, so one registered handler maps to one sink and one advise
    /// cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGrpVGLdrEvents_SinkHelper : _DGrpVGLdrEvents {
        /// <summary>
        /// The null check turns the three events this sink was not created for into no-ops, because
        /// the control calls every advised sink for every event.
        /// </summary>
        public void DblClick() {
            if( m_DblClickDelegate != null ) m_DblClickDelegate() ;
        }


        public void MouseDown(short a, short b, int c, int d) {
            if( m_MouseDownDelegate != null ) m_MouseDownDelegate(a, b, c, d) ;
        }

        public void MouseUp(short a, short b, int c, int d) {
            if( m_MouseUpDelegate != null ) m_MouseUpDelegate(a, b, c, d) ;
        }


        public void MouseMove(short a, short b, int c, int d) {
            if( m_MouseMoveDelegate != null ) m_MouseMoveDelegate(a, b, c, d) ;
        }

        internal _DGrpVGLdrEvents_SinkHelper()
        {
           m_dwCookie = 0;
            m_DblClickDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseMoveDelegate = null;
        }


        /// <summary>
        /// Set by the provider to the cookie from Advise. Unadvise later needs this cookie to
        /// detach this particular sink.
        /// </summary>
        public int m_dwCookie;
        public  _DGrpVGLdrEvents_DblClickEventHandler m_DblClickDelegate;
        public  _DGrpVGLdrEvents_MouseDownEventHandler m_MouseDownDelegate;
        public  _DGrpVGLdrEvents_MouseUpEventHandler m_MouseUpDelegate;
        public  _DGrpVGLdrEvents_MouseMoveEventHandler m_MouseMoveDelegate;

    }

    /// <summary>
    /// Each call is dispatched by DispId. The int each method returns is handed straight back to
    /// the caller, so callers must inspect it themselves.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("FDC16AE9-AB82-4E89-AEE1-9E6EE46A3B2E")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface IGraphControlDispatch {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(368)]
        int FuncGrpRsize();
        /// <summary>
        /// pStatus is marshaled in both directions, so the control can write a status into the
        /// caller's variable in addition to the int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(369)]
        int FuncGrpMakeBM([MarshalAs(UnmanagedType.BStr)] [In] string szObjectName, [In] int nBMWrite, [MarshalAs(UnmanagedType.BStr)] [In] string pBitMap, [MarshalAs(UnmanagedType.BStr)] [In] string szBitMap, [In, Out] ref int pStatus);
        /// <summary>
        /// Like FuncGrpMakeBM, this reports a status back through the ref parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(370)]
        int FuncGrpPrint([MarshalAs(UnmanagedType.BStr)] [In] string szObjectName, [In, Out] ref int pStatus);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(371)]
        int FuncGrpDraw([In] int nDispFlag);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(372)]
        int FuncGrpRealRflash();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(373)]
        int FuncGrpCurMove([In] int nCursor, [In] int nOffset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(374)]
        int FuncGrpErase([In] int nGraph);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(375)]
        int FuncGrpXMove([In] int nOffset, [In] int nSet);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(376)]
        int FuncGrpYGraphAdjust();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(377)]
        int FuncGrpGraphIchiReset([In] int nCh);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(378)]
        int FuncGrpCurMoveB([In] int nCursor, [In] int nOffset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(379)]
        int FuncGrpYkCurMove([In] int nCursor, [In] int nOffset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(380)]
        int FuncGrpYkCurMoveB([In] int nCursor, [In] int nOffset);
        /// <summary>
        /// Like the other string parameters, the file name is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(619)]
        int FuncGrpSaveTempFile([In, MarshalAs(UnmanagedType.BStr)] string szFileName) ;
		/// <summary>
		/// -552 is the standard DISPID for a control's About box.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
        void AboutBox();
    }



    /// <summary>
    /// Handlers the sink helper calls for the four events.
    /// </summary>
    public delegate void _DGrpVGLdrEvents_DblClickEventHandler();
    public delegate void _DGrpVGLdrEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);
    public delegate void _DGrpVGLdrEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
    public delegate void _DGrpVGLdrEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);

    /// <summary>
    /// Exposes add/remove pairs for the four events. The pairs are identical except for which
    /// delegate field of the sink they fill or match.
    /// </summary>
    internal sealed class _DGrpVGLdrEvents_EventProvider : IDisposable
    {
        public void add_DblClick(_DGrpVGLdrEvents_DblClickEventHandler handler) {
            // Locking on the instance serialises adds, removes and Cleanup, so the connection
            // point and the sink list are always created and cleared together.
            System.Threading.Monitor.Enter(this);
            try {
                // Connects lazily. The first add after construction, or after the last remove,
                // looks up the connection point and creates the list.
                if (m_ConnectionPoint == null)  Init() ;
                _DGrpVGLdrEvents_SinkHelper helper = new _DGrpVGLdrEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never added to the list, and the finally block
                // still releases the lock.
                m_ConnectionPoint.Advise(helper,  out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is assigned after Advise. An event delivered between the two would
                // find a null delegate and be skipped.
                helper.m_DblClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the first sink whose delegate equals the handler is removed. Adding the same
        /// handler twice creates two sinks, so it takes two removes to detach both.
        /// </summary>
        public void remove_DblClick(_DGrpVGLdrEvents_DblClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null when nothing was ever added or when the last sink was removed.
                // In that case there is nothing to detach.
                if ( m_aEventSinkHelpers == null ) return ;
                int size = m_aEventSinkHelpers.Count;
                for( int i = 0 ; i < size ; i++ ) {
                    _DGrpVGLdrEvents_SinkHelper helper = (_DGrpVGLdrEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate equality compares target and method, so a new delegate built from
                    // the same method and object still matches.
                    if ( helper.m_DblClickDelegate != null && helper.m_DblClickDelegate.Equals(handler)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // size is the count before removal. For example, with two sinks
                        // registered, size is 2, so the connection stays open for the remaining
                        // one. With one sink, size is 1, so the code goes on to release the
                        // connection point.
                        if (size >1) break ;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null ;
                        // Nulling both fields brings the provider back to its initial state, and
                        // the next add will run Init again.
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Same flow as add_DblClick, storing the handler in the MouseDown slot.
        /// </summary>
        public void add_MouseDown(_DGrpVGLdrEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null)  Init() ;
                _DGrpVGLdrEvents_SinkHelper helper = new _DGrpVGLdrEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper,  out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same flow as remove_DblClick, matching on the MouseDown slot.
        /// </summary>
        public void remove_MouseDown(_DGrpVGLdrEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ( m_aEventSinkHelpers == null ) return ;
                int size = m_aEventSinkHelpers.Count;
                for( int i = 0 ; i < size ; i++ ) {
                    _DGrpVGLdrEvents_SinkHelper helper = (_DGrpVGLdrEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ( helper.m_MouseDownDelegate != null && helper.m_MouseDownDelegate.Equals(handler)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (size >1) break ;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null ;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Same flow as add_DblClick, storing the handler in the MouseUp slot.
        /// </summary>
        public void add_MouseUp(_DGrpVGLdrEvents_MouseUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null)  Init() ;
                _DGrpVGLdrEvents_SinkHelper helper = new _DGrpVGLdrEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper,  out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same flow as remove_DblClick, matching on the MouseUp slot.
        /// </summary>
        public void remove_MouseUp(_DGrpVGLdrEvents_MouseUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ( m_aEventSinkHelpers == null ) return ;
                int size = m_aEventSinkHelpers.Count;
                for( int i = 0 ; i < size ; i++ ) {
                    _DGrpVGLdrEvents_SinkHelper helper = (_DGrpVGLdrEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ( helper.m_MouseUpDelegate != null && helper.m_MouseUpDelegate.Equals(handler)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (size >1) break ;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null ;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Same flow as add_DblClick, storing the handler in the MouseMove slot.
        /// </summary>
        public void add_MouseMove(_DGrpVGLdrEvents_MouseMoveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null)  Init() ;
                _DGrpVGLdrEvents_SinkHelper helper = new _DGrpVGLdrEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper,  out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same flow as remove_DblClick, matching on the MouseMove slot.
        /// </summary>
        public void remove_MouseMove(_DGrpVGLdrEvents_MouseMoveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ( m_aEventSinkHelpers == null ) return ;
                int size = m_aEventSinkHelpers.Count;
                for( int i = 0 ; i < size ; i++ ) {
                    _DGrpVGLdrEvents_SinkHelper helper = (_DGrpVGLdrEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ( helper.m_MouseMoveDelegate != null && helper.m_MouseMoveDelegate.Equals(handler)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (size >1) break ;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null ;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// The container must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException here. No connection is made until the first add.
        /// </summary>
        public _DGrpVGLdrEvents_EventProvider(Object container) {
            m_ConnectionPointContainer = (IConnectionPointContainer)container ;
        }


        /// <summary>
        /// The GUID is the same one declared on _DGrpVGLdrEvents, so the lookup finds the point
        /// that calls that interface. Callers must hold the lock.
        /// </summary>
        private void Init() {
            IConnectionPoint cp = null ;
            Guid g = new System.Guid("383DCE9E-8EDC-45D3-8167-118690A1CEE1");
            // If the control does not expose this point, the call throws before either field is
            // set, and the provider stays unconnected.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out cp);
            m_ConnectionPoint = cp ;
            m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Detaches every remaining sink and then releases the connection point. Dispose and the
        /// finalizer share this method.
        /// </summary>
        private void Cleanup() {
            System.Threading.Monitor.Enter(this);
            try {
                // Returns early when never connected or already cleaned up, so repeated calls are
                // harmless.
                if ( m_ConnectionPoint == null ) return ;
                int size = m_aEventSinkHelpers.Count;
                for( int i = 0 ; i < size ; i++ ) {
                    _DGrpVGLdrEvents_SinkHelper helper = (_DGrpVGLdrEvents_SinkHelper)m_aEventSinkHelpers[i];
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null ;
                m_aEventSinkHelpers = null;
            }
            catch (Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Runs only if Dispose was not called, and unadvises sinks still registered with the
        /// control.
        /// </summary>
        ~_DGrpVGLdrEvents_EventProvider() {
            Cleanup() ;
        }


        /// <summary>
        /// Suppressing finalization after Cleanup keeps the finalizer from repeating the work.
        /// </summary>
        public void Dispose() {
            Cleanup() ;
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Supplied once at construction and kept so the connection point can be looked up again
        /// after the last remove.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer = null ;
        /// <summary>
        /// This field and the sink list below are either both null or both set.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null ;
        /// <summary>
        /// Holds the sinks in advise order, each with its cookie. Remove and Cleanup walk it to
        /// find cookies for Unadvise.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null ;
    }

}
