/*
 * Codes "0" to "3" name a kind of processing job: file conversion, speech transcription, video
 * screenshots, or HLS subtitle packaging.
 */
namespace EvvoZa
{
    public struct MB_DOCIDLXDM
    {
        public const string m_WenJianZhuanHuan = "0";
        public const string m_YuYinZhuanXie = "1";
        public const string m_ShiPinJieTu = "2";
        public const string m_HlsShiPinZiMuDaBao = "3";
        /// <summary>
        /// Returns the label for a listed code and an empty string for anything else, so "00" or
        /// "4" gives "".
        /// </summary>
        public static string getText(string data)
        {
            switch (data)
            {
                case m_WenJianZhuanHuan:
                    return "文件转换";
                case m_YuYinZhuanXie:
                    return "语音转写";
                case m_ShiPinJieTu:
                    return "视频截图";
                case m_HlsShiPinZiMuDaBao:
                    return "hls视频字幕打包";
                default:
                    return "";
            }
        }
        public static string[] getAll()
        {
            return new string[] {
                m_WenJianZhuanHuan,
                m_YuYinZhuanXie,
                m_ShiPinJieTu,
                m_HlsShiPinZiMuDaBao
            };
        }
    }
}
