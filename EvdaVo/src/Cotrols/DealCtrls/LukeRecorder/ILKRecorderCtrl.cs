using EvdaVo.Core.Model.ShapeObject;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;

namespace EvdaVo.Cotrols.DealCtrls.LukeRecorder
{
    /// <summary>
    /// 批注页面控件
    /// </summary>
    public interface ILKRecorderCtrl
    {
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="package"></param>
        void ModifyData<T>(T package);

        /// <summary>
        /// 释放资源
        /// </summary>
        void Dispose();
    }
}
