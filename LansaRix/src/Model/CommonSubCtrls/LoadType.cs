/*
 * Tells whether the content list is still loading or finished.
 */
namespace LansaRix.Model.CommonSubCtrls
{
    /// <summary>
    ///  微课动态显示加载类型
    /// </summary>
    public enum LoadType
    {
        Inital = 0,
        Finish = 1,
    }
}
