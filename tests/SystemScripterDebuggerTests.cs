using System;
using System.Collections.Generic;
using System.Linq;
using ComStandIns;
using SystemScripterDebugger;
using Xunit;

namespace Tests
{
    public class SystemScripterDebuggerEventProviderTests
    {
        [Fact]
        public void EachEventReachesItsHandlerAndTheResultGoesBack()
        {
            ConnectionPointContainer component = new ConnectionPointContainer(typeof(ISystemScripterDebuggerEvents).GUID);
            ISystemScripterDebuggerEvents_Event events = ComEvents.Of<ISystemScripterDebuggerEvents_Event>(component);
            List<string> raised = new List<string>();
            events.Breakpoint += () => raised.Add("Breakpoint");
            events.Error += () => raised.Add("Error");
            events.Close += () => raised.Add("Close");
            events.Output += () => raised.Add("Output");
            // The handler sees "1 + 1" through the ref parameter and writes "2" back. The firer's
            // variable must hold "2" afterwards.
            events.ExecuteAsyncComplete += (ref string result) => { raised.Add("ExecuteAsyncComplete " + result); result = "2"; };

            string returned = "1 + 1";
            component.Fire<ISystemScripterDebuggerEvents>(sink =>
            {
                sink.Breakpoint();
                sink.Error();
                sink.Close();
                sink.Output();
                sink.ExecuteAsyncComplete(ref returned);
            });

            // The list is sorted by ordinal comparison before checking, so only which events
            // arrived is checked, not their order.
            Assert.Equal(new[] { "Breakpoint", "Close", "Error", "ExecuteAsyncComplete 1 + 1", "Output" }, raised.OrderBy(e => e, StringComparer.Ordinal));
            Assert.Equal("2", returned);
        }
    }

    public class DocumentTests
    {
        private readonly Document m_Document;
        private readonly List<string> m_Raised = new List<string>();

        public DocumentTests()
        {
            // The registration must come before new Document() so that a ScriptDebugger backs it.
            // Error has no handler here, so an Error raise would not be recorded.
            ComClasses.Register(typeof(DocumentClass), () => new ScriptDebugger());
            this.m_Document = new Document();
            ISystemScripterDebuggerEvents_Event events = ComEvents.Of<ISystemScripterDebuggerEvents_Event>(this.m_Document);
            events.Output += () => this.m_Raised.Add("Output");
            events.Breakpoint += () => this.m_Raised.Add("Breakpoint");
            events.Close += () => this.m_Raised.Add("Close");
            events.ExecuteAsyncComplete += (ref string result) => this.m_Raised.Add("ExecuteAsyncComplete " + result);
        }

        [Fact]
        public void ExecuteWithABreakpointRaisesOutputThenBreakpointAndContinueRaisesClose()
        {
            // Each call is expected to return 0. The recorded list is not sorted, so Output,
            // Breakpoint and Close must arrive in exactly this order.
            Assert.Equal(0, this.m_Document.SetBreakpoint(3, 1));
            Assert.Equal(0, this.m_Document.Execute("script.vbs"));
            Assert.Equal(0, this.m_Document.Continue());
            Assert.Equal(new[] { "Output", "Breakpoint", "Close" }, this.m_Raised);
        }

        [Fact]
        public void ExecuteAsyncImmediateCodeRaisesExecuteAsyncComplete()
        {
            // The result passed to ExecuteAsyncComplete is expected to be the code text itself,
            // here "x = 1".
            this.m_Document.ExecuteAsyncImmediateCode("x = 1");
            Assert.Equal(new[] { "ExecuteAsyncComplete x = 1" }, this.m_Raised);
        }
    }

    public class SystemScripterDebuggerEventProviderRules : EventProviderRules
    {
        public SystemScripterDebuggerEventProviderRules() : base(typeof(ISystemScripterDebuggerEvents).GUID)
        {
        }

        protected override object CreateEvents(ConnectionPointContainer component)
        {
            return ComEvents.Of<ISystemScripterDebuggerEvents_Event>(component);
        }

        /// <summary>
        /// As in the RedirectLib rules, Remove builds a delegate equal to this one from the same
        /// Action's Invoke, so the event can match and drop it.
        /// </summary>
        protected override void Add(Action handler)
        {
            ((ISystemScripterDebuggerEvents_Event)this.Events).Output += new ISystemScripterDebuggerEvents_OutputEventHandler(handler.Invoke);
        }

        protected override void Remove(Action handler)
        {
            ((ISystemScripterDebuggerEvents_Event)this.Events).Output -= new ISystemScripterDebuggerEvents_OutputEventHandler(handler.Invoke);
        }

        protected override void FireOnEverySink()
        {
            this.Component.Fire<ISystemScripterDebuggerEvents>(sink => sink.Output());
        }
    }
}
