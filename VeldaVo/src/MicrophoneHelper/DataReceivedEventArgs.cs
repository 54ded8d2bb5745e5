using System;

namespace VeldaVo.MicrophoneHelper
{
    /// <summary>
    /// Bytes read from the serial port in one read.
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        public byte[] DataRecv { get; }

        public DataReceivedEventArgs(byte[] dataRecv)
        {
            DataRecv = dataRecv;
        }
    }
}
