/*
 * Defines the steps every login mode shares and the helpers those modes call. Execude runs
 * verification, builds and sends a request only when it passes, and signals the view through
 * BindingErrorInfo. Subclasses override VerifyInput, FormData and ServerWork; the base versions
 * accept everything and send nothing. All state is read from and written to the LoginControl
 * singleton's user and view models, while lKModel carries the request from FormData to ServerWork.
 * Other helpers query districts, district numbers and languages from the server and rename
 * per-user folders after login.
 */
using QuaneRix.View;
using EvvoZa;
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using SytaRo;
using MibeRa.CoreHelper;
using QuaneRix.ViewModel;
using System.IO;
using DalbedexCommon;
using MibeRa.CoreHelper.SoftwareHelper;
using JalraTro;

namespace QuaneRix
{
    /// <summary>
    /// 用户名登录控制器主类
    /// </summary>
    internal abstract class LoginControlBase
    {
        /// <summary>
        /// 当前用户名信息错误定义
        /// </summary>
        public const string PhoneError_1 = "Src_Login_PhoneError_1";
        /// <summary>
        /// 手机号码不合法
        /// </summary>
        public const string PhoneError_2 = "Src_Login_PhoneError_2";
        /// <summary>
        /// 手机号码不存在
        /// </summary>
        public const string PhoneError_3 = "Src_Login_PhoneError_3";
        /// <summary>
        /// 密码不合法
        /// </summary>
        public const string PasswordError_1 = "Src_Login_PasswordError_1";
        /// <summary>
        /// @FuncLogin  密码不合法
        /// </summary>
        public const string PasswordError_2 = "Src_Login_PasswordError_2"; 
        /// <summary>
        /// 验证码错误
        /// </summary>
        public const string PhoneCodeError_1 = "Src_Login_PhoneCodeError_1";
        /// <summary>
        /// 验证码错误
        /// </summary>
        public const string PhoneCodeError_2 = "Src_Login_PhoneCodeError_2";

        /// <summary>
        /// 登录操作
        /// </summary>
        public void Execude()
        {
            // FormData and ServerWork are skipped when verification fails, so no request goes out
            // with rejected input.
            if (VerifyData())
            {
                FormData();
                ServerWork();
            }
            // This runs whether or not verification passed, so validation messages reach the view
            // at once.
            BindingErrorInfo?.Invoke();
        }

        /// <summary>
        /// 抽象验证数据方法
        /// </summary>
        protected virtual bool VerifyData()
        {
            // The && stops at the user name, so VerifyInput runs only if the name check passed.
            return VerifyUserName() && VerifyInput();
        }
        /// <summary>
        /// 抽象验证用户名
        /// </summary>
        protected virtual bool VerifyUserName()
        {
            bool UserNameStatus = false;
            long phoneNumber;
            bool parseResult = long.TryParse(LoginControl.Instance.CurLoginUserModel.UserName, out phoneNumber);
            // Both bounds are exclusive: 13812345678 passes, while 13000000000, 21000000000 and
            // any text that is not a whole number, such as one with spaces or letters, fail.
            if (parseResult && phoneNumber > 13000000000L && phoneNumber < 21000000000L)
            {
                UserNameStatus = true;
            }
            if (!UserNameStatus)
            {
                ClearErrorInfo();
                // A null or empty name gets PhoneError_1; any other rejected name gets
                // PhoneError_2.
                string Error= string.IsNullOrEmpty(LoginControl.Instance.CurLoginUserModel.UserName) ? PhoneError_1 : PhoneError_2;
                LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = DatabaseHelper.Instance.GetMessageCodeLanguage(Error, LoginControl.Instance.CurLoginUserModel.UILanguage);
            }
            return UserNameStatus;
        }
        /// <summary>
        /// 抽象登录输入验证
        /// </summary>
        /// <returns></returns>
        protected virtual bool VerifyInput()
        {
            // The base version accepts all input.
            return true;
        }
        /// <summary>
        /// 抽象登录格式化数据
        /// </summary>
        protected virtual void FormData()
        { }
        /// <summary>
        /// 抽象登录服务器交互
        /// </summary>
        protected virtual void ServerWork()
        { }
        /// <summary>
        /// 移动旧数据
        /// </summary>
        protected void MoveData()
        {
            // Each returned row must contain an IniDir entry.
            List<Dictionary<string, string>> MoveItems = UpdateDatabaseHelper.QueryOldSQLDataList("id", "");
            for (int i = 0; i < MoveItems.Count; i++)
            {
                string Dir= MoveItems[i]["IniDir"];
                // In each IniDir, a folder named after LoginID is renamed to one named after
                // LoginPhone, so both must already be set, as Login does. A row without that
                // folder is skipped, and Directory.Move throws if the target already exists.
                string OldPathDir = System.IO.Path.Combine(Dir, ProjectConfig.Instance.LoginID);
                string NewPathDir = System.IO.Path.Combine(Dir, ProjectConfig.Instance.LoginPhone);
                if (Directory.Exists(OldPathDir))
                {
                    Directory.Move(OldPathDir, NewPathDir);
                }
            }
        }
        /// <summary>
        /// 清除错误信息
        /// </summary>
        internal void ClearErrorInfo()
        {
            // Clears both the model fields and the view-model fields, so the view is blank even
            // before BindingErrorInfo runs.
            LoginControl.Instance.CurLoginUserModel.UserNameErrInfo = string.Empty;
            LoginControl.Instance.CurLoginUserModel.UserPasswordErrInfo = string.Empty;
            LoginControl.Instance.CurLoginUserModel.VerificationCodeErrInfo = string.Empty;
            LoginControl.Instance.CurLoginViewModel.PhoneNumberErrInfo = string.Empty;
            LoginControl.Instance.CurLoginViewModel.PasswordErrInfo = string.Empty;
            LoginControl.Instance.CurLoginViewModel.VerificationCodeErrInfo = string.Empty;
        }
        /// <summary>
        /// 订阅区域更新
        /// </summary>
        /// <param name="BusinessDistrictResult"></param>
        internal void GetBusinessDistrict(Foundation.handler<DalbedexCommonModel.COSearchCodeAndCodedesc_OutParam> BusinessDistrictResult)
        {
            // Requests the code list of class REGIONDM; the callback is supplied by the caller.
            var model = new DalbedexCommonModel.COSearchCodeAndCodedesc_InParam
            {
                codeclass = "REGIONDM"
            };
            DalbedexCommonModel.DalbedexCommonAPI.searchCodeAndCodedesc(model, BusinessDistrictResult);
        }
        /// <summary>
        /// 订阅区域区号更新
        /// </summary>
        internal void GetBusinessDistrictNumber(string businessDistrict, Foundation.handler<DalbedexCommonModel.COGetLanguageByRegion_OutParam> BusinessDistrictNumberResult)
        {
            // lx "02" asks for district numbers, while GetUILanguage sends "01" for languages;
            // both use the same server call with the given district.
            var model = new DalbedexCommonModel.COGetLanguageByRegion_InParam
            {
                lx = "02",
                region = businessDistrict
            };
            DalbedexCommonModel.DalbedexCommonAPI.getLanguageByRegion(model, BusinessDistrictNumberResult);
        }

        /// <summary>
        /// 订阅语言更新
        /// </summary>
        internal void GetUILanguage(string businessDistrict, Foundation.handler<DalbedexCommonModel.COGetLanguageByRegion_OutParam> LanguageResult)
        {
            var model = new DalbedexCommonModel.COGetLanguageByRegion_InParam
            {
                lx = "01",
                region = businessDistrict
            };
            DalbedexCommonModel.DalbedexCommonAPI.getLanguageByRegion(model, LanguageResult);
        }
        /// <summary>
        /// 外抛回调函数：输入校验后与服务器应答后各调用一次
        /// 详细见 LoginControl.cs UpdateErrorInfo();
        /// </summary>
        internal Action BindingErrorInfo;
        /// <summary>
        /// 登录模型
        /// </summary>
        protected Foundation.LKModel lKModel;
    }
}
