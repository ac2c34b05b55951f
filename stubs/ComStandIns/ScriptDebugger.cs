// Stand-in for the native script debugger component behind SystemScripterDebugger.DocumentClass
// (this machine has neither the component nor COM). A debugging engine is not rebuilt: this plain
// stand-in keeps the breakpoints it is given and fires the events a debugging session would, so
// that the library's code runs. Register it with ComClasses for DocumentClass.
namespace ComStandIns
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using SystemScripterDebugger;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public sealed class ScriptDebugger : ISystemScripterDebugger, IConnectionPointContainer
    {
        private const string Unsupported = "Mono can't marshal a VARIANT returned under PreserveSig nor a managed object returned as IDispatch, so this member can't run here.";
        private readonly ConnectionPointContainer m_Points = new ConnectionPointContainer(typeof(ISystemScripterDebuggerEvents).GUID);
        private readonly HashSet<int> m_Breakpoints = new HashSet<int>();
        private string m_ErrorMessage = "";

        public string GetInternalErrorMessage()
        {
            return this.m_ErrorMessage;
        }

        /// <summary>
        /// Fires Output, then Breakpoint when a breakpoint is set, else Close; an empty command line
        /// fires Error instead and returns non-zero.
        /// </summary>
        public int Execute(object CommandLine)
        {
            if (string.IsNullOrEmpty(CommandLine as string))
            {
                this.m_ErrorMessage = "No command line was given.";
                this.m_Points.Fire<ISystemScripterDebuggerEvents>(sink => sink.Error());
                return 1;
            }
            this.m_Points.Fire<ISystemScripterDebuggerEvents>(sink => sink.Output());
            return (this.m_Breakpoints.Count > 0) ? this.Break() : this.Continue();
        }

        public int ExecuteInDir(object CommandLine, object CurrentDir)
        {
            return this.Execute(CommandLine);
        }

        public int Continue()
        {
            this.m_Points.Fire<ISystemScripterDebuggerEvents>(sink => sink.Close());
            return 0;
        }

        public int Terminate()
        {
            return this.Continue();
        }

        public int Abort()
        {
            return this.Continue();
        }

        public int Break()
        {
            this.m_Points.Fire<ISystemScripterDebuggerEvents>(sink => sink.Breakpoint());
            return 0;
        }

        public int StepInto()
        {
            return this.Break();
        }

        public int StepOut()
        {
            return this.Break();
        }

        public int StepOver()
        {
            return this.Break();
        }

        public void ExecuteAsyncImmediateCode(object Code)
        {
            string result = Convert.ToString(Code);
            this.m_Points.Fire<ISystemScripterDebuggerEvents>(sink => sink.ExecuteAsyncComplete(ref result));
        }

        public int SetBreakpoint(int Line, int Add)
        {
            if (Add != 0)
            {
                this.m_Breakpoints.Add(Line);
            }
            else
            {
                this.m_Breakpoints.Remove(Line);
            }
            return 0;
        }

        public int isSupported()
        {
            return 1;
        }

        public object GetVariables()
        {
            throw new NotSupportedException(Unsupported);
        }

        public object EvaluateImmediateExpression(object Expression)
        {
            throw new NotSupportedException(Unsupported);
        }

        public object ExecuteImmediateCode(object Code)
        {
            throw new NotSupportedException(Unsupported);
        }

        public object GetRemoteHosts()
        {
            throw new NotSupportedException(Unsupported);
        }

        public object GetCallStack()
        {
            throw new NotSupportedException(Unsupported);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            this.m_Points.EnumConnectionPoints(out ppEnum);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            this.m_Points.FindConnectionPoint(ref riid, out ppCP);
        }
    }
}
