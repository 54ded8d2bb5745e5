/*
 * Response model that SeverLogAPI fills by deserializing the JSON the log upload call returns.
 */
using Foundation;
namespace EvvoZa
{
    /// <summary>
    /// 错误日志上报接口
    /// </summary>
    public class LogUpload_OutParam : LKModel
    {
        public string isSuccess;
        public string msgCode;

        public LogUpload_OutParam()
        {

        }
    }
}
