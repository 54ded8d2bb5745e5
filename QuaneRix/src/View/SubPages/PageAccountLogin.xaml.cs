/*
 * Code-behind for the account-and-password login page, which works on the view model shared
 * through LoginControl.Instance. The constructor fills the UlDistrict lists, binds the view model
 * and loads the stored user through UpdateCurUserInfoData, which also fills the password box, sets
 * the district and language display text and applies the UI language. Commands raised by
 * UlDistrict reload district or language data, and hovering over list items chooses an account or
 * district number. Login copies the current item into CurLoginUserModel, marks whether the name is
 * already stored and calls ExecudeLogin; LoginResult then closes the login window on success.
 */
#region << QuaneRix, PageAccountLogin.xaml.cs >>
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using QuaneRix.ViewModel;
#endregion

namespace QuaneRix.View.SubPages
{
    /// <summary>
    /// PageAccountLogin.xaml 的交互逻辑：账号密码登录
    /// </summary>
    public partial class PageAccountLogin : Page
    {
        #region 变量
        /// <summary>
        /// Shared view model from LoginControl.Instance, as on the phone page.
        /// </summary>
        private LoginViewModel loginViewModel = LoginControl.Instance.CurLoginViewModel;
        #endregion

        #region 构造函数 —— PageAccountLogin(): 识别系统语言情况, 加载登录界面
        /// <summary>
        /// The district and language lists are loaded into UlDistrict before UpdateCurUserInfoData
        /// asks it for the display text of the stored codes.
        /// </summary>
        public PageAccountLogin()
        {
            this.InitializeComponent();
            this.UlDistrict.UpdateDataItems("DistrictCode", LoginControl.Instance.LoginDataModel.DistrictDataItems);
            this.UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
            this.DataContext = this.loginViewModel;
            // A new UserInfoViewModel is built from the stored user, so the page edits its own
            // object; CurLoginUserModel changes only in LblLogin_MouseLeftButtonDown or through
            // SyncLoginUserModel.
            this.UpdateCurUserInfoData(new UserInfoViewModel()
            {
                UserName = LoginControl.Instance.CurLoginUserModel.UserName,
                UserPassword = LoginControl.Instance.CurLoginUserModel.UserPassword,
                IsRememberPassword = LoginControl.Instance.CurLoginUserModel.IsRememberPassword,
                BusinessDistrict = LoginControl.Instance.CurLoginUserModel.BusinessDistrict,
                BusinessDistrictNumber = LoginControl.Instance.CurLoginUserModel.BusinessDistrictNumber,
                UILanguage = LoginControl.Instance.CurLoginUserModel.UILanguage
            });
            if (string.IsNullOrEmpty(this.loginViewModel.CurUserNameInfoItem.UserName))
            {
                // Background priority runs this after GrdContent.Focus below and after layout, so
                // the phone box ends up with focus when no user name is stored; otherwise
                // GrdContent keeps it.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => { Keyboard.Focus(this.txtPhone); }));
            }
            this.GrdContent.Focus();
            // Each construction adds another handler here and to BindingErrorInfo, and this page
            // never removes them.
            this.UlDistrict.SendCommand += this.ReceiveCommand;
            // The server's answer comes later on another thread; the controller reports it here.
            LoginControl.Instance.CurLoginControlBase.BindingErrorInfo += this.LoginResult;
        }
        #endregion

        #region 页面 键盘按下事件 —— Page_KeyDown(…)
        private void Page_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter logs in; the handler never reads its null sender or arguments.
                this.LblLogin_MouseLeftButtonDown(null, null);
            }
        }
        #endregion

        #region 接受控件命令 —— ReceiveCommand(string command)
        private void ReceiveCommand(string command)
        {
            switch (command)
            {
                case "LanguageChange":
                    LoginControl.Instance.UILanguage(this.Title, this.loginViewModel);
                    break;
                // After a district change, language row 0 and district number item 0 become the
                // defaults, so an empty list throws; the language is applied last, once the code,
                // number and display text are set.
                case "DistrictChange":
                    LoginControl.Instance.UpdateLanguage();
                    this.UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
                    this.loginViewModel.CurUserNameInfoItem.UILanguage = (string)LoginControl.Instance.LoginDataModel.LanguageDataItems.Rows[0]["Code"];
                    this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber = this.loginViewModel.DistrictNumberItems[0].DistrictNumber;
                    this.UlDistrict.UlDistrictViewModel.LanguageData = (string)LoginControl.Instance.LoginDataModel.LanguageDataItems.Rows[0]["Content"];
                    LoginControl.Instance.UILanguage(this.Title, this.loginViewModel, this.loginViewModel.CurUserNameInfoItem.UILanguage);
                    break;
                // The display text is looked up from the current code before the language list is
                // reloaded.
                case "LanguageUpdate":
                    LoginControl.Instance.UpdateLanguage();
                    this.UlDistrict.UlDistrictViewModel.LanguageData = this.UlDistrict.CodeToContent("LanguageCode", this.loginViewModel.CurUserNameInfoItem.UILanguage);
                    this.UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
                    break;
                case "DistrictUpdate":
                    LoginControl.Instance.UpdateBusinessDistrict();
                    this.UlDistrict.UlDistrictViewModel.DistrictData = this.UlDistrict.CodeToContent("DistrictCode", this.loginViewModel.CurUserNameInfoItem.BusinessDistrict);
                    this.UlDistrict.UpdateDataItems("DistrictCode", LoginControl.Instance.LoginDataModel.DistrictDataItems);
                    break;
            }
        }
        #endregion

        #region 手机登录，忘记密码，扫码登录 点击事件 —— Page_MouseLeftButtonUp(…)
        private void Page_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Typed values are synced first, so the next page starts from them.
            LoginControl.Instance.SyncLoginUserModel(this.GetCurUserNameInfoItem());
            // The clicked element's Tag names the target page; a sender that is not a
            // FrameworkElement, or a Tag that is not a string, throws here.
            LoginControl.Instance.PageNavigationCommand(this.Title, (string)((FrameworkElement)sender).Tag);
        }
        #endregion

        #region 内容区 鼠标离开事件 —— GrdContent_MouseLeave(…)
        private void GrdContent_MouseLeave(object sender, MouseEventArgs e)
        {
            this.HideDataList();
        }
        #endregion

        #region 区号 显示/隐藏
        private void CavDistrict_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.loginViewModel.IsVisibleDistrictNumberList = !this.loginViewModel.IsVisibleDistrictNumberList;
        }

        private void DistrictNumberItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // Choosing happens on hover: entering an item sets the district number.
            this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber = ((TextBlock)sender).Text;
        }
        #endregion

        #region 手机号 / 密码 变更
        private void TxtPhone_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The placeholder label shows only while the box is empty.
            this.lblPhone.Visibility = string.IsNullOrEmpty(((TextBox)sender).Text) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// A PasswordBox cannot be bound, so its text is copied into the current user item here.
        /// </summary>
        private void TxtPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.loginViewModel.CurUserNameInfoItem.UserPassword = this.txtPassword.Password;
            this.lblPassword.Visibility = string.IsNullOrEmpty(this.txtPassword.Password) ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region 账户列表 显示/隐藏
        private void CavAccount_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // HideDataList sets IsVisibleUserNameList to false first, so this toggle always leaves
            // the account list shown.
            this.HideDataList();
            this.loginViewModel.IsVisibleUserNameList = !this.loginViewModel.IsVisibleUserNameList;
        }

        private void UserNameItem_MouseEnter(object sender, MouseEventArgs e)
        {
            foreach (var item in this.loginViewModel.UserNameItems)
            {
                // Names are compared with case-sensitive Equals, and the first match wins.
                if (item.UserName.Equals(((TextBlock)sender).Text))
                {
                    // The hovered account takes the current district, number and language in place
                    // of its own.
                    item.BusinessDistrictNumber = this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber;
                    item.BusinessDistrict = this.loginViewModel.CurUserNameInfoItem.BusinessDistrict;
                    item.UILanguage = this.loginViewModel.CurUserNameInfoItem.UILanguage;
                    // The list entry itself becomes the current item, so later edits on the page
                    // change that stored account.
                    this.UpdateCurUserInfoData(item);
                    break;
                }
            }
        }

        private void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            ((TextBlock)sender).Focusable = false;
        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.HideDataList();
        }
        #endregion

        #region 登录
        #region 登录 TextBlock 点击事件 —— LblLogin_MouseLeftButtonDown(…)
        private void LblLogin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //＿判断是否已经存在此用户名＿
            LoginControl.Instance.CurLoginUserModel.IsExistUser = false;
            // IsExistUser is reset and searched again on each attempt, using the same
            // case-sensitive match as the account list.
            foreach (var item in this.loginViewModel.UserNameItems)
            {
                if (item.UserName.Equals(this.loginViewModel.CurUserNameInfoItem.UserName))
                {
                    LoginControl.Instance.CurLoginUserModel.IsExistUser = true;
                    break;
                }
            }
            // Every field of the current item is copied into CurLoginUserModel before ExecudeLogin
            // reads it.
            LoginControl.Instance.CurLoginUserModel.UserName = this.loginViewModel.CurUserNameInfoItem.UserName;
            LoginControl.Instance.CurLoginUserModel.UserPassword = this.loginViewModel.CurUserNameInfoItem.UserPassword;
            LoginControl.Instance.CurLoginUserModel.IsRememberPassword = this.loginViewModel.CurUserNameInfoItem.IsRememberPassword;
            LoginControl.Instance.CurLoginUserModel.BusinessDistrict = this.loginViewModel.CurUserNameInfoItem.BusinessDistrict;
            LoginControl.Instance.CurLoginUserModel.BusinessDistrictNumber = this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber;
            LoginControl.Instance.CurLoginUserModel.UILanguage = this.loginViewModel.CurUserNameInfoItem.UILanguage;
            // The answer arrives in LoginResult.
            LoginControl.Instance.ExecudeLogin();
        }
        #endregion

        #region 登录结果 —— LoginResult()
        /// <summary>
        /// Runs after the input check and again when the server has answered (on its thread);
        /// the window closes once the login succeeded.
        /// </summary>
        private void LoginResult()
        {
            if (LoginControl.Instance.IsLoginSuccess == true)
            {
                // Invoke moves the close onto the UI thread, because the result can be reported
                // from another thread; the calling thread waits until Close has run.
                this.Dispatcher.Invoke(() => LoginControl.Instance.FrmLogin.Close());
            }
        }
        #endregion
        #endregion

        #region 用户信息 辅助方法
        /// <summary>
        /// 获得当前用户信息
        /// </summary>
        private UserInfoViewModel GetCurUserNameInfoItem()
        {
            // The live current item is returned, not a copy.
            return this.loginViewModel.CurUserNameInfoItem;
        }

        /// <summary>
        /// 更新当前用户信息
        /// </summary>
        private void UpdateCurUserInfoData(UserInfoViewModel data)
        {
            // The item is assigned before the password box is set, so the PasswordChanged handler
            // writes into the new item and not the old one.
            this.loginViewModel.CurUserNameInfoItem = data;
            // A null password becomes an empty box.
            this.txtPassword.Password = data.UserPassword ?? string.Empty;
            this.UlDistrict.UlDistrictViewModel.DistrictData = this.UlDistrict.CodeToContent("DistrictCode", this.loginViewModel.CurUserNameInfoItem.BusinessDistrict);
            this.UlDistrict.UlDistrictViewModel.LanguageData = this.UlDistrict.CodeToContent("LanguageCode", this.loginViewModel.CurUserNameInfoItem.UILanguage);
            // The UI language is applied from the new item's code after the display text is set.
            LoginControl.Instance.UILanguage(this.Title, this.loginViewModel, this.loginViewModel.CurUserNameInfoItem.UILanguage);
        }

        /// <summary>
        /// 将所有显示列表隐藏
        /// </summary>
        private void HideDataList()
        {
            this.loginViewModel.IsVisibleDistrictNumberList = false;
            this.loginViewModel.IsVisibleUserNameList = false;
            // UlDistrict closes its own district and language lists.
            this.UlDistrict.HideDataList();
        }
        #endregion
    }
}
