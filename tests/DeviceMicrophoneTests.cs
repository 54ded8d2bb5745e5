using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using StandIns;
using VeldaVo;
using VeldaVo.MicrophoneHelper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The microphone remote's frames, from the remote's stand-in through Microphone's port reader
    /// to RecieveHandlerG.
    /// </summary>
    public class DeviceMicrophoneTests
    {
        /// <summary>
        /// Returns the actions in the order they arrived; extra, if given, is subscribed after the
        /// collecting handler.
        /// </summary>
        private static List<MchAction> Receive(Action<SerialMicRemote, Microphone> send, Del_Recive extra = null)
        {
            var actions = new List<MchAction>();
            Del_Recive handler = a => actions.Add(a);
            var microphone = new Microphone();
            Microphone.RecieveHandlerG += handler;
            if (extra != null) Microphone.RecieveHandlerG += extra;
            try
            {
                // The remote's reads are handled on the port's thread; one that never ends fails here.
                Task sending = Task.Run(() => send(new SerialMicRemote(microphone), microphone));
                // Wait returns false after 5 s, which fails the test with this message instead of
                // letting it hang.
                Assert.True(sending.Wait(TimeSpan.FromSeconds(5)), "the frames were not handled");
            }
            finally
            {
                Microphone.RecieveHandlerG -= handler;
                if (extra != null) Microphone.RecieveHandlerG -= extra;
            }
            return actions;
        }

        [Fact]
        public void RemoteFrameReachesRecieveHandlerGAsMchAction()
        {
            MicrophoneProperty sent = null;
            List<MchAction> actions = Receive((remote, microphone) =>
            {
                // Set before sending so the battery property raised for the frame is captured.
                microphone.SendProperty = p => sent = p;
                remote.Send(IN_TYPE.m_Left, 0, 4);
            });
            MchAction action = Assert.Single(actions);
            Assert.Equal(IN_TYPE.m_Left, action.in_type);
            Assert.Equal(MachineType.Microphone, action.type);
            Assert.Equal(4, action.battery);
            // Battery level 4 is reported as the text "80".
            Assert.Equal("80", sent.BatteryValue);
            // PageDown and PageUp, which the remote's page buttons become, are the commands
            // PowerPointHelper turns slides with.
            Assert.Equal(E_ACTION.ANIM_NEXT, E_ACTION.PageDown);
            Assert.Equal(E_ACTION.ANIM_PREV, E_ACTION.PageUp);
        }

        [Fact]
        public void FramesAreJoinedAcrossReadsUnknownOnesDroppedAndSilentZeroIsNotConnected()
        {
            // Volume 7 and battery 3; built once so it can be sent in two pieces.
            byte[] volume = SerialMicRemote.Frame(IN_TYPE.m_TopAndBottom, 7, 3);
            List<MchAction> actions = Receive((remote, microphone) =>
            {
                remote.Send(SerialMicRemote.Frame("55", 1, 1));
                remote.Send(volume.Take(10).ToArray());
                remote.Send(volume.Skip(10).ToArray());
                remote.Send(IN_TYPE.m_TopAndBottom, 0, 0);
            });
            // The "55" frame gives no action, and the split frame gives exactly one.
            Assert.Equal(new[] { "00", IN_TYPE.NotConnect }, actions.Select(a => a.in_type));
            Assert.Equal(7, actions[0].volume);
        }

        [Fact]
        public void AFailingSubscriberDoesNotStopTheNextFrame()
        {
            Del_Recive failing = a => throw new InvalidOperationException("subscriber");
            List<MchAction> actions = Receive((remote, microphone) =>
            {
                remote.Send(IN_TYPE.m_Center, 0, 5);
                remote.Send(IN_TYPE.m_Right, 0, 5);
            }, failing);
            Assert.Equal(new[] { IN_TYPE.m_Center, IN_TYPE.m_Right }, actions.Select(a => a.in_type));
        }
    }
}
