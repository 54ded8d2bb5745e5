/*
 * Holds message keys as constants, here the key for server unavailability.
 */
namespace SytaRo
{
    public class ProjectMessage
    {
        /// <summary>
        /// 服务不可用
        /// </summary>
        public const string SeverOffline = "Message_ServerOffline";
    }
}
