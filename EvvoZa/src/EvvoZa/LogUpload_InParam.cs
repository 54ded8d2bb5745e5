/*
 * Request models for uploading logs: SeverLogAPI.UpLoadLogErrData posts a LogUpload_InParamList,
 * and its logList holds one LogUpload_InParam per log entry.
 */
using Foundation;
using System.Collections.Generic;

namespace EvvoZa
{
    /// <summary>
    /// 错误日志上报接口
    /// </summary>
    public class LogUpload_InParam : LKModel
    {
        public string appID = "123"; //应用ID
        public string appVersion = "";  //应用版本
        public string content = "";    //文件内容
        public string digest = "";  //摘要
        public string end = "Windows"; //日志来源
        public string endInfo = ""; //终端型号
        public string endOs = "";   //终端系统
        public string endLogTime;   //发生时间
        public string recorder = "Windows"; //记录者
        public string type = "1"; //日志类型(0:生命周期，1：错误日志，2：debug日志，3:info日志)
        public string loginid = "";
        /// <summary>
        /// The caller supplies only these five fields. appID, end, recorder and type keep their
        /// defaults, and digest and endInfo stay empty, so an entry built here keeps type "1"
        /// unless the field is set afterwards.
        /// </summary>
        public LogUpload_InParam(string appVersion, string endOs, string endLogTime, string content, string loginid = "")
        {
            this.appVersion = appVersion;
            this.endOs = endOs;
            this.endLogTime = endLogTime;
            this.content = content;
            this.loginid = loginid;
        }
    }
    public class LogUpload_InParamList : LKModel
    {
        /// <summary>
        /// Starts empty, so callers add entries before the list is posted.
        /// </summary>
        public List<LogUpload_InParam> logList = new List<LogUpload_InParam>();
        public LogUpload_InParamList()
        {

        }
    }
}
