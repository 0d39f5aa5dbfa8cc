using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Caller_ID_ActiveX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The control's side of its events: a connection-point container for __cCallerID that
    /// calls its advised sinks.
    /// </summary>
    class TestControl : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// Advised sinks, keyed by cookie. The provider's sink object must implement __cCallerID,
        /// or the cast in Advise throws InvalidCastException.
        /// </summary>
        public readonly Dictionary<int, __cCallerID> Sinks = new Dictionary<int, __cCallerID>();
        /// <summary>
        /// Cookies start at 1 and are never reused, so unadvising the same cookie twice finds
        /// nothing and throws.
        /// </summary>
        int nextCookie = 1;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // Only the __cCallerID connection point exists; asking for any other interface id
            // throws COMException.
            if (riid != typeof(__cCallerID).GUID)
                throw new COMException("no such connection point", unchecked((int)0x80040200));
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = nextCookie++;
            Sinks.Add(pdwCookie, (__cCallerID)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!Sinks.Remove(dwCookie))
                throw new COMException("not advised", unchecked((int)0x80040200));
        }

        public void CallerID(string name, string number)
        {
            // Iterates over a copy of the sinks, so a handler that unadvises during the call does
            // not modify the dictionary while it is being enumerated.
            foreach (__cCallerID sink in new List<__cCallerID>(Sinks.Values))
                sink.CallerID(name, number);
        }

        public void Ring(int ringNumber)
        {
            foreach (__cCallerID sink in new List<__cCallerID>(Sinks.Values))
                sink.Ring(ringNumber);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
    }

    public class EventProviderTests
    {
        [Fact]
        public void HandlersGetASinkEachAndTheEventsArguments()
        {
            TestControl control = new TestControl();
            __cCallerID_Event events = new __cCallerID_EventProvider(control);
            List<string> got = new List<string>();
            // Each handler added gets a sink of its own, so these three handlers give three sinks.
            events.CallerID += (name, number) => got.Add("a " + name + " " + number);
            events.CallerID += (name, number) => got.Add("b " + name + " " + number);
            events.Ring += ringNumber => got.Add("ring " + ringNumber);

            control.CallerID("Ann", "5551234");
            control.Ring(3);

            Assert.Equal(3, control.Sinks.Count);
            Assert.Equal(new[] { "a Ann 5551234", "b Ann 5551234", "ring 3" }, got);
        }

        [Fact]
        public void RemoveDropsOnlyTheFirstMatchingSink()
        {
            TestControl control = new TestControl();
            __cCallerID_Event events = new __cCallerID_EventProvider(control);
            int rings = 0, idles = 0;
            __cCallerID_RingEventHandler ring = ringNumber => rings++;
            __cCallerID_IdleEventHandler idle = () => idles++;
            // Removing a handler that was never added changes nothing and unadvises no sink.
            events.Ring -= ring;
            events.Ring += ring;
            // Adding the same delegate twice advises two sinks; together with idle, that makes
            // three.
            events.Ring += ring;
            events.Idle += idle;

            // Drops only one of the two ring sinks. That leaves one ring sink and the idle sink,
            // so there are 2 sinks and Ring(1) counts 1.
            events.Ring -= ring;
            // A new lambda equals no delegate that was added, and Connected has no handlers, so
            // neither removal unadvises anything.
            events.Ring -= ringNumber => { };
            events.Connected -= () => { };
            control.Ring(1);

            Assert.Equal(2, control.Sinks.Count);
            Assert.Equal(1, rings);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            TestControl control = new TestControl();
            __cCallerID_EventProvider provider = new __cCallerID_EventProvider(control);
            __cCallerID_Event events = provider;
            events.Ring += ringNumber => { };
            events.CallerID += (name, number) => { };
            events.Idle += () => { };

            // Dispose unadvises the sinks of all three events.
            provider.Dispose();

            Assert.Empty(control.Sinks);
        }

        [Fact]
        public void TheClassDispIdsAreTheInterfaces()
        {
            foreach (MethodInfo method in typeof(_cCallerID).GetMethods())
            {
                MethodInfo classMethod = typeof(cCallerIDClass).GetMethod(method.Name);
                // If either side lacks a DispId, GetCustomAttribute gives null, and the test fails
                // with NullReferenceException.
                Assert.Equal(method.GetCustomAttribute<DispIdAttribute>().Value, classMethod.GetCustomAttribute<DispIdAttribute>().Value);
            }
        }
    }
}
