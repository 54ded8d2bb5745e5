using System.Collections.Generic;
using Foundation;

namespace RenvaDex
{
    /// <summary>
    /// Request for the class list of an organization; every field is a string and is sent as given.
    /// </summary>
    public class CLGetBjxxListOfSchool_InParam : LKModel
    {
        /// <summary>
        /// Organization code that selects which school's classes are listed.
        /// </summary>
        public string orgcode;
    
        /// <summary>
        /// 用户标识
        /// </summary>
        public string loginid;
    
    }
    
    /// <summary>
    /// 班级列表Data.sub
    /// </summary>
    public class CLGetBjxxListOfSchool_Data_sub : LKModel
    {
        /// <summary>
        /// Same field name as the class QR code path in the other class rows.
        /// </summary>
        public string bjewm;
    
        /// <summary>
        /// 班级码
        /// </summary>
        public string bjm;
    
        /// <summary>
        /// 班级名称
        /// </summary>
        public string bjmc;
    
        /// <summary>
        ///  0-禁止加入 1-允许加入
        /// </summary>
        public string bjzt;
    
        /// <summary>
        ///  班级id
        /// </summary>
        public string id;
    
        /// <summary>
        ///  班群id
        /// </summary>
        public string jsbjrid;
    
        /// <summary>
        /// Field name kept exactly as the server sends it; it is bound by name.
        /// </summary>
        public string jsbjsj;
    
        /// <summary>
        ///  教师数
        /// </summary>
        public string jss;
    
        /// <summary>
        /// Login id of the class teacher.
        /// </summary>
        public string lsloginid;
    
        /// <summary>
        ///  年级
        /// </summary>
        public string nj;
    
        /// <summary>
        ///  组织机构id
        /// </summary>
        public string sszzjgid;
    
        /// <summary>
        ///  是否认证班级
        /// </summary>
        public string sfrzbj;
    
        /// <summary>
        ///  0-解散班级 1-确认班级
        /// </summary>
        public string jszt;
    
        /// <summary>
        ///  学生数
        /// </summary>
        public string xss;
    
    }
    
    /// <summary>
    /// 查询驻派本校班级列表OutParam
    /// </summary>
    public class CLGetBjxxListOfSchool_OutParam : LKModel
    {
        /// <summary>
        /// 班级列表
        /// </summary>
        public List<CLGetBjxxListOfSchool_Data_sub> data;
    
        /// <summary>
        /// 成功标记
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request for the classes the teacher in loginid belongs to.
    /// </summary>
    public class CLGetMyBjxxListOfTeacher_InParam : LKModel
    {
        /// <summary>
        /// 教师标识
        /// </summary>
        public string loginid;
    
    }
    
    /// <summary>
    /// 班级列表Data.sub
    /// </summary>
    public class CLGetMyBjxxListOfTeacher_Data_sub : LKModel
    {
        /// <summary>
        /// 班级二维码路径
        /// </summary>
        public string bjewm;
    
        /// <summary>
        /// 班级码
        /// </summary>
        public string bjm;
    
        /// <summary>
        /// 班级名称
        /// </summary>
        public string bjmc;
    
        /// <summary>
        ///  班级状态0否1是
        /// </summary>
        public string bjzt;
    
        /// <summary>
        ///  班级ID
        /// </summary>
        public string id;
    
        /// <summary>
        ///  教师加入班级时间
        /// </summary>
        public string jrbjsj;
    
        /// <summary>
        ///  班群ID
        /// </summary>
        public string jsbjrid;
    
        /// <summary>
        ///  教师姓名
        /// </summary>
        public string jsbjsj;
    
        /// <summary>
        ///  教师数
        /// </summary>
        public string jss;
    
        /// <summary>
        ///  教师状态
        /// </summary>
        public string jszt;
    
        /// <summary>
        ///  老师loginid
        /// </summary>
        public string lsloginid;
    
        /// <summary>
        ///  年级
        /// </summary>
        public string nj;
    
        /// <summary>
        ///  是否班级管理员：1是0否
        /// </summary>
        public string sfbjgly;
    
        /// <summary>
        ///  是否认证班级：1是0否
        /// </summary>
        public string sfrzbj;
    
        /// <summary>
        ///  所属组织机构id
        /// </summary>
        public string sszzjgid;
    
        /// <summary>
        ///  学生数
        /// </summary>
        public string xss;
    
    }
    
    /// <summary>
    /// 查询我的班级列表OutParam
    /// </summary>
    public class CLGetMyBjxxListOfTeacher_OutParam : LKModel
    {
        /// <summary>
        /// 返回班级信息
        /// </summary>
        public List<CLGetMyBjxxListOfTeacher_Data_sub> data;
    
        /// <summary>
        /// 成功标识
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request to delete the class bjid.
    /// </summary>
    public class CLDeleteBjxxById_InParam : LKModel
    {
        /// <summary>
        /// Login id of the user asking for the delete.
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// Id of the class to delete.
        /// </summary>
        public string bjid;
    
    }
    
    /// <summary>
    /// 删除班级信息OutParam
    /// </summary>
    public class CLDeleteBjxxById_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// 管理学生--移除学生InParam
    /// </summary>
    public class CLRemoveStudents_InParam : LKModel
    {
        /// <summary>
        /// Class the students are removed from.
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// Login id of the user doing the removal.
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// Login ids of the students to remove, held in one string.
        /// </summary>
        public string loginids;
    
    }
    
    /// <summary>
    /// 管理学生--移除学生OutParam
    /// </summary>
    public class CLRemoveStudents_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request to dissolve a class.
    /// </summary>
    public class CLDissolutionBj_InParam : LKModel
    {
        /// <summary>
        /// Class to dissolve.
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// Login id of the user asking to dissolve it.
        /// </summary>
        public string loginid;
    
    }
    
    /// <summary>
    /// 解散班级OutParam
    /// </summary>
    public class CLDissolutionBj_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request to replace a class's administrators.
    /// </summary>
    public class CLSaveAdministrators_InParam : LKModel
    {
        /// <summary>
        /// Login id of the user making the change.
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// Class whose administrators are changed.
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// New administrator login ids, held in one string.
        /// </summary>
        public string loginids;
    
    }
    
    /// <summary>
    /// 修改班级管理人员OutParam
    /// </summary>
    public class CLSaveAdministrators_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request for a teacher to leave a class.
    /// </summary>
    public class CLQuitBjOfTeacher_InParam : LKModel
    {
        /// <summary>
        /// Class to leave.
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// Confirmation value, sent as a string.
        /// </summary>
        public string confirm;
    
        /// <summary>
        /// Login id of the teacher leaving.
        /// </summary>
        public string loginid;
    
    }
    
    /// <summary>
    /// 退出班级(教师)OutParam
    /// </summary>
    public class CLQuitBjOfTeacher_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request for one class's details as seen by the given teacher.
    /// </summary>
    public class CLGetBjxxById_InParam : LKModel
    {
        /// <summary>
        /// 班级ID
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// 教师LOGINID
        /// </summary>
        public string jsloginid;
    
    }
    
    /// <summary>
    /// 班级Data
    /// </summary>
    public class CLGetBjxxById_Data : LKModel
    {
        /// <summary>
        /// 班级二维码地址
        /// </summary>
        public string bjewm;
    
        /// <summary>
        /// 班级码
        /// </summary>
        public string bjm;
    
        /// <summary>
        /// 班级名称
        /// </summary>
        public string bjmc;
    
        /// <summary>
        /// 班级状态
        /// </summary>
        public string bjzt;
    
        /// <summary>
        /// Class id.
        /// </summary>
        public string id;
    
        /// <summary>
        /// 班群id
        /// </summary>
        public string jsbjrid;
    
        /// <summary>
        /// 教师登录时间
        /// </summary>
        public string jsbjsj;
    
        /// <summary>
        /// 教师数
        /// </summary>
        public string jss;
    
        /// <summary>
        /// 老师loginid
        /// </summary>
        public string lsloginid;
    
        /// <summary>
        /// 年级
        /// </summary>
        public string nj;
    
        /// <summary>
        /// 是否认证班级：0-否，1-是
        /// </summary>
        public string sfrzbj;
    
        /// <summary>
        /// 是否是班级管理员：1是0否
        /// </summary>
        public string sfbjgly;
    
        /// <summary>
        /// 组织机构id
        /// </summary>
        public string sszzjgid;
    
        /// <summary>
        /// 学生数
        /// </summary>
        public string xss;
    
    }
    
    /// <summary>
    /// 查询班级信息OutParam
    /// </summary>
    public class CLGetBjxxById_OutParam : LKModel
    {
        /// <summary>
        /// 班级
        /// </summary>
        public CLGetBjxxById_Data data;
    
        /// <summary>
        /// 返回成功标识
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 返回消息码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request to join a class.
    /// </summary>
    public class CLJoinBj_InParam : LKModel
    {
        /// <summary>
        /// 班级ID
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// 用户ID
        /// </summary>
        public string loginid;
    
    }
    
    /// <summary>
    /// 加入班级OutParam
    /// </summary>
    public class CLJoinBj_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 成功标记
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 返回码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request to set or clear a remark name.
    /// </summary>
    public class CLSaveRemarkName_InParam : LKModel
    {
        /// <summary>
        /// Login id of the user setting the name.
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// Class in which the remark name applies.
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// New remark name.
        /// </summary>
        public string bzm;
    
        /// <summary>
        /// Clear flag, sent as a string next to bzm.
        /// </summary>
        public string clearBzm;
    
        /// <summary>
        /// Login id of the user who gets the remark name.
        /// </summary>
        public string targetLoginid;
    
    }
    
    /// <summary>
    /// 设置学生班级备注名   OutParam
    /// </summary>
    public class CLSaveRemarkName_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request keyed only by login id.
    /// </summary>
    public class CLSelectCountMyWkxx_InParam : LKModel
    {
        /// <summary>
        /// Login id whose counts are asked for.
        /// </summary>
        public string loginid;
    
    }
    
    /// <summary>
    /// 查询班级错题信息OutParam
    /// </summary>
    public class CLSelectCountMyWkxx_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// InParam
    /// </summary>
    public class CLGetXsxxList_InParam : LKModel
    {
        /// <summary>
        /// Login id of the user making the request.
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// 班级ID
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// 搜索
        /// </summary>
        public string query;
    
    }
    
    /// <summary>
    /// 学生列表Data.sub
    /// </summary>
    public class CLGetXsxxList_Data_sub : LKModel
    {
        /// <summary>
        /// 备注名
        /// </summary>
        public string bzm;
    
        /// <summary>
        ///  LoginId
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// Phone number.
        /// </summary>
        public string phonenum;
    
        /// <summary>
        /// Avatar picture.
        /// </summary>
        public string picture;
    
        /// <summary>
        /// 姓名
        /// </summary>
        public string realname;
    
        /// <summary>
        /// 性别
        /// </summary>
        public string sex;
    
        /// <summary>
        /// 首字母
        /// </summary>
        public string szm;
    
        /// <summary>
        ///  用户名
        /// </summary>
        public string username;
    
    }
    
    /// <summary>
    /// 查询学生列表OutParam
    /// </summary>
    public class CLGetXsxxList_OutParam : LKModel
    {
        /// <summary>
        /// data
        /// </summary>
        public List<CLGetXsxxList_Data_sub> data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// InParam
    /// </summary>
    public class CLSaveBjxx_InParam : LKModel
    {
        /// <summary>
        /// 想要修改后的班级名称
        /// </summary>
        public string bjmc;
    
        /// <summary>
        /// 想要保存修改的班级ID
        /// </summary>
        public string id;
    
        /// <summary>
        /// Login id of the class teacher.
        /// </summary>
        public string lsloginid;
    
        /// <summary>
        /// Whether the class is certified, sent as a string.
        /// </summary>
        public string sfrzbj;
    
        /// <summary>
        /// Grade code.
        /// </summary>
        public string nj;
    
        /// <summary>
        /// Real name.
        /// </summary>
        public string realname;
    
    }
    
    /// <summary>
    /// 保存班级信息OutParam
    /// </summary>
    public class CLSaveBjxx_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request for the teacher list of a class.
    /// </summary>
    public class CLGetLsxxList_InParam : LKModel
    {
        /// <summary>
        /// 班级ID
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// 搜索
        /// </summary>
        public string query;
    
    }
    
    /// <summary>
    /// 老师列表Data.sub
    /// </summary>
    public class CLGetLsxxList_Data_sub : LKModel
    {
        /// <summary>
        /// 备注名
        /// </summary>
        public string bzm;
    
        /// <summary>
        /// 科目
        /// </summary>
        public string km;
    
        /// <summary>
        /// 登录标识
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// 手机号
        /// </summary>
        public string phonenum;
    
        /// <summary>
        /// 头像
        /// </summary>
        public string picture;
    
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string realname;
    
        /// <summary>
        /// 性别：    1男2女3未知
        /// </summary>
        public string sex;
    
        /// <summary>
        /// 用户名
        /// </summary>
        public string username;
    
        /// <summary>
        /// 是否班级管理员：1是0否
        /// </summary>
        public string sfbjgly;
    
        /// <summary>
        /// 首字母
        /// </summary>
        public string szm;
    
    }
    
    /// <summary>
    /// 查询老师列表OutParam
    /// </summary>
    public class CLGetLsxxList_OutParam : LKModel
    {
        /// <summary>
        /// data
        /// </summary>
        public List<CLGetLsxxList_Data_sub> data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// 管理老师--移除老师InParam
    /// </summary>
    public class CLRemoveTeachers_InParam : LKModel
    {
        /// <summary>
        /// Class the teachers are removed from.
        /// </summary>
        public string bjid;
    
        /// <summary>
        /// Login id of the user doing the removal.
        /// </summary>
        public string loginid;
    
        /// <summary>
        /// Login ids of the teachers to remove, held in one string.
        /// </summary>
        public string loginids;
    
    }
    
    /// <summary>
    /// 管理老师--移除老师OutParam
    /// </summary>
    public class CLRemoveTeachers_OutParam : LKModel
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 消息编码
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// Request for the class and student counts of a teacher.
    /// </summary>
    public class CLGetBjAndStudentNumber_InParam : LKModel
    {
        /// <summary>
        /// 教师标识
        /// </summary>
        public string loginid;
    
    }
    
    /// <summary>
    /// 查询变更班级个数及其下的学生数Data
    /// </summary>
    public class CLGetBjAndStudentNumber_Data : LKModel
    {
        /// <summary>
        /// 加入班级的个数
        /// </summary>
        public string bjs;
    
        /// <summary>
        /// 学生数
        /// </summary>
        public string xss;
    
    }
    
    /// <summary>
    /// 查询变更班级个数及其下的学生数OutParam
    /// </summary>
    public class CLGetBjAndStudentNumber_OutParam : LKModel
    {
        /// <summary>
        /// Data
        /// </summary>
        public CLGetBjAndStudentNumber_Data data;
    
        /// <summary>
        /// 是否成功
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// 返回码
        /// </summary>
        public string msgCode;
    
    }
}
