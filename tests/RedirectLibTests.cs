using System;
using System.Collections.Generic;
using ComStandIns;
using RedirectLib;
using Xunit;

namespace Tests
{
    public class RedirectLibEventProviderTests
    {
        [Fact]
        public void EachEventReachesItsHandler()
        {
            ConnectionPointContainer component = new ConnectionPointContainer(typeof(_IApplicationEvents).GUID);
            _IApplicationEvents_Event events = ComEvents.Of<_IApplicationEvents_Event>(component);
            List<string> raised = new List<string>();
            events.DataReceived += data => raised.Add("DataReceived " + data);
            events.ProcessEnded += () => raised.Add("ProcessEnded");

            foreach (_IApplicationEvents sink in component.Sinks<_IApplicationEvents>())
            {
                sink.DataReceived("line");
                sink.ProcessEnded();
            }

            Assert.Equal(new[] { "DataReceived line", "ProcessEnded" }, raised);
        }
    }

    public class RedirectLibEventProviderRules : EventProviderRules
    {
        public RedirectLibEventProviderRules() : base(typeof(_IApplicationEvents).GUID)
        {
        }

        protected override object CreateEvents(ConnectionPointContainer component)
        {
            return ComEvents.Of<_IApplicationEvents_Event>(component);
        }

        protected override void Add(Action handler)
        {
            ((_IApplicationEvents_Event)this.Events).ProcessEnded += new _IApplicationEvents_ProcessEndedEventHandler(handler.Invoke);
        }

        protected override void Remove(Action handler)
        {
            ((_IApplicationEvents_Event)this.Events).ProcessEnded -= new _IApplicationEvents_ProcessEndedEventHandler(handler.Invoke);
        }

        protected override void FireOnEverySink()
        {
            foreach (_IApplicationEvents sink in this.Component.Sinks<_IApplicationEvents>())
            {
                sink.ProcessEnded();
            }
        }
    }
}
