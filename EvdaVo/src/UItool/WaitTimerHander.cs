using System.Configuration;
using System.Net.NetworkInformation;

namespace EvdaVo.UItool
{
    /// <summary>
    /// Network check: PingBaidu pings a well-known host (appSettings "PingHost", else www.baidu.com) and
    /// says whether it answered.
    /// </summary>
    public static class WaitTimerHander
    {
        public static bool PingBaidu()
        {
            string host = ConfigurationManager.AppSettings["PingHost"];
            if (string.IsNullOrEmpty(host))
            {
                host = "www.baidu.com";
            }
            try
            {
                using (Ping ping = new Ping())
                {
                    return ping.Send(host, 3000).Status == IPStatus.Success;
                }
            }
            catch (PingException)
            {
                return false;
            }
        }
    }
}
