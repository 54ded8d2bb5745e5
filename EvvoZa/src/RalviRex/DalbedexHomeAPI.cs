/*
 * Wraps four home endpoints as static calls. Each one posts its input model to a fixed path
 * through HttpRequest.execute with "POST" and returns nothing. The caller gets its answer only
 * through the handler: either the error, or the reply body deserialized into the matching
 * out-model.
 */
using Foundation;
using DalbedexUtility;

namespace RalviRex
{
    public class DalbedexHomeAPI
    {
        /// <summary>
        /// 获取评论列表
        /// </summary>
        public static void getPlxxList(HOGetPlxxList_InParam inParam, handler<HOGetPlxxList_OutParam> action)
        {
            HttpRequest.execute<HOGetPlxxList_InParam>(inParam, "/dalbedex/home/getPlxxList", (result, error) =>
            {
                // On error the handler gets null and the error, and the reply body is not
                // deserialized.
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // This line runs only when error is null, so this path never hands the caller both
                // a result and an error.
                action(JsonString.Deserialize<HOGetPlxxList_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 根据id获取微课信息
        /// </summary>
        public static void getWkxxById(HOGetWkxxById_InParam inParam, handler<HOGetWkxxById_OutParam> action)
        {
            HttpRequest.execute<HOGetWkxxById_InParam>(inParam, "/dalbedex/home/getWkxxById", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<HOGetWkxxById_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 查询我的微课
        /// </summary>
        public static void searchMyWkxxList(HOSearchMyWkxxList_InParam inParam, handler<HOSearchMyWkxxList_OutParam> action)
        {
            HttpRequest.execute<HOSearchMyWkxxList_InParam>(inParam, "/dalbedex/home/searchMyWkxxList", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<HOSearchMyWkxxList_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 按条件查询我的微课
        /// </summary>
        public static void searchMyWkxxListV2(HOSearchMyWkxxListV2_InParam inParam, handler<HOSearchMyWkxxListV2_OutParam> action)
        {
            // The V2 call uses its own endpoint and its own in and out models, with the same
            // error-first handling as the other three.
            HttpRequest.execute<HOSearchMyWkxxListV2_InParam>(inParam, "/dalbedex/home/searchMyWkxxListV2", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<HOSearchMyWkxxListV2_OutParam>(result), null);
            }, "POST");
        }
    }
}
