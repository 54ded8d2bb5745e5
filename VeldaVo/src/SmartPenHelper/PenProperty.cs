/*
 * Holds one process-wide record of the pen's Bluetooth name, MAC address, battery reading, and HID
 * and pen connection flags, created lazily under a double-checked lock. The battery level is kept
 * as text, the form PenEvents sends it in. The class has no logic of its own, so whoever writes
 * these values keeps them current.
 */
namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// 智能筆屬性
    /// </summary>
    public class PenProperty
    {
        #region Singleton
        private static readonly object syncObj = new object();
        /// <summary>
        /// 實作單例模式
        /// </summary>
        private static PenProperty _instance { get; set; }
        public static PenProperty Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new PenProperty();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        private PenProperty() { }

        //筆的藍芽名稱
        public string Name { get; set; }
        //筆的藍芽MAC ADDRESS
        public string MacAdress { get; set; }
        //筆的藍芽電量
        public string BatteryValue { get; set; }
        //配對筆的HID
        public bool ConnectHID { get; set; }
        //使用筆的藍芽
        public bool ConnectSmartPen { get; set; }
    }


}
