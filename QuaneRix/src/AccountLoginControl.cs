/*
 * Checks the account-and-password login form, builds the request, sends it, and handles the
 * server's answer. It plugs into the base class's Execude sequence in four steps. VerifyInput runs
 * after the base phone-number check, and FormData fills lKModel from the user model shared through
 * the LoginControl singleton. ServerWork then sends the request, and HandlerResult runs when the
 * answer arrives. On success the client is logged in and old folders are moved; on failure a
 * localized message is placed under the user-name or password field and the view is told to
 * refresh.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvvoZa;
using System;
using System.Linq;

namespace QuaneRix
{
    /// <summary>
    /// 用户名登录控制器
    /// </summary>
    internal class AccountLoginControl : LoginControlBase
    {
        protected override bool VerifyInput()
        {
            // Starts from blank error texts so only this check's message is shown.
            ClearErrorInfo();
            bool VerifyResult = false;
            // Spaces are removed in the shared model itself, so FormData and the saved account
            // both see the same name, e.g. "138 0000 0000" becomes "13800000000".
            LoginControl.Instance.CurLoginUserModel.UserName = LoginControl.Instance.CurLoginUserModel.UserName.Replace(" ", "");
            // A name equal to the localized text of PhoneError_1 in the current language is
            // treated like a null or empty name.
            if (!string.IsNullOrEmpty(LoginControl.Instance.CurLoginUserModel.UserName) && !LoginControl.Instance.CurLoginUserModel.UserName.Equals(DatabaseHelper.Instance.GetMessageCodeLanguage(PhoneError_1, LoginControl.Instance.CurLoginUserModel.UILanguage)))
            {
                // The password follows the same rule against PasswordError_1's text; the result is
                // true only when both the name and the password pass.
                if (!string.IsNullOrEmpty(LoginControl.Instance.CurLoginUserModel.UserPassword) && !LoginControl.Instance.CurLoginUserModel.UserPassword.Equals(DatabaseHelper.Instance.GetMessageCodeLanguage(PasswordError_1, LoginControl.Instance.CurLoginUserModel.UILanguage)))
                {
                    VerifyResult = true;
                }
                else
                {
                    LoginControl.Instance.CurLoginUserModel.UserPasswordErrInfo = DatabaseHelper.Instance.GetMessageCodeLanguage(PasswordError_2, LoginControl.Instance.CurLoginUserModel.UILanguage);
                }
            }
            else
            {
                LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = DatabaseHelper.Instance.GetMessageCodeLanguage(PhoneError_3, LoginControl.Instance.CurLoginUserModel.UILanguage);
            }
            return VerifyResult;
        }
        /// <summary>
        /// 格式化密码登录输入框的数据
        /// </summary>
        protected override void FormData()
        {
            LoginControl.Instance.CurLoginUserModel.UserName = LoginControl.Instance.CurLoginUserModel.UserName.Replace(" ", "");
            // lKModel is built here and read back by ServerWork, which casts it to the
            // password-login input type; gjqh comes from the selected user-name item in the view
            // model, not from the user model.
            lKModel = new QuaroVia.LOLoginByPassword_InParam()
            {
                phonenum = LoginControl.Instance.CurLoginUserModel.UserName,
                password = LoginControl.Instance.CurLoginUserModel.UserPassword,
                usertype = "01",
                gjqh= LoginControl.Instance.CurLoginViewModel.CurUserNameInfoItem.BusinessDistrictNumber
            };
        }

        /// <summary>
        /// 进行服务器交互
        /// </summary>
        protected override void ServerWork()
        {
            // The call returns before the answer arrives, and HandlerResult runs later, so
            // Execude's own BindingErrorInfo call can show only validation errors.
            QuaroVia.QuaneRixAPI.loginByPassword((QuaroVia.LOLoginByPassword_InParam)this.lKModel, HandlerResult);
        }
        /// <summary>
        /// 登录结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        protected void HandlerResult<T>(T result, Foundation.Error error) where T : QuaroVia.LOLoginByPassword_OutParam
        {
            ClearErrorInfo();
            // isSuccess is lowered before the comparison, so "True" also counts as success.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                // Login must run first because it stores LoginID and LoginPhone, which MoveData
                // uses to name folders.
                LoginControl.Instance.Login(result.data.loginid, result.data.phonenum);
                MoveData();
            }
            else
            {
                if (result != null)
                {
                    var error_str = DatabaseHelper.Instance.GetMessageCodeLanguage(SeverResult.Current[result.msgCode], LoginControl.Instance.CurLoginUserModel.UILanguage);
                    // For a code such as "login_0010-3", the text after "login_0010-" (here "3")
                    // replaces {0} in the message.
                    if (result.msgCode.Contains("login_0010"))
                        error_str =error_str.Replace("{0}",result.msgCode.Replace("login_0010-",""));
                    // login_0001 and login_0010 messages go under the password box; every other
                    // code goes under the user name.
                    if (result.msgCode.Contains("login_0001") || result.msgCode.Contains("login_0010"))
                        LoginControl.Instance.CurLoginUserModel.UserPasswordErrInfo = error_str;
                    else
                        LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = error_str;
                }
                else
                {
                    // When there is no result at all, a fixed message code is shown under the user
                    // name.
                    LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = DatabaseHelper.Instance.GetMessageCodeLanguage("Src_E_1004_1", LoginControl.Instance.CurLoginUserModel.UILanguage);
                }
            }
            // The answer is in: its result and messages go to the view.
            BindingErrorInfo?.Invoke();
        }
    }
}
