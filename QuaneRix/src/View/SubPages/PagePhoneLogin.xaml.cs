/*
 * Drives the login page that uses a phone number and a verification code. The constructor loads
 * the district and language lists into UlDistrict, binds the page to the LoginViewModel held by
 * LoginControl.Instance and seeds the current user from CurLoginUserModel. It also subscribes to
 * UlDistrict's commands and to the controller's result event. Sending a code asks
 * PhoneLoginControl to send it and starts a one-second DispatcherTimer that counts down from 120
 * in the send label. Logging in copies CurUserNameInfoItem into CurLoginUserModel and calls
 * ExecudeLogin, and LoginResult later closes the login window on success; the dropdown lists are
 * shown by toggling view-model flags and are hidden together through HideDataList.
 */
#region << QuaneRix, PagePhoneLogin.xaml.cs >>
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using QuaneRix.ViewModel;
using QuaneRix.View.SubPages.SubControls;
#endregion

namespace QuaneRix.View.SubPages
{
    /// <summary>
    /// PagePhoneLogin.xaml 的交互逻辑
    /// </summary>
    public partial class PagePhoneLogin : Page
    {
        #region ● 等待计时器
        /// <summary>
        /// The view model is taken from the shared LoginControl instance rather than created here,
        /// so the page reads and writes the same object the controller holds.
        /// </summary>
        private LoginViewModel loginViewModel = LoginControl.Instance.CurLoginViewModel;
        /// <summary>
        /// Static, so the timer and the countdown outlive a single page instance and are shared by
        /// every PagePhoneLogin.
        /// </summary>
        private static DispatcherTimer Timer { get; set; }
        /// <summary>
        /// Seconds left before another code may be sent; the constructor checks it to decide
        /// whether the label should show the send prompt again.
        /// </summary>
        private static int Countdown { get; set; }
        #endregion

        #region ● 构造函数 —— PagePhoneLogin(): 识别系统语言情况, 加载登录界面
        /// <summary>
        /// 构造函数 —— PagePhoneLogin(): 识别系统语言情况, 加载登录界面
        /// </summary>
        public PagePhoneLogin()
        {
            this.InitializeComponent();
            // The string key selects which of the control's lists is filled: district codes here,
            // language codes on the next line.
            this.UlDistrict.UpdateDataItems("DistrictCode", LoginControl.Instance.LoginDataModel.DistrictDataItems);
            this.UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
            this.DataContext = this.loginViewModel;
            // UpdateCurUserInfoData also turns the district and language codes into display text
            // and applies the UI language to the page.
            this.UpdateCurUserInfoData(new UserInfoViewModel()
            {
                UserName = LoginControl.Instance.CurLoginUserModel.UserName,
                BusinessDistrict = LoginControl.Instance.CurLoginUserModel.BusinessDistrict,
                BusinessDistrictNumber = LoginControl.Instance.CurLoginUserModel.BusinessDistrictNumber,
                UILanguage = LoginControl.Instance.CurLoginUserModel.UILanguage
            });
            this.loginViewModel.LblVerificationCodeIsEnable = true;
            // When a countdown from an earlier instance is still above zero and the label already
            // has text, the label keeps the remaining seconds; otherwise it shows the send prompt,
            // or an empty string when the prompt is null.
            if (string.IsNullOrEmpty(this.loginViewModel.LblVerificationCodeContent) || PagePhoneLogin.Countdown == 0)
            {
                this.loginViewModel.LblVerificationCodeContent = this.loginViewModel.UISendVerificationCode ?? "";
            }
            if (string.IsNullOrEmpty(this.loginViewModel.CurUserNameInfoItem.UserName))
            {
                // The focus call is queued at Background priority, so it runs after
                // GrdContent.Focus below and after layout; it happens only when no user name is
                // preset, leaving the phone box ready for typing.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => { Keyboard.Focus(this.txtPhone); }));
            }
            this.GrdContent.Focus();
            // UlDistrict reports district and language actions as command strings, which
            // ReceiveCommand handles.
            this.UlDistrict.SendCommand += this.ReceiveCommand;
            // The server's answer comes later on another thread; the controller reports it here.
            LoginControl.Instance.CurLoginControlBase.BindingErrorInfo += this.LoginResult;
        }
        #endregion

        #region 页面 键盘事件

        #region -- 页面 键盘按下事件 -- Page_KeyDown(…)
        private void Page_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    // Enter takes the same path as clicking the login label; passing null is
                    // harmless because that handler never reads its arguments.
                    this.LblLogin_MouseLeftButtonDown(null, null);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #endregion
        #region 区域切换事件

        #region -- 接受控件命令 ReceiveCommand(string command)
        /// <summary>
        /// 接受控件命令 ReceiveCommand(string command):
        /// </summary>
        /// <param name="command">命令</param>
        private void ReceiveCommand(string command)
        {
            switch (command)
            {
                case "LanguageChange":
                    // Reapplies the page text in the language the control now holds.
                    LoginControl.Instance.UILanguage(this.Title, this.loginViewModel);
                    break;
                case "DistrictChange":
                    // After a district change the language list is reloaded, and its first row
                    // becomes the current language and its displayed text, while the first
                    // district number is selected; indexing row 0 and item 0 throws if either list
                    // is empty.
                    LoginControl.Instance.UpdateLanguage();
                    this.UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
                    this.loginViewModel.CurUserNameInfoItem.UILanguage = (string)LoginControl.Instance.LoginDataModel.LanguageDataItems.Rows[0]["Code"];
                    this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber = this.loginViewModel.DistrictNumberItems[0].DistrictNumber;
                    this.UlDistrict.UlDistrictViewModel.LanguageData = (string)LoginControl.Instance.LoginDataModel.LanguageDataItems.Rows[0]["Content"];
                    // The page text is reapplied only after the new language code has been stored,
                    // so it uses that code.
                    LoginControl.Instance.UILanguage(this.Title, this.loginViewModel, this.loginViewModel.CurUserNameInfoItem.UILanguage);
                    break;
                case "LanguageUpdate":
                    LoginControl.Instance.UpdateLanguage();
                    // Refreshes the displayed language text from the current code and reloads the
                    // list, without changing the selected language.
                    this.UlDistrict.UlDistrictViewModel.LanguageData = this.UlDistrict.CodeToContent("LanguageCode", this.loginViewModel.CurUserNameInfoItem.UILanguage);
                    this.UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
                    break;
                case "DistrictUpdate":
                    LoginControl.Instance.UpdateBusinessDistrict();
                    // Same as LanguageUpdate but for the district: the display text comes from the
                    // current BusinessDistrict code.
                    this.UlDistrict.UlDistrictViewModel.DistrictData = this.UlDistrict.CodeToContent("DistrictCode", this.loginViewModel.CurUserNameInfoItem.BusinessDistrict);
                    this.UlDistrict.UpdateDataItems("DistrictCode", LoginControl.Instance.LoginDataModel.DistrictDataItems);
                    break;
            }
        }
        #endregion

        #endregion

        #region 免密登录，忘记密码，切换账号 点击事件

        #region -- 页面 鼠标事件 -- Page_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        private void Page_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Copies the current entries into the controller before switching pages, so
            // CurLoginUserModel, which this page's constructor reads, holds them; the target comes
            // from the Tag of the clicked element, which must be a FrameworkElement.
            LoginControl.Instance.SyncLoginUserModel(this.GetCurUserNameInfoItem());
            LoginControl.Instance.PageNavigationCommand(this.Title, (string)(sender as FrameworkElement).Tag);
        }
        #endregion

        #endregion
        #region 页面鼠标离开事件

        #region -- 内容区 鼠标离开事件 -- GrdContent_MouseLeave(…)
        private void GrdContent_MouseLeave(object sender, MouseEventArgs e)
        {
            this.HideDataList();
        }
        #endregion

        #endregion
        #region 对应公司名称 显示/隐藏
        #region -- 点击显示/刷新 BusinessDistrictNumber 列表框 -- CavDistrict_MouseLeftButtonDown(…)
        private void CavDistrict_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each click flips the district-number list between shown and hidden.
            this.loginViewModel.IsVisibleDistrictNumberList = !this.loginViewModel.IsVisibleDistrictNumberList;
        }
        #endregion
        #region -- 鼠标悬停 DistrictNumberItem 事件方法 -- DistrictNumberItem_MouseEnter(…)
        private void DistrictNumberItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hovering an entry selects it: the district number is taken from the hovered
            // TextBlock's text without any click.
            this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber = ((TextBlock)sender).Text;
        }
        #endregion
        #endregion
        #region 手机号变更
        #region -- 控件文本变更事件 -- TxtPhone_TextChanged(…)
        private void TxtPhone_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The placeholder label lblPhone is shown only while the phone box is empty.
            if (!string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                this.lblPhone.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.lblPhone.Visibility = Visibility.Visible;
            }
        }
        #endregion
        #endregion

        #region 账户列表 显示/隐藏

        #region -- 单击账户列表按钮事件 -- CavAccount_MouseLeftButtonDown(…)
        private void CavAccount_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.HideDataList();
            // HideDataList has just set IsVisibleUserNameList to false, so this toggle always
            // leaves the user list shown while every other list is closed.
            this.loginViewModel.IsVisibleUserNameList = !this.loginViewModel.IsVisibleUserNameList;
        }
        #endregion

        #region -- 账户鼠标悬停事件 -- UserNameItem_MouseEnter(…)
        private void UserNameItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // Finds the first saved user whose name equals the hovered text. Before that entry
            // becomes current, it takes the district, district number and language chosen now, so
            // hovering changes the account but keeps those selections.
            foreach (var item in this.loginViewModel.UserNameItems)
            {
                if (item.UserName.Equals(((TextBlock)sender).Text))
                {
                    item.BusinessDistrictNumber = this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber;
                    item.BusinessDistrict = this.loginViewModel.CurUserNameInfoItem.BusinessDistrict;
                    item.UILanguage = this.loginViewModel.CurUserNameInfoItem.UILanguage;
                    this.UpdateCurUserInfoData(item);
                    break;
                }
            }
        }
        #endregion

        #endregion

        #region ComboBox下拉列表框 获取焦点参数调整
        /// <summary>
        /// TextBlock 鼠标离开事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标参数</param>
        private void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            ((TextBlock)sender).Focusable = false;
        }

        /// <summary>
        /// TextBlock 单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标参数</param>
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A click on a list entry closes all open lists.
            this.HideDataList();
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标参数</param>
        private void ListBox_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving a list box with the mouse closes all open lists as well.
            this.HideDataList();
        }
        #endregion

        #region 验证码变更
        /// <summary>
        /// 控件文本变更事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">Text参数</param>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The placeholder LblVerificationCode is shown only while the code box is empty.
            if (!string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                this.LblVerificationCode.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.LblVerificationCode.Visibility = Visibility.Visible;
            }
        }

        private void Label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Pushes the entered values into CurLoginUserModel before SendVerificationCode runs on
            // the PhoneLoginControl.
            LoginControl.Instance.SyncLoginUserModel(this.GetCurUserNameInfoItem());
            (LoginControl.Instance.CurLoginControlBase as PhoneLoginControl).SendVerificationCode();

            // The label shows "120 s" at once and is disabled. Each tick lowers the count by one,
            // so after 120 ticks it reads "0 s", and the next tick restores the prompt and enables
            // the label.
            PagePhoneLogin.Countdown = 120;
            this.loginViewModel.LblVerificationCodeContent = PagePhoneLogin.Countdown.ToString() + " s";
            this.loginViewModel.LblVerificationCodeIsEnable = false;
            // The old timer is stopped before a new one is built, so a repeated send leaves only
            // the new timer running on the shared counter.
            TerminateLooper(LoopTick);
            InitializeLooper(LoopTick);
        }
        #endregion

        #region 计时器相关
        private void InitializeLooper(EventHandler LoopTick)
        {
            // A new timer is created on every send and stored in the static field, replacing the
            // earlier one.
            PagePhoneLogin.Timer = new DispatcherTimer();
            PagePhoneLogin.Timer.Tick += LoopTick;
            PagePhoneLogin.Timer.Interval = new TimeSpan(0, 0, 0, 1);
            PagePhoneLogin.Timer.IsEnabled = true;
            PagePhoneLogin.Timer.Start();
        }

        private void TerminateLooper(EventHandler LoopTick)
        {
            // Nothing to stop before the first send.
            if (PagePhoneLogin.Timer == null)
                return;
            PagePhoneLogin.Timer.Stop();
            PagePhoneLogin.Timer.Tick -= LoopTick;
        }

        private void LoopTick(object sender, EventArgs e)
        {
            // At zero the label goes back to the send prompt (or an empty string) and becomes
            // clickable again.
            if (PagePhoneLogin.Countdown <= 0)
            {
                this.loginViewModel.LblVerificationCodeContent = this.loginViewModel.UISendVerificationCode ?? "";
                this.loginViewModel.LblVerificationCodeIsEnable = true;
            }
            else
            {
                PagePhoneLogin.Countdown--;
                this.loginViewModel.LblVerificationCodeContent = PagePhoneLogin.Countdown.ToString() + " s";
            }
        }
        #endregion

        #region 登录

        #region -- 登录 TextBlock 点击事件 --  LblLogin_MouseLeftButtonDown(…)
        private void LblLogin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region ＿判断是否已经存在此用户名＿＿
            //＿判断是否已经存在此用户名＿
            // Each attempt asks again, so a new number after a stored one is added, not updated.
            LoginControl.Instance.CurLoginUserModel.IsExistUser = false;
            // Compares the entered name against every saved user name and stops at the first
            // match.
            foreach (var item in this.loginViewModel.UserNameItems)
            {
                if (item.UserName.Equals(this.loginViewModel.CurUserNameInfoItem.UserName))
                {
                    LoginControl.Instance.CurLoginUserModel.IsExistUser = true;
                    break;
                }
            }
            // Copies each field of the current entry into CurLoginUserModel, so the controller's
            // model holds this attempt's values when ExecudeLogin is called.
            LoginControl.Instance.CurLoginUserModel.UserName = this.loginViewModel.CurUserNameInfoItem.UserName;
            LoginControl.Instance.CurLoginUserModel.VerificationCode = this.loginViewModel.CurUserNameInfoItem.VerificationCode;
            LoginControl.Instance.CurLoginUserModel.BusinessDistrict = this.loginViewModel.CurUserNameInfoItem.BusinessDistrict;
            LoginControl.Instance.CurLoginUserModel.BusinessDistrictNumber = this.loginViewModel.CurUserNameInfoItem.BusinessDistrictNumber;
            LoginControl.Instance.CurLoginUserModel.UILanguage = this.loginViewModel.CurUserNameInfoItem.UILanguage;
            // The answer arrives in LoginResult.
            LoginControl.Instance.ExecudeLogin();
            #endregion
        }

        /// <summary>
        /// Runs after the input check and again when the server has answered (on its thread);
        /// the window closes once the login succeeded.
        /// </summary>
        private void LoginResult()
        {
            if (LoginControl.Instance.IsLoginSuccess == true)
            {
                // Dispatcher.Invoke is synchronous: the calling thread waits until the window has
                // been closed on the page's thread.
                this.Dispatcher.Invoke(() => LoginControl.Instance.FrmLogin.Close());
            }
        }
        #endregion

        #endregion

        #region 用户信息 辅助方法

        #region -- 获得当前用户信息 -- GetCurUserNameInfoItem()
        /// <summary>
        /// 获得当前用户信息
        /// </summary>
        /// <returns></returns>
        private UserInfoViewModel GetCurUserNameInfoItem()
        {
            UserInfoViewModel item = this.loginViewModel.CurUserNameInfoItem;
            for (int i = 0; i < this.loginViewModel.UserNameItems.Count; i++)
            {
                if (this.loginViewModel.UserNameItems[i].UserName.Equals(this.loginViewModel.CurUserNameInfoItem.UserName))
                {
                    return item;
                }
            }
            return item;
        }
        #endregion

        #region -- 更新当前用户信息 -- UpdateCurUserInfoData(UserInfoViewModel data)
        /// <summary>
        /// 更新当前用户信息
        /// </summary>
        /// <param name="data"></param>
        private void UpdateCurUserInfoData(UserInfoViewModel data)
        {
            // Replaces the current entry, then derives both display texts from its codes and
            // reapplies the page text in its language; callers set district and language on data
            // first, as UserNameItem_MouseEnter does.
            this.loginViewModel.CurUserNameInfoItem = data;
            this.UlDistrict.UlDistrictViewModel.DistrictData = this.UlDistrict.CodeToContent("DistrictCode", this.loginViewModel.CurUserNameInfoItem.BusinessDistrict);
            this.UlDistrict.UlDistrictViewModel.LanguageData = this.UlDistrict.CodeToContent("LanguageCode", this.loginViewModel.CurUserNameInfoItem.UILanguage);
            LoginControl.Instance.UILanguage(this.Title, this.loginViewModel, this.loginViewModel.CurUserNameInfoItem.UILanguage);
        }
        #endregion

        #region -- 将所有显示列表隐藏 -- HideDataList()
        /// <summary>
        /// 将所有显示列表隐藏
        /// </summary>
        private void HideDataList()
        {
            // Closes both lists of this page and the lists inside UlDistrict; used on mouse leave,
            // on clicks in a list and before the user list is opened.
            this.loginViewModel.IsVisibleDistrictNumberList = false;
            this.loginViewModel.IsVisibleUserNameList = false;
            this.UlDistrict.HideDataList();
        }
        #endregion
        #endregion
    }
}
