/*
 * Converts the zt status code of a record into a LukeStatus value.
 */
using Foundation;
using RalviRex;
namespace EvdaVo.LukeHelper
{
    /// <summary>
    /// MyLuke界面的帮助类（辅助动作）
    /// </summary>
    public class MylukeHeper
    {
        //
        // 摘要:
        //     获取出课记录的状态
        public static Contrlers.DealContrls.LukeStatus GetLukeStatus(HOSearchMyWkxxList_Rows_sub data)
        {
            Contrlers.DealContrls.LukeStatus status;
            // The match is exact, so "01" and "1" are different codes. Any value not listed,
            // including null, falls to BACK.
            switch (data.zt)
            {
                case "01":
                    status = EvdaVo.Contrlers.DealContrls.LukeStatus.DRAFT;
                    break;
                case "02":
                    status = EvdaVo.Contrlers.DealContrls.LukeStatus.PUBLISHED;
                    break;
                case "1":
                    status = EvdaVo.Contrlers.DealContrls.LukeStatus.AUDITING;
                    break;
                case "2":
                    status = EvdaVo.Contrlers.DealContrls.LukeStatus.AUDITED;
                    break;
                default:
                    status = EvdaVo.Contrlers.DealContrls.LukeStatus.BACK;
                    break;
            }
            return status;
        }
    }
}
