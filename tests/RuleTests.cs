namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Excel;
    using Stubs;
    using Xunit;

    /// <summary>
    /// The connection rules both providers keep, each run on both.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test case, so the log starts empty every time and is
        /// shared only by that test's probes.
        /// </summary>
        private readonly List<string> m_Log = new List<string>();

        /// <summary>
        /// Each theory runs once per event interface. AppEvents_Event reaches the provider through
        /// event accessors, and DocEvents_Event through plain methods.
        /// </summary>
        [Theory]
        [InlineData(typeof(AppEvents_Event))]
        [InlineData(typeof(DocEvents_Event))]
        public void FirstAddLooksThePointUpOnceAndLaterAddsShareIt(Type events)
        {
            Side side = new Side(events);
            Assert.Equal(0, side.Host.Lookups);

            // Three adds across two events cause one lookup but three sinks, one per add. Raising
            // First then logs "a" before "c", in the order they were added.
            side.Add(side.First, side.Handler(side.First, new Probe("a", m_Log)));
            side.Add(side.Second, side.Handler(side.Second, new Probe("b", m_Log)));
            side.Add(side.First, side.Handler(side.First, new Probe("c", m_Log)));

            Assert.Equal(1, side.Host.Lookups);
            Assert.Equal(3, side.Sinks);
            side.Raise(side.First);
            Assert.Equal(new[] { "a", "c" }, m_Log);
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event))]
        [InlineData(typeof(DocEvents_Event))]
        public void EachAddAdvisesItsOwnSinkAndOneRemoveUndoesOneAdd(Type events)
        {
            Side side = new Side(events);
            Probe a = new Probe("a", m_Log);
            side.Add(side.First, side.Handler(side.First, a));
            // Both delegates bind the same probe's Hit. They are equal, yet each add still advises
            // its own sink.
            side.Add(side.First, side.Handler(side.First, a));
            Assert.Equal(2, side.Sinks);

            // A freshly built delegate equal to the added one is enough to match. Removing it
            // takes away one of the two sinks and keeps the point connected.
            side.Remove(side.First, side.Handler(side.First, a));
            Assert.Equal(1, side.Sinks);
            Assert.True(side.Connected);
            side.Raise(side.First);
            Assert.Equal(new[] { "a" }, m_Log);

            side.Remove(side.First, side.Handler(side.First, a));
            Assert.Equal(0, side.Sinks);
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event))]
        [InlineData(typeof(DocEvents_Event))]
        public void RemoveUnadvisesOnlyTheFirstMatchingSinkOfItsEvent(Type events)
        {
            Side side = new Side(events);
            Probe a = new Probe("a", m_Log);
            side.Add(side.First, side.Handler(side.First, a));
            side.Add(side.First, side.Handler(side.First, new Probe("b", m_Log)));
            side.Add(side.First, side.Handler(side.First, a));
            side.Add(side.Second, side.Handler(side.Second, a));

            // Of the sinks a, b, a on First, only the first a goes, leaving b then a. The a on
            // Second is left alone because the match is per event.
            side.Remove(side.First, side.Handler(side.First, a));

            side.Raise(side.First);
            Assert.Equal(new[] { "b", "a" }, m_Log);
            m_Log.Clear();
            side.Raise(side.Second);
            Assert.Equal(new[] { "a" }, m_Log);
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event))]
        [InlineData(typeof(DocEvents_Event))]
        public void RemovingTheLastSinkOfAnyEventReleasesThePointAndTheNextAddLooksItUpAgain(Type events)
        {
            Side side = new Side(events);
            Delegate first = side.Handler(side.First, new Probe("a", m_Log));
            Delegate second = side.Handler(side.Second, new Probe("b", m_Log));
            side.Add(side.First, first);
            side.Add(side.Second, second);

            // While First still has a sink, the point stays connected. Only the last remove across
            // both events releases it.
            side.Remove(side.Second, second);
            Assert.True(side.Connected);
            side.Remove(side.First, first);
            Assert.False(side.Connected);

            side.Add(side.Second, second);
            // The re-add finds the point again, so the count goes from 1 to 2.
            Assert.Equal(2, side.Host.Lookups);
            Assert.True(side.Connected);
            side.Raise(side.Second);
            Assert.Equal(new[] { "b" }, m_Log);
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event))]
        [InlineData(typeof(DocEvents_Event))]
        public void RemovingWhatWasNeverAddedChangesNothing(Type events)
        {
            Side side = new Side(events);
            Delegate added = side.Handler(side.First, new Probe("a", m_Log));
            // A remove before any add does not look the point up.
            side.Remove(side.First, added);
            Assert.Equal(0, side.Host.Lookups);

            side.Add(side.First, added);
            // A delegate with a different target, a null handler, and a match on the other event
            // all leave the one sink in place.
            side.Remove(side.First, side.Handler(side.First, new Probe("b", m_Log)));
            side.Remove(side.First, null);
            side.Remove(side.Second, side.Handler(side.Second, new Probe("a", m_Log)));

            Assert.Equal(1, side.Sinks);
            Assert.True(side.Connected);
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event), typeof(DocEvents))]
        [InlineData(typeof(DocEvents_Event), typeof(AppEvents))]
        public void AnAddOnAHostThatDoesNotSourceTheInterfaceThrowsAndAdvisesNothing(Type events, Type otherSource)
        {
            // The host sources only otherSource, so finding the provider's own interface fails.
            Side side = new Side(events, otherSource);
            Delegate handler = side.Handler(side.First, new Probe("a", m_Log));

            Assert.Throws<COMException>(() => side.Add(side.First, handler));
            Assert.Throws<COMException>(() => side.Add(side.First, handler));

            // Each failed add makes its own lookup. No sink is advised on the interface the host
            // does source, and the later remove must not throw.
            Assert.Equal(2, side.Host.Lookups);
            Assert.Empty(side.Host.Sinks(otherSource));
            side.Remove(side.First, handler);
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event))]
        [InlineData(typeof(DocEvents_Event))]
        public void AProviderForAnObjectThatIsNoConnectionPointContainerCannotBeMade(Type events)
        {
            // Side.Call unwraps the reflection wrapper, so the cast failure from the constructor
            // arrives as InvalidCastException.
            Assert.Throws<InvalidCastException>(() => Side.Create(events, new ModelFormatStandIn()));
        }

        [Theory]
        [InlineData(typeof(AppEvents_Event))]
        [InlineData(typeof(DocEvents_Event))]
        public void DisposeDisconnectsEveryHandlerAndAddConnectsAgain(Type events)
        {
            Side side = new Side(events);
            side.Add(side.First, side.Handler(side.First, new Probe("a", m_Log)));
            side.Add(side.Second, side.Handler(side.Second, new Probe("b", m_Log)));

            ((IDisposable)side.Provider).Dispose();

            // Dispose drops both sinks and releases the point. The next add looks it up again, and
            // only the new probe "c" fires.
            Assert.False(side.Connected);
            Assert.Equal(0, side.Sinks);
            side.Add(side.First, side.Handler(side.First, new Probe("c", m_Log)));
            Assert.Equal(2, side.Host.Lookups);
            side.Raise(side.First);
            Assert.Equal(new[] { "c" }, m_Log);
        }
    }
}
