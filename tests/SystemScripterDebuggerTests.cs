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
            events.ExecuteAsyncComplete += (ref string result) => { raised.Add("ExecuteAsyncComplete " + result); result = "2"; };

            string returned = "1 + 1";
            foreach (ISystemScripterDebuggerEvents sink in component.Sinks<ISystemScripterDebuggerEvents>())
            {
                sink.Breakpoint();
                sink.Error();
                sink.Close();
                sink.Output();
                sink.ExecuteAsyncComplete(ref returned);
            }

            Assert.Equal(new[] { "Breakpoint", "Close", "Error", "ExecuteAsyncComplete 1 + 1", "Output" }, raised.OrderBy(e => e, StringComparer.Ordinal));
            Assert.Equal("2", returned);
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
            foreach (ISystemScripterDebuggerEvents sink in this.Component.Sinks<ISystemScripterDebuggerEvents>())
            {
                sink.Output();
            }
        }
    }
}
