/*
 * Adds no login step: judgeTextEmpty returns false, so Execude never calls FormData or ServerWork.
 */
namespace EvdaVo.Contrlers
{
    public class CFgtPwViewCtrl : SubLogCtrlBase
    {
        protected override void FormData()
        {

        }
        protected override void ServerWork()
        {
        }
        protected override bool judgeTextEmpty()
        {
            bool bl = false;

            return bl;
        }

    }
}
