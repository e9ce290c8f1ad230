/*
 * Checks that the shared EventDispatcher delivers messages to listeners registered by message
 * type, both when a server push comes in through NetworkManager and when a queued battle message
 * is replayed. It also checks that a listener removing itself during a dispatch stops only its own
 * calls. Both tests register on the EventDispatcher.Instance singleton and unregister in finally,
 * so later tests see no leftover listeners. The first test needs Engine.Frame to run work deferred
 * to the next frame. The second dispatches twice by numeric id and compares the order of calls and
 * of collected return values.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The "Engine" collection keeps these tests from running in parallel with other classes that step
/// the shared engine and its singletons.
/// </summary>
[Collection("Engine")]
public class EventDispatcherTests
{
    [Fact]
    public void ServerPushAndQueuedBattleMessageReachTheTypedListener()
    {
        var received = new List<object>();
        // One delegate serves both registrations and records the first argument, which is the
        // message object itself, so the asserts compare by reference; returning null adds no
        // response.
        EventDispatcherDelegate listener = (eventName, args) => { received.Add(args[0]); return null; };
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_active_event_list>(listener);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_draw_card>(listener);
        try
        {
            // NetworkManager's rpc handler raises the push as an event keyed by the message type,
            // on the main thread (Loom, next frame); a push no manager handles, so removing the
            // handler afterwards takes none of theirs away
            Loom loom = Loom.Instance;
            // The finally block removes this registration again, so the handler table ends as it
            // started.
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_notify_active_event_list>(null);
            var pushed = new SprotoType.s2c.system_notify_active_event_list.request();
            // The dispatch reports success at once, but the listener stays empty until a frame
            // runs the deferred call.
            Assert.True(NetworkManager.Instance.DispatchS2CRpcEvent(Protocol.s2c.system_notify_active_event_list.Tag, pushed));
            Assert.Empty(received);
            // A single 0.02 s frame is enough for the deferred event to reach the listener, and
            // exactly once.
            Engine.Frame(0.02f);
            Assert.Equal(new object[] { pushed }, received);

            // BattleInfoQueueble replays a queued battle message by its type name
            var queued = new SprotoType.s2c.gameplay_log_draw_card.request { player_id = 8 };
            var item = new BattleInfoQueueble();
            // Init only stores the marker type and payload; nothing reaches listeners until Play.
            item.Init<Protocol.s2c.gameplay_log_draw_card>(queued);
            item.Play();
            // The list keeps dispatch order, so the earlier push stays first and the replayed
            // message follows it.
            Assert.Equal(new object[] { pushed, queued }, received);
        }
        finally
        {
            // Removing in finally keeps the singleton clean even when an assert above fails.
            EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_active_event_list>(listener);
            EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_draw_card>(listener);
            NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.system_notify_active_event_list>();
        }
    }

    [Fact]
    public void HandlerRemovingItselfDuringDispatchStopsOnlyItself()
    {
        // The fixed id only works while no game listener uses it; one more would add extra calls
        // and responses.
        int eventID = 99001; // an id nothing in the game listens on
        var calls = new List<string>();
        // Declared as null first so the lambda can refer to itself when it removes itself.
        EventDispatcherDelegate once = null;
        once = (eventName, args) =>
        {
            calls.Add("once:" + args[0]);
            // The removal happens while the dispatcher is still going through this id's listeners;
            // the expected calls show "always" still runs in that same dispatch.
            EventDispatcher.Instance.RemoveEvent(eventID, once);
            return 1;
        };
        EventDispatcherDelegate always = (eventName, args) => { calls.Add("always:" + args[0]); return 2; };
        EventDispatcher.Instance.RegistEvent(eventID, once);
        EventDispatcher.Instance.RegistEvent(eventID, always);
        try
        {
            var responses = new List<object>();
            // responses.Add collects each listener's return value in call order, and Scene values
            // turn into their names when concatenated into the call strings.
            EventDispatcher.Instance.DispatchEvent(eventID, responses.Add, new object[] { Scene.MainScene });
            EventDispatcher.Instance.DispatchEvent(eventID, responses.Add, new object[] { Scene.BattleScene3D });

            // Trace: the first dispatch calls once, then always; the second reaches only always.
            // That gives three calls, and responses 1, 2, 2.
            Assert.Equal(new[] { "once:MainScene", "always:MainScene", "always:BattleScene3D" }, calls);
            Assert.Equal(new object[] { 1, 2, 2 }, responses);
            // RemoveEvent returns false because the listener already removed itself during the
            // first dispatch.
            Assert.False(EventDispatcher.Instance.RemoveEvent(eventID, once));
        }
        finally
        {
            EventDispatcher.Instance.RemoveEvent(eventID, always);
        }
    }
}
