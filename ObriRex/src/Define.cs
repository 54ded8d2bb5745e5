namespace ObriRex
{
    /// <summary>
    /// Report layout and command codes of the pen's HID protocol. A report is
    /// [0] report id, [1] kind (RCMD_*), [2] payload length, then for settings [3] command,
    /// [4] data length, [5..] data; dot reports carry 10-byte packets from [3]. The vendor's own
    /// numbers are not in this repository: these keep every command, its CAPABLE (set-reply) form
    /// and OFFLINE_DATA_DOWNLOAD + 1 apart. The pen stand-in (stubs/win32/PenHID.c) uses the same.
    /// </summary>
    public static class Define
    {
        public const byte END_FLAG_POS = 1;
        public const byte CMD_POS = 3;
        public const byte LEN_POS = 4;
        public const byte LC_DATA = 5;
        public const byte BULK_FLAG_POS = 5;
        public const byte DOT_FLAG_POS = 3;
        public const byte DOT_PACKET_SIZE = 10;

        public const byte RCMD_HID = 0x01;
        public const byte RCMD_SETTING = 0x02;
        public const byte RCMD_DOT = 0x03;
        public const byte RCMD_OFFLINE_DOT = 0x04;

        public const byte GET_READY = 0x01;
        public const byte DONGLE_CONNECT = 0x02;

        public const byte CAPABLE = 0x80;
        public const byte LOCAL_NAME = 0x01;
        public const byte MAC_ADDRESS = 0x02;
        public const byte M16_FW = 0x03;
        public const byte BATTERY = 0x04;
        public const byte RTC = 0x05;
        public const byte POFF_TIME = 0x06;
        public const byte MEMBYTE = 0x07;
        public const byte GET_OID_CODE = 0x08;
        public const byte POWER_MODE = 0x09;
        public const byte BEEP_STATUS = 0x0A;
        public const byte SENSIT_LEVEL = 0x0B;
        public const byte PEN_COLOR_INDEX = 0x0C;
        public const byte OFFLINE_DATA_NUM = 0x0D;
        public const byte OFFLINE_DATA_DOWNLOAD = 0x0E; // + 1 (0x0F): stop download
        public const byte OFFLINE_DATA_REQ = 0x10;
        public const byte OFFLINE_DATA_DEL = 0x11;
        public const byte OFFLINE_DATA_PAUSE = 0x12;
        public const byte OFFLINE_DATA_CONTINUE = 0x13;
        public const byte MCUF_FW = 0x14;
        public const byte PRESSURE = 0x15;
        public const byte CUST_ID = 0x16;
        public const byte RF_APID = 0x17;
        public const byte SMART_PEN_TYPE = 0x18;
        public const byte GET_OID_TYPE = 0x19;
        public const byte SET_OID_TYPE = 0x1A;
        public const byte SEND_CURRENT_PEN_COLOR = 0x1B;
        public const byte MCU_CPUCODE = 0x1C;
        public const byte PEN_HOVER = 0x1D;

        public const byte REALTIME_DOT_END = 0xA1;
        public const byte OFFLINE_DOT_END = 0xA2;

        public const byte DualXis = 0;
        public const byte H2Xis = 1;
        public const byte DualXis_B = 2;
        public const byte H2Xis_B = 3;
        public const byte H2xis900 = 4;
        public const byte H2xis900_B = 5;
        public const byte S1Dual = 6;
        public const byte raw_sensor = 7;
    }
}
