/*
 * Canvas kinds: editing is 1 and preview is 2.
 */
namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 画布类别
    /// </summary>
    public enum TypeILKRecorderCtrl
    {
       CPICEDITE=1,
      CPICPREVIEW
    }
}
