/*
 * Holds and drives the shared state of the login window: the saved accounts, the account being
 * entered, the view model the pages bind to, and the controller for the active login mode. On
 * creation it loads saved accounts, districts and languages from the local database and picks the
 * last-used account. It then asks the server for districts, district numbers and languages, and
 * their callbacks fill in defaults and tables. Page switches swap the controller and attach its
 * error callback, which copies messages into the view model. A successful login saves the account
 * locally, marks it as the last one used and fetches the code table.
 */
using MibeRa.CoreHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using DalbedexCommon;
using SytaRo;
using QuaneRix.Model;
using QuaneRix.View;
using QuaneRix.ViewModel;
using EvvoZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace QuaneRix
{
    public class LoginControl
    {
        /// <summary>
        /// These page tags also name the XAML files under View/SubPages that PageNavigation loads.
        /// </summary>
        private const string PageAccountLogin = "PageAccountLogin";
        private const string PagePhoneLogin = "PagePhoneLogin";
        private const string PageQRCodeLogin = "PageQRCodeLogin";
        /// <summary>
        /// Column names of the district and language tables that are rebuilt from server answers.
        /// </summary>
        internal const string ColumnCode = "Code";
        internal const string ColumnContent = "Content";
        /// <summary>
        /// Guards the first creation of the instance in Instance.
        /// </summary>
        private static readonly object syncObj = new object();
        /// <summary>
        /// 当前实例
        /// </summary>
        private static LoginControl CurrentInstance { get; set; }
        /// <summary>
        /// 是否登录成功
        /// </summary>
        public bool IsLoginSuccess { get; set; }
        /// <summary>
        /// 窗口
        /// </summary>
        public FrmLogin FrmLogin { get; set; }
        /// <summary>
        /// 上一个页面的标识
        /// </summary>
        internal string LastPageTab { get; set; }
        /// <summary>
        /// 上一个登录用户名
        /// </summary>
        internal string LastLoginUserName { get; set; } = string.Empty;
        /// <summary>
        /// 数据模型
        /// </summary>
        internal LoginDataItemsModel LoginDataModel { get; set; }
        /// <summary>
        /// 用户数据模型
        /// </summary>
        internal LoginUserModel CurLoginUserModel { get; set; }
        /// <summary>
        /// 视图模型
        /// </summary>
        internal LoginViewModel CurLoginViewModel { get; set; } = new LoginViewModel();
        /// <summary>
        /// 登录对象
        /// </summary>
        internal LoginControlBase CurLoginControlBase { get; set; } = new AccountLoginControl();
        /// <summary>
        /// 单例实例化
        /// </summary>
        public static LoginControl Instance
        {
            get
            {
                // This is a double check: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each building an
                // instance.
                if (CurrentInstance == null)
                    lock (syncObj)
                        if (CurrentInstance == null)
                        {
                            CurrentInstance = new LoginControl();
                        }
                return CurrentInstance;
            }
        }
        /// <summary>
        /// 构造方法（私有化）
        /// </summary>
        private LoginControl()
        {
            // Loading runs before the error callback is wired up; CurLoginControlBase already
            // exists here because property initializers run before the constructor body.
            InitialModel();
            // Page switches arrive through PageNavigationCommand and end in PageNavigation.
            PageNavigationCommand += new Action<string, string>(PageNavigation);
            CurLoginControlBase.BindingErrorInfo += UpdateErrorInfo;
        }
        /// <summary>
        /// 页面切换处理指令
        /// </summary>
        internal Action<string, string> PageNavigationCommand;
        /// <summary>
        /// 更改登录用户数据模型
        /// </summary>
        /// <param name="data"></param>
        internal void SyncLoginUserModel(UserInfoViewModel data)
        {
            // Copies the chosen saved account into the user model; error texts and IsExistUser are
            // left as they are.
            CurLoginUserModel.UserName = data.UserName;
            CurLoginUserModel.UserPassword = data.UserPassword;
            CurLoginUserModel.IsRememberPassword = data.IsRememberPassword;
            CurLoginUserModel.BusinessDistrict = data.BusinessDistrict;
            CurLoginUserModel.UILanguage = data.UILanguage;
            CurLoginUserModel.VerificationCode = data.VerificationCode;
            CurLoginUserModel.BusinessDistrictNumber = data.BusinessDistrictNumber;
            // Every list item whose UserName equals data's is replaced by data itself, so the list
            // and the caller share that object.
            for (int i = 0; i < CurLoginViewModel.UserNameItems.Count; i++)
            {
                if (CurLoginViewModel.UserNameItems[i].UserName.Equals(data.UserName))
                {
                    CurLoginViewModel.UserNameItems[i] = data;
                }
            }
        }
        /// <summary>
        /// 更改界面语言
        /// </summary>
        internal void UpdateLanguage()
        {
            // Both requests use the district currently in the user model; the answers land in
            // BusinessDistrictNumberResult and LanguageResult, which fill in the number and the
            // language only when those are empty.
            CurLoginControlBase.GetBusinessDistrictNumber(CurLoginUserModel.BusinessDistrict, BusinessDistrictNumberResult);
            CurLoginControlBase.GetUILanguage(CurLoginUserModel.BusinessDistrict, LanguageResult);
        }
        /// <summary>
        /// 更新视图界面，界面切换
        /// </summary>
        /// <param name="CurPageTab"></param>
        /// <param name="viewModel"></param>
        internal void UILanguage(string CurPageTab, Object viewModel, string languageCode = "")
        {
            // A non-empty languageCode takes precedence over the user model's language for these
            // labels.
            var Language = string.IsNullOrEmpty(languageCode) ? CurLoginUserModel.UILanguage : languageCode;
            // viewModel must be a LoginViewModel for the account and phone pages and a
            // PqLoginViewModel for the QR page; otherwise the as cast gives null and the
            // assignment throws. An unknown tag sets no labels.
            switch (CurPageTab)
            {
                case PageAccountLogin:
                case PagePhoneLogin:
                    (viewModel as LoginViewModel).UIAccountContent = DatabaseHelper.Instance.GetUILanguage("Login_UIAccountContent", Language);
                    (viewModel as LoginViewModel).UIPhoneContent = DatabaseHelper.Instance.GetUILanguage("Login_UIPhoneContent", Language);
                    (viewModel as LoginViewModel).UIPhoneNumberContent = DatabaseHelper.Instance.GetUILanguage("Login_UIPhoneNumberContent", Language);
                    (viewModel as LoginViewModel).UIPasswordContent = DatabaseHelper.Instance.GetUILanguage("Login_UIPasswordContent", Language);
                    (viewModel as LoginViewModel).UIVerificationCodeContent = DatabaseHelper.Instance.GetUILanguage("Login_UIVerificationCodeContent", Language);
                    (viewModel as LoginViewModel).UISendVerificationCode = DatabaseHelper.Instance.GetUILanguage("Login_UIVerificationCodeContent_Send", Language);
                    (viewModel as LoginViewModel).UILoginContent = DatabaseHelper.Instance.GetUILanguage("Login_UILoginContent", Language);
                    (viewModel as LoginViewModel).UIRememberPasswordContent = DatabaseHelper.Instance.GetUILanguage("Login_UIRememberPasswordContent", Language);
                    (viewModel as LoginViewModel).UIForgetPasswordContent = DatabaseHelper.Instance.GetUILanguage("Login_UIForgetPasswordContent", Language);
                    (viewModel as LoginViewModel).UIRegisterContent = DatabaseHelper.Instance.GetUILanguage("Login_UIRegisterContent", Language);
                    break;
                case PageQRCodeLogin:
                    (viewModel as PqLoginViewModel).UISweepCodeLoginContent = DatabaseHelper.Instance.GetUILanguage("Login_UISweepCodeLoginContent", Language);
                    (viewModel as PqLoginViewModel).UISweepCodeInfoContentSweep = DatabaseHelper.Instance.GetUILanguage("Login_UISweepCodeInfoContent_Sweep", Language);
                    (viewModel as PqLoginViewModel).UISweepCodeInfoContentSuccess = DatabaseHelper.Instance.GetUILanguage("Login_UISweepCodeInfoContent_Success", Language);
                    (viewModel as PqLoginViewModel).UISweepCodeInfoContentInvalidation = DatabaseHelper.Instance.GetUILanguage("Login_UISweepCodeInfoContent_Invalidation", Language);
                    break;
            }
            // This runs for every tag, so each label refresh also requests the district list
            // again.
            UpdateBusinessDistrict();
        }
        /// <summary>
        /// 登录
        /// </summary>
        internal void ExecudeLogin()
        {
            // Hands the login to whichever controller matches the current page.
            this.CurLoginControlBase.Execude();
        }
        /// <summary>
        /// 客户端登录
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="LoginPhone"></param>
        internal void Login(string LoginID,string LoginPhone)
        {
            // Stores the server's ids where MoveData reads them, and makes the chosen district and
            // language the app-wide settings.
            ProjectConfig.Instance.LoginID = LoginID;
            ProjectConfig.Instance.LoginPhone = LoginPhone;
            NormalConfig.Current.BusinessDistrict = CurLoginUserModel.BusinessDistrict;
            NormalConfig.Current.UILanguage = CurLoginUserModel.UILanguage;
            // Clears the last-login flag of the previously remembered account before the current
            // account is saved and flagged; if both names are the same, the later call sets the
            // flag back to true.
            SetLastLogin(LastLoginUserName, false);
            // The password is blanked before it is written, so a password that is not remembered
            // is stored as an empty string.
            if (!CurLoginUserModel.IsRememberPassword)
            {
                CurLoginUserModel.UserPassword = string.Empty;
            }
            // IsExistUser decides between an UPDATE of the existing row and an INSERT of a new
            // one.
            if (CurLoginUserModel.IsExistUser)
            {
                UpdateCurLoginUserModel();
            }
            else
            {
                AddCurLoginUserModel();
            }
            SetLastLogin(CurLoginUserModel.UserName, true);
            IsLoginSuccess = true;
            // Asks the server for the code table; the answer is written by CodeTableResult.
            GetCodeTable();
        }
        /// <summary>
        /// 断网
        /// </summary>
        internal void NetworkDisconnected()
        {

        }
        /// <summary>
        /// 更改当前登录账户信息
        /// </summary>
        internal void UpdateCurLoginUserModel()
        {
            // Each text value passes through EscapeSql; the bool is written as its ToString text,
            // "True" or "False", inside quotes.
            var sql = new []{ "Update 'tbLogin_UserInfo' Set UserPassword='" + EscapeSql(CurLoginUserModel.UserPassword) + "', "
                                + $"IsRememberPassword='{CurLoginUserModel.IsRememberPassword}', "
                                + "UILanguage='" + EscapeSql(CurLoginUserModel.UILanguage) + "', BusinessDistrict='" + EscapeSql(CurLoginUserModel.BusinessDistrict) + "', BusinessDistrictNumber='" + EscapeSql(CurLoginUserModel.BusinessDistrictNumber) + "' Where UserName='" + EscapeSql(CurLoginUserModel.UserName) + "'" };
            DatabaseHelper.Instance.CommitSQL(sql);
        }
        /// <summary>
        /// 新增当前登录账户信息
        /// </summary>
        internal void AddCurLoginUserModel()
        {
            // Uses the same value rules as UpdateCurLoginUserModel; LastLogin is not set here
            // because Login sets it afterwards through SetLastLogin.
            var sql = new []{ $"INSERT INTO 'tbLogin_UserInfo' (UserName,UserPassword,IsRememberPassword,UILanguage,BusinessDistrict,BusinessDistrictNumber) Values('{EscapeSql(CurLoginUserModel.UserName)}', '{EscapeSql(CurLoginUserModel.UserPassword)}', "
                                + $"'{CurLoginUserModel.IsRememberPassword}', "
                                + $"'{EscapeSql(CurLoginUserModel.UILanguage)}', '{EscapeSql(CurLoginUserModel.BusinessDistrict)}','{EscapeSql(CurLoginUserModel.BusinessDistrictNumber)}')" };
            DatabaseHelper.Instance.CommitSQL(sql);
        }
        /// <summary>
        /// 更新上一次登录标识
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="sign"></param>
        internal void SetLastLogin(string userName, bool sign)
        {
            // sign is written as 'True' or 'False'; if no row has this name, the UPDATE changes
            // nothing.
            var sql = new[] { $"Update 'tbLogin_UserInfo' Set LastLogin='{sign}' Where UserName='{EscapeSql(userName)}'" };
            DatabaseHelper.Instance.CommitSQL(sql);
        }
        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so it stays inside the quoted SQL literal, e.g. a'b
            // becomes a''b; null stays null.
            return value?.Replace("'", "''");
        }
        /// <summary>
        /// 初始化模型
        /// </summary>
        private void InitialModel()
        {
            // The order matters: the tables must be loaded before the last-used account is picked,
            // and that account's district and language feed the server requests that follow.
            InitialLoginDataModel();
            InitialCurLoginUserModel();
            UpdateBusinessDistrict();
            UpdateLanguage();
            // Fills the account list in the view from the same table that was read at start-up.
            UpdateCurLoginViewModelUserInfoItems(LoginDataModel.UserPhoneDataItems);
        }
        /// <summary>
        /// 初始化登录数据模型
        /// </summary>
        private void InitialLoginDataModel()
        {
            LoginDataModel = new LoginDataItemsModel()
            {
                UserPhoneDataItems = DatabaseHelper.Instance.GetLoginUserInfo(),
                DistrictDataItems = DatabaseHelper.Instance.GetDistrictCode(),
                LanguageDataItems = DatabaseHelper.Instance.GetLanguageCode(),
            };
        }
        /// <summary>
        /// 初始化当前登录模型
        /// </summary>
        private void InitialCurLoginUserModel()
        {
            // If no row is flagged LastLogin, this empty model is kept.
            CurLoginUserModel = new LoginUserModel();
            foreach (DataRow item in LoginDataModel.UserPhoneDataItems.Rows)
            {
                // The first flagged row wins; the cast requires LastLogin to hold a bool, not
                // DBNull.
                if ((bool)item["LastLogin"] == true)
                {
                    CurLoginUserModel = new LoginUserModel()
                    {
                        UserName = item["UserName"].ToString(),
                        UserPassword = item["UserPassword"].ToString(),
                        IsRememberPassword = (bool)item["IsRememberPassword"],
                        UILanguage = item["UILanguage"].ToString(),
                        BusinessDistrict = item["BusinessDistrict"].ToString(),
                        BusinessDistrictNumber = item["BusinessDistrictNumber"].ToString(),
                        IsExistUser = false
                    };
                    // Remembered so that Login can clear this account's flag later.
                    LastLoginUserName = CurLoginUserModel.UserName;
                    break;
                }
            }
        }
        /// <summary>
        /// 更改区域
        /// </summary>
        internal void UpdateBusinessDistrict()
        {
            // The answer comes back to BusinessDistrictResult.
            this.CurLoginControlBase.GetBusinessDistrict(BusinessDistrictResult);
        }
        /// <summary>
        /// 更新视图模型的用户数据
        /// </summary>
        /// <param name="data"></param>
        private void UpdateCurLoginViewModelUserInfoItems(DataTable data)
        {
            // Adds one entry per saved row; the direct casts require non-null values of these
            // types.
            foreach (DataRow item in data.Rows)
            {
                CurLoginViewModel.UserNameItems.Add
                    (
                        new UserInfoViewModel()
                        {
                            UserName = (string)item["UserName"],
                            UserPassword = (string)item["UserPassword"],
                            IsRememberPassword = (bool)item["IsRememberPassword"],
                            BusinessDistrict = (string)item["BusinessDistrict"],
                            BusinessDistrictNumber = (string)item["BusinessDistrictNumber"],
                            UILanguage = (string)item["UILanguage"]
                        }
                    );
            }
        }
        /// <summary>
        /// 从页面MVVM的单向绑定机制，通过对控制器的绑定触发，通过消息机制出现一系列对模型更新的操作
        /// ，出现从M->V的双向绑定；控制器在输入校验后与服务器应答后各触发一次，显示的是该次的错误消息。
        /// </summary>
        private void UpdateErrorInfo()
        {
            // The null-conditional operator gives null for each field when there is no user model.
            CurLoginViewModel.PhoneNumberErrInfo = CurLoginUserModel?.UserNameErrInfo;
            CurLoginViewModel.PasswordErrInfo = CurLoginUserModel?.UserPasswordErrInfo;
            CurLoginViewModel.VerificationCodeErrInfo = CurLoginUserModel?.VerificationCodeErrInfo;
        }
        /// <summary>
        /// 页面指定切换
        /// </summary>
        /// <param name="CurPageTab"></param>
        /// <param name="PointToPageTab"></param>
        private void PageNavigation(string CurPageTab, string PointToPageTab)
        {
            // LastPageTab records the page the switch came from.
            LastPageTab = CurPageTab;
            switch (PointToPageTab)
            {
                case PageAccountLogin:
                    // The controller is kept when it already matches the target page, so its state
                    // survives; a new one is made only when the login mode changes.
                    if (CurLoginControlBase is AccountLoginControl)
                        break;
                    CurLoginControlBase = new AccountLoginControl();
                    break;
                case PagePhoneLogin:
                    if (CurLoginControlBase is PhoneLoginControl)
                        break;
                    CurLoginControlBase = new PhoneLoginControl();
                    break;
                case PageQRCodeLogin:
                    if (!(CurLoginControlBase is QRCodeLoginControl))
                    {
                        CurLoginControlBase = new QRCodeLoginControl();
                    }
                    break;
            }
            // Error texts are cleared and the callback attached on every switch, including when
            // the controller was kept.
            this.CurLoginControlBase.ClearErrorInfo();
            this.CurLoginControlBase.BindingErrorInfo += UpdateErrorInfo;
            // For example, PointToPageTab "PagePhoneLogin" loads
            // /QuaneRix;component/View/SubPages/PagePhoneLogin.xaml; FrmLogin must already be set.
            FrmLogin.PageNavigation(new Uri(@"/QuaneRix;component/View/SubPages/" + PointToPageTab + ".xaml", UriKind.Relative));
        }
        /// <summary>
        /// 常用码表获取
        /// </summary>
        public void GetCodeTable()
        {
            var data = new Dictionary<string, string>();
            // The region and language sent are the ones just used to log in.
            data.Add("region", CurLoginUserModel.BusinessDistrict);
            data.Add("language", CurLoginUserModel.UILanguage);
            string path = $"/wkzz-yygl/rest/controller/code/getAllSyscodeForVue1";
            Foundation.HttpRequest.ExecuteBackstage(data, path, new Foundation.hand(CodeTableResult), "POST");
        }
        /// <summary>
        /// 获取区域查询结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private void BusinessDistrictResult<T>(T result, Foundation.Error error) where T : DalbedexCommonModel.COSearchCodeAndCodedesc_OutParam
        {
            // Only a case-insensitive "true" counts as success.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                //区域
                if (string.IsNullOrEmpty(CurLoginUserModel.BusinessDistrict))
                {
                    // An empty district takes the first entry's key, which requires at least one
                    // entry.
                    CurLoginUserModel.BusinessDistrict = result.data[0].key;
                }
                // The district table is rebuilt from scratch, with key going to Code and value to
                // Content.
                LoginDataModel.DistrictDataItems = new DataTable();
                LoginDataModel.DistrictDataItems.Columns.Add(ColumnCode, typeof(string));
                LoginDataModel.DistrictDataItems.Columns.Add(ColumnContent, typeof(string));
                foreach (var item in result.data)
                {
                    var row = LoginDataModel.DistrictDataItems.NewRow();
                    row[ColumnCode] = item.key;
                    row[ColumnContent] = item.value;
                    LoginDataModel.DistrictDataItems.Rows.Add(row);
                }
            }
            else
            {
                // On a failed or missing answer, the district falls back to the two-letter code of
                // the OS region, e.g. "US".
                CurLoginUserModel.BusinessDistrict = RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }
            // This runs on both branches and publishes the language table as it stands now, which
            // LanguageResult may replace later.
            NormalConfig.Current.UILanguageItems = LoginDataModel.LanguageDataItems;
        }
        /// <summary>
        /// 获取区域区号查询结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private void BusinessDistrictNumberResult<T>(T result, Foundation.Error error) where T : DalbedexCommonModel.COGetLanguageByRegion_OutParam
        {
            // There is no else branch, so without success the number and the list keep their old
            // values.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                //区域结果
                if (string.IsNullOrEmpty(CurLoginUserModel.BusinessDistrictNumber))
                {
                    // Here the entry's value, not its key, is used as the number.
                    CurLoginUserModel.BusinessDistrictNumber = result.data[0].value;
                }
                var districtNumberItems = new List<DistrictNumberViewModel>();
                foreach (var item in result.data)
                {
                    districtNumberItems.Add
                        (
                            new DistrictNumberViewModel
                            {
                                DistrictNumber = item.value
                            }
                        );
                }
                // The whole list is replaced at once rather than edited in place.
                CurLoginViewModel.DistrictNumberItems = districtNumberItems;
            }
        }
        /// <summary>
        /// 获取语言查询结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private void LanguageResult<T>(T result, Foundation.Error error) where T : DalbedexCommonModel.COGetLanguageByRegion_OutParam
        {
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                //语言
                if (string.IsNullOrEmpty(CurLoginUserModel.UILanguage))
                {
                    // An empty language takes the first entry's key.
                    CurLoginUserModel.UILanguage = result.data[0].key;
                }

                LoginDataModel.LanguageDataItems = new DataTable();
                LoginDataModel.LanguageDataItems.Columns.Add(ColumnCode, typeof(string));
                LoginDataModel.LanguageDataItems.Columns.Add(ColumnContent, typeof(string));
                foreach (var item in result.data)
                {
                    var row = LoginDataModel.LanguageDataItems.NewRow();
                    row[ColumnCode] = item.key;
                    row[ColumnContent] = item.value;
                    LoginDataModel.LanguageDataItems.Rows.Add(row);
                }
            }
            else
            {
                // The fallback is the two-letter language of the installed OS UI culture, e.g.
                // "en".
                CurLoginUserModel.UILanguage = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            }
        }

        /// <summary>
        /// 获取数据库码表查询结果
        /// </summary>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private void CodeTableResult(string result, Foundation.Error error)
        {
            // A null or empty answer leaves the stored code table unchanged.
            if (string.IsNullOrEmpty(result))
                return;
            //写入常用码表
            ConfigHelper.Instance.SetCodeTable(result);
        }
    }
}
