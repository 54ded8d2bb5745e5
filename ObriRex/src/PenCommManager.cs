/*
 * Manages a USB HID pen connection, made either through a receiver dongle or with the pen attached
 * directly, each identified by its own VID/PID pair. Init starts a thread that registers a
 * plug/unplug callback, starts HID listening and tries the dongle first, then the direct pen. A
 * successful open starts a background loop that reads reports into a 150-byte buffer and routes
 * each by opcode, either to a PenToApp_ handler or, for dot reports, to PreSplitData. Dot records
 * can be written as hex lines to a timestamped text file and replayed later. Close sets CanExit to
 * end the loop and releases the device handle.
 */
using System;
using System.Text;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ObriRex
{
    /// <summary>
    /// Usually obtained through GetInstance so that one object holds the device handle and reading
    /// thread, though the constructor is public as well.
    /// </summary>
    public class PenCommManager : PenHandwriting
    {
         /*!
         * @brief Get the filestreamreader when the txt data file is open. 
         */
        public StreamReader gsr
        {
            set;
            get;
        }

        /*!
         * @brief The flag indicates whether the txt data file is open.  
         */
        public bool gbFileOpen
        {
            set;
            get;
        }
        /// <summary>
        /// Writer for the recording file. StartToSave creates it, the read loop writes to it under
        /// saveLock, and CloseSave closes it.
        /// </summary>
        public StreamWriter gsw { get; set; }
        /// <summary>
        /// Guards gsw so CloseSave cannot close the writer between the read loop's check of
        /// gbFileOpen and its WriteLine.
        /// </summary>
        private readonly object saveLock = new object();

        /// <summary>
        /// Last plug state passed to CallBackFunction, used to drop repeated notices of the same
        /// state. MessageProcessIng also sets it to true when it starts.
        /// </summary>
        private bool LastConnect = false;

        /// <summary>
        /// Single shared instance, created by the first GetInstance call.
        /// </summary>
        static PenCommManager myInstance;

        /// <summary>
        /// Kept in a field so the delegate handed to InitCallBacConnectHID stays reachable for as
        /// long as this object does.
        /// </summary>
        SetPenMessage.onConnectHID fMSGCallBack;
        int D_VID = 0x0C45, D_PID = 0x7912; //Dongle PID,VID

        int T01_VID = 0x0C45, T01_PID = 0x7099; //T01 PID,VID

        /// <summary>
        /// Only the first call's callback is used; later calls return the existing instance and
        /// ignore their argument.
        /// </summary>
        public static PenCommManager GetInstance(ObriRex.PenEvent callback)
        {
            if (myInstance == null)
            {
                myInstance = new PenCommManager(callback);
            }
            return myInstance;
        }



        public PenCommManager(ObriRex.PenEvent callback)
        {
            // cb is the PenEvent sink through which every PenToApp_ handler reports.
            cb = callback;
        }

        void CallBackFunction(int VID, int PID, bool ConnectType)
        {
            // A call with the same ConnectType as the previous one returns at once. LastConnect is
            // updated even for a device whose VID/PID matches neither pair.
            if (LastConnect == ConnectType)
            {
                return;
            }
            LastConnect = ConnectType;

            if (ConnectType)
            {
                // Attach: the VID/PID pair picks the dongle or direct-pen open path; any other
                // device opens nothing.
                if ((VID == D_VID) && (PID == D_PID))
                {
                    USBDongle();                    
                }
                else if ((VID == T01_VID) && (PID == T01_PID))
                {
                    USBT01();
                }
            }
            else
            {
                // Detach: with a dongle, PenToApp_GetReady(0) clears DongleConnect first. Because
                // of that, the following PenToApp_ConnectionStatus(0) also clears T01Connect, and
                // listeners hear both events before HIDClose releases the handle.
                if (DongleConnect)
                {
                    PenToApp_GetReady(0);
                }             
                PenToApp_ConnectionStatus(0);
                HIDClose();

                // The reading thread is aborted and gThread nulled, so the next successful open
                // starts a fresh one.
                if (gThread != null)
                    gThread.Abort();
                gThread = null;      
                
            }

        }

        public void SendRecv(byte[] g_DataByte)
        {
            // Feeds caller-supplied bytes into the same path as live dot reports, using mode 1 as
            // real-time dots do.
            PreSplitData(g_DataByte, 1);
        }

        void ConnectHID()
        {
            // Runs on the thread Init starts. The plug callback is registered and listening begun
            // before any open attempt, so a device that appears later is handled by
            // CallBackFunction.
            fMSGCallBack = new SetPenMessage.onConnectHID(CallBackFunction);
            SetPenMessage.InitCallBacConnectHID(fMSGCallBack);
            GC.KeepAlive(fMSGCallBack);
            SetPenMessage.ListenHID();

            // The dongle is tried first; the direct pen is tried only if the dongle fails to open.
            // Each failed open sleeps 500 ms before returning false.
            if (USBDongle())
            {
                return;
            }
            else
            {
                USBT01();                    //Open USB type device
                return;
            }
        }

        bool USBDongle()
        {

            // Clears all dot lists on every call, even when a device is already open and true is
            // returned at once.
            InitVariable();
            if (g_hUSBDevice > 0)
            {
                return true;
            }
            else
            {
                // A negative handle means the open failed. -1 is also the value Close and HIDClose
                // treat as no device.
                g_hUSBDevice = SetPenMessage.OpenUSBDevice(D_VID, D_PID);
                if (g_hUSBDevice < 0)
                {
                    Thread.Sleep(500);
                    return false;
                    
                }

             

                // Dongle success: report ready, start the single reading thread if none exists,
                // start the dot thread, then ask the dongle whether a pen is connected. The pen's
                // own connection arrives later as a DONGLE_CONNECT report.
                PenToApp_GetReady(1);
                if (gThread == null)
                {

                    gThread = new Thread(new ThreadStart(MessageProcessIng));
                    gThread.Name = "PenDataThread";// thread name
                    gThread.IsBackground = true;
                    gThread.Start();

                }
                SetPenMessage.GetInputLength(g_hUSBDevice);     
                StartGetDotThread();
                ReqConnectionStatus(); 
                GetSensitivityLevel();
                return true;  
            }

        }

        bool USBT01()
        {
            InitVariable();
            if (g_hUSBDevice > 0)
            {
                return true;
            }
            else
            {
                g_hUSBDevice = SetPenMessage.OpenUSBDevice(T01_VID, T01_PID);
                if (g_hUSBDevice < 0)
                {
                    Thread.Sleep(500);
                    return false;
                }

                // A directly attached pen counts as connected at once: with no dongle,
                // PenToApp_ConnectionStatus(1) sets T01Connect and requests the sensitivity level.
                // This path starts the heart thread instead of querying connection status.
                PenToApp_ConnectionStatus(1);
                if (gThread == null)
                {

                    gThread = new Thread(new ThreadStart(MessageProcessIng));
                    gThread.Name = "PenDataThread";// thread name
                    gThread.IsBackground = true;
                    gThread.Start();

                }
                SetPenMessage.GetInputLength(g_hUSBDevice);     
                StartGetDotThread();
                StartHeartThread();
                GetSensitivityLevel();
                return true;  
            }
         }



        /*!
         * @brief initiate pen model.
         * Initiate pen model including initiate USB PIDs, initiate data storage, and create device connection monitoring thread, connect HID. 
         * @return whether executing the function successfully. 
         */
        public bool Init()
        {
            // Returns at once while a device handle is open, so repeated Init calls do not start a
            // second connect thread.
            if (g_hUSBDevice > 0)
            {
                return true;
            }
            DongleConnect = false;
            T01Connect = false;
            // CanExit must be false before a reading thread starts, or MessageProcessIng would
            // leave its loop immediately.
            CanExit = false;

            Thread connectThread = new Thread(new ThreadStart(ConnectHID));
            connectThread.Name = "ConnectHID";
            connectThread.IsBackground = true;
            connectThread.Start();

            // Returns true as soon as the thread starts. Whether a device actually opened is
            // reported later through the callback events.
            return true;

        }

        //initiate the class variable for new device.
        void InitVariable()
        {
            // Drops dots left from a previous device so they are not mixed with the new one's
            // data.
            CurrentDot.Clear();
            OfflineDot.Clear();
            SrcDotList.Clear();
            CheckList.Clear();
        }

        /*!
         * @brief process data receiving from pen. 
         */
        void MessageProcessIng()
        {
            byte HidOpCode;
            int Length;
           int cnt = 0;

            // The loop only runs with an open handle; -1 ends the thread at once.
            if (g_hUSBDevice == -1)
                return; //Connect device fail.

            LastConnect = true;
            // HIDLen is the report length requested from ReadUSB on every read.
            uint HIDLen = SetPenMessage.GetInputLength(g_hUSBDevice);

            // Fixed 150-byte buffer; every length check below compares against it.
            byte[] pReceiveBuffer = new byte[150];

            while (!CanExit)
            {
                // Cleared before each read so bytes from a longer earlier report cannot be taken
                // as part of a shorter one.
                Array.Clear(pReceiveBuffer, 0, pReceiveBuffer.Length);
                SetPenMessage.ReadUSB(g_hUSBDevice, pReceiveBuffer, HIDLen, out Length);
                byte[] data_encode;

                // The byte at END_FLAG_POS selects the report category: HID status, setting reply,
                // real-time dots or offline dots. Unknown categories are ignored.
                HidOpCode = pReceiveBuffer[Define.END_FLAG_POS];

                switch (HidOpCode)
                {
                    case Define.RCMD_HID:
                        switch (pReceiveBuffer[Define.CMD_POS])
                        {
                            case Define.GET_READY:
                                PenToApp_GetReady(pReceiveBuffer[Define.BULK_FLAG_POS]);
                                break;
                            case Define.DONGLE_CONNECT:
                                PenToApp_ConnectionStatus(pReceiveBuffer[Define.BULK_FLAG_POS]);
                                // After a pen connection report the loop waits 2 s before reading
                                // again.
                                Thread.Sleep(2000);//for PC scale
                                break;
                        }
                        break;
                    case Define.RCMD_SETTING:
                        // For setting replies, the command byte at CMD_POS selects the handler. A
                        // code plus CAPABLE is the pen's acknowledgment of a set command, with a
                        // status byte at LC_DATA where 0 means success.
                        HidOpCode = pReceiveBuffer[Define.CMD_POS];
                        switch (HidOpCode)
                        {
                            case Define.LOCAL_NAME:
                                // Variable-length fields give their byte count at LEN_POS and
                                // start at LC_DATA. A count that would run past the 150-byte
                                // buffer drops the reply without any event.
                                if (Define.LC_DATA + pReceiveBuffer[Define.LEN_POS] > pReceiveBuffer.Length)
                                    break;
                                data_encode = new byte[pReceiveBuffer[Define.LEN_POS]];
                                for (Length = 0; Length < pReceiveBuffer[Define.LEN_POS]; Length++)
                                {
                                    data_encode[Length] = pReceiveBuffer[Define.LC_DATA + Length];
                                }
                                string name = System.Text.Encoding.Default.GetString(data_encode);
                                PenToApp_GetLocalName(name);
                                break;

                            case Define.LOCAL_NAME + Define.CAPABLE:
                                PenToApp_SetLocalName(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.MAC_ADDRESS:
                                if (Define.LC_DATA + pReceiveBuffer[Define.LEN_POS] > pReceiveBuffer.Length)
                                    break;
                                byte[] data_encodde = new byte[pReceiveBuffer[Define.LEN_POS]];
                                string mac_address = "";
                                for (Length = 0; Length < pReceiveBuffer[Define.LEN_POS]; Length++)
                                {
                                    data_encodde[Length] = pReceiveBuffer[Define.LC_DATA + Length];

                                    // Each byte becomes two lowercase hex digits with colons
                                    // between them. For example, the six bytes 12 34 56 78 9A BC
                                    // give 12:34:56:78:9a:bc.
                                    mac_address = mac_address + data_encodde[Length].ToString("x2");
                                    if (Length < pReceiveBuffer[Define.LEN_POS] - 1)
                                    {
                                        mac_address += ":";
                                    }
                                }

                                PenToApp_GetMacAddress(mac_address);
                                break;

                            case Define.M16_FW:
                                if (Define.LC_DATA + pReceiveBuffer[Define.LEN_POS] > pReceiveBuffer.Length)
                                    break;
                                data_encode = new byte[pReceiveBuffer[Define.LEN_POS]];
                                for (Length = 0; Length < pReceiveBuffer[Define.LEN_POS]; Length++)
                                {
                                    data_encode[Length] = pReceiveBuffer[Define.LC_DATA + Length];
                                }
                                string fw_str = System.Text.Encoding.Default.GetString(data_encode);
                                PenToApp_GetFWVersion(fw_str);
                                break;

                            case Define.BATTERY:
                                // A single unsigned byte, 0 to 255.
                                short battery_Data = (short)(pReceiveBuffer[Define.LC_DATA] & 0XFF);
                                PenToApp_GetBatteryPower(battery_Data);
                                break;

                            case Define.RTC:
                                int RTC_Data;
                                // Four bytes, little-endian from LC_DATA: the bytes 10 27 00 00
                                // give 0x2710 = 10000.
                                RTC_Data = (pReceiveBuffer[Define.LC_DATA + 3] & 0xFF) << 24 | (pReceiveBuffer[Define.LC_DATA + 2] & 0xFF) << 16 | (pReceiveBuffer[Define.LC_DATA + 1] & 0xFF) << 8 | pReceiveBuffer[Define.LC_DATA] & 0xFF;
                                PenToApp_GetRTCSet(RTC_Data);
                                break;

                            case Define.RTC + Define.CAPABLE:
                                PenToApp_WriteRTC(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.POFF_TIME:
                                // Two bytes, little-endian: 2C 01 gives 0x012C = 300.
                                short poff_time_Data = (short)((pReceiveBuffer[Define.LC_DATA + 1] & 0xFF) << 8 | pReceiveBuffer[Define.LC_DATA] & 0xFF);
                                PenToApp_GetPowerOffTime(poff_time_Data);
                                break;

                            case Define.POFF_TIME + Define.CAPABLE:
                                PenToApp_SetPowerOffTime(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.MEMBYTE:
                                short memory_Data = (short)(pReceiveBuffer[Define.LC_DATA] & 0xFF);
                                PenToApp_GetUsedMemory(memory_Data);
                                break;

                            // A10 OID_INFO_REQ
                            case Define.GET_OID_CODE:
                                // This reply carries two meanings. Values 0 and 1 are the auto
                                // power-on mode, while 2 and above are passed on as the pen code
                                // type, so 3 reaches PenToApp_GetPenCodeType(3).
                                short power_on_mode = (short)(pReceiveBuffer[Define.LC_DATA] & 0xFF);

                                if (power_on_mode < 2)
                                    PenToApp_GetPMode(power_on_mode);
                                else
                                    PenToApp_GetPenCodeType((byte)power_on_mode);
                                break;

                            // Acknowledgment for POWER_MODE, whose query reply is handled under
                            // GET_OID_CODE above.
                            case Define.POWER_MODE + Define.CAPABLE:
                                PenToApp_SetPMode(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.BEEP_STATUS:
                                short BuzzerData = (short)(pReceiveBuffer[Define.LC_DATA] & 0xFF);
                                PenToApp_GetBeepStatus(BuzzerData);
                                break;

                            case Define.BEEP_STATUS + Define.CAPABLE:
                                PenToApp_SetBeepStatus(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.SENSIT_LEVEL:
                                short sensi_Data = (short)(pReceiveBuffer[Define.LC_DATA] & 0xFF);
                                PenToApp_GetSensitivityLevel(sensi_Data);
                                break;

                            case Define.SENSIT_LEVEL + Define.CAPABLE:
                                PenToApp_SetSensitivityLevel(pReceiveBuffer[Define.LC_DATA]);
                                break;
 			    
                            case Define.PEN_COLOR_INDEX:
                                short Penback_Data = (short)(pReceiveBuffer[Define.LC_DATA] & 0xFF);
                                PenToApp_GetPenColor(Penback_Data);
                                break;

                            case Define.PEN_COLOR_INDEX + Define.CAPABLE:
                                PenToApp_SetPenColor(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.OFFLINE_DATA_NUM:
                                // Same little-endian decoding as RTC, then divided by 10. A raw
                                // 2500 becomes 250, which is the value stored in DownLoadDataCount
                                // and reported.
                                int count = (pReceiveBuffer[Define.LC_DATA + 3] & 0xFF) << 24 | (pReceiveBuffer[Define.LC_DATA + 2] & 0xFF) << 16 | (pReceiveBuffer[Define.LC_DATA + 1] & 0xFF) << 8 | pReceiveBuffer[Define.LC_DATA] & 0xFF;
                                count /= 10;

                                //setting  the value of DownLoadDataCount
                                DownLoadDataCount = count;
                                PenToApp_GetOfflineDataNum(count);

                                break;

                            case Define.OFFLINE_DATA_DOWNLOAD:
                                PenToApp_StartToTransferOfflineData(pReceiveBuffer[Define.LC_DATA]);

                                break;

                            // The code right after OFFLINE_DATA_DOWNLOAD acknowledges the stop
                            // request.
                            case Define.OFFLINE_DATA_DOWNLOAD + 1:
                                PenToApp_StopToTransferOfflineData(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.OFFLINE_DATA_REQ:

                                OfflineSendFish= false; //prevent getting-stuck while sending data

                                break;


                            case Define.OFFLINE_DATA_REQ + Define.CAPABLE:

                                PenToApp_ConfirmRecvOfflineData(pReceiveBuffer[Define.LC_DATA]);
                                break;


                            case Define.OFFLINE_DATA_DEL + Define.CAPABLE:
                                
                                PenToApp_DeleteOfflineData(pReceiveBuffer[Define.LC_DATA]);         
                                break;
                          
                             case Define.OFFLINE_DATA_PAUSE + Define.CAPABLE:

                                PenToApp_PauseOfflineData(pReceiveBuffer[Define.LC_DATA]);
                               break;

                         case Define.OFFLINE_DATA_CONTINUE + Define.CAPABLE:
                                PenToApp_ContinueOfflineData(pReceiveBuffer[Define.LC_DATA]);
                                break;

                               

                            // MCU In A20
                            case Define.MCUF_FW:
                                // Besides the buffer check, at least 6 bytes are required because
                                // indices 0, 2, 3 and 5 are read below.
                                if (Define.LC_DATA + pReceiveBuffer[Define.LEN_POS] > pReceiveBuffer.Length || pReceiveBuffer[Define.LEN_POS] < 6)
                                    break;
                                data_encode = new byte[pReceiveBuffer[Define.LEN_POS]];
                                string cpu_str = "MCUF_";
                                for (Length = 0; Length < pReceiveBuffer[Define.LEN_POS]; Length++)
                                {

                                    data_encode[Length] = pReceiveBuffer[Define.LC_DATA + Length];
                                }
                                // Byte 0 picks the B or R tag; any other value adds no letter.
                                if (data_encode[0] == 0x00)
                                {
                                    cpu_str += "B";
                                }
                                else if (data_encode[0] == 0x01)
                                {
                                    cpu_str += "R";
                                }
                                
                                // The version is byte2 * 10 + byte3, shown with at least two
                                // digits. A lot suffix from byte 5 is added only for the B kind
                                // and only when nonzero. Example: 00 xx 01 02 xx 03 gives
                                // MCUF_B12_3, while 01 xx 00 05 xx 07 gives MCUF_R05.
                                int cpu_ver = (data_encode[2] & 0xFF) * 10 + (data_encode[3] & 0xFF);
                                cpu_str += cpu_ver.ToString("00");
                                if (data_encode[5] != 0x00&&data_encode[0] == 0x00)
                                {
                                    int cpu_lot = (data_encode[5]) & 0xFF;
                                    cpu_str += "_" + cpu_lot.ToString();
                                }
                                PenToApp_GetMCUFWVersion(cpu_str);
                                break;

                            //Pressure Range
                            case Define.PRESSURE:
                                // Two 16-bit little-endian values: the first pair becomes the low
                                // limit and the second the high limit.
                                uint ulWhitePressure = (uint)((pReceiveBuffer[Define.LC_DATA + 1] & 0XFF) << 8 | pReceiveBuffer[Define.LC_DATA] & 0XFF);
                                uint ulBlackPressure = (uint)((pReceiveBuffer[Define.LC_DATA + 3] & 0XFF) << 8 | pReceiveBuffer[Define.LC_DATA + 2] & 0XFF);

                                PenToApp_GetPressureCalibrationData(ulWhitePressure, ulBlackPressure);

                                break;

                            case Define.CUST_ID:
                                // Two 16-bit little-endian IDs, using the same layout as the
                                // pressure reply.
                                uint idx_Data = (uint)((pReceiveBuffer[Define.LC_DATA + 1] & 0xFF) << 8 | pReceiveBuffer[Define.LC_DATA] & 0xFF);
                                uint idy_Data = (uint)((pReceiveBuffer[Define.LC_DATA + 3] & 0xFF) << 8 | pReceiveBuffer[Define.LC_DATA + 2] & 0xFF);
                                PenToApp_GetCustomerID(idx_Data, idy_Data);

                                break;

                            case Define.CUST_ID + Define.CAPABLE:
                                PenToApp_SetCustomerID(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.RF_APID:
                                //Recheck the element code
                                long Element_Code_Data = 0;
			                    // This reply is read at fixed offsets, not from LC_DATA, and bit 7
			                    // of byte 5 picks the layout. When set, the low 6 bits of byte 11
			                    // plus byte 12 form bits 32 to 45 above bytes 13 to 16. Otherwise
			                    // the low 4 bits of byte 13 and bytes 14 to 16 form a 28-bit
			                    // value, so bytes 00 05 00 07 give 327687.
			                    int is_swapped = (pReceiveBuffer[5] >> 7) & 0x01;
			                    if(is_swapped == 1)
				                     Element_Code_Data = (long)((pReceiveBuffer[11] & 0x3F) << 8 | pReceiveBuffer[12]) << 32 | (long)pReceiveBuffer[13] << 24 | (long)pReceiveBuffer[14] << 16 | (long)pReceiveBuffer[15] << 8 | pReceiveBuffer[16];
			                    else if(is_swapped == 0)
                                     Element_Code_Data = (pReceiveBuffer[13] & 0x0F) << 24 | pReceiveBuffer[14] << 16 | pReceiveBuffer[15] << 8 | pReceiveBuffer[16];

                                // A zero code is not reported.
                                if (Element_Code_Data != 0)
                                    PenToApp_GetElementCode(Element_Code_Data);
                                break;

                            case Define.RF_APID + Define.CAPABLE:
                                PenToApp_SetElementCode(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.SMART_PEN_TYPE:
                                PenToApp_GetSmartPenType(pReceiveBuffer[Define.LC_DATA]);  
                                break;

                            case Define.GET_OID_TYPE:
                                PenToApp_GetOIDType(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.SET_OID_TYPE:
                                PenToApp_SetOIDType(pReceiveBuffer[Define.LC_DATA]);
                                break;

                            case Define.SEND_CURRENT_PEN_COLOR:
                                PenToApp_SetCurrentPenColor(pReceiveBuffer[Define.LC_DATA]);
                                break;
			
                            case Define.MCU_CPUCODE:
                                if (Define.LC_DATA + pReceiveBuffer[Define.LEN_POS] > pReceiveBuffer.Length)
                                    break;
                                byte[] data_encode_cpucode = new byte[pReceiveBuffer[Define.LEN_POS]];
                                string cpucode = "";

                                for (Length = 0; Length < pReceiveBuffer[Define.LEN_POS]; Length++)
                                {

                                    data_encode_cpucode[Length] = pReceiveBuffer[Define.LC_DATA + Length];
                                    // Unlike the MAC address, the CPU code uses uppercase hex with
                                    // no separators, so 0A 1B gives 0A1B.
                                    cpucode = cpucode + data_encode_cpucode[Length].ToString("X2");

                                }

                                PenToApp_GetMCUCode(cpucode); 
                                
                                break;
                            case Define.PEN_HOVER:
                                PenToApp_SetPenHover(pReceiveBuffer[Define.LC_DATA]);
                                break;
                        }
                        break;

                    case Define.RCMD_DOT:

                        // Byte 2 holds the payload length, and each dot record is 10 bytes from
                        // DOT_FLAG_POS. A value of 30 therefore means three records at
                        // DOT_FLAG_POS, +10 and +20. A length implying records past the buffer
                        // skips the whole report and goes straight to the next read.
                        cnt = pReceiveBuffer[2] / 10;
                        if (Define.DOT_FLAG_POS + cnt * 10 > pReceiveBuffer.Length)
                        {
                            continue;
                        }
                        for (int i = 0; i < cnt; i++)
                        {
                            byte[] CompareData = new byte[10];
                            Array.Clear(CompareData, 0, CompareData.Length);
                            // A record is kept only if its first byte is one of the two dot end
                            // markers; other records are skipped without notice.
                            if (((pReceiveBuffer[Define.DOT_FLAG_POS + i * 10] == Define.OFFLINE_DOT_END)) || (pReceiveBuffer[Define.DOT_FLAG_POS + i * 10] == Define.REALTIME_DOT_END))
                            {
                                Array.Copy(pReceiveBuffer, Define.DOT_FLAG_POS + i * 10, CompareData, 0, 10);
                                
                                // While recording, the record is written as ten lowercase hex
                                // pairs separated by spaces, the format OpenFileThread reads back.
                                if (gbFileOpen == true)
                                {
                                    string strContent = "";
                                    string strValue = "";
                                    for (int j = 0; j < 10; j++)
                                    {
                                        strValue = CompareData[j].ToString("x2");
                                        if (j < 9)
                                        {                                          
                                            strContent = strContent + strValue + " ";
                                        }
                                        else
                                        {
                                            strContent = strContent + strValue;
                                        }
                                    }
                                    // gbFileOpen is checked again under the lock because CloseSave
                                    // may have cleared it and closed gsw since the first check.
                                    lock (saveLock) { if (gbFileOpen) gsw.WriteLine(strContent); }
                                }
                                // Mode 1 marks real-time dots; the offline branch below passes 2.
                                PreSplitData(CompareData, 1);
                            }
                        }
                        break;

                    case Define.RCMD_OFFLINE_DOT:

                        // Same framing, filtering and recording as real-time dot reports; only the
                        // PreSplitData mode differs.
                        cnt = pReceiveBuffer[2] / 10;
                        if (Define.DOT_FLAG_POS + cnt * 10 > pReceiveBuffer.Length)
                        {
                            continue;
                        }
                        for (int i = 0; i < cnt; i++)
                        {
                            byte[] CompareData = new byte[10];
                            Array.Clear(CompareData, 0, CompareData.Length);
                            if (((pReceiveBuffer[Define.DOT_FLAG_POS + i * 10] == Define.OFFLINE_DOT_END)) || (pReceiveBuffer[Define.DOT_FLAG_POS + i * 10] == Define.REALTIME_DOT_END))
                            {
                                Array.Copy(pReceiveBuffer, Define.DOT_FLAG_POS + i * 10, CompareData, 0, 10);
                                
                                
                                if (gbFileOpen == true)
                                {
                                   
                                    
                                    string strContent = "";
                                    string strValue = "";
                                    for (int j = 0; j < 10; j++)
                                    {
                                        strValue = CompareData[j].ToString("x2");
                                        if (j < 9)
                                        {
                                            strContent = strContent + strValue + " ";
                                        }
                                        else
                                        {
                                            strContent = strContent + strValue;
                                        }
                                    }
                                    lock (saveLock) { if (gbFileOpen) gsw.WriteLine(strContent); }
                                }
                                
                                PreSplitData(CompareData, 2);
                            }

                        }

                       break;
                    default:
                    break;

                }


            }

        }

        void OpenFileThread(object FileName)
        {
            // Replays a recorded file on a background thread. Each line is split on whitespace,
            // and lines with fewer than DOT_PACKET_SIZE tokens are skipped. The tokens are parsed
            // into a 10-byte packet, so DOT_PACKET_SIZE must not exceed 10.
            gsr = new StreamReader((string)FileName);

            while (!gsr.EndOfStream)
            {
                int i;
                byte[] ScrPacket = new byte[10];
                string szline = gsr.ReadLine();
                string[] str = szline.Split();

                if (str.Length >= Define.DOT_PACKET_SIZE)
                {
                    for (i = 0; i < Define.DOT_PACKET_SIZE; i++)
                    {
                        // Convert.ToByte with base 16 accepts the 0x prefix; a token that is not
                        // hex throws FormatException, which is not caught here.
                        ScrPacket[i] = System.Convert.ToByte("0x" + str[i], 16);
                    }
                    // All replayed packets use mode 1, including lines that were recorded from
                    // offline dot reports.
                    PreSplitData(ScrPacket,1);
                }
            }
            gsr.Close();
        }

        public void OpenDataFile()
        {
            // Needs a thread able to show a Windows Forms dialog. The chosen file is read on a new
            // background thread, so the caller is not blocked.
            OpenFileDialog oDatafile = new OpenFileDialog();

            oDatafile.FileName = "";
            oDatafile.DefaultExt = "txt";
            oDatafile.Filter = "TXT Files (*.txt)|*.txt";
            oDatafile.InitialDirectory = "." + @"\";

            if (oDatafile.ShowDialog() == DialogResult.OK)
            {
                Thread newThread = new Thread(new ParameterizedThreadStart(OpenFileThread));
                newThread.Name = "PenDataThread";// thread name
                newThread.IsBackground = true;
                newThread.Start(oDatafile.FileName);
            }
        }

        public void StartToSave()
        {

            // Does nothing while a recording is already open.
            if (gbFileOpen == false)
            {
                DateTime now = DateTime.Now;
                // Named after the local time to the minute, in the working directory.
                // StreamWriter(path) replaces any existing file of that name.
                string time = now.ToString("yyyyMMddHHmm") + ".txt";
                gsw = new StreamWriter(time);
                gbFileOpen = true;
            }

        }

        public void CloseSave()
        {
            if(gbFileOpen == true)
            {
                 // The flag is cleared inside the lock, so the read loop, which re-checks it under
                 // the same lock, never writes to a closed writer.
                 lock (saveLock)
                 {
                     gbFileOpen = false;
                     gsw.Close();
                 }
            }
        }

        /*!
         * @brief close device.
         * @return whether executing the function successfully.
         */
        public bool Close()
        {
            if (g_hUSBDevice == -1)
                return true;

            // Setting CanExit lets the read loop end after its current read returns. The thread
            // references below are only dropped, not waited for.
            CanExit = true;
            HIDClose();

            HeartThread = null;
            gThread = null;
            gDotThread = null;

            return true;
        }

        /*!
         * @brief close device.
         * @return whether executing the function successfully.
         */
        public bool HIDClose()
        {
            // -1 marks no open device, so a second call returns true without closing again.
            if (g_hUSBDevice == -1)
                return true;

            SetPenMessage.CloseUSBDevice(g_hUSBDevice);
            g_hUSBDevice = -1;
            // Clears both connection flags without raising any event; CallBackFunction reports the
            // disconnect before calling this.
            DongleConnect = false;
            T01Connect = false;
            return true;
        }


    }
}
