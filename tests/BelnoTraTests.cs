/*
 * Tests the BelnoTraCtl component from Module1 through its public members and through reflection
 * over its events. The tests check that LocationInfos is created lazily once per instance, and
 * that the configuration dialogs pass a page number to Module1 and return its result. They also
 * check that each declared event delivers sender and arguments to its subscribers in order.
 * HostCtl fires events through the control's non-public raise_ methods, and the static handlers
 * record into the shared calls list. Each test clears that list before raising anything.
 */
extern alias BelnoTraAssembly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BelnoTraAssembly::BelnoTra;
using Xunit;
using Engine = BelnoTraAssembly::Module1;

public class BelnoTraTests
{
    /// <summary>
    /// Derives from BelnoTraCtl so it can invoke the non-public raise_&lt;event&gt; method by name.
    /// MethodInfo.Invoke wraps any exception a handler throws in a TargetInvocationException, and
    /// the throwing-handler test depends on this.
    /// </summary>
    private sealed class HostCtl : BelnoTraCtl
    {
        public void Raise(string name, object sender, EventArgs args) =>
            typeof(BelnoTraCtl).GetMethod("raise_" + name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(this, new[] { sender, args });
    }

    /// <summary>
    /// Shared by the static handlers and by every test in the class, so it must be cleared before
    /// each raise. Each entry holds the sender text and the args hash code, so an assertion can
    /// tell which args instance arrived.
    /// </summary>
    private static readonly List<string> calls = new();
    private static void First(object sender, EventArgs e) => calls.Add("first " + sender + " " + e.GetHashCode());
    private static void Second(object sender, EventArgs e) => calls.Add("second " + sender + " " + e.GetHashCode());
    private static void Throwing(object sender, EventArgs e) => throw new InvalidOperationException("handler");

    /// <summary>
    /// Binds a private static EventHandler-shaped method to the event's own delegate type.
    /// Parameter contravariance lets the same handler subscribe to events whose argument types
    /// differ.
    /// </summary>
    private static void Subscribe(BelnoTraCtl ctl, EventInfo evt, string handler) =>
        evt.AddEventHandler(ctl, Delegate.CreateDelegate(evt.EventHandlerType,
            typeof(BelnoTraTests).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Static)));

    [Fact]
    public void LocationInfosIsCreatedOnceAndLinesAndPhonesAreWhatTheComponentHolds()
    {
        var ctl = new BelnoTraCtl();
        var first = ctl.LocationInfos;
        Assert.NotNull(first);
        // Repeated reads return the same object, but each control gets its own.
        Assert.Same(first, ctl.LocationInfos);
        Assert.NotSame(first, new BelnoTraCtl().LocationInfos);
        Assert.Null(ctl.Lines);
        Assert.Null(ctl.Phones);
    }

    [Fact]
    public void ConfigurationDialogsAskTheEngineForTheirPageAndReturnItsResult()
    {
        var ctl = new BelnoTraCtl();
        Assert.Equal(0, ctl.ShowTTSConfigureDialog());
        Assert.Equal(1, Engine.ShownPropertyPage);
        Assert.Equal(0, ctl.ShowSRConfigureDialog());
        Assert.Equal(2, Engine.ShownPropertyPage);
        // Page 7 is refused with the invalid-argument result, and the last shown page stays at 2.
        Assert.Equal(-2147024809, ctl.ShowPropertyPage(7));
        Assert.Equal(2, Engine.ShownPropertyPage);
    }

    [Fact]
    public void EveryEventReachesItsSubscribersInOrderWithSenderAndArguments()
    {
        var ctl = new HostCtl();
        var events = typeof(BelnoTraCtl).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        // Pins the count of public events declared on the control, so adding or removing one fails
        // here first.
        Assert.Equal(52, events.Length);
        foreach (var evt in events)
        {
            calls.Clear();
            // Creates the event's argument type without running a constructor, because these types
            // take different constructor arguments. Only the identity of the instance matters to
            // the assertions.
            var args = (EventArgs)RuntimeHelpers.GetUninitializedObject(evt.EventHandlerType.GetMethod("Invoke").GetParameters()[1].ParameterType);
            ctl.Raise(evt.Name, "sender", args);
            // Raising with no subscribers must do nothing rather than fail on an empty delegate.
            Assert.Empty(calls);
            Subscribe(ctl, evt, nameof(First));
            Subscribe(ctl, evt, nameof(Second));
            ctl.Raise(evt.Name, "sender", args);
            // Both handlers ran in subscription order and saw the same sender and the same args
            // instance.
            Assert.Equal(new[] { "first sender " + args.GetHashCode(), "second sender " + args.GetHashCode() }, calls);
        }
    }

    [Fact]
    public void AThrowingHandlerReachesTheRaiserAndStopsTheHandlersAfterIt()
    {
        var ctl = new HostCtl();
        var evt = typeof(BelnoTraCtl).GetEvent("OnRing");
        calls.Clear();
        Subscribe(ctl, evt, nameof(First));
        Subscribe(ctl, evt, nameof(Throwing));
        Subscribe(ctl, evt, nameof(Second));
        var e = Assert.Throws<TargetInvocationException>(() => ctl.Raise("OnRing", ctl, new OnRingArgs()));
        Assert.Equal("handler", e.InnerException.Message);
        // Only First recorded a call, because the multicast invocation stops at Throwing and
        // Second never runs.
        Assert.Single(calls);
    }

    [Fact]
    public void EventArgumentsKeepWhatTheyWereBuiltWith()
    {
        var ctl = new HostCtl();
        var received = new List<EventArgs>();
        ctl.OnIdle += (s, e) => received.Add(e);
        ctl.OnEndCall += (s, e) => received.Add(e);
        ctl.OnAddressStateChange += (s, e) => received.Add(e);
        ctl.OnWaveInBuffer += (s, e) => received.Add(e);
        TAPICall call = new();
        TAPILine line = new();
        TAPIAddress address = new();
        var buffer = new byte[] { 1, 2 };
        // Reflection Invoke rejects an argument of the wrong type, so these calls also show that
        // OnIdle accepts OnReferCallArgs and OnEndCall accepts OnReferLineArgs.
        ctl.Raise("OnIdle", ctl, new OnReferCallArgs(call));
        ctl.Raise("OnEndCall", ctl, new OnReferLineArgs(line));
        ctl.Raise("OnAddressStateChange", ctl, new OnAddressStateChangeArgs(address, LINEADDRESSSTATE.ADDRESSSTATE_NUMCALLS));
        ctl.Raise("OnWaveInBuffer", ctl, new OnWaveInBufferArgs(call, buffer));
        // Assert.Same shows the args expose the very references they were built with.
        Assert.Same(call, ((OnReferCallArgs)received[0]).Call);
        Assert.Same(line, ((OnReferLineArgs)received[1]).Line);
        var state = (OnAddressStateChangeArgs)received[2];
        Assert.Same(address, state.Address);
        Assert.Equal(LINEADDRESSSTATE.ADDRESSSTATE_NUMCALLS, state.NewState);
        var wave = (OnWaveInBufferArgs)received[3];
        Assert.Same(call, wave.Call);
        Assert.Same(buffer, wave.WaveInBuffer);
    }
}
