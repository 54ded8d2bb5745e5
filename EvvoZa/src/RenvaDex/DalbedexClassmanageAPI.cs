/*
 * Client calls for class management: listing a school's or a teacher's classes, reading, saving,
 * dissolving or deleting a class, joining and quitting, managing students, teachers and
 * administrators, setting remark names, and counts. Every method has the same shape. It posts its
 * InParam to a path under /dalbedex/classmanage with HttpRequest.execute, then in the callback
 * either passes a transport error straight through or deserializes the reply into the matching
 * OutParam. The server's outcome is carried in the OutParam's string fields isSuccess and msgCode,
 * which only the caller inspects; nothing here retries or validates input.
 */
using Foundation;
using EvvoZa;

namespace RenvaDex
{
    /// <summary>
    /// 班级领域
    /// </summary>
    public class DalbedexClassmanageAPI
    {

        /// <summary>
        /// 查询驻派本校班级列表
        /// </summary>
        public static void getBjxxListOfSchool(CLGetBjxxListOfSchool_InParam  inParam,handler<CLGetBjxxListOfSchool_OutParam> action)
        {
            // All class management calls post to "/dalbedex/classmanage/<method>", and each
            // callback fires once with either a reply or an error, never both.
            HttpRequest.execute<CLGetBjxxListOfSchool_InParam>(inParam, "/dalbedex/classmanage/getBjxxListOfSchool", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    // Only error is checked, so a reply whose isSuccess reports failure still
                    // reaches the success branch below with a null error.
                    action(null, error);
                    // Without this return, Deserialize would run on the result of a failed request
                    // and action would be called a second time.
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLGetBjxxListOfSchool_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 查询我的班级列表
        /// </summary>
        public static void getMyBjxxListOfTeacher(CLGetMyBjxxListOfTeacher_InParam  inParam,handler<CLGetMyBjxxListOfTeacher_OutParam> action)
        {
            // Takes only the teacher's loginid. Each item in the reply's data list also carries
            // sfbjgly, which tells whether that teacher administers the class.
            HttpRequest.execute<CLGetMyBjxxListOfTeacher_InParam>(inParam, "/dalbedex/classmanage/getMyBjxxListOfTeacher", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLGetMyBjxxListOfTeacher_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 删除班级信息
        /// </summary>
        public static void deleteBjxxById(CLDeleteBjxxById_InParam  inParam,handler<CLDeleteBjxxById_OutParam> action)
        {
            // Sends loginid with bjid. The reply's data is a plain string, not an object.
            HttpRequest.execute<CLDeleteBjxxById_InParam>(inParam, "/dalbedex/classmanage/deleteBjxxById", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLDeleteBjxxById_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 管理学生--移除学生
        /// </summary>
        public static void removeStudents(CLRemoveStudents_InParam  inParam,handler<CLRemoveStudents_OutParam> action)
        {
            // The ids of the students to remove go in one string field, loginids, alongside the
            // class bjid and the acting loginid.
            HttpRequest.execute<CLRemoveStudents_InParam>(inParam, "/dalbedex/classmanage/removeStudents", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLRemoveStudents_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 解散班级
        /// </summary>
        public static void dissolutionBj(CLDissolutionBj_InParam  inParam,handler<CLDissolutionBj_OutParam> action)
        {
            // Takes the same two inputs as deleteBjxxById, bjid and loginid, but posts to a
            // different path, so the two calls cannot be swapped for each other.
            HttpRequest.execute<CLDissolutionBj_InParam>(inParam, "/dalbedex/classmanage/dissolutionBj", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLDissolutionBj_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 修改班级管理人员
        /// </summary>
        public static void saveAdministrators(CLSaveAdministrators_InParam  inParam,handler<CLSaveAdministrators_OutParam> action)
        {
            // Also passes the ids as a single loginids string, and the reply's data is a string.
            HttpRequest.execute<CLSaveAdministrators_InParam>(inParam, "/dalbedex/classmanage/saveAdministrators", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLSaveAdministrators_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 退出班级(教师)
        /// </summary>
        public static void quitBjOfTeacher(CLQuitBjOfTeacher_InParam  inParam,handler<CLQuitBjOfTeacher_OutParam> action)
        {
            // Sends a confirm field next to bjid and loginid. This method sets no field itself, so
            // the caller must fill confirm.
            HttpRequest.execute<CLQuitBjOfTeacher_InParam>(inParam, "/dalbedex/classmanage/quitBjOfTeacher", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLQuitBjOfTeacher_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 查询班级信息
        /// </summary>
        public static void getBjxxById(CLGetBjxxById_InParam  inParam,handler<CLGetBjxxById_OutParam> action)
        {
            // The reply's data is a single CLGetBjxxById_Data, not a list. The input names the
            // teacher as jsloginid rather than loginid.
            HttpRequest.execute<CLGetBjxxById_InParam>(inParam, "/dalbedex/classmanage/getBjxxById", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLGetBjxxById_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 加入班级
        /// </summary>
        public static void joinBj(CLJoinBj_InParam  inParam,handler<CLJoinBj_OutParam> action)
        {
            // Needs bjid and the user's loginid. The outcome comes back in isSuccess and msgCode,
            // with data as a string.
            HttpRequest.execute<CLJoinBj_InParam>(inParam, "/dalbedex/classmanage/joinBj", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLJoinBj_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 设置学生班级备注名   
        /// </summary>
        public static void saveRemarkName(CLSaveRemarkName_InParam  inParam,handler<CLSaveRemarkName_OutParam> action)
        {
            // Names the target student by targetLoginid and the acting user by loginid. bzm and
            // clearBzm are sent as the caller set them.
            HttpRequest.execute<CLSaveRemarkName_InParam>(inParam, "/dalbedex/classmanage/saveRemarkName", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLSaveRemarkName_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 查询班级错题信息
        /// </summary>
        public static void selectCountMyWkxx(CLSelectCountMyWkxx_InParam  inParam,handler<CLSelectCountMyWkxx_OutParam> action)
        {
            // Takes only a loginid and returns the result in the string data field, which callers
            // must parse themselves.
            HttpRequest.execute<CLSelectCountMyWkxx_InParam>(inParam, "/dalbedex/classmanage/selectCountMyWkxx", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLSelectCountMyWkxx_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 查询学生列表
        /// </summary>
        public static void getXsxxList(CLGetXsxxList_InParam  inParam,handler<CLGetXsxxList_OutParam> action)
        {
            // Sends bjid and query together with loginid. Each returned student item carries szm
            // alongside the name, phone and picture fields.
            HttpRequest.execute<CLGetXsxxList_InParam>(inParam, "/dalbedex/classmanage/getXsxxList", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLGetXsxxList_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 保存班级信息
        /// </summary>
        public static void saveBjxx(CLSaveBjxx_InParam  inParam,handler<CLSaveBjxx_OutParam> action)
        {
            // Sends the class id and the new bjmc, plus lsloginid, sfrzbj, nj and realname, all as
            // strings.
            HttpRequest.execute<CLSaveBjxx_InParam>(inParam, "/dalbedex/classmanage/saveBjxx", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLSaveBjxx_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 查询老师列表
        /// </summary>
        public static void getLsxxList(CLGetLsxxList_InParam  inParam,handler<CLGetLsxxList_OutParam> action)
        {
            // Unlike getXsxxList, this sends no loginid, only bjid and query. Teacher items add km
            // and sfbjgly.
            HttpRequest.execute<CLGetLsxxList_InParam>(inParam, "/dalbedex/classmanage/getLsxxList", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLGetLsxxList_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 管理老师--移除老师
        /// </summary>
        public static void removeTeachers(CLRemoveTeachers_InParam  inParam,handler<CLRemoveTeachers_OutParam> action)
        {
            // Mirrors removeStudents: it sends bjid, the acting loginid and a loginids string
            // listing the teachers to remove.
            HttpRequest.execute<CLRemoveTeachers_InParam>(inParam, "/dalbedex/classmanage/removeTeachers", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLRemoveTeachers_OutParam>(result), null);
            }, "POST");
        }
        /// <summary>
        /// 查询变更班级个数及其下的学生数
        /// </summary>
        public static void getBjAndStudentNumber(CLGetBjAndStudentNumber_InParam  inParam,handler<CLGetBjAndStudentNumber_OutParam> action)
        {
            // The reply's data is a single object whose bjs and xss counts are strings, so callers
            // must parse them before using them as numbers.
            HttpRequest.execute<CLGetBjAndStudentNumber_InParam>(inParam, "/dalbedex/classmanage/getBjAndStudentNumber", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<CLGetBjAndStudentNumber_OutParam>(result), null);
            }, "POST");
        }
    }
}
