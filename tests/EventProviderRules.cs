/*
 * Checks the rules every event provider must keep. Each concrete subclass says how to build its
 * provider over a ConnectionPointContainer and how to add, remove and fire one event, and xUnit
 * runs every inherited Fact once per subclass. A fresh test instance is built for each test, so
 * Component and Events start clean every time.
 */
using System;
using System.Runtime.InteropServices;
using ComStandIns;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules both event providers rest on, run for each through one of its events, with the
    /// provider joined to the connection point stand-in as the runtime joins it.
    /// </summary>
    public abstract class EventProviderRules
    {
        /// <summary>
        /// The last test reassigns this field; because each test has its own instance, no other
        /// test sees that change.
        /// </summary>
        protected ConnectionPointContainer Component;
        protected object Events;

        /// <summary>
        /// CreateEvents is virtual and is called here, before any subclass constructor body runs,
        /// so an override may use only its argument.
        /// </summary>
        protected EventProviderRules(Guid sourceInterface)
        {
            this.Component = new ConnectionPointContainer(sourceInterface);
            this.Events = this.CreateEvents(this.Component);
        }

        protected abstract object CreateEvents(ConnectionPointContainer component);
        protected abstract void Add(Action handler);
        protected abstract void Remove(Action handler);
        protected abstract void FireOnEverySink();

        [Fact]
        public void RemovingOneOfTwoHandlersLeavesTheOtherFiring()
        {
            int first = 0, second = 0;
            Action one = () => first++, two = () => second++;
            this.Add(one);
            this.Add(two);
            // After this removal one sink must still be advised, and firing it must reach only the
            // second handler.
            this.Remove(one);
            this.FireOnEverySink();
            Assert.Equal(0, first);
            Assert.Equal(1, second);
            Assert.Single(this.Component.Sinks<object>());
        }

        [Fact]
        public void RemovingTheLastHandlerReleasesThePointAndALaterAddFindsANewOne()
        {
            Action handler = () => { };
            this.Add(handler);
            // The same delegate is added twice, so it must be removed twice: after the first
            // Remove a sink and a reference remain.
            this.Add(handler);
            this.Remove(handler);
            Assert.Single(this.Component.Sinks<object>());
            Assert.NotEqual(0, this.Component.References);
            this.Remove(handler);
            Assert.Empty(this.Component.Sinks<object>());
            Assert.Equal(0, this.Component.References);

            int calls = 0;
            this.Add(() => calls++);
            this.FireOnEverySink();
            // A count of 2 shows the provider looked up the connection point again after releasing
            // it.
            Assert.Equal(2, this.Component.PointsFound);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void RemovingAHandlerNeverAddedDoesNothing()
        {
            int calls = 0;
            // A Remove before any Add must not look up the point, so PointsFound counts only the
            // Add below; these new lambdas equal no added delegate.
            this.Remove(() => { });
            this.Add(() => calls++);
            this.Remove(() => { });
            this.FireOnEverySink();
            Assert.Equal(1, calls);
            Assert.Equal(1, this.Component.PointsFound);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkAndReleasesThePoint()
        {
            this.Add(() => { });
            this.Add(() => { });
            ((IDisposable)this.Events).Dispose();
            Assert.Empty(this.Component.Sinks<object>());
            Assert.Equal(0, this.Component.References);
        }

        [Fact]
        public void AddingOnAComponentWithoutTheSourceInterfaceThrowsAndLeavesNothing()
        {
            // A fresh Guid names a source interface the component does not offer, so Add fails
            // with CONNECT_E_NOCONNECTION; the later Remove must neither throw nor leave a sink.
            this.Component = new ConnectionPointContainer(Guid.NewGuid());
            this.Events = this.CreateEvents(this.Component);
            COMException e = Assert.Throws<COMException>(() => this.Add(() => { }));
            Assert.Equal(ConnectionPointContainer.CONNECT_E_NOCONNECTION, e.ErrorCode);
            this.Remove(() => { });
            Assert.Empty(this.Component.Sinks<object>());
        }
    }
}
