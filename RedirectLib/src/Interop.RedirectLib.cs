/*
 * Declares the managed COM interop surface for a component that is driven through the IApplication
 * dual interface and reports back through the _IApplicationEvents dispinterface. Creating
 * Application creates ApplicationClass. Adding a handler to one of its events makes the runtime
 * create an _IApplicationEvents_EventProvider for that object. The provider finds the connection
 * point, wraps each handler in its own sink helper and advises it. The component then calls
 * DataReceived or ProcessEnded on the sink, which forwards the call to the stored delegate, and
 * removing the last handler unadvises and releases the connection point.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RedirectLib {
    /// <summary>
    /// Handler type for the string the component passes with each DataReceived callback, marshalled
    /// from a BSTR.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IApplicationEvents_DataReceivedEventHandler([MarshalAs(UnmanagedType.BStr), In] string sData);

    [ComVisible(false)]
    public delegate void _IApplicationEvents_ProcessEndedEventHandler();

    /// <summary>
    /// Sink object advised on the connection point. Each instance serves exactly one subscription,
    /// so only one of its two delegates is set and the other callback does nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IApplicationEvents_SinkHelper : _IApplicationEvents {
        public _IApplicationEvents_DataReceivedEventHandler m_DataReceivedDelegate;
        public _IApplicationEvents_ProcessEndedEventHandler m_ProcessEndedDelegate;
        /// <summary>
        /// Cookie written by Advise and needed later to Unadvise this exact sink; it stays 0 until
        /// the sink is advised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check covers a helper made for ProcessEnded, which still receives DataReceived
        /// calls because it implements the whole interface.
        /// </summary>
        public void DataReceived(string sData) {
            if (m_DataReceivedDelegate != null) {
                m_DataReceivedDelegate(sData);
            }
        }

        public void ProcessEnded() {
            if (m_ProcessEndedDelegate != null) {
                m_ProcessEndedDelegate();
            }
        }

        internal _IApplicationEvents_SinkHelper() {
            m_dwCookie = 0;
            m_DataReceivedDelegate = null;
            m_ProcessEndedDelegate = null;
        }
    }

    /// <summary>
    /// Runtime-created proxy for the COM class, whose extern members the runtime binds to the COM
    /// object. The ComSourceInterfaces string lists event interface names and ends with two null
    /// characters.
    /// </summary>
    [Guid("D17100CE-2371-4F40-94E6-247D454CA21E")]
    [ComSourceInterfaces("RedirectLib._IApplicationEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class ApplicationClass : IApplication, Application, _IApplicationEvents_Event {
        /// <summary>
        /// These DispIds match the ones declared on IApplication.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RedirectLib.eStartResult")]
        public virtual extern eStartResult Start();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Write([MarshalAs(UnmanagedType.BStr), In] string sCommandString);

        /// <summary>
        /// Handlers added to these events go through the provider named on
        /// _IApplicationEvents_Event.
        /// </summary>
        public virtual extern event _IApplicationEvents_DataReceivedEventHandler DataReceived;
        public virtual extern event _IApplicationEvents_ProcessEndedEventHandler ProcessEnded;
    }

    /// <summary>
    /// Coclass interface of ApplicationClass, so new Application() creates the component.
    /// </summary>
    [Guid("D17100CD-2371-4F40-94E6-247D454CA21E")]
    [CoClass(typeof(ApplicationClass))]
    [ComImport]
    public interface Application : IApplication, _IApplicationEvents_Event {
    }

    /// <summary>
    /// Managed events for _IApplicationEvents. ComEventInterface names the provider that the
    /// runtime creates for the COM object when a handler is first added.
    /// </summary>
    [ComEventInterface(typeof(_IApplicationEvents), typeof(_IApplicationEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IApplicationEvents_Event {
        event _IApplicationEvents_DataReceivedEventHandler DataReceived;
        event _IApplicationEvents_ProcessEndedEventHandler ProcessEnded;
    }

    /// <summary>
    /// Advises one sink helper per subscription on the container's connection point for
    /// _IApplicationEvents. The connection point and the helper list are obtained on the first add
    /// and released together when the last handler is removed, so a later add finds a new one.
    /// </summary>
    internal sealed class _IApplicationEvents_EventProvider : _IApplicationEvents_Event, IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The container is the COM object itself, and the cast queries it for
        /// IConnectionPointContainer.
        /// </summary>
        public _IApplicationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        private void Init() {
            // This Guid equals the one on _IApplicationEvents, so the connection point found is
            // the one that calls that interface.
            Guid GUID = new Guid(0xd17100cf, 0x2371, 0x4f40, 0x94, 0xe6, 0x24, 0x7d, 0x45, 0x4c, 0xa2, 0x1e);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The helper already holds its delegate and is listed only after Advise succeeds.
        /// </summary>
        private void Add(_IApplicationEvents_SinkHelper helper) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                // Advise writes the cookie into the helper. If Advise throws, the helper is never
                // added to the list.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unadvises only the first helper that matches; a handler never added matches none.
        /// </summary>
        private void Remove(Predicate<_IApplicationEvents_SinkHelper> matches) {
            lock (this) {
                if (this.m_aEventSinkHelpers == null) {
                    return;
                }
                // Count is read before the removal, so count == 1 means the list held only this
                // helper and is now empty. The break stops the loop before the stale count is used
                // again.
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++) {
                    _IApplicationEvents_SinkHelper helper = (_IApplicationEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (matches(helper)) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Example: with two helpers, removing one keeps the connection point.
                        // Removing the second sees count 1, releases the connection point and
                        // nulls both fields, so the next Add calls Init again.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count == 1) {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public event _IApplicationEvents_DataReceivedEventHandler DataReceived {
            add {
                // Each add makes a new helper, so adding the same delegate twice advises two
                // sinks. The delegate then runs twice per event until it is removed twice.
                _IApplicationEvents_SinkHelper helper = new _IApplicationEvents_SinkHelper();
                helper.m_DataReceivedDelegate = value;
                this.Add(helper);
            }
            remove {
                // Delegate Equals compares target and method, so an equal but distinct delegate
                // instance still removes the subscription.
                this.Remove(helper => (helper.m_DataReceivedDelegate != null) && helper.m_DataReceivedDelegate.Equals(value));
            }
        }

        public event _IApplicationEvents_ProcessEndedEventHandler ProcessEnded {
            add {
                _IApplicationEvents_SinkHelper helper = new _IApplicationEvents_SinkHelper();
                helper.m_ProcessEndedDelegate = value;
                this.Add(helper);
            }
            remove {
                this.Remove(helper => (helper.m_ProcessEndedDelegate != null) && helper.m_ProcessEndedDelegate.Equals(value));
            }
        }

        /// <summary>
        /// Unadvises every listed helper by its cookie before releasing the connection point. The
        /// container reference is kept.
        /// </summary>
        private void ReleaseConnections() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (_IApplicationEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose() {
            this.ReleaseConnections();
            // Suppressing finalization skips a second ReleaseConnections, which would find the
            // connection point already null anyway.
            GC.SuppressFinalize(this);
        }

        ~_IApplicationEvents_EventProvider() {
            this.ReleaseConnections();
        }
    }

    /// <summary>
    /// Has the same names and values as eStartResult. Start is declared to return eStartResult.
    /// </summary>
    public enum __MIDL___MIDL_itf_Redirect_0000_0001 {
        laOk = 0,
        laAlreadyRunning = 1,
        laWindowsError = 2
    }

    public enum eStartResult {
        laOk = 0,
        laAlreadyRunning = 1,
        laWindowsError = 2
    }

    /// <summary>
    /// Dual interface sharing the Guid of Application, so calls may bind through the vtable or by
    /// DispId.
    /// </summary>
    [Guid("D17100CD-2371-4F40-94E6-247D454CA21E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IApplication {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RedirectLib.eStartResult")]
        eStartResult Start();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Write([MarshalAs(UnmanagedType.BStr), In] string sCommandString);
    }

    /// <summary>
    /// Dispatch-only interface, so the component raises events by IDispatch invocation using
    /// DispIds 1 and 2, which the sink helper answers.
    /// </summary>
    [Guid("D17100CF-2371-4F40-94E6-247D454CA21E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _IApplicationEvents {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DataReceived([MarshalAs(UnmanagedType.BStr), In] string sData);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProcessEnded();
    }
}
