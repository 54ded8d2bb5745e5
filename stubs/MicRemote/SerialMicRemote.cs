// Stand-in for the wireless microphone's remote and its USB-to-serial receiver. It sends the
// remote's 28-byte frames (byte 8 the event, an IN_TYPE code; 9 the volume; 10 the battery, 0-5)
// to a VeldaVo.Microphone as reads of its serial port: they go to the handler that Microphone.Open
// hooks to the port's DataReceived. (A pseudo terminal cannot stand in for the port: Mono's
// SerialPort sets the DTR modem line on open, which a pseudo terminal refuses.)
using System;
using System.Reflection;
using VeldaVo;
using VeldaVo.MicrophoneHelper;

namespace StandIns
{
    public sealed class SerialMicRemote
    {
        private static readonly MethodInfo PortRead = typeof(Microphone).GetMethod("ReceiveData",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(DataReceivedEventArgs) }, null);

        private readonly Microphone receiver;

        public SerialMicRemote(Microphone receiver)
        {
            this.receiver = receiver;
        }

        public static byte[] Frame(string inType, int volume, int battery)
        {
            var frame = new byte[28];
            frame[8] = Convert.ToByte(inType, 16);
            frame[9] = (byte)volume;
            frame[10] = (byte)battery;
            return frame;
        }

        /// <summary>One read of the port.</summary>
        public void Send(byte[] bytes)
        {
            PortRead.Invoke(receiver, new object[] { new DataReceivedEventArgs(bytes) });
        }

        public void Send(string inType, int volume, int battery) => Send(Frame(inType, volume, battery));
    }
}
