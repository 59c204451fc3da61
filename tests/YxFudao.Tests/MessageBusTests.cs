/*
 * Checks that messages pushed through the shared UIMessageDisptcher singleton reach only the
 * handlers registered for their names, and that a handler hears nothing once it is unregistered.
 * Listener subclasses UIMessageHandler and records each delivery as "name:data". It sets Done once
 * as many deliveries as subscribed names have arrived, and the test waits on that event instead of
 * sleeping.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TalveLix.Component;
using Xunit;

namespace YxFudao.Tests
{
    // The app-wide UI message bus (003 UIMessageDisptcher / UIMessageHandler) that the main window,
    // the resource tab and the classroom talk through.
    public class MessageBusTests
    {
        private class Listener : UIMessageHandler
        {
            public readonly List<string> Got = new List<string>();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public Listener(params string[] names)
            {
                // Got is locked because deliveries can arrive on different threads. Done fires
                // when the count reaches names.Length, so it marks a number of deliveries, not
                // which names arrived.
                foreach (var n in names)
                    AppendEvent(n, data => { lock (Got) { Got.Add(n + ":" + data); if (Got.Count == names.Length) Done.Set(); } });
            }
        }

        [Fact]
        public void PushedMessagesReachOnlyTheHandlersThatSubscribedToThem_OnEitherLoop()
        {
            var resources = new Listener("REFRESH_RES", "SHOW_LOADING");
            var chat = new Listener("NEW_MSG");
            try
            {
                UIMessageDisptcher.Instance.PushMessage("REFRESH_RES", 1);
                UIMessageDisptcher.Instance.PushMessage("SHOW_LOADING", "yes", 1);
                UIMessageDisptcher.Instance.PushMessage("NEW_MSG", "hi");
                Assert.True(resources.Done.WaitOne(5000));
                Assert.True(chat.Done.WaitOne(5000));
                // the two loops run side by side, so the order between them is free
                Assert.Equal(new[] { "REFRESH_RES:1", "SHOW_LOADING:yes" }, resources.Got.OrderBy(x => x).ToArray());
                Assert.Equal(new[] { "NEW_MSG:hi" }, chat.Got.ToArray());

                UIMessageDisptcher.Instance.UnRegisterMessageHandler(chat);
                UIMessageDisptcher.Instance.PushMessage("NEW_MSG", "late");
                // There is no event to wait on for a message that must not arrive. The fixed pause
                // gives a late delivery time to land before the check that chat still holds only
                // its first message.
                Thread.Sleep(500);
                Assert.Single(chat.Got);
            }
            finally
            {
                // Dispose sits in finally so it runs even when an assert fails.
                UIMessageDisptcher.Instance.Dispose();
            }
        }
    }
}
