/*
 * Static calls to the common service, one per endpoint. Each posts its in-parameter with POST to a
 * fixed path through HttpRequest.execute. It then answers the caller's handler either with the
 * deserialized out-parameter and a null error, or with null and the error. The handler is invoked
 * from inside the callback given to execute, so it runs on that callback's thread and at its time.
 * The methods share no state, and any of them can be called alone and in any order.
 */
using Foundation;
using DalbedexUtility;

namespace DalbedexCommonModel
{
    public class DalbedexCommonAPI
    {
        /// <summary>
        /// 查询码表
        /// </summary>
        public static void searchCodeAndCodedesc(COSearchCodeAndCodedesc_InParam inParam, handler<COSearchCodeAndCodedesc_OutParam> action)
        {
            // Deserialize turns result into the out-parameter; error is what HttpRequest reports
            // when the call fails.
            HttpRequest.execute<COSearchCodeAndCodedesc_InParam>(inParam, "/dalbedex/common/searchCodeAndCodedesc", (result, error) =>
            {
                // On error the handler gets a null reply and nothing is parsed, so callers check
                // error before reading the first argument.
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // Success always passes a null error, but the reply's own isSuccess and msgCode
                // still have to be read for a failure the service reports.
                action(JsonString.Deserialize<COSearchCodeAndCodedesc_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 按区域查询语言或国际区号
        /// </summary>
        public static void getLanguageByRegion(COGetLanguageByRegion_InParam inParam, handler<COGetLanguageByRegion_OutParam> action)
        {
            HttpRequest.execute<COGetLanguageByRegion_InParam>(inParam, "/dalbedex/common/getLanguageByRegion", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<COGetLanguageByRegion_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 获取最新版本
        /// </summary>
        public static void getCZuiXinBanBen(COGetCZuiXinBanBen_InParam inParam, handler<COGetCZuiXinBanBen_OutParam> action)
        {
            HttpRequest.execute<COGetCZuiXinBanBen_InParam>(inParam, "/dalbedex/common/getCZuiXinBanBen", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // This reply has no isSuccess or msgCode, so callers read its status instead.
                action(JsonString.Deserialize<COGetCZuiXinBanBen_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 获取阿里语音token
        /// </summary>
        public static void getALiYuYintoken(COGetALiYuYintoken_InParam inParam, handler<COGetALiYuYintoken_OutParam> action)
        {
            HttpRequest.execute<COGetALiYuYintoken_InParam>(inParam, "/dalbedex/common/getALiYuYintoken", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<COGetALiYuYintoken_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 获取科目语音识别appKey
        /// </summary>
        public static void getKMLanguage(COGetKMLanguage_InParam inParam, handler<COGetKMLanguage_OutParam> action)
        {
            HttpRequest.execute<COGetKMLanguage_InParam>(inParam, "/dalbedex/common/getKMLanguage", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // This reply keeps its entries in list, not in data as the code and language
                // replies do.
                action(JsonString.Deserialize<COGetKMLanguage_OutParam>(result), null);
            }, "POST");
        }
    }
}
