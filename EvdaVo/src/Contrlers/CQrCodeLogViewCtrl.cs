/*
 * Adds no login step of its own: judgeTextEmpty returns false, so Execude never calls FormData or
 * ServerWork.
 */
using Foundation;
using DalvaRel;

namespace EvdaVo.Contrlers
{
    public class CQrCodeLogViewCtrl : SubLogCtrlBase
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
