/*
 * Tests the RedirectLib event provider and the Application component. ComEvents.Of wraps a
 * component so that adding a handler advises a sink, and Fire calls every advised sink.
 * ApplicationTests runs a real Redirector and waits for events that arrive asynchronously. The
 * rules subclass feeds ProcessEnded to the shared provider rules.
 */
using System;
using System.Collections.Concurrent;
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

            // Fire calls each sink advised on this component, so both handlers run, in the order
            // the sink methods are called here.
            component.Fire<_IApplicationEvents>(sink =>
            {
                sink.DataReceived("line");
                sink.ProcessEnded();
            });

            Assert.Equal(new[] { "DataReceived line", "ProcessEnded" }, raised);
        }
    }

    public class ApplicationTests
    {
        [Fact]
        public void ACommandWrittenRunsAndItsOutputArrivesThenProcessEndedAfterExit()
        {
            // This registration must come before new Application(), so the component the test
            // builds is backed by the Redirector from this factory.
            ComClasses.Register(typeof(ApplicationClass), () => new Redirector());
            Application app = new Application();
            // Output arrives on another thread, so events go into a blocking queue that the test
            // drains in order.
            BlockingCollection<string> received = new BlockingCollection<string>();
            _IApplicationEvents_Event events = ComEvents.Of<_IApplicationEvents_Event>(app);
            events.DataReceived += data => received.Add(data);
            events.ProcessEnded += () => received.Add("(ended)");

            Assert.Equal(eStartResult.laOk, app.Start());
            Assert.True(app.Write("echo hello"));
            Assert.Equal("hello", Next(received));
            Assert.True(app.Write("exit"));
            Assert.Equal("(ended)", Next(received));
        }

        private static string Next(BlockingCollection<string> received)
        {
            string item;
            // Each wait is capped at 20 seconds. A missing event fails with "nothing arrived"
            // instead of hanging the test.
            Assert.True(received.TryTake(out item, TimeSpan.FromSeconds(20)), "nothing arrived");
            return item;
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

        /// <summary>
        /// Wraps the Action's Invoke in the event's delegate type. Remove builds an equal delegate
        /// from the same Action and method, which lets the event find and drop the one added here.
        /// </summary>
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
            this.Component.Fire<_IApplicationEvents>(sink => sink.ProcessEnded());
        }
    }
}
