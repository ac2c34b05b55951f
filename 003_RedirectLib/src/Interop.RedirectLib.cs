using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RedirectLib {
    [ComVisible(false)]
    public delegate void _IApplicationEvents_DataReceivedEventHandler([MarshalAs(UnmanagedType.BStr), In] string sData);

    [ComVisible(false)]
    public delegate void _IApplicationEvents_ProcessEndedEventHandler();

    /// <summary>
    /// COM calls the event methods on this sink, which forwards each one to the managed delegate
    /// stored for it. The connection-point cookie is kept so the sink can be unadvised later.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IApplicationEvents_SinkHelper : _IApplicationEvents {
        public _IApplicationEvents_DataReceivedEventHandler m_DataReceivedDelegate;
        public _IApplicationEvents_ProcessEndedEventHandler m_ProcessEndedDelegate;
        public int m_dwCookie;

        public void DataReceived(string a) {
            // A null delegate means no managed handler is attached, and the event is dropped
            // without error.
            if (m_DataReceivedDelegate != null) {
                m_DataReceivedDelegate(a);
            }
        }

        public void ProcessEnded() {
            if (m_ProcessEndedDelegate != null) {
                m_ProcessEndedDelegate();
            }
        }

        /// <summary>
        /// Internal constructor, so only code in this assembly creates sinks. The cookie starts at
        /// zero until a connection is made.
        /// </summary>
        internal _IApplicationEvents_SinkHelper() {
            m_dwCookie = 0;
            m_DataReceivedDelegate = null;
            m_ProcessEndedDelegate = null;
        }
    }

    [Guid("D17100CE-2371-4F40-94E6-247D454CA21E")]
    [ComSourceInterfaces("RedirectLib._IApplicationEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class ApplicationClass : IApplication, Application, _IApplicationEvents_Event {
        /// <summary>
        /// DispIds must match those in IApplication, because calls are dispatched by these numbers.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("RedirectLib.eStartResult")]
        public virtual extern eStartResult Start();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        /// <summary>
        /// The return value reports whether the command text was written.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Write([MarshalAs(UnmanagedType.BStr), In] string sCommandString);
    }

    /// <summary>
    /// Same names and values as eStartResult. The return value of Start is marshalled through the
    /// eStartResult alias, so the two sets of values must stay equal.
    /// </summary>
    public enum __MIDL___MIDL_itf_Redirect_0000_0001 {
        laOk = 0,
        laAlreadyRunning = 1,
        laWindowsError = 2
    }

    /// <summary>
    /// Only laOk means the process started. laAlreadyRunning is returned while a process is still
    /// active.
    /// </summary>
    public enum eStartResult {
        laOk = 0,
        laAlreadyRunning = 1,
        laWindowsError = 2
    }

    [Guid("D17100CD-2371-4F40-94E6-247D454CA21E")]
    [TypeLibType(4160)]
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
    /// Dispatch-only source interface, so events arrive by DispId 1 and 2.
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
