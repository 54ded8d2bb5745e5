/*
 * Defines the methods the application implements to receive the pen's replies and dots. Get
 * callbacks carry the value the pen reported, while Set callbacks carry only a success flag. Dots
 * arrive through onReceiveDot, onReceiveOfflineData and onReceiveOriginalDot, each with a Dot and
 * a count, and the offline download reports its start, progress, end and stop through their own
 * callbacks.
 */
using System;

namespace ObriRex
{
    /// <summary>
    /// The application's callback sink of the pen SDK: GetPenMessage turns every decoded reply and
    /// every dot into one of these calls.
    /// </summary>
    public interface PenEvent
    {
        void onHIDGetReady(bool connectHID);
        void onConnectionStatus(bool connectedSmartPen);
        void onGetAutoPowerOffTime(short Data);
        /// <summary>
        /// Set callbacks such as this one report only whether the pen accepted the command, not the
        /// value that now applies.
        /// </summary>
        void onSetAutoPowerOffTime(bool bsuccess);
        void onSetAutoPowerOnMode(bool bsuccess);
        void onGetAutoPowerOnMode(bool bSetOn);
        void onGetBatteryPower(short Data);
        void onGetBeepStatus(bool bSetOn);
        void onSetBeepStatus(bool bsuccess);
        void onGetCustomerID(uint ID1, uint ID2);
        void onSetCustomerID(bool bsuccess);
        void onGetElementCode(uint OID, uint SID, int Size);
        void onSetElementCode(bool bSuccess);
        void onGetFWVersion(String strData);
        void onGetMCUFWVersion(String strData);
        void onGetMacAddress(string macAddress);
        void onGetOID4ElementCode(int SA, int SB, int SC, int SD, int index);
        void OnGetPenCodeType(uint oType);
        void onSetPenColor(bool bsuccess);
        void onGetPenColor(short Data);
        void onGetPenLocalName(string localName);
        void onSetPenLocalName(bool bsuccess);
        void onGetRTC(Int64 Data);
        void onWriteRTC(bool bsuccess);
        void OnGetOIDType(uint oType);
        void OnSetOIDType(bool bSuccess);
        void onSetPenHover(byte type);
        void onGetPressureCalibrationData(uint LData, uint HData);
        void onGetSensitivityLevel(short Data);
        void onSetSensitivityLevel(bool bsuccess);
        void onGetUsedMemory(short Data);
        void onGetMCUFCode(String strData);
        /// <summary>
        /// The three dot callbacks share one signature, so an implementation tells live, offline
        /// and original dots apart by which method is called.
        /// </summary>
        void onReceiveDot(Dot dot, int count);
        void onReceiveOfflineData(Dot dot, int count);
        void onReceiveOriginalDot(Dot dot, int count);
        void onGetOfflineDataNo(int Data);
        void onConfirmReceiveOfflineData(bool bSuccess);
        void onEndOfDownloadOfflineData(bool bEnd);
        void DownloadOfflineDataRate(float Rate);
        void onStartDownloadOfflineData(bool bStart);
        void onStopDownloadOfflineData(bool bStart);
        void onPauseOfflineData(bool bSuccess);
        void onContinueOfflineData(bool bSuccess);
        void onRemoveOfflineData(bool bRemoved);
    }
}
