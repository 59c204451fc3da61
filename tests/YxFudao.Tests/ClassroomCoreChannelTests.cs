/*
 * Tests the RTM facade's leave path and the control-packet decoders. The first test builds
 * YxRTMImpl without running a constructor, sets only its listener list and calls the private leave
 * handler by reflection. The second test decodes one encoded packet and then bodies that cannot be
 * decoded.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.RTM;
using Xunit;

namespace YxFudao.Tests
{
    // The classroom core's channel facade and control-packet decoders (RuleTests.cs holds ClassroomCoreTests).
    [Collection("backend")]
    public class ClassroomCoreChannelTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Backend backend;
        public ClassroomCoreChannelTests(Backend backend) { this.backend = backend; } // the program's settings and logs

        private class LeaveCodes : OnRTMLeaveChannelListener
        {
            public readonly List<int> Codes = new List<int>();
            public void OnRTMLeaveChannel(int code) { Codes.Add(code); }
        }

        [Fact]
        public void RTMLeave_TheSdkResultReachesTheRegisteredLeaveListener()
        {
            // the facade without its SDK: only the leave listener list it keeps and the SDK's leave event handler
            var rtm = (YxRTMImpl)FormatterServices.GetUninitializedObject(typeof(YxRTMImpl));
            // GetUninitializedObject runs no constructor and leaves every field null, so the
            // listener list is set here by hand.
            typeof(YxRTMImpl).GetField("onRTMLeaveChannelListeners", Flags).SetValue(rtm, new LinkedList<OnRTMLeaveChannelListener>());
            var listener = new LeaveCodes();
            rtm.AddOnRTMLeaveChannelListener(listener);
            MethodInfo leaved = typeof(YxRTMImpl).GetMethod("doOnLeavedChannel", Flags);

            leaved.Invoke(rtm, new object[] { rtmDll.T_LEAVE_CHANNEL_ERR.LEAVE_CHANNEL_ERR_OK });
            leaved.Invoke(rtm, new object[] { rtmDll.T_LEAVE_CHANNEL_ERR.LEAVE_CHANNEL_ERR_FAILURE });

            // The OK result arrives as 0 and the failure as 1, in call order.
            Assert.Equal(new List<int> { 0, 1 }, listener.Codes);
        }

        [Fact]
        public void NotifyJoinRtc_ABodyThatDoesNotDecodeGivesZero_AsTheOtherDecodersGiveTheirDefault()
        {
            var decoder = new ControlDecoder();
            Assert.Equal(4321, decoder.DecodeNotifyJoinRtc(new ControlEncoder().EncodeNotifyJoinRtc(4321)));
            // A null body gives 0 and does not throw.
            Assert.Equal(0, decoder.DecodeNotifyJoinRtc(new Packet(2, 1, 107, null)));
            // Three 0xFF bytes also give 0.
            Assert.Equal(0, decoder.DecodeNotifyJoinRtc(new Packet(2, 1, 107, new byte[] { 0xFF, 0xFF, 0xFF })));
            // The QoS decoder likewise returns its default for a null body.
            Assert.Equal(0, decoder.DecodeServerQos(new Packet(2, 1, 102, null)));
        }
    }
}
