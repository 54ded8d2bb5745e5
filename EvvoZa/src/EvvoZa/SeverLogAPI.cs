/*
 * Sends a batch of log entries to the server and hands the parsed reply to a callback.
 */
using DalbedexUtility;
using Foundation;

namespace EvvoZa
{
    public class SeverLogAPI
    {
        /// <summary>
        /// 错误日志上报
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void UpLoadLogErrData(LogUpload_InParamList inParam, handler<LogUpload_OutParam> action)
        {
            // The callback gets either the error with a null result or a deserialized
            // LogUpload_OutParam with a null error, and never both.
            Foundation.HttpRequest.execute<LogUpload_InParamList>(inParam, "/uploadEndLog", (string result, Error error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }
                LogUpload_OutParam outParam = DalbedexUtility.JsonString.Deserialize<LogUpload_OutParam>(result);

                action(outParam, null);
            }, "POST");
        }
    }
}
