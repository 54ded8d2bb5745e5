using System.Windows.Forms;

namespace EvdaVo.Protocol
{
    /// <summary>
    /// Not public, so only types in this assembly can implement it.
    /// </summary>
    interface IFormMicAction
    {
        /// <summary>
        /// 监听Mic消息在托管对象中响应
        /// </summary>
        /// <param name="action"></param>
        void RecieveHandlerMic(VeldaVo.MchAction action);
    }
}
