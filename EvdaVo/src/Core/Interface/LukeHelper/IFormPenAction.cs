using VeldaVo.SmartPenHelper;

namespace EvdaVo.Core.Interface.LukeHelper
{
    /// <summary>
    /// 智能笔触发接口
    /// </summary>
    interface IFormPenAction
    {
        /// <summary>
        /// 智能笔连接状态变化
        /// </summary>
        /// <param name="obj">状态</param>
        void SmartPenConnectChange(bool obj);
        //智能笔执行动作
        void SmartPenCommand(DotData action);
    }
}
