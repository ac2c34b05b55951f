#pragma warning disable 1591

namespace SystemScripterDebugger {
    internal sealed partial class ISystemScripterDebuggerEvents_EventProvider {
        ~ISystemScripterDebuggerEvents_EventProvider() {
            this.ReleaseConnections();
        }
        /// <summary>
        /// Takes the same lock as add and remove. Every helper still listed is unadvised, then the
        /// connection point is released and both fields are nulled, as on the last removal.
        /// </summary>
        private void ReleaseConnections() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (; i < count; i = (i + 1)) {
                        SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper helper = ((SystemScripterDebugger.ISystemScripterDebuggerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
