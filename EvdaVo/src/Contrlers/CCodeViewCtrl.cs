/*
 * Logs in with a phone number and a code. judgeTextEmpty checks the form fields. FormData strips
 * spaces from the number and packs number, code and fixed user fields into lKModel. ServerWork
 * sends that model to QuaneRixAPI.LoginByValidateCode, and HandlerResult applies the reply to
 * Config and the view.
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
    public class CCodeViewCtrl : SubLogCtrlBase
    {
        protected override void FormData()
        {
            Console.WriteLine("CCodeViewCtrl-");
            logInModal.PhoneNum = logInModal.PhoneNum.Replace(" ", "");
            LOLoginByValidateCode_InParam subLkModel = new LOLoginByValidateCode_InParam();
            subLkModel.phonenum = logInModal.PhoneNum;
            subLkModel.phonecode = logInModal.Password;
            subLkModel.usertype = "01";
            subLkModel.zdlx = "C";
            lKModel = subLkModel;
        }
        protected override void ServerWork()
        {
            handler<LOLoginByValidateCode_OutParam> handler = HandlerResult;
            // The cast holds only because FormData stored an LOLoginByValidateCode_InParam first;
            // Execude in the base class always calls FormData before ServerWork.
            QuaneRixAPI.LoginByValidateCode((LOLoginByValidateCode_InParam)lKModel, handler);
        }
        protected override bool judgeTextEmpty()
        {
            bool bl = false;
            logInModal.PhoneNum = logInModal.PhoneNum.Replace(" ", "");
            // A field that still holds the same text used as its error hint counts as empty.
            if (logInModal.PhoneNum != string.Empty && logInModal.PhoneNum != "请输入手机号")
            {
                if (logInModal.Password != string.Empty && logInModal.Password != "请输入验证码")
                    bl = true;
                else
                {
                    logInModal.clearErr();
                    logInModal.PasswordErr = "请输入验证码";
                }
            }
            else
            {
                logInModal.clearErr();
                logInModal.PhonenumErr = "请输入手机号";
            }
            return bl;
        }
        protected void HandlerResult<T>(T result, Error error) where T : LOLoginByValidateCode_OutParam
        {
            // isSuccess is compared in lower case, so "True" and "TRUE" both count as success; on
            // success the login id goes into Config.Current before checkRZZT runs.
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
                // A null result looks up the empty key, so the error text comes from
                // SeverResult.Current in both cases.
                logInModal.PhonenumErr = SeverResult.Current[result != null ? result.msgCode : ""];
            }
        }
    }
}
