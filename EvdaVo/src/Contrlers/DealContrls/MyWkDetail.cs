/*
 * Fetches one item's details by id through a remote API and stores the returned data in the
 * inherited DataDetailModel. LoadDetail builds the request with the configured login id and passes
 * HandlerResultLoadDetail as the callback. The model changes only when that callback receives a
 * result whose isSuccess reads "true".
 */
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using RalviRex;
using System;
using JalraTro;
using Foundation;
using System.Windows.Forms;


namespace EvdaVo.Contrlers.DealContrls
{
    public class MyWkDetail : MyWkDetailBase
    {
        public override void LoadDetail(string wkid)
        {
            RalviRex.HOGetWkxxById_InParam param = new RalviRex.HOGetWkxxById_InParam();
            param.loginid = SytaRo.Config.Current.LoginID;
            param.wkid = wkid;
            handler<RalviRex.HOGetWkxxById_OutParam> handlertemp = HandlerResultLoadDetail<HOGetWkxxById_OutParam>;
            RalviRex.DalbedexHomeAPI.getWkxxById(param, handlertemp);

        }
        private void HandlerResultLoadDetail<T>(T result, Error error) where T : RalviRex.HOGetWkxxById_OutParam
        {
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
            }
            else
            {
                //执行成功 
                if (result != null && result.isSuccess.ToLower() == "true")
                {
                    RalviRex.HOGetWkxxById_Data wkData = result.data;
                    this.DataDetailModel.data = wkData;
                }
                //执行失败
                else
                {

                }
            }
        }

    }
}
