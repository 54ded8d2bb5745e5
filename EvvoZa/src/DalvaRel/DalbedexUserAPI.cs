/*
 * Typed client for the user endpoints under /dalbedex/user. Each InParam class holds the fields of
 * one request, each OutParam class mirrors one response, and each static method on DalbedexUserAPI
 * ties one pair to one path. A call passes the InParam, the path, a callback and "POST" to
 * HttpRequest.execute. When that callback fires with a non-null error, the caller's handler
 * receives a null result and the error. Otherwise the result is deserialized by JsonString into
 * the OutParam type and handed on with a null error. No state is kept between calls, and the code
 * imposes no call order.
 */
using System.Collections.Generic;
using Foundation;
using DalbedexUtility;

namespace DalvaRel
{
    /// <summary>
    /// Response of selectWtxxByid. Like every OutParam here, it carries isSuccess and msgCode as
    /// plain strings. A handler that receives it with a null error must still read isSuccess to
    /// learn whether the server accepted the request.
    /// </summary>
    public class USSelectWtxxByid_OutParam: LKModel
    {
        public USSelectWtxxByid_Data data;
        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for getXueDuan; orgcode is the only value sent.
    /// </summary>
    public class USGetXueDuan_InParam : LKModel
    {
        public string orgcode;
    }

    /// <summary>
    /// One row of the getXueDuan list. It has the same code, codeclass and codedesc shape as
    /// USGetSchoolNjByOrgcode_Data_sub and USGetNianJi_Data_sub. The three are separate types,
    /// though, so a list of one can't be assigned to a field of another without copying each row.
    /// </summary>
    public class USGetXueDuan_Data_sub : LKModel
    {
        public string code;

        public string codeclass;

        public string codedesc;
    }

    /// <summary>
    /// Response of getXueDuan. data is a list that nothing here initialises, so check it before
    /// iterating.
    /// </summary>
    public class USGetXueDuan_OutParam: LKModel
    {
        public List<USGetXueDuan_Data_sub> data;
        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for getAppUser. loginid, usertype, orgcode, phonenum and token all go in one body,
    /// and none of them is checked or filled in on the client before sending.
    /// </summary>
    public class USGetAppUser_InParam : LKModel
    {
        public string loginid;
        public string usertype;
        public string orgcode;
        public string phonenum;
        public string token;
    }

    /// <summary>
    /// User record returned by getAppUser; yloginid is kept as a string separate from loginid.
    /// </summary>
    public class USGetAppUser_Data : LKModel
    {
        public string loginid;

        public string orgcode;

        public string orgtype;

        public string username;

        public string usertype;

        public string yloginid; 
    }

    public class USGetAppUser_OutParam : LKModel
    {
        public USGetAppUser_Data data;
        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for serialNumActive: the account's loginid plus the serialNum to activate.
    /// </summary>
    public class USSerialNumActive_InParam : LKModel
    {
        public string loginid;

        public string serialNum;
    }

    /// <summary>
    /// Response of serialNumActive. data is a bare string rather than an object, so its content
    /// reaches the handler unparsed.
    /// </summary>
    public class USSerialNumActive_OutParam : LKModel
    {
        public string data;
        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for getSchoolNjByOrgcode, keyed only by orgcode.
    /// </summary>
    public class USGetSchoolNjByOrgcode_InParam : LKModel
    {
        public string orgcode;
    }

    public class USGetSchoolNjByOrgcode_Data_sub : LKModel
    {
        public string code;

        public string codeclass;

        public string codedesc;
    }

    /// <summary>
    /// Response of getSchoolNjByOrgcode; its rows are USGetSchoolNjByOrgcode_Data_sub, not the
    /// getXueDuan or getNianJi row types.
    /// </summary>
    public class USGetSchoolNjByOrgcode_OutParam : LKModel
    {
        public List<USGetSchoolNjByOrgcode_Data_sub> data;
        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for updateUserInfo. sysUserConfig reuses USSysUserConfig_sub, the element type that
    /// getUserInfo returns in USGetUserInfo_Data.sysUserConfig. A list read from getUserInfo can
    /// therefore be edited and sent back without conversion.
    /// </summary>
    public class USUpdateUserInfo_InParam : LKModel
    {
        public string loginid;

        public string orgcode;

        public string orgtype;

        //头像
        public string picture;

        public string username;

        public string realname;

        public string usertype;

        public List<USSysUserConfig_sub> sysUserConfig;
    }

    /// <summary>
    /// Response of updateUserInfo. As with serialNumActive and updatePhoneNum, data is a plain
    /// string.
    /// </summary>
    public class USUpdateUserInfo_OutParam : LKModel
    {
        public string data;

        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for getNianJi; xd is the only field sent.
    /// </summary>
    public class USGetNianJi_InParam : LKModel
    {
        public string xd;
    }

    public class USGetNianJi_Data_sub : LKModel
    {
        public string code;

        public string codeclass;

        public string codedesc;
    }

    /// <summary>
    /// Response of getNianJi; data is a list of USGetNianJi_Data_sub rows.
    /// </summary>
    public class USGetNianJi_OutParam : LKModel
    {
        public List<USGetNianJi_Data_sub> data;

        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for getPhoneArea. Its field is phoneNum with a capital N, unlike the phonenum fields
    /// of the other request classes here.
    /// </summary>
    public class USGetPhoneArea_InParam : LKModel
    {
        public string phoneNum;
    }

    /// <summary>
    /// One organisation row returned by getPhoneArea, made of orgcode, orgid, orgname and orgtype.
    /// </summary>
    public class USGetPhoneArea_Data_sub : LKModel
    {
        public string orgcode;

        public string orgid;

        public string orgname;

        public string orgtype;
    }

    /// <summary>
    /// Response of getPhoneArea. data is a list, so one phone number can yield zero or more
    /// organisation rows.
    /// </summary>
    public class USGetPhoneArea_OutParam : LKModel
    {
        public List<USGetPhoneArea_Data_sub> data;

        public string isSuccess;

        public string msgCode;
    }

    public class USGetOrgxqByOrgcode_InParam : LKModel
    {
        public string orgcode;
    }

    /// <summary>
    /// Organisation details for one orgcode. For each of province, city, area and school it holds a
    /// plain field, an id and an orgcode, plus schoolxd. USGetUserInfo_Data carries the same
    /// thirteen fields, but the two are distinct types.
    /// </summary>
    public class USGetOrgxqByOrgcode_Data : LKModel
    {
        public string area;

        public string areaid;

        public string areaorgcode;

        public string city;

        public string cityid;

        public string cityorgcode;

        public string province;

        public string provinceid;

        public string provinceorgcode;

        public string school;

        public string schoolid;

        public string schoolorgcode;

        public string schoolxd;
    }

    /// <summary>
    /// Response of getOrgxqByOrgcode; data is a single object, not a list.
    /// </summary>
    public class USGetOrgxqByOrgcode_OutParam : LKModel
    {
        public USGetOrgxqByOrgcode_Data data;
        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for updatePhoneNum: the account's loginid, the new phonenum with its gjqh, and
    /// phonecode.
    /// </summary>
    public class USUpdatePhoneNum_InParam : LKModel
    {
        public string loginid;
        public string phonecode;

        public string gjqh;

        public string phonenum;
    }

    public class USUpdatePhoneNum_OutParam : LKModel
    {
        public string data;

        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for getUserInfo. time is a string that nothing here formats or fills, so the caller
    /// supplies its value.
    /// </summary>
    public class USGetUserInfo_InParam : LKModel
    {
        public string loginid;
        public string usertype;

        public string time;
    }

    /// <summary>
    /// Full profile returned by getUserInfo. Every scalar is a string, including createtime, status
    /// and sex, so callers do any parsing themselves. roleModelList, sysJsrz and sysUserConfig are
    /// the nested parts.
    /// </summary>
    public class USGetUserInfo_Data : LKModel
    {
        public string area;

        public string areaid;

        public string areaorgcode;

        public string city;

        public string cityid;

        public string cityorgcode;

        public string creatercode;

        public string creatername;

        public string createtime;

        public string hds;

        public string id;

        public string loginid;

        public string lsjj;

        public string nxgcs;

        public string gjqh;

        public string orgcode;

        public string orgtype;

        public string phonenum;

        public string realname;

        public string picture;

        public string province;

        public string provinceid;

        public string provinceorgcode;

        public string qq;

        /// <summary>
        /// A list of plain strings, not objects.
        /// </summary>
        public List<string> roleModelList;

        public string school;

        public string schoolid;

        public string schoolorgcode;

        public string schoolxd;

        public string sex;

        public string sfxgFlag;

        public string status;

        public USSysJsrz sysJsrz;

        /// <summary>
        /// Same element type as USUpdateUserInfo_InParam.sysUserConfig.
        /// </summary>
        public List<USSysUserConfig_sub> sysUserConfig;

        public string username;

        public string usertype;

        public string weixin;

        public string xsfzs;

        public string yy;

        public string zcfs;
    }

    public class USGetUserInfo_OutParam : LKModel
    {
        public USGetUserInfo_Data data;

        public string isSuccess;

        public string msgCode;
    }

    public class USJhls_sub : LKModel
    {
        public string jhlx;

        public string jhm;

        public string jhsj;

        public string kh;
    }

    public class USJhqx_sub : LKModel
    {
        public string dqsj;

        public string jhqx;

        public string sfdq;
    }

    /// <summary>
    /// One configuration row: loginid, id and the km, nj and xd strings. It appears both in the
    /// data getUserInfo reads and in the data updateUserInfo sends.
    /// </summary>
    public class USSysUserConfig_sub : LKModel
    {
        public string loginid;

        public string km;

        public string nj;

        public string xd;

        public string id;
    }

    /// <summary>
    /// Record nested in USGetUserInfo_Data.sysJsrz. It holds creator and operator codes, names and
    /// times, plus delflag, rzzt, versions and yy, all as strings.
    /// </summary>
    public class USSysJsrz : LKModel
    {
        public string creatercode;

        public string creatername;

        public string createtime;

        public string delflag;

        public string id;

        public string loginid;

        public string operatercode;

        public string operatername;

        public string operatetime;

        public string rzzt;

        public string versions;

        public string yy;
    }

    /// <summary>
    /// Static entry points, one per user endpoint. The methods return void, and results reach the
    /// caller only through the handler.
    /// </summary>
    public class DalbedexUserAPI
    {
        /// <summary>
        /// 用户类型
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getAuthByType(USGetAuthByType_InParam inParam, handler<USGetAuthByType_OutParam> action)
        {
            // The lambda runs when HttpRequest.execute reports back; "POST" selects the HTTP
            // method.
            HttpRequest.execute<USGetAuthByType_InParam>(inParam, "/dalbedex/user/getAuthByType", (result, error) =>
            {
                // The error branch comes first, so a failed request never reaches deserialization.
                if (error != null)
                {
                    action(null, error);
                    // Without this return, the handler would be invoked twice: once with the error
                    // and once with a deserialized result.
                    return;
                }

                // Only the error check decides this branch. A response whose isSuccess reports
                // failure still arrives here as a normal result with a null error.
                action(JsonString.Deserialize<USGetAuthByType_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 组织机构
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getNextOrgsByParentid(USGetNextOrgsByParentid_InParam inParam, handler<USGetNextOrgsByParentid_OutParam> action)
        {
            HttpRequest.execute<USGetNextOrgsByParentid_InParam>(inParam, "/dalbedex/user/getNextOrgsByParentid", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USGetNextOrgsByParentid_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 获取学科
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getXueKe(USGetXueKe_InParam inParam, handler<USGetXueKe_OutParam> action)
        {
            HttpRequest.execute<USGetXueKe_InParam>(inParam, "/dalbedex/user/getXueKe", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USGetXueKe_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 查询问题列表
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getWtxxList(USGetWtxxList_InParam inParam, handler<USGetWtxxList_OutParam> action)
        {
            HttpRequest.execute<USGetWtxxList_InParam>(inParam, "/dalbedex/user/getWtxxList", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USGetWtxxList_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 查询问题分类
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getWtflxx(USGetWtflxx_InParam inParam, handler<USGetWtflxx_OutParam> action)
        {
            HttpRequest.execute<USGetWtflxx_InParam>(inParam, "/dalbedex/user/getWtflxx", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USGetWtflxx_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 根据ID查询问题信息
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void selectWtxxByid(USSelectWtxxByid_InParam inParam, handler<USSelectWtxxByid_OutParam> action)
        {
            // Same request path as the other methods; the result is typed
            // USSelectWtxxByid_OutParam, whose data holds a single object.
            HttpRequest.execute<USSelectWtxxByid_InParam>(inParam, "/dalbedex/user/selectWtxxByid", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USSelectWtxxByid_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 通过机构查询学段
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getXueDuan(USGetXueDuan_InParam inParam, handler<USGetXueDuan_OutParam> action)
        {
            HttpRequest.execute<USGetXueDuan_InParam>(inParam, "/dalbedex/user/getXueDuan", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // The deserialized list of rows reaches the handler as it came back; no filtering
                // or sorting is done here.
                action(JsonString.Deserialize<USGetXueDuan_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 获取用户主要信息
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getAppUser(USGetAppUser_InParam inParam, handler<USGetAppUser_OutParam> action)
        {
            // token travels as an ordinary field of inParam; this method attaches nothing else to
            // the request.
            HttpRequest.execute<USGetAppUser_InParam>(inParam, "/dalbedex/user/getAppUser", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USGetAppUser_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 序列号激活
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void serialNumActive(USSerialNumActive_InParam inParam, handler<USSerialNumActive_OutParam> action)
        {
            HttpRequest.execute<USSerialNumActive_InParam>(inParam, "/dalbedex/user/serialNumActive", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USSerialNumActive_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 通过机构code查询年级信息
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getSchoolNjByOrgcode(USGetSchoolNjByOrgcode_InParam inParam, handler<USGetSchoolNjByOrgcode_OutParam> action)
        {
            HttpRequest.execute<USGetSchoolNjByOrgcode_InParam>(inParam, "/dalbedex/user/getSchoolNjByOrgcode", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USGetSchoolNjByOrgcode_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void updateUserInfo(USUpdateUserInfo_InParam inParam, handler<USUpdateUserInfo_OutParam> action)
        {
            // The whole USUpdateUserInfo_InParam is sent in one POST, including the picture string
            // and the sysUserConfig list.
            HttpRequest.execute<USUpdateUserInfo_InParam>(inParam, "/dalbedex/user/updateUserInfo", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USUpdateUserInfo_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 查询当前学段年级
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getNianJi(USGetNianJi_InParam inParam, handler<USGetNianJi_OutParam> action)
        {
            // Sends only xd and returns rows of the same shape as getXueDuan's, in a separate
            // type.
            HttpRequest.execute<USGetNianJi_InParam>(inParam, "/dalbedex/user/getNianJi", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USGetNianJi_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 根据手机号各地机构
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getPhoneArea(USGetPhoneArea_InParam inParam, handler<USGetPhoneArea_OutParam> action)
        {
            HttpRequest.execute<USGetPhoneArea_InParam>(inParam, "/dalbedex/user/getPhoneArea", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // A phone number that matches no organisation reaches the handler as whatever data
                // list was deserialized, with a null error.
                action(JsonString.Deserialize<USGetPhoneArea_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 通过机构编码查询机构判断机构类型
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getOrgxqByOrgcode(USGetOrgxqByOrgcode_InParam inParam, handler<USGetOrgxqByOrgcode_OutParam> action)
        {
            HttpRequest.execute<USGetOrgxqByOrgcode_InParam>(inParam, "/dalbedex/user/getOrgxqByOrgcode", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // The single USGetOrgxqByOrgcode_Data object is deserialized together with
                // isSuccess and msgCode in one call.
                action(JsonString.Deserialize<USGetOrgxqByOrgcode_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 根据手机号修改手机号
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void updatePhoneNum(USUpdatePhoneNum_InParam inParam, handler<USUpdatePhoneNum_OutParam> action)
        {
            // Sends the new number and phonecode together; this client does no code check of its
            // own.
            HttpRequest.execute<USUpdatePhoneNum_InParam>(inParam, "/dalbedex/user/updatePhoneNum", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<USUpdatePhoneNum_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 个人中心的个人信息
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getUserInfo(USGetUserInfo_InParam inParam, handler<USGetUserInfo_OutParam> action)
        {
            HttpRequest.execute<USGetUserInfo_InParam>(inParam, "/dalbedex/user/getUserInfo", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // Deserializes the largest response type in this file, including its nested lists
                // and the USSysJsrz object, in one Deserialize call.
                action(JsonString.Deserialize<USGetUserInfo_OutParam>(result), null);
            }, "POST");
        }
    }
}
