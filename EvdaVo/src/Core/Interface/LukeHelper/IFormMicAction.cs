using VeldaVo;

namespace EvdaVo.Core.Interface.LukeHelper
{
    /// <summary>
    /// 实体笔触发接口
    /// </summary>
    interface IFormMicAction
    {
        /// <summary>
        /// 实体笔触发
        /// </summary>
        /// <param name="action"></param>
        void MicCommand(MchAction action);
    }
}
