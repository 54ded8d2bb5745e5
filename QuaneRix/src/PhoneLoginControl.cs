/*
 * Drives phone-number login by verification code, keeping all state on
 * LoginControl.Instance.CurLoginUserModel. SendVerificationCode asks QuaroVia.QuaneRixAPI for a
 * code, and GetValidateCodeResult writes the outcome into the model's error text. For login,
 * FormData stores the request in lKModel and ServerWork sends it, so FormData must run first.
 * HandlerResult logs in on success or sends the server message to the code or user-name error
 * field, and every path ends by invoking BindingErrorInfo.
 */
using Foundation;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace QuaneRix
{
    class PhoneLoginControl : LoginControlBase
    {
        #region Internal Event

        internal void SendVerificationCode()
        {
            // Copies the user's language and district into the shared config before the request is
            // made.
            SytaRo.NormalConfig.Current.UILanguage = LoginControl.Instance.CurLoginUserModel.UILanguage;
            SytaRo.NormalConfig.Current.BusinessDistrict = LoginControl.Instance.CurLoginUserModel.BusinessDistrict;

            // The return value is ignored, so the code request is sent even when the check fails;
            // the call only strips spaces from UserName and fills error texts.
            VerifyInput();
            // The district number comes from the view model's selected item, not from the user
            // model that FormData reads.
            QuaroVia.QuaneRixAPI.SendValidateCode(new QuaroVia.LOSendValidateCode_InParam { yzmlx = "04", usertype="01", phonenum = LoginControl.Instance.CurLoginUserModel.UserName, gjqh=LoginControl.Instance.CurLoginViewModel.CurUserNameInfoItem.BusinessDistrictNumber }, GetValidateCodeResult);
            BindingErrorInfo?.Invoke();
        }
        #endregion

        #region Private Method

        private void GetValidateCodeResult<T>(T result, Error error) where T : QuaroVia.LOSendValidateCode_OutParam
        {
            ClearErrorInfo();
            // Three outcomes: isSuccess equal to "true" in any case clears the text; otherwise a
            // non-null error gives the generic "Src_E_1004_1" message; otherwise msgCode is mapped
            // through EvvoZa.SeverResult.Current before lookup.
            LoginControl.Instance.CurLoginUserModel.VerificationCodeErrInfo = result != null && result.isSuccess.ToLower().Equals("true") ? string.Empty
                                                                                : error != null ? MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage("Src_E_1004_1", LoginControl.Instance.CurLoginUserModel.UILanguage)
                                                                                                : MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage(EvvoZa.SeverResult.Current[result.msgCode], LoginControl.Instance.CurLoginUserModel.UILanguage);
            BindingErrorInfo?.Invoke();
        }
        #endregion

        #region Protected Method
        protected override bool VerifyInput()
        {
            ClearErrorInfo();
            bool VerifyResult = false;
            // Stripping is written back to the model, so "12 34" stays "1234" for later requests.
            LoginControl.Instance.CurLoginUserModel.UserName = LoginControl.Instance.CurLoginUserModel.UserName.Replace(" ", ""); ;
            // UserName is rejected when empty or when it equals the localized text for
            // PhoneError_1.
            if (!string.IsNullOrEmpty(LoginControl.Instance.CurLoginUserModel.UserName) && !LoginControl.Instance.CurLoginUserModel.UserName.Equals(MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage(PhoneError_1, LoginControl.Instance.CurLoginUserModel.UILanguage)))
            {
                // Passes only when both the number and the code are present; a bad number reports
                // only its own error and skips the code check.
                if (!string.IsNullOrEmpty(LoginControl.Instance.CurLoginUserModel.VerificationCode))
                {
                    VerifyResult = true;
                }
                else
                {
                    LoginControl.Instance.CurLoginUserModel.VerificationCodeErrInfo = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage(PhoneCodeError_2, LoginControl.Instance.CurLoginUserModel.UILanguage);
                }
            }
            else
            {
                LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage(PhoneError_3, LoginControl.Instance.CurLoginUserModel.UILanguage);
            }
            return VerifyResult;
        }

        protected override void FormData()
        {
            // Strips spaces again so the request uses the same cleaned number that VerifyInput
            // produces.
            LoginControl.Instance.CurLoginUserModel.UserName = LoginControl.Instance.CurLoginUserModel.UserName.Replace(" ", ""); ;
            // lKModel is typed on the base class; ServerWork casts it back to this parameter type.
            lKModel = new QuaroVia.LOLoginByValidateCode_InParam
            {
                phonenum = LoginControl.Instance.CurLoginUserModel.UserName,
                phonecode = LoginControl.Instance.CurLoginUserModel.VerificationCode,
                usertype = "01",
                gjqh = LoginControl.Instance.CurLoginUserModel.BusinessDistrictNumber,
                zdlx = "C"
            };
        }

        protected override void ServerWork()
        {
            QuaroVia.QuaneRixAPI.LoginByValidateCode((QuaroVia.LOLoginByValidateCode_InParam)lKModel, HandlerResult);
        }

        protected void HandlerResult<T>(T result, Error error) where T : QuaroVia.LOLoginByValidateCode_OutParam
        {
            ClearErrorInfo();
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                // Login receives the id and phone number from result.data, then MoveData runs.
                LoginControl.Instance.Login(result.data.loginid,result.data.phonenum);
                MoveData();
            }
            else
            {
                if (result != null)
                {
                    // A msgCode containing "yzm" marks the error under the verification code; any
                    // other code goes under the user name.
                    if (result.msgCode.Contains("yzm"))
                    {
                        LoginControl.Instance.CurLoginUserModel.VerificationCodeErrInfo = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage(EvvoZa.SeverResult.Current[result.msgCode], LoginControl.Instance.CurLoginUserModel.UILanguage);
                    }
                    else
                    {
                        LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage(EvvoZa.SeverResult.Current[result.msgCode], LoginControl.Instance.CurLoginUserModel.UILanguage);
                    }
                }
                else
                {
                    // With no result at all, the generic "Src_E_1004_1" message is shown under the
                    // user name.
                    LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage("Src_E_1004_1", LoginControl.Instance.CurLoginUserModel.UILanguage);
                }
            }
            // The answer is in: its result and messages go to the view.
            BindingErrorInfo?.Invoke();
        }
        #endregion
    }
}
