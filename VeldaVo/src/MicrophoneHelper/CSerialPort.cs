using System;
using System.IO.Ports;
using System.Threading;

namespace VeldaVo.MicrophoneHelper
{
    /// <summary>
    /// Serial port that raises DataReceived with the bytes of every read, from a reading thread of
    /// its own (Mono's SerialPort does not raise its own DataReceived).
    /// </summary>
    public class CSerialPort
    {
        public delegate void DataReceivedEventHandler(DataReceivedEventArgs e);
        public event DataReceivedEventHandler DataReceived;

        private readonly SerialPort port;
        private Thread reader;

        public CSerialPort(string portName, string baudRate, Parity parity, StopBits stopBits, string dataBits)
        {
            port = new SerialPort(portName, int.Parse(baudRate), parity, int.Parse(dataBits), stopBits);
            port.ReadTimeout = 200;
        }

        public bool IsOpen => port.IsOpen;

        public void OpenPort()
        {
            port.Open();
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "CSerialPort " + port.PortName };
            reader.Start();
        }

        public void ClosePort()
        {
            // The reading thread ends by itself once the port is closed.
            if (port.IsOpen)
                port.Close();
            reader = null;
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[256];
            while (port.IsOpen)
            {
                int count;
                try
                {
                    count = port.BaseStream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    break;
                }
                if (count <= 0)
                    continue;
                byte[] data = new byte[count];
                Array.Copy(buffer, data, count);
                DataReceived?.Invoke(new DataReceivedEventArgs(data));
            }
        }
    }
}
