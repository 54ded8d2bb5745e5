/*
 * Logs in with a phone number and password in the same check, pack and send order as the code
 * login. judgeTextEmpty validates the fields, and FormData builds an LOLoginByPassword_InParam in
 * lKModel. ServerWork passes it to QuaneRixAPI.loginByPassword, and HandlerResult applies the
 * reply.
 */
using Foundation;
using EvdaVo.Server;
using EvdaVo.Tool.UItool;
using QuaroVia;
using EvvoZa;
using System;
using System.Windows.Forms;
using EvdaVo.Cotrols.LogPage;
using SytaRo;

namespace EvdaVo.Contrlers
{
    public class CLogPwViewCtrl : SubLogCtrlBase
    {
        protected override void FormData()
        {
            Console.WriteLine("CLogPwViewCtrl-");
            // Spaces are removed before sending, so "138 0000 0000" goes out as "13800000000".
            logInModal.PhoneNum = logInModal.PhoneNum.Replace(" ", "");
            LOLoginByPassword_InParam subLkModel = new LOLoginByPassword_InParam();
            subLkModel.phonenum = logInModal.PhoneNum;
            subLkModel.password = logInModal.Password;
            // usertype is the same fixed value that the code login sends.
            subLkModel.usertype = "01";
            lKModel = subLkModel;
        }
        protected override void ServerWork()
        {
            handler<LOLoginByPassword_OutParam> handler = HandlerResult;
            QuaneRixAPI.loginByPassword((LOLoginByPassword_InParam)lKModel, handler);
        }
        protected override bool judgeTextEmpty()
        {
            bool bl = false;
            // The trimmed number is written back into the model, so later reads of PhoneNum see it
            // without spaces.
            logInModal.PhoneNum = logInModal.PhoneNum.Replace(" ", "");
            if (logInModal.PhoneNum != string.Empty && logInModal.PhoneNum != "请输入手机号")
            {
                if (logInModal.Password != string.Empty && logInModal.Password != "请输入密码")
                    bl = true;
                else
                {
                    logInModal.clearErr();
                    logInModal.PasswordErr = "请输入密码";
                }
            }
            else
            {
                logInModal.clearErr();
                logInModal.PhonenumErr = "请输入手机号";
            }
            return bl;
        }
        protected void HandlerResult<T>(T result, Error error) where T : LOLoginByPassword_OutParam
        {
            // Success stores the returned loginid in Config.Current; checkRZZT is skipped when no
            // view is attached.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                Config.Current.LoginID = result.data.loginid;
                if (uiView != null)
                {
                    uiView.checkRZZT();
                }
            }
            else
            {
                // Failure text is looked up by msgCode in SeverResult.Current, or by the empty key
                // when no result came back.
                logInModal.PhonenumErr = SeverResult.Current[result != null ? result.msgCode : ""];
            }

        }
    }
}
