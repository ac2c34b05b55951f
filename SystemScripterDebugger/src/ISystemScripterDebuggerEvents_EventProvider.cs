/*
 * Exposes five .NET events backed by a COM connection point that is looked up on the container
 * object given to the constructor. Each handler added gets its own sink helper, which is advised
 * on the connection point and kept, with its cookie, in one list shared by all five events. The
 * connection point is found lazily on the first add. When the last helper of any event is removed,
 * it is released and the list is set to null, so a later add looks it up again. Every add and
 * remove holds a lock on this instance, so the list and the connection point always change
 * together.
 */
#pragma warning disable 1591

namespace SystemScripterDebugger {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class ISystemScripterDebuggerEvents_EventProvider : SystemScripterDebugger.ISystemScripterDebuggerEvents_Event, System.IDisposable {
        /// <summary>
        /// Set once by the constructor and used by Init each time the connection point has to be
        /// looked up again after being released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add across all five events. It is null before the
        /// first add and again after the last remove, which is why each remove accessor tests it
        /// before use.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init runs and again after the last helper is removed; the add accessors treat
        /// this null as the signal to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add accessors, with the lock held and m_ConnectionPoint null; it
        /// also replaces the helper list with a new empty one.
        /// </summary>
        private void Init() {
            // The identifier of the outgoing interface whose connection point is requested from
            // the container.
            Guid GUID = new Guid (0x4dee75a6, 0xb429, 0x11d5, 0xb7, 0x6e, 0, 0xd0, 0xb7, 0x10, 0x70, 0x77);
            // If the lookup fails, the exception leaves the add accessor; its finally block still
            // releases the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out this.m_ConnectionPoint);
            // Created after the lookup, so a fresh list always pairs with a fresh connection
            // point.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// The accessor pairs for all five events follow the same pattern; only the delegate field
        /// set on and matched in the helper differs.
        /// </summary>
        public event SystemScripterDebugger.ISystemScripterDebuggerEvents_BreakpointEventHandler Breakpoint {
            add {
                // Locks on the provider instance itself, the same object every accessor locks, so
                // concurrent adds and removes on any of the events are serialized.
                System.Threading.Monitor.Enter(this);
                try {
                    // True on the first add, and on the first add after the last remove released
                    // everything.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    // A new helper is made per add, even for a delegate already added: adding
                    // handler A twice gives two helpers, two cookies and two callbacks per event,
                    // and each remove of A takes out one of them.
                    SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = new  SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper();
                    // Advise registers the helper as a sink and writes the returned cookie
                    // straight into the helper, where remove later finds it for Unadvise. If
                    // Advise throws, the helper never reaches the list.
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // Only this one delegate field is set, which lets the remove accessor tell
                    // Breakpoint helpers apart from those of the other events in the shared list.
                    helper.m_BreakpointDelegate = value;
                    // Added only after Advise succeeded, so every listed helper holds a live
                    // cookie.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removes at most one helper, the first whose Breakpoint delegate equals the value. A
            // value that was never added, or a remove while the list is null, changes nothing and
            // raises no error.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        // The count is taken before any removal; the loop breaks right after
                        // RemoveAt, so the shifted indices are never visited.
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (; i < count; i = (i + 1)) {
                            SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = ((SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Delegate equality compares target and method, so a newly created
                            // delegate for the same method on the same object matches the stored
                            // one.
                            if (((helper.m_BreakpointDelegate != null) 
                                        && helper.m_BreakpointDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Stops the connection point from calling this helper; the cookie
                                // is the one Advise wrote into it.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count still holds the size before removal, so 1 means the
                                // shared list is now empty for all five events. For example, with
                                // one Breakpoint and one Output helper, removing Breakpoint sees
                                // count 2 and keeps the connection point; removing Output then
                                // sees count 1 and releases it.
                                if ((count == 1)) {
                                    // Releasing the wrapper and nulling both fields returns the
                                    // provider to its starting state, so the next add of any event
                                    // calls Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same lock, lazy Init and one-helper-per-handler pattern as Breakpoint, keyed on the
        /// helper's error delegate field.
        /// </summary>
        public event SystemScripterDebugger.ISystemScripterDebuggerEvents_ErrorEventHandler Error {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = new SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_ErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (; i < count; i = (i + 1)) {
                            SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = ((SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Helpers created by the other events leave this field null, so they
                            // are skipped here even though they share the list.
                            if (((helper.m_ErrorDelegate != null) 
                                        && helper.m_ErrorDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern again, keyed on the close delegate field; removing the last Close handler
        /// also releases the connection point if no other event has helpers.
        /// </summary>
        public event SystemScripterDebugger.ISystemScripterDebuggerEvents_CloseEventHandler Close {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = new SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_CloseDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (; i < count; i = (i + 1)) {
                            SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = ((SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((helper.m_CloseDelegate != null) 
                                        && helper.m_CloseDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern, keyed on the output delegate field; each add here performs its own Advise
        /// call on the connection point.
        /// </summary>
        public event SystemScripterDebugger.ISystemScripterDebuggerEvents_OutputEventHandler Output {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = new SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_OutputDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (; i < count; i = (i + 1)) {
                            SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = ((SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((helper.m_OutputDelegate != null) 
                                        && helper.m_OutputDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern, keyed on the asynchronous-completion delegate field. This is the last of
        /// the five events sharing the helper list.
        /// </summary>
        public event SystemScripterDebugger.ISystemScripterDebuggerEvents_ExecuteAsyncCompleteEventHandler ExecuteAsyncComplete {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = new SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_ExecuteAsyncCompleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (; i < count; i = (i + 1)) {
                            SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = ((SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((helper.m_ExecuteAsyncCompleteDelegate != null) 
                                        && helper.m_ExecuteAsyncCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Only stores the container; no COM call happens until the first handler is added to any
        /// event.
        /// </summary>
        public ISystemScripterDebuggerEvents_EventProvider (object container) {
            // The cast throws here if the object does not support IConnectionPointContainer,
            // before any event is touched.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Delegates teardown to ReleaseConnections, then tells the runtime not to run a finalizer
        /// for this instance.
        /// </summary>
        public void Dispose() {
            this.ReleaseConnections();
            System.GC.SuppressFinalize(this);
        }
    }
}
