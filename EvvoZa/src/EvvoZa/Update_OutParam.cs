namespace EvvoZa
{
    /// <summary>
    /// 最新版本 (/dalbedex/common/getCZuiXinBanBen) under the name the launcher (012) and EvdaVo's
    /// MsgFormCtrl read the reply with; the fields are COGetCZuiXinBanBen_OutParam's.
    /// </summary>
    public class Update_OutParam : DalbedexCommonModel.COGetCZuiXinBanBen_OutParam
    {
    }
}
