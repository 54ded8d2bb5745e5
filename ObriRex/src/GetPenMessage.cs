/*
 * Turns decoded replies and notifications from the pen or its USB receiver into calls on the
 * PenEvent callback held in cb. There is one protected PenToApp_ handler per message kind, and
 * PenCommManager's read loop calls them. Most handlers only forward a value. Handlers for set
 * commands read a status byte where 0 means success, report it as a bool and often return it too.
 * A few also keep shared state: the dongle and direct-USB connection flags, the XY data format,
 * the committed sensitivity level, pen-geometry values chosen by pen type, and the
 * offline-transfer counters and flag.
 */
using System;
using System.Collections;
using System.Threading;

namespace ObriRex
{
    /// <summary>
    /// The handlers are protected, so they are reached only through derived classes such as
    /// PenCommManager, whose read loop decodes each report and passes the extracted value here.
    /// </summary>
    public  class GetPenMessage : SetPenMessage
    {

        /// <summary>
        /// Any nonzero byte counts as ready. DongleConnect is set before the event fires, so a
        /// listener that reads the flag during the callback already sees the new state.
        /// </summary>
        protected  void PenToApp_GetReady(byte bReady)
        {
            if (bReady != 0)
            {
                DongleConnect = true;
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onHIDGetReady(true);
            }
            else
            {
                DongleConnect = false;
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onHIDGetReady(false);
            }
        }

        /// <summary>
        /// strData arrives already formatted by the read loop as lowercase hex pairs joined by
        /// colons.
        /// </summary>
        protected  void PenToApp_GetMacAddress(string strData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetMacAddress(strData);
        }

        /// <summary>
        /// On connect, T01Connect is set only when no dongle is present, so it marks a pen attached
        /// directly by USB. After the event the sensitivity level is requested, and the smart pen
        /// type too when a dongle is in use. Returns true for any nonzero byte and false for 0.
        /// </summary>
        protected  bool PenToApp_ConnectionStatus(byte bConnected)
        {
            if (bConnected != 0)
            {
                if (DongleConnect == false)
                {
                    T01Connect = true;
                }

                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onConnectionStatus(true);
                GetSensitivityLevel();
                if (DongleConnect == true)
                    GetSmartPenType();
                return true;
            }
            else
            {
                // A disconnect reported while DongleConnect is true leaves both flags unchanged.
                // Only a direct connection has its T01Connect cleared here.
                if (DongleConnect == false)
                {
                    T01Connect = false;
                }
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onConnectionStatus(false);
            }
            return false;
        }

        /// <summary>
        /// The read loop has already decoded the name bytes with the system default encoding.
        /// </summary>
        protected  void PenToApp_GetLocalName(string strData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetPenLocalName(strData);
        }

        /// <summary>
        /// Acknowledgment of a name change: status 0 is success, and any other value is reported
        /// and returned as failure. The other set-result handlers below follow the same rule.
        /// </summary>
        protected  bool PenToApp_SetLocalName(byte result)
        {
            if (result== 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetPenLocalName(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetPenLocalName(false);
                return false;
            }
        }

        protected  void PenToApp_GetFWVersion(string strData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetFWVersion(strData);
        }

        protected void PenToApp_GetMCUCode(string strData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetMCUFCode(strData);
        }

        protected void PenToApp_GetMCUFWVersion(string strData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetMCUFWVersion(strData);
        }

        protected  void PenToApp_GetBatteryPower(short Data)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetBatteryPower(Data);
        }

        protected  void PenToApp_GetUsedMemory(short Data)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetUsedMemory(Data);
        }

        protected  void PenToApp_GetPowerOffTime(short Data)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetAutoPowerOffTime(Data);
        }

        /// <summary>
        /// Same status rule as PenToApp_SetLocalName: 0 is success, anything else failure.
        /// </summary>
        protected  bool PenToApp_SetPowerOffTime(byte result)
        {
            if (result== 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetAutoPowerOffTime(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetAutoPowerOffTime(false);
                return false;
            }
        }

        /*!
         * @brief event occurred when the pen's pressure range data is received. 
         * @param[in] LData he low limit of pen pressure
         * @param[in] HData the high limit of pen pressure
         */
        protected void PenToApp_GetPressureCalibrationData(uint LData, uint HData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetPressureCalibrationData(LData, HData);
        }

        protected void PenToApp_GetCustomerID(uint ID1, uint ID2)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetCustomerID(ID1, ID2);
        }

        /// <summary>
        /// Same status rule as the other set handlers, but this one returns nothing.
        /// </summary>
        protected void PenToApp_SetCustomerID(byte result)
        {
            if (result == 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetCustomerID(true);
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetCustomerID(false);
            }
        }

        /// <summary>
        /// Maps the reported Size to a gXYDataFormat code: 0 gives 1, 1 gives 2, 2 gives 0. Any
        /// other Size leaves the format as it was, yet the event still carries the raw Size.
        /// </summary>
        protected void PenToApp_GetElementCode(uint OID, uint SID, int Size)
        {
            switch (Size)
            {
                case 0:
                    gXYDataFormat = 1;
                    break;
                case 1:
                    gXYDataFormat = 2;
                    break;
                case 2:
                    gXYDataFormat = 0;
                    break;
            }

            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetElementCode(OID, SID, Size);
        }

        /// <summary>
        /// Splits the packed code into a 16-bit low part and four bytes above it, passed most
        /// significant first. Example: index 327687 (0x50007) gives val1 = 7, val5 = 5 and val2 to
        /// val4 = 0, so the event receives (0, 0, 0, 5, 7). Each byte is taken with % 256 after
        /// dividing, so the int casts stay small.
        /// </summary>
        protected void PenToApp_GetElementCode(long index)
        {
            int val1 = (int)(index % 65536);
            int val2 = (int)(index / 65536 / 256 / 256 / 256) % 256;
            int val3 = (int)(index / 65536 / 256 / 256) % 256;
            int val4 = (int)(index / 65536 / 256) % 256;
            int val5 = (int)(index / 65536) % 256;

            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetOID4ElementCode(val2, val3, val4, val5, val1);
        }

        /// <summary>
        /// Acknowledgment for an element-code write; 0 is success.
        /// </summary>
        protected  bool PenToApp_SetElementCode(byte result)
        {
            if (result == 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetElementCode(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetElementCode(false);
                return false;
            }
        }

        /// <summary>
        /// Only 1 reads as auto power-on enabled. 0 and any other value report false, and the same
        /// bool is returned.
        /// </summary>
        protected  bool PenToApp_GetPMode(short Data)
        {
            if (Data == 1)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onGetAutoPowerOnMode(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onGetAutoPowerOnMode(false);
                return false;
            }
        }

        protected  bool PenToApp_SetPMode(byte result)
        {
            if (result == 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetAutoPowerOnMode(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetAutoPowerOnMode(false);
                return false;
            }
        }

        /// <summary>
        /// Same mapping as PenToApp_GetPMode: only 1 means the beeper is on.
        /// </summary>
        protected  bool PenToApp_GetBeepStatus(short Data)
        {
            if (Data == 1)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onGetBeepStatus(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onGetBeepStatus(false);
                return false;
            }
           
        }

        protected  bool PenToApp_SetBeepStatus(byte result)
        {
            if (result==0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetBeepStatus(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetBeepStatus(false);
                return false;
            }
        }

        /// <summary>
        /// Stores the level the pen reports before listeners are told, so gSensitivityLevel follows
        /// the device.
        /// </summary>
        protected  void PenToApp_GetSensitivityLevel(short Data)
        {
            gSensitivityLevel = Data;
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetSensitivityLevel(Data);
        }

        protected  bool PenToApp_SetSensitivityLevel(byte result)
        {
            if (result == 0)
            {
                // The requested level waits in gtmpSLevel and becomes gSensitivityLevel only once
                // the pen acknowledges with 0. On failure the previous level is kept.
                gSensitivityLevel = gtmpSLevel;
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetSensitivityLevel(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetSensitivityLevel(false);
                return false;
            }

        }

        protected  void PenToApp_GetPenColor(short Data)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetPenColor(Data);
        }

        protected  bool PenToApp_SetPenColor(byte result)
        {
            if (result == 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetPenColor(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onSetPenColor(false);
                return false;
            }
        }

        /// <summary>
        /// A color index pushed by the pen is reported through the same onGetPenColor event as a
        /// queried color, then ConfirmSelectedPenColor(true) is called.
        /// </summary>
        protected  void PenToApp_SetCurrentPenColor(byte ColorIndex)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetPenColor(ColorIndex);
            ConfirmSelectedPenColor(true);
        }

        protected  void PenToApp_GetRTCSet(int Data)
        {
            // The raw 32-bit clock value goes through ConvertLongToDateTime and then DateDiff
            // against 1970-1-1 before reaching listeners. Convert.ToDateTime parses that date
            // string with the current culture.
            long result = DateDiff(ConvertLongToDateTime(Data), Convert.ToDateTime("1970-1-1"));

            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetRTC(result);
        }

        /// <summary>
        /// The raw result byte is passed on unchanged, and true is returned whatever its value.
        /// </summary>
        protected  bool PenToApp_SetPenHover(byte result)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onSetPenHover(result);
            return true;
        }

        protected  bool PenToApp_WriteRTC(byte result)
        {
            if (result==0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onWriteRTC(true);
                return true;
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onWriteRTC(false);
                return false;
            }
        }

        /// <summary>
        /// Chooses pen-geometry values by pen type. DualXis, DualXis_B and S1Dual set
        /// PENLEN_DISTANCE and ANGLEOFFSET, and only the first two enable FilteringAlgorithm. The
        /// H2 variants only turn filtering off and keep whatever distance and offset were set
        /// before. raw_sensor and unlisted types change nothing. No event is raised.
        /// </summary>
        protected void PenToApp_GetSmartPenType(short Data)
        {
            switch (Data)
            {
                case Define.DualXis:
                    PENLEN_DISTANCE = 2.9413;
                    ANGLEOFFSET = 180;
                    FilteringAlgorithm = true;
                    break;

                case Define.H2Xis:
                    FilteringAlgorithm = false;
                    break;

                case Define.DualXis_B:
                    PENLEN_DISTANCE = 4.3841;
                    ANGLEOFFSET = 17;
                    FilteringAlgorithm = true;
                    break;

                case Define.H2Xis_B:
                    FilteringAlgorithm = false;
                    break;
                case Define.H2xis900:
                    FilteringAlgorithm = false;
                    break;
                case Define.H2xis900_B:
                    FilteringAlgorithm = false;
                    break;
                case Define.S1Dual:
                    PENLEN_DISTANCE = 2.5;
                    ANGLEOFFSET = 180;
                    FilteringAlgorithm = false;
                    break;
                case Define.raw_sensor:
                    break;
            }
        }

        /// <summary>
        /// The read loop has already divided the pen's raw value by 10 and stored it in
        /// DownLoadDataCount before calling this.
        /// </summary>
        protected void PenToApp_GetOfflineDataNum(int count)
        {
    
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.onGetOfflineDataNo(count);
        

        }

        /// <summary>
        /// Only reports whether the download started; status 0 is success, and no counters are
        /// touched here.
        /// </summary>
        protected void PenToApp_StartToTransferOfflineData(byte Status)
        {
            if (Status == 0)
            {
                    ObriRex.PenEvent penEvent;
                    penEvent = this.cb;
                    penEvent.onStartDownloadOfflineData(true);
              
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onStartDownloadOfflineData(false);
            }
      
        }

        protected  void PenToApp_StopToTransferOfflineData(byte Status)
        {
            if (Status == 0)
            {
                // On a successful stop the download counters are reset and a rate of 0 is reported
                // before the stop confirmation, so listeners see progress cleared first. A failed
                // stop leaves the counters as they were.
                DownLoadDataCount = 0;
                DownLoadDataIndex = 0;
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.DownloadOfflineDataRate(0);
                Thread.Sleep(1);
                penEvent = this.cb;
                penEvent.onStopDownloadOfflineData(true);
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onStopDownloadOfflineData(false);
            }
        }

        protected  void PenToApp_EndOfTransferOfflineData(byte Status)
        {
            if (Status == 0)
            {
                // While OfflineDot still holds dots, success only clears OfflineSendFish and the
                // end event is not raised here. onEndOfDownloadOfflineData(true) fires from this
                // method only when the list is already empty. A nonzero status reports failure
                // whatever the list holds.
                if (OfflineDot.Count > 0)
                {
                   OfflineSendFish = false;
                }
                else
                {
                    ObriRex.PenEvent penEvent;
                    penEvent = this.cb;
                    penEvent.onEndOfDownloadOfflineData(true);
                }
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onEndOfDownloadOfflineData(false);
            }
        }
        
        protected  void PenToApp_PauseOfflineData(byte Status)
        {
            if (Status == 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onPauseOfflineData(true);
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onPauseOfflineData(false);
            }
        }
        
        protected  void PenToApp_ContinueOfflineData(byte Status)
        {
            if (Status == 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onContinueOfflineData(true);
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onContinueOfflineData(false);
            }
        }

        /// <summary>
        /// Status 0 confirms the pen accepted the receive acknowledgment.
        /// </summary>
        protected  void PenToApp_ConfirmRecvOfflineData(byte Status)
        {
            if (Status== 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onConfirmReceiveOfflineData(true);
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onConfirmReceiveOfflineData(false);
            }
        }
        
        /// <summary>
        /// Status 0 means the stored offline data was removed.
        /// </summary>
        protected  void PenToApp_DeleteOfflineData(byte Status)
        {           
            if (Status == 0)
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onRemoveOfflineData(true);
            }
            else
            {
                ObriRex.PenEvent penEvent;
                penEvent = this.cb;
                penEvent.onRemoveOfflineData(false);
            }
        }

        protected void PenToApp_GetPenCodeType(byte bData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.OnGetPenCodeType(bData);
        }

        protected void PenToApp_GetOIDType(byte bData)
        {
            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.OnGetOIDType(bData);
        }

        protected void PenToApp_SetOIDType(byte bData)
        {
            // Status 0 becomes true (success); every other value becomes false.
            bool bValue = bData == 0 ? true : false;

            ObriRex.PenEvent penEvent;
            penEvent = this.cb;
            penEvent.OnSetOIDType(bValue);
        }

    /*!
     * @brief The flag indicates whether the receiver dongle is connected. 
     */
    protected bool DongleConnect;

    /*!
     * @brief The flag indicates whether the pen is connected directly by USB. 
     */
    protected bool T01Connect;

    /*!
     * @brief The flag indicates whether sending offline data or not. 
     */
    protected bool OfflineSendFish =true;

    /*!
     * @brief The temporal dot data with index order.
     */
    protected ArrayList CurrentDot = new ArrayList();
    /*!
     * @brief The offline dot data with index order.
     */
    protected ArrayList OfflineDot = new ArrayList();

    }
}
