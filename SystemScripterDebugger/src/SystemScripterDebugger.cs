/*
 * Declares managed COM interop bindings for a script debugger: the DocumentClass and
 * CallStackClass COM classes, the dispatch interfaces they are called through, and a sink that
 * turns incoming COM events into delegate calls. Calls on DocumentClass or through
 * ISystemScripterDebugger run no managed code. The runtime forwards each extern method to the COM
 * object identified by the class Guid and matches methods by DispId. Events flow the other way:
 * the COM object calls methods on ISystemScripterDebuggerEvents_SinkHelper, which invokes whatever
 * delegate is stored in the matching field. ICallStack and IRemoteHosts describe further dispatch
 * objects read by integer index.
 */
namespace SystemScripterDebugger
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives COM event calls and forwards each one to the delegate in the matching public field.
    /// A null field makes that event a no-op. FHidden keeps the class out of type-library browsing,
    /// and ClassInterfaceType.None means COM sees only the events interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ISystemScripterDebuggerEvents_SinkHelper : ISystemScripterDebuggerEvents
    {
        /// <summary>
        /// Target for Breakpoint calls. If it is a multicast delegate, every handler runs in order.
        /// An exception from one handler stops the rest and propagates out of Breakpoint().
        /// </summary>
        public ISystemScripterDebuggerEvents_BreakpointEventHandler m_BreakpointDelegate;

        public ISystemScripterDebuggerEvents_ErrorEventHandler m_ErrorDelegate;

        public ISystemScripterDebuggerEvents_CloseEventHandler m_CloseDelegate;

        public ISystemScripterDebuggerEvents_OutputEventHandler m_OutputDelegate;

        public ISystemScripterDebuggerEvents_ExecuteAsyncCompleteEventHandler m_ExecuteAsyncCompleteDelegate;

        /// <summary>
        /// Integer cookie kept alongside the delegates. The constructor starts it at 0, and nothing
        /// in this class reads or changes it afterwards, so the code that connects the sink must
        /// store and use it.
        /// </summary>
        public int m_dwCookie;

        public void Breakpoint()
        {
            // Checking for null first means an event with no subscriber is dropped silently
            // instead of throwing NullReferenceException back into the COM caller.
            if (m_BreakpointDelegate != null)
            {
                m_BreakpointDelegate();
                return;
            }
        }

        public void Error()
        {
            if (m_ErrorDelegate != null)
            {
                m_ErrorDelegate();
                return;
            }
        }

        public void Close()
        {
            if (m_CloseDelegate != null)
            {
                m_CloseDelegate();
                return;
            }
        }

        public void Output()
        {
            if (m_OutputDelegate != null)
            {
                m_OutputDelegate();
                return;
            }
        }

        public void ExecuteAsyncComplete(ref string Result)
        {
            if (m_ExecuteAsyncCompleteDelegate != null)
            {
                // Result is passed by reference, so a handler that assigns a new string changes
                // the value seen by the COM caller after this returns. With no delegate set,
                // Result stays as it came in.
                m_ExecuteAsyncCompleteDelegate(ref Result);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. Every delegate starts null
        /// and the cookie starts at 0, which are also the field defaults.
        /// </summary>
        internal ISystemScripterDebuggerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_BreakpointDelegate = null;
            m_ErrorDelegate = null;
            m_CloseDelegate = null;
            m_OutputDelegate = null;
            m_ExecuteAsyncCompleteDelegate = null;
        }
    }

    /// <summary>
    /// Creatable COM class bound by its Guid. GetDescription is extern, so the call goes to the COM
    /// object and managed code does no range check on Index. Its DispId 2 matches
    /// ICallStack.GetDescription. The VARIANT result arrives as a plain object, so callers must
    /// check its runtime type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("73CAAA9F-C69B-42A4-B7BD-6A1185A99434")]
    [ComImport]
    public class CallStackClass : ICallStack, CallStack
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDescription(int Index);
    }

    /// <summary>
    /// COM class for the debugger document. ComSourceInterfaces names ISystemScripterDebuggerEvents
    /// as its event source, with the name list ended by null characters. FCanCreate lets clients
    /// create it. FAppObject and FPreDeclId mark it in type-library terms as an application object
    /// with a predeclared instance.
    /// </summary>
    [Guid("1D72D113-B40D-11D5-B76E-00D0B7107077"), ComSourceInterfaces("SystemScripterDebugger.ISystemScripterDebuggerEvents\0\0"), TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class DocumentClass : ISystemScripterDebugger, Document, ISystemScripterDebuggerEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetInternalErrorMessage();
        /// <summary>
        /// These DispIds must equal those on ISystemScripterDebugger, because dispatch calls are
        /// routed by number, not name. The mix of hex and decimal is one unbroken sequence: 15,
        /// 0x10 = 16, up to 0x13 = 19, then 20, and so on through 0x1d = 29, 30, 0x1f = 31 and 0x20
        /// = 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x10)]
        public virtual extern int Execute([MarshalAs(UnmanagedType.Struct)] object CommandLine);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x11)]
        public virtual extern int Continue();
        /// <summary>
        /// Terminate, Break, the step methods and Abort take no arguments. Each returns an int
        /// straight from the COM method, and the meaning of that int is set by the COM object, not
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x12)]
        public virtual extern int Terminate();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x13)]
        public virtual extern int Break();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(20)]
        public virtual extern int StepInto();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x15)]
        public virtual extern int StepOut();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StepOver();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x17)]
        public virtual extern int Abort();
        /// <summary>
        /// The runtime wraps the returned IDispatch pointer in a managed object. Its members are
        /// reachable only late-bound or through a matching interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetVariables();
        /// <summary>
        /// Expression is marshalled as a VARIANT, so any value the marshaller can convert works;
        /// for example, a string becomes a BSTR variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object EvaluateImmediateExpression([MarshalAs(UnmanagedType.Struct)] object Expression);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ExecuteImmediateCode([MarshalAs(UnmanagedType.Struct)] object Code);
        /// <summary>
        /// Returns nothing, unlike ExecuteImmediateCode, which hands back a VARIANT result.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void ExecuteAsyncImmediateCode([MarshalAs(UnmanagedType.Struct)] object Code);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetRemoteHosts();
        /// <summary>
        /// Add is an int, not a bool, so what each value means is decided by the COM object rather
        /// than by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1d)]
        public virtual extern int SetBreakpoint(int Line, int Add);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(30)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetCallStack();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1f)]
        public virtual extern int isSupported();
        /// <summary>
        /// Both arguments are VARIANTs. Passing null sends an empty VARIANT rather than a null
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x20)]
        public virtual extern int ExecuteInDir([MarshalAs(UnmanagedType.Struct)] object CommandLine, [MarshalAs(UnmanagedType.Struct)] object CurrentDir);
        // Events
        public virtual extern event ISystemScripterDebuggerEvents_BreakpointEventHandler Breakpoint;
        /// <summary>
        /// Extern events: adding or removing a handler is done by the runtime's COM event support
        /// for the source interface named on the class, not by managed code here.
        /// </summary>
        public virtual extern event ISystemScripterDebuggerEvents_ErrorEventHandler Error;
        public virtual extern event ISystemScripterDebuggerEvents_CloseEventHandler Close;
        public virtual extern event ISystemScripterDebuggerEvents_OutputEventHandler Output;
        public virtual extern event ISystemScripterDebuggerEvents_ExecuteAsyncCompleteEventHandler ExecuteAsyncComplete;
    }

    /// <summary>
    /// Dispatch interface reached through IDispatch::Invoke with DispId 2. The COM side matches
    /// that number, not the name GetDescription.
    /// </summary>
    [Guid("7D70BF6B-60EF-4276-9F87-CCCE61B8863C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ICallStack
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDescription(int Index);
    }

    /// <summary>
    /// Dispatch interface whose getters each take an integer Index and return one item for that
    /// position. DispIds run from 2 through 9 with no gaps.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C9114407-4B88-43C6-BC46-94A894D0403D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface IRemoteHosts
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetName(int Index);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(3)]
        int AttachTo(int Index);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(4)]
        int Detach();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetThreadDescription(int Index);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetThreadStateDescription(int Index);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int GetSystemThreadId(int Index);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(8)]
        int GetPID(int Index);
        /// <summary>
        /// Takes no arguments and returns nothing, so its signature reports no success or failure
        /// to the caller.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Free();
    }

    /// <summary>
    /// Dispatch interface implemented by DocumentClass. Each DispId must match both DocumentClass
    /// and the COM object's own numbering, since a mismatch invokes a different method or fails
    /// inside Invoke.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("1D72D115-B40D-11D5-B76E-00D0B7107077"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface ISystemScripterDebugger
    {
        /// <summary>
        /// The BSTR return is converted by the marshaller into a managed string.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInternalErrorMessage();
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int Execute([MarshalAs(UnmanagedType.Struct)] object CommandLine);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x11)]
        int Continue();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x12)]
        int Terminate();
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int Break();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int StepInto();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x15)]
        int StepOut();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x16)]
        int StepOver();
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int Abort();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetVariables();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x19)]
        object EvaluateImmediateExpression([MarshalAs(UnmanagedType.Struct)] object Expression);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ExecuteImmediateCode([MarshalAs(UnmanagedType.Struct)] object Code);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ExecuteAsyncImmediateCode([MarshalAs(UnmanagedType.Struct)] object Code);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetRemoteHosts();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1d)]
        int SetBreakpoint(int Line, int Add);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(30)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCallStack();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int isSupported();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x20)]
        int ExecuteInDir([MarshalAs(UnmanagedType.Struct)] object CommandLine, [MarshalAs(UnmanagedType.Struct)] object CurrentDir);
    }
}
