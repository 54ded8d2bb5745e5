using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ObriRex
{
    /// <summary>
    /// Base of the pen SDK: the native HID layer (PenHID.dll: hot-plug callback, open, read,
    /// write, close by VID/PID) and the requests the application sends to the pen. Requests use
    /// the report layout of Define; the pen answers with a report of the same command.
    /// </summary>
    public class SetPenMessage
    {
        public delegate void onConnectHID(int vid, int pid, bool connected);

        const string HidDll = "PenHID.dll";

        [DllImport(HidDll)]
        public static extern void InitCallBacConnectHID(onConnectHID callback);

        [DllImport(HidDll)]
        public static extern void ListenHID();

        /// <summary>Handle of the opened device, below 0 when it is not present.</summary>
        [DllImport(HidDll)]
        public static extern int OpenUSBDevice(int vid, int pid);

        [DllImport(HidDll)]
        public static extern uint GetInputLength(int handle);

        /// <summary>Waits for the next input report; 0 when the device is closed.</summary>
        [DllImport(HidDll)]
        public static extern int ReadUSB(int handle, [Out] byte[] buffer, uint length, out int read);

        [DllImport(HidDll)]
        static extern int WriteUSB(int handle, byte[] buffer, uint length);

        [DllImport(HidDll)]
        public static extern void CloseUSBDevice(int handle);

        protected PenEvent cb;
        protected int g_hUSBDevice = -1;
        protected int gXYDataFormat;
        protected short gSensitivityLevel;
        protected short gtmpSLevel;
        protected double PENLEN_DISTANCE;
        protected int ANGLEOFFSET;
        protected bool FilteringAlgorithm;
        protected int DownLoadDataCount;
        protected int DownLoadDataIndex;

        /// <summary>Sends one request; false when no device is open.</summary>
        protected bool SendRequest(byte kind, byte cmd, params byte[] data)
        {
            if (g_hUSBDevice < 0)
                return false;
            byte[] report = new byte[Define.LC_DATA + data.Length];
            report[Define.END_FLAG_POS] = kind;
            report[2] = (byte)(report.Length - Define.CMD_POS);
            report[Define.CMD_POS] = cmd;
            report[Define.LEN_POS] = (byte)data.Length;
            Array.Copy(data, 0, report, Define.LC_DATA, data.Length);
            return WriteUSB(g_hUSBDevice, report, (uint)report.Length) != 0;
        }

        public void ReqHIDStatus() => SendRequest(Define.RCMD_HID, Define.GET_READY);

        public void ReqConnectionStatus() => SendRequest(Define.RCMD_HID, Define.DONGLE_CONNECT);

        public void GetPenLocalName() => SendRequest(Define.RCMD_SETTING, Define.LOCAL_NAME);

        public void SetPenLocalName(string name)
        {
            SendRequest(Define.RCMD_SETTING, Define.LOCAL_NAME + Define.CAPABLE, Encoding.Default.GetBytes(name ?? string.Empty));
        }

        public void GetMacAddress() => SendRequest(Define.RCMD_SETTING, Define.MAC_ADDRESS);

        public void GetBatteryPower() => SendRequest(Define.RCMD_SETTING, Define.BATTERY);

        public void GetSensitivityLevel() => SendRequest(Define.RCMD_SETTING, Define.SENSIT_LEVEL);

        public void GetSmartPenType() => SendRequest(Define.RCMD_SETTING, Define.SMART_PEN_TYPE);

        /// <summary>Acknowledges the colour the pen announced (SEND_CURRENT_PEN_COLOR).</summary>
        public void ConfirmSelectedPenColor(bool confirm)
        {
            SendRequest(Define.RCMD_SETTING, Define.SEND_CURRENT_PEN_COLOR + Define.CAPABLE, (byte)(confirm ? 0 : 1));
        }

        /// <summary>Seconds from end back to start.</summary>
        public long DateDiff(DateTime end, DateTime start)
        {
            return (long)(end - start).TotalSeconds;
        }

        /// <summary>The pen's clock counts seconds since 1970-01-01.</summary>
        public DateTime ConvertLongToDateTime(long d)
        {
            return Convert.ToDateTime("1970-1-1").AddSeconds(d);
        }
    }
}
