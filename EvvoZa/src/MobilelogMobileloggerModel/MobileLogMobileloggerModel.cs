using System.Collections.Generic;

namespace MobilelogMobileloggerModel
{
    /// <summary>
    /// 将点击结束时间输入到表中InParam
    /// </summary>
    public class MOUploadEndLog_InParam
    {
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endtime;
    
        /// <summary>
        /// 用户ID
        /// </summary>
        public string userid;
    
    }
    
    /// <summary>
    /// 将点击结束时间输入到表中OutParam
    /// </summary>
    public class MOUploadEndLog_OutParam
    {
        /// <summary>
        /// 验证码
        /// </summary>
        public string yzm;
    
        /// <summary>
        /// 返回代码
        /// </summary>
        public string msgCode;
    
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg;
    
    }
    
    /// <summary>
    /// 将点击习惯的行为插入到表中（登录的次数等）InParam
    /// </summary>
    public class MOUploadBehaviorLog_InParam
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string userid;
    
        /// <summary>
        /// 登陆类型
        /// </summary>
        public string type;
    
        /// <summary>
        /// 错题数量
        /// </summary>
        public long wrongsum;
    
    }
    
    /// <summary>
    /// 将点击习惯的行为插入到表中（登录的次数等）OutParam
    /// </summary>
    public class MOUploadBehaviorLog_OutParam
    {
        /// <summary>
        /// 验证码
        /// </summary>
        public string yzm;
    
        /// <summary>
        /// 返回代码
        /// </summary>
        public string msgCode;
    
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg;
    
    }
    
    /// <summary>
    /// 自适应查询生成回收站日志文件项目详情分页列表InParam
    /// </summary>
    public class MOQuerylog_InParam
    {
        /// <summary>
        /// 搜索字段TEXT
        /// </summary>
        public string searchtext;
    
        /// <summary>
        /// 开始时间
        /// </summary>
        public string starttime;
    
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endtime;
    
        /// <summary>
        /// 第几页
        /// </summary>
        public string page;
    
        /// <summary>
        /// 页码大小
        /// </summary>
        public string pagesize;
    
    }
    
    /// <summary>
    /// 自适应查询生成回收站日志文件项目详情分页列表Data.sub
    /// </summary>
    public class MOQuerylog_Data_sub
    {
        /// <summary>
        /// 声母
        /// </summary>
        public string szm;
    
        /// <summary>
        /// POST,GET
        /// </summary>
        public string method;
    
        /// <summary>
        /// Date->Time
        /// </summary>
        public string 时间;
    
        /// <summary>
        /// Request URI
        /// </summary>
        public string uri;
    
    }
    
    /// <summary>
    /// 自适应查询生成回收站日志文件项目详情分页列表OutParam
    /// </summary>
    public class MOQuerylog_OutParam
    {
        /// <summary>
        /// data
        /// </summary>
        public List<MOQuerylog_Data_sub> data;
    
        /// <summary>
        /// 总数
        /// </summary>
        public string total;
    
        /// <summary>
        /// 总页数
        /// </summary>
        public string maxpage;
    
    }
    
    /// <summary>
    /// 自适应查询生成回收站习惯记录文件项目详情分页列表InParam
    /// </summary>
    public class MOQuerybehaviorlog_InParam
    {
        /// <summary>
        /// 搜索字段TEXT
        /// </summary>
        public string searchtext;
    
        /// <summary>
        /// 开始时间
        /// </summary>
        public string starttime;
    
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endtime;
    
        /// <summary>
        /// 第几页
        /// </summary>
        public string page;
    
        /// <summary>
        /// 页码大小
        /// </summary>
        public string pagesize;
    
    }
    
    /// <summary>
    /// 自适应查询生成回收站习惯记录文件项目详情分页列表Data.sub
    /// </summary>
    public class MOQuerybehaviorlog_Data_sub
    {
        /// <summary>
        /// 声母
        /// </summary>
        public string szm;
    
        /// <summary>
        /// type1.激活 type2.登录
        /// </summary>
        public string type;
    
        /// <summary>
        /// 时间
        /// </summary>
        public string 时间;
    
        /// <summary>
        /// 错题数量
        /// </summary>
        public long wrongsum;
    
    }
    
    /// <summary>
    /// 自适应查询生成回收站习惯记录文件项目详情分页列表OutParam
    /// </summary>
    public class MOQuerybehaviorlog_OutParam
    {
        /// <summary>
        /// data
        /// </summary>
        public List<MOQuerybehaviorlog_Data_sub> data;
    
        /// <summary>
        /// 总数
        /// </summary>
        public string total;
    
        /// <summary>
        /// 总页数
        /// </summary>
        public string maxpage;
    
    }
}
