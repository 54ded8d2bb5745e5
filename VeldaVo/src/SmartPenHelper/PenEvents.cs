/*
 * Receives the pen library callbacks declared by PenEvent and republishes the few it acts on as
 * two internal events. ReceiveData carries live dots. ReceivePenProperty carries connection state,
 * battery, MAC address and name, each as a string keyed by PenPropertyEnum. The single instance is
 * built lazily under a double-checked lock, and building it creates a PenCommManager with this
 * object as its callback target and runs Manager.Init. Events fire on whatever thread calls them,
 * and a value is simply dropped when nobody subscribes. DrawIngend is a one-second gate driven by
 * StartRecvDataTimer.
 */
using System;

using ObriRex;
using System.Timers;

namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// 智慧筆回呼功能
    /// </summary>
    public class PenEvents : PenEvent
    {
        #region Singleton
        private static readonly object syncObj = new object();
        /// <summary>
        /// 實作單例模式
        /// </summary>
        private static PenEvents _instance { get; set; }
        /// <summary>
        /// The outer null check skips the lock once the instance exists. The inner one stops two
        /// threads that both saw null from each building a PenEvents, which would also create and
        /// initialize two PenCommManagers.
        /// </summary>
        public static PenEvents Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new PenEvents();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// 筆的落點結構
        /// </summary>
        private Dot Lastdot { get; set; }

        private int Angle { get; set; }

        /// <summary>
        /// 智慧筆管理員
        /// </summary>
        public PenCommManager Manager { get; set; }

        //開始下載離線資料
        public bool StartDownload { get; set; }
        //已解除Dot Timer
        public bool DrawIngend { get; set; } = true;
        /// <summary>
        /// 智慧筆是否開啟
        /// </summary>
        public bool ConnectPen { get; set; }

        /// <summary>
        /// 智慧筆落點事件
        /// </summary>
        internal event Action<Dot, int> ReceiveData;

        /// <summary>
        /// 智慧筆參數事件
        /// </summary>
        internal event Action<PenPropertyEnum, String> ReceivePenProperty;


        private PenEvents()
        {
            // Init runs inside the constructor, so if it throws, the Instance getter throws and
            // _instance stays null, letting a later read try again.
            Manager = new PenCommManager(this);
            Manager.Init();
        }
        /// <summary>
        /// 通知智慧筆資訊結束
        /// </summary>
        internal void SendData()
        {
            // Sends End with an empty string, so subscribers get no value with this key.
            ReceivePenProperty?.Invoke(PenPropertyEnum.End, string.Empty);
        }

        /// <summary>
        /// 解除繪圖Timer
        /// </summary>
        public void StartRecvDataTimer()
        {
            // DrawIngend goes false at once and back to true about one second later on a
            // thread-pool thread, when the one-shot timer calls TimerCall. Each call starts its
            // own timer, so the flag turns true one second after the earliest pending call, even
            // if a later call has just cleared it.
            DrawIngend = false;
            System.Timers.Timer timer = new System.Timers.Timer(1000);
            timer.Elapsed += new ElapsedEventHandler(TimerCall);
            timer.AutoReset = false;
            timer.Enabled = true;
        }
        /// <summary>
        /// 已與HID結合
        /// </summary>
        /// <param name="connectHID"></param>
        public void onHIDGetReady(bool connectHID)
        {
            // bool.ToString sends "True" or "False" as the value.
            ReceivePenProperty?.Invoke(PenPropertyEnum.ConnectHID, connectHID.ToString());
        }

        /// <summary>
        /// 智慧筆是否已經開啟
        /// </summary>
        /// <param name="connectedSmartPen"></param>
        public void onConnectionStatus(bool connectedSmartPen)
        {
            // The flag is stored before the event fires, so a handler that reads ConnectPen
            // already sees the new state.
            ConnectPen = connectedSmartPen;
            ReceivePenProperty?.Invoke(PenPropertyEnum.ConnectSmartPen, ConnectPen.ToString());
        }

        
        public void onGetAutoPowerOffTime(short Data)
        {

        }

        public void onSetAutoPowerOffTime(bool bsuccess)
        {
        }

        public void onSetAutoPowerOnMode(bool bsuccess)
        {

        }

        public void onGetAutoPowerOnMode(bool bSetOn)
        {

        }

        public void onGetBatteryPower(short Data)
        {

            // The short is sent as its decimal text, e.g. 85 becomes "85".
            ReceivePenProperty?.Invoke(PenPropertyEnum.BatteryValue, $"{Data}");
        }

        public void onGetBeepStatus(bool bSetOn)
        {

        }

        public void onSetBeepStatus(bool bsuccess)
        {

        }

        public void onGetCustomerID(uint ID1, uint ID2)
        {

        }

        public void onSetCustomerID(bool bsuccess)
        {

        }

        public void onGetElementCode(uint OID, uint SID, int Size)
        {

        }

        public void onSetElementCode(bool bSuccess)
        {

        }



        public void onGetFWVersion(String strData)
        {

        }

        public void onGetMCUFWVersion(String strData)
        {

        }

        public void onGetMacAddress(string macAddress)
        {
            ReceivePenProperty?.Invoke(PenPropertyEnum.MacAdress, macAddress);
        }

        public void onGetOID4ElementCode(int SA, int SB, int SC, int SD, int index)
        {

        }

        public void OnGetPenCodeType(uint oType)
        {

        }

        public void onSetPenColor(bool bsuccess)
        {

        }

        public void onGetPenColor(short Data)
        {

        }

        public void onGetPenLocalName(string localName)
        {
            ReceivePenProperty?.Invoke(PenPropertyEnum.Name, localName);
        }

        public void onSetPenLocalName(bool bsuccess)
        {

        }

        public void onGetRTC(Int64 Data)
        {

        }

        public void onWriteRTC(bool bsuccess)
        {

        }

        public void OnGetOIDType(uint oType)
        {

        }

        public void OnSetOIDType(bool bSuccess)
        {

        }

        public void onSetPenHover(byte type)
        {

        }

        public void onGetPressureCalibrationData(uint LData, uint HData)
        {

        }

        public void onGetSensitivityLevel(short Data)
        {

        }

        public void onSetSensitivityLevel(bool bsuccess)
        {

        }

        public void onGetUsedMemory(short Data)
        {

        }

        public void onGetMCUFCode(String strData)
        {

        }

        /// <summary>
        /// 智慧筆落點資訊
        /// </summary>
        /// <param name="dot"></param>
        /// <param name="count"></param>
        public void onReceiveDot(Dot dot, int count)
        {
            // Passes the library's Dot and count through with no conversion or filtering.
            ReceiveData?.Invoke(dot, count);
        }

        public void onReceiveOfflineData(Dot dot, int count)
        {

        }

        public void onReceiveOriginalDot(Dot dot, int count)
        {

        }

        /// <summary>
        /// 智慧筆離線落點數量
        /// </summary>
        /// <param name="Data"></param>
        public void onGetOfflineDataNo(int Data)
        {

        }

        public void onConfirmReceiveOfflineData(bool bSuccess)
        {
            
        }

        public void onEndOfDownloadOfflineData(bool bEnd)
        {

        }

        public void DownloadOfflineDataRate(float Rate)
        {
        }

        public void onStartDownloadOfflineData(bool bStart)
        {

        }

        public void onStopDownloadOfflineData(bool bStart)
        {

        }

        public void onPauseOfflineData(bool bSuccess)
        {


        }

        public void onContinueOfflineData(bool bSuccess)
        {

        }

        public void onRemoveOfflineData(bool bRemoved)
        {
        }

        #region
        //已解除Timer
        private void TimerCall(object source, ElapsedEventArgs e)
        {
            DrawIngend = true;
        }

        /// <summary>
        /// 將long轉為日期與時間
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private DateTime ConvertLongToDateTime(long d)
        {
            // Treats d as whole seconds after 1970-01-01 00:00, with DateTimeKind Unspecified:
            // 86400 gives 1970-01-02 00:00. Convert.ToDateTime parses the base date using the
            // current culture.
            DateTime time = Convert.ToDateTime("1970-1-1");
            Int64 lTime = Int64.Parse(d.ToString());
            TimeSpan toNow = new TimeSpan(lTime);
            return time.AddSeconds(lTime);
        }

        public void SetValue(string key, string value)
        {
        }
        #endregion 
    }
}
