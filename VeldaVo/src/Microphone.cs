/*
 * Reads microphone frames from a serial port and turns them into MchAction commands. Open picks a
 * port: the only one present, or the one WMI lists under a fixed device description, or else the
 * first port. It opens that port at 115200 baud, 8 data bits, no parity and one stop bit, and
 * subscribes ReceiveData. ReceiveData appends incoming bytes to a shared buffer and consumes it in
 * 28-byte frames. For each frame it raises the static RecieveHandlerG event and updates the
 * MicrophoneProperty singleton before invoking SendProperty. GetSerilaPortName depends on
 * MulGetHardwareInfo, which lists PnP device names containing "(COM".
 */
using VeldaVo.MicrophoneHelper;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;

namespace VeldaVo
{
    public class Microphone : MachineBase
    {
        public static event Del_Recive RecieveHandlerG;
        /// <summary>
        /// Rewritten for every decoded frame to record whether any handler was attached to
        /// RecieveHandlerG at that moment.
        /// </summary>
        public static volatile bool isRegisterEvent = true;

        /// <summary>
        /// Carries partial frames between DataReceived callbacks; bytes stay here until at least 28
        /// have arrived.
        /// </summary>
        List<byte> packages = new List<byte>();

        CSerialPort serilaPort;

        public Action<MicrophoneProperty> SendProperty;
        public bool MchIsNotExit = false;

        /// <summary>
        /// Hides the base property: each read refreshes isconnect from the port's open state, and
        /// sets MchIsNotExit to true only while no port object has been created.
        /// </summary>
        public new bool IsConnect
        {
            get
            {
                if (serilaPort != null)
                {
                    isconnect = serilaPort.IsOpen;
                    MchIsNotExit = false;
                }
                else
                {
                    isconnect = false;
                    MchIsNotExit = true;
                }

                return isconnect;
            }
            set { isconnect = value; }
        }

        public Microphone()
        {

        }

        public int Open() => Open(string.Empty);

        /// <summary>
        /// devname is not read. Returns 1 when the port opened, -1 when OpenPort threw, and -2 when
        /// the machine reports no serial ports.
        /// </summary>
        public override int Open(string devname)
        {
            List<string> provList = SerialPort.GetPortNames().ToList();
            int ret = 0;
            if (provList.Count > 0)
            {
                // With a single port the WMI lookup is skipped; with several, an empty lookup
                // result falls back to the first listed port.
                string porvName = provList.Count == 1 ? string.Empty : GetSerilaPortName();
                if (string.IsNullOrEmpty(porvName))
                {
                    porvName = provList[0];
                }
                serilaPort = new CSerialPort(porvName, "115200", Parity.None, StopBits.One, "8");
                serilaPort.DataReceived += new CSerialPort.DataReceivedEventHandler(ReceiveData);
                try
                {
                    serilaPort.OpenPort();
                    ret = 1;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    MchIsNotExit = false;
                    ret = -1;
                }
            }
            else
            {
                MchIsNotExit = false;
                return -2;
            }
            return ret;
        }
        public override void Close()
        {
            if (serilaPort != null)
                serilaPort.ClosePort();
        }
        public override void ReciveData(object sender)
        {
        }

        /// <summary>
        /// Runs for each DataReceived callback and decodes as many whole frames as the buffer
        /// holds; leftover bytes wait for the next callback.
        /// </summary>
        private void ReceiveData(DataReceivedEventArgs e)
        {
            List<byte> recvBytes = e.DataRecv.ToList();
            
            if (recvBytes.Count > 0)
                packages.AddRange(recvBytes);

            // Byte 8 of a frame is the type, byte 9 the volume and byte 10 the battery level; a
            // frame is removed once it has been rejected or turned into a command.
            while (packages.Count >= 28)
            {
                try
                {
                    // Formats the type byte as two uppercase hex digits, e.g. 0x08 becomes "08",
                    // so it can be matched against the IN_TYPE strings.
                    string type = packages[8].ToString("X2");
                    int battery = packages[10];

                    // An unknown type drops all 28 bytes at once; the buffer is not scanned byte
                    // by byte for a new frame start.
                    if (!IN_TYPE.GetAll().Contains(type))
                    {
                        packages.RemoveRange(0, 28);
                        continue;
                    }

                    // A top-and-bottom frame whose volume and battery bytes are both 0 is reported
                    // as NotConnect ("98").
                    if (type.Equals("00") && (battery + packages[9]) == 0)
                    {
                        type = "98";
                    }
                    MchAction command = new MchAction() { type = MachineType.Microphone, in_type = type, battery = battery };
                    // Volume is read from byte 9 only for type "00"; every other type leaves
                    // command.volume at its default.
                    if ("00".Equals(type)) command.volume = packages[9];
                    packages.RemoveRange(0, 28);

                    isRegisterEvent = RecieveHandlerG != null ? true : false;
                    RecieveHandlerG?.Invoke(command);
                    Console.WriteLine(string.Format("类型:{0} 电量:{1} 音量:{2}", command.in_type, command.battery, command.volume));

                    // The battery byte is multiplied by 20, so a byte of 5 is published as "100".
                    MicrophoneProperty.Instance.BatteryValue = (command.battery * 20).ToString();
                    MicrophoneProperty.Instance.VolumeValue = command.volume.ToString();
                    SendProperty?.Invoke(MicrophoneProperty.Instance);

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the port name from the first device name containing the fixed description, or
        /// empty when none matches. For "… (COM3)", pos1 points just past "(", which leaves
        /// "COM3)", and the cut at ")" gives "COM3".
        /// </summary>
        string GetSerilaPortName()
        {
            string ret = string.Empty;
            
            List<string> subList;
            try
            {
                subList = MulGetHardwareInfo(HardwareEnum.Win32_PnPEntity, "Name");
            }
            catch (NotImplementedException)
            {
                // WMI is absent under Mono: no port is known by its device name there.
                subList = new List<string>();
            }
            foreach (string sl in subList)
            {
                if (sl.Contains("Prolific USB-to-Serial Comm Port"))
                {
                    ret = sl;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(ret))
            {
                int pos1 = ret.IndexOf("(COM") + 1;
                ret = ret.Substring(pos1, ret.Length - pos1);
                pos1 = ret.IndexOf(")");
                ret = ret.Substring(0, pos1);
            }
            return ret;
        }

        /// <summary>
        /// Queries WMI for every instance of the given class and keeps the property text of those
        /// containing "(COM". An instance whose property is missing or null throws inside the try
        /// block and is skipped.
        /// </summary>
        List<string> MulGetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            List<string> strs = new List<string>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + hardType.ToString()))
            {
                var hardInfos = searcher.Get();
                if (hardInfos != null)
                {
                    foreach (var hardInfo in hardInfos)
                    {
                        try
                        {
                            if (hardInfo.Properties[propKey].Value.ToString().Contains("(COM"))
                            {
                                strs.Add(hardInfo.Properties[propKey].Value.ToString());
                            }
                                
                        }
                        catch
                        {
                        }
                    }
                }
                searcher.Dispose();
            }
            return strs;
        }
    }
}
