/*
 * Maps the status code string of a micro-course row to a MicroCourseStatus value, with any
 * unmatched code treated as rejected.
 */
using EvdaVo.Contrlers.DealContrls;

namespace EvdaVo.CoreHelper
{
    public class MylukeHeper
    {
        /// <summary>
        /// 获取课程状态
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static MicroCourseStatus GetLukeStatus(RalviRex.HOSearchMyWkxxListV2_Rows_sub data)
        {
            MicroCourseStatus k;
            switch (data.zt)
            {
                case "01"://草稿
                    k = MicroCourseStatus.DRAFT;
                    break;
                case "02"://已发布
                    k = MicroCourseStatus.PUBLISHED;
                    break;
                case "1"://提交审核
                    k = MicroCourseStatus.AUDITING;
                    break;
                case "2"://审核通过
                    k = MicroCourseStatus.AUDITED;
                    break;

                // Any other code, including null or empty, lands here, so unknown statuses are
                // reported as BACK.
                default: //审核驳回
                    k = MicroCourseStatus.BACK;
                    break;

            }
            return k;
        }
    }
}
