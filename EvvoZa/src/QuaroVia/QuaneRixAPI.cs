/*
 * Typed client for the login endpoints under /dalbedex/login. It pairs request and response
 * classes with static QuaneRixAPI methods. Each method hands its InParam, a path and "POST" to
 * HttpRequest.execute. On error the handler gets (null, error); otherwise it gets the result
 * deserialized by JsonString into the OutParam, with a null error. The methods cover logout, QR
 * code issue, checking and scanning, registration, password change, sending a phone code, and
 * login by password, by phone code or by loginid with token. They share no state, so any sequence,
 * such as SendValidateCode followed by LoginByValidateCode, is left to callers.
 */
using Foundation;
using DalbedexUtility;

namespace QuaroVia
{
    /// <summary>
    /// Request for loginOut. The device field is spelled imei here, while the login requests spell
    /// it iMEI.
    /// </summary>
    public class LOLoginOut_InParam: LKModel
    {
        public string imei;

        public string loginid;
    }

    public class LOLoginOut_Data : LKModel
    {
    }

    /// <summary>
    /// Response of loginOut. LOLoginOut_Data has no fields, so only isSuccess and msgCode carry
    /// information to the caller.
    /// </summary>
    public class LOLoginOut_OutParam : LKModel
    {
        public LOLoginOut_Data data;

        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Has no fields, yet getQRcode still requires an instance to be passed in.
    /// </summary>
    public class LOGetQRcode_InParam : LKModel
    {
    }

    /// <summary>
    /// Response of getQRcode; data is a bare string.
    /// </summary>
    public class LOGetQRcode_OutParam : LKModel
    {
        public string data;

        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Request for loginForCAuto, identified by loginid and token rather than by a password or
    /// phone code.
    /// </summary>
    public class LOLoginForCAuto_InParam : LKModel
    {
        public string loginid;

        public string token;
    }

    /// <summary>
    /// Account summary from loginForCAuto. It has the same nine fields as LOLoginByPassword_Data
    /// and LOLoginByValidateCode_Data, but each is its own type. hasPassword is a string, not a
    /// bool.
    /// </summary>
    public class LOLoginForCAuto_Data : LKModel
    {
        public string area;

        public string city;

        public string hasPassword;

        public string loginid;

        public string orgcode;

        public string orgtype;

        public string phonenum;

        public string username;

        public string usertype; 
    }

    public class LOLoginForCAuto_OutParam : LKModel
    {
        public LOLoginForCAuto_Data data;
        public string isSuccess;
        public string msgCode;
    }

    public class LOCheckQRLogin_InParam : LKModel
    {
        public string qrcode;
    }

    /// <summary>
    /// Result of checkQRLogin: code, redirectUrl and loginid, all strings. The client itself does
    /// nothing with redirectUrl.
    /// </summary>
    public class LOCheckQRLogin_Data : LKModel
    {
        public string code;

        public string redirectUrl;

        public string loginid; 
    }

    public class LOCheckQRLogin_OutParam : LKModel
    {
        public LOCheckQRLogin_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Request for Regist. Its field is phoneCode, capitalised differently from the phonecode
    /// fields of LOUpdatePassword_InParam and LOLoginByValidateCode_InParam.
    /// </summary>
    public class LORegist_InParam : LKModel
    {
        /// <summary>
        /// 手机
        /// </summary>
        public string phonenum;

        /// <summary>
        /// 密码
        /// </summary>
        public string password;

        /// <summary>
        /// 国际区号+00|国际区号|国际区号
        /// </summary>
        public string gjqh;

        /// <summary>
        /// 注册手机收到的验证码
        /// </summary>
        public string phoneCode;

        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype;
    }

    public class LORegist_Data : LKModel 
    {
        /// <summary>
        /// 登录账户
        /// </summary>
        public string loginid;
    }

    /// <summary>
    /// Response of Regist; the new loginid is nested inside data.
    /// </summary>
    public class LORegist_OutParam : LKModel
    {
        public LORegist_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Request for qrcodeLogin. It links a qrcode to an account given by phonenum, gjqh, loginid
    /// and usertype, and also sends qrLoginToAuth.
    /// </summary>
    public class LOQrcodeLogin_InParam : LKModel
    {
        public string phonenum;
        public string gjqh;
        public string loginid;
        public string usertype;
        public string qrLoginToAuth;
        public string qrcode;
    }

    /// <summary>
    /// Has no data member, so a caller gets only isSuccess and msgCode back from qrcodeLogin.
    /// </summary>
    public class LOQrcodeLogin_OutParam : LKModel
    {
        public string isSuccess;

        public string msgCode;
    }

    /// <summary>
    /// Request for UpdatePassword. It carries newpassword and phonecode but has no field for the
    /// current password.
    /// </summary>
    public class LOUpdatePassword_InParam : LKModel
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string phonenum;

        /// <summary>
        /// 新密码
        /// </summary>
        public string newpassword;

        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype;

        /// <summary>
        /// 收到的手机验证码
        /// </summary>
        public string phonecode;

        /// <summary>
        /// 国际区号
        /// </summary>
        public string gjqh;

        /// <summary>
        /// 验证码类型
        /// </summary>
        public string yzmlx;
    }

    public class LOUpdatePassword_Data : LKModel
    {
        
    }

    /// <summary>
    /// Response of UpdatePassword; LOUpdatePassword_Data has no fields.
    /// </summary>
    public class LOUpdatePassword_OutParam : LKModel
    {
        public LOUpdatePassword_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Request for SendValidateCode. yzmlx also appears in LOUpdatePassword_InParam.
    /// </summary>
    public class LOSendValidateCode_InParam : LKModel
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string phonenum;

        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype;
        
        /// <summary>
        /// 国际区号
        /// </summary>
        public string gjqh;

        /// <summary>
        /// 验证码类型
        /// </summary>
        public string yzmlx;
    }

    public class LOSendValidateCode_Data : LKModel
    {
        
    }    

    /// <summary>
    /// Response of SendValidateCode; its data type is empty.
    /// </summary>
    public class LOSendValidateCode_OutParam : LKModel
    {
        public LOSendValidateCode_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Request for loginByPassword. iMEI and zdlx travel with the credentials, and nothing in this
    /// class fills them.
    /// </summary>
    public class LOLoginByPassword_InParam : LKModel
    {
        /// <summary>
        /// 手机
        /// </summary>
        public string phonenum;

        /// <summary>
        /// 密码
        /// </summary>
        public string password;

        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype;

        public string iMEI;

        /// <summary>
        /// 国际区号
        /// </summary>
        public string gjqh;

        public string zdlx;
    }
    
    public class LOLoginByPassword_Data : LKModel
    {
        /// <summary>
        /// 地区code
        /// </summary>
        public string area;

        /// <summary>
        /// 市code
        /// </summary>
        public string city;

        /// <summary>
        /// 是否已设置密码
        /// </summary>
        public string hasPassword;

        /// <summary>
        /// 账户id
        /// </summary>
        public string loginid;

        /// <summary>
        /// 机构code
        /// </summary>
        public string orgcode;

        /// <summary>
        /// 机构类型
        /// </summary>
        public string orgtype;

        /// <summary>
        /// 手机号
        /// </summary>
        public string phonenum;

        /// <summary>
        /// 用户名
        /// </summary>
        public string username;

        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype; 
    }

    public class LOLoginByPassword_OutParam : LKModel
    {
        public LOLoginByPassword_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Request for LoginByValidateCode. It has the same fields as LOLoginByPassword_InParam, with
    /// phonecode in place of password.
    /// </summary>
    public class LOLoginByValidateCode_InParam : LKModel
    {
        /// <summary>
        /// 国内手机号
        /// </summary>
        public string phonenum;

        /// <summary>
        /// 验证码
        /// </summary>
        public string phonecode;
        
        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype;

        public string iMEI;

        /// <summary>
        /// 国际区号00+区号|国际区号
        /// </summary>
        public string gjqh;

        public string zdlx;
    }

    public class LOLoginByValidateCode_Data : LKModel
    {
        /// <summary>
        /// 地区名称
        /// </summary>
        public string area;

        /// <summary>
        /// 市名称
        /// </summary>
        public string city;

        /// <summary>
        /// 是否设置了密码(1是,0否)
        /// </summary>
        public string hasPassword;

        /// <summary>
        /// 登录账户ID(线控端校验用户信息时需传递)
        /// </summary>
        public string loginid;

        /// <summary>
        /// 机构code
        /// </summary>
        public string orgcode;

        /// <summary>
        /// 机构类型
        /// </summary>
        public string orgtype;

        /// <summary>
        /// 手机号
        /// </summary>
        public string phonenum;

        /// <summary>
        /// 用户名
        /// </summary>
        public string username;

        /// <summary>
        /// 用户类型
        /// </summary>
        public string usertype;
    }

    public class LOLoginByValidateCode_OutParam : LKModel
    {
        public LOLoginByValidateCode_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// Static entry points for the login endpoints. The methods return void, and results reach
    /// callers only through the handler.
    /// </summary>
    public class QuaneRixAPI
    {
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void loginOut(LOLoginOut_InParam inParam, handler<LOLoginOut_OutParam> action)
        {
            HttpRequest.execute<LOLoginOut_InParam>(inParam, "/dalbedex/login/loginOut", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<LOLoginOut_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 获取二维码
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void getQRcode(LOGetQRcode_InParam inParam, handler<LOGetQRcode_OutParam> action)
        {
            // The empty LOGetQRcode_InParam is still passed to HttpRequest.execute like any other
            // request.
            HttpRequest.execute<LOGetQRcode_InParam>(inParam, "/dalbedex/login/getQRcode", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<LOGetQRcode_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 授权成功点击阅读按钮
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void loginForCAuto(LOLoginForCAuto_InParam inParam, handler<LOLoginForCAuto_OutParam> action)
        {
            HttpRequest.execute<LOLoginForCAuto_InParam>(inParam, "/dalbedex/login/loginForCAuto", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<LOLoginForCAuto_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 页面刷新，判断二维码是否已扫描
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void checkQRLogin(LOCheckQRLogin_InParam inParam, handler<LOCheckQRLogin_OutParam> action)
        {
            HttpRequest.execute<LOCheckQRLogin_InParam>(inParam, "/dalbedex/login/checkQRLogin", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<LOCheckQRLogin_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void Regist(LORegist_InParam inParam, handler<LORegist_OutParam> action)
        {
            // The path is lowercase regist even though the method is named Regist.
            HttpRequest.execute<LORegist_InParam>(inParam, "/dalbedex/login/regist", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<LORegist_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 扫描二维码
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void qrcodeLogin(LOQrcodeLogin_InParam inParam, handler<LOQrcodeLogin_OutParam> action)
        {
            HttpRequest.execute<LOQrcodeLogin_InParam>(inParam, "/dalbedex/login/qrcodeLogin", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // Deserialized into a type with no data member, so any payload beyond the status
                // strings has nowhere to land.
                action(JsonString.Deserialize<LOQrcodeLogin_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void UpdatePassword(LOUpdatePassword_InParam inParam, handler<LOUpdatePassword_OutParam> action)
        {
            HttpRequest.execute<LOUpdatePassword_InParam>(inParam, "/dalbedex/login/updatePassword", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<LOUpdatePassword_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 发送手机验证码
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void SendValidateCode(LOSendValidateCode_InParam inParam, handler<LOSendValidateCode_OutParam> action)
        {
            // The path is sendCellphoneVcode, which does not match the method name, so searching
            // by method name won't find the endpoint.
            HttpRequest.execute<LOSendValidateCode_InParam>(inParam, "/dalbedex/login/sendCellphoneVcode", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                action(JsonString.Deserialize<LOSendValidateCode_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 密码登录
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void loginByPassword(LOLoginByPassword_InParam inParam, handler<LOLoginByPassword_OutParam> action)
        {
            HttpRequest.execute<LOLoginByPassword_InParam>(inParam, "/dalbedex/login/loginByPassword", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // The password travels inside inParam unchanged; this method adds nothing to it.
                action(JsonString.Deserialize<LOLoginByPassword_OutParam>(result), null);
            }, "POST");
        }

        /// <summary>
        /// 手机验证码登录
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="action"></param>
        public static void LoginByValidateCode(LOLoginByValidateCode_InParam inParam, handler<LOLoginByValidateCode_OutParam> action)
        {
            HttpRequest.execute<LOLoginByValidateCode_InParam>(inParam, "/dalbedex/login/loginByValidateCode", (result, error) =>
            {
                if (error != null)
                {
                    action(null, error);
                    return;
                }

                // A null error means only that the request completed. A rejected login shows up
                // through isSuccess and msgCode in the result.
                action(JsonString.Deserialize<LOLoginByValidateCode_OutParam>(result), null);
            }, "POST");
        }
    }

    
}
