/*
 * Client calls for the mobile log service: two uploads that record an end time or a behaviour
 * event, and two paged queries over logged requests and behaviour records. Each method posts its
 * input with HttpRequest.execute and passes the callback either the error or the reply
 * deserialized into the matching OutParam.
 */
using Foundation;
using EvvoZa;

namespace MobilelogMobileloggerModel
{
    /// <summary>
    /// 移动日志服务
    /// </summary>
    public class MobilelogMobileloggerAPI
    {

        /// <summary>
        /// 插入结束日志信息
        /// </summary>
        public static void UploadEndLog(MOUploadEndLog_InParam  inParam,handler<MOUploadEndLog_OutParam> action)
        {
            // This path has no /mobilelog prefix, unlike the two query methods below, so the
            // request goes to "/uploadEndLog" exactly as written.
            HttpRequest.execute<MOUploadEndLog_InParam>(inParam, "/uploadEndLog", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    // Only error is checked, so a reply carrying a failing msgCode still takes the
                    // success branch.
                    action(null, error);
                    // Returning here keeps a failed request from reaching Deserialize and from
                    // calling action a second time.
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<MOUploadEndLog_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// uploadBehaviorLog
        /// </summary>
        public static void uploadBehaviorLog(MOUploadBehaviorLog_InParam  inParam,handler<MOUploadBehaviorLog_OutParam> action)
        {
            // wrongsum is sent as a long, while the other input fields are strings.
            HttpRequest.execute<MOUploadBehaviorLog_InParam>(inParam, "/uploadBehaviorLog", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<MOUploadBehaviorLog_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 自适应查询生成回收站日志文件项目详情分页列表
        /// </summary>
        public static void querylog(MOQuerylog_InParam  inParam,handler<MOQuerylog_OutParam> action)
        {
            // page and pagesize are sent as strings. The reply's total and maxpage are strings
            // too, so callers must parse them before doing any paging arithmetic.
            HttpRequest.execute<MOQuerylog_InParam>(inParam, "/mobilelog/querylog", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<MOQuerylog_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 自适应查询生成回收站习惯记录文件项目详情分页列表
        /// </summary>
        public static void querybehaviorlog(MOQuerybehaviorlog_InParam  inParam,handler<MOQuerybehaviorlog_OutParam> action)
        {
            // Has the same shape as querylog but covers behaviour records, whose items carry a
            // long wrongsum.
            HttpRequest.execute<MOQuerybehaviorlog_InParam>(inParam, "/mobilelog/querybehaviorlog", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<MOQuerybehaviorlog_OutParam>(result), null);
            }, "POST");
        }
    }
}
