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
        /// The view model is shared through LoginControl.Instance, so values set here, such as the
        /// countdown label text, remain on it when this page is built again.
        /// </summary>
        private LoginViewModel LoginViewModel { get; set; } = LoginControl.Instance.CurLoginViewModel;
        /// <summary>
        /// Static, so one countdown timer is shared by every instance of this page; a page rebuilt
        /// after navigation takes over the running countdown instead of starting a second one.
        /// </summary>
        private static DispatcherTimer Timer { get; set; }
        /// <summary>
        /// Seconds left before a new code may be requested; static so it outlives the page. Counts
        /// down from 120 to 0 at one step per second.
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
            UlDistrict.UpdateDataItems("DistrictCode", LoginControl.Instance.LoginDataModel.DistrictDataItems);
            UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
            this.DataContext = this.LoginViewModel;
            this.UpdateCurUserInfoData(new UserInfoViewModel()
            {
                UserName = LoginControl.Instance.CurLoginUserModel.UserName,
                BusinessDistrict = LoginControl.Instance.CurLoginUserModel.BusinessDistrict,
                BusinessDistrictNumber = LoginControl.Instance.CurLoginUserModel.BusinessDistrictNumber,
                UILanguage = LoginControl.Instance.CurLoginUserModel.UILanguage
            });
            // The label is enabled here even while Countdown is above zero; the next tick leaves
            // it enabled, because only the send click disables it.
            LoginViewModel.LblVerificationCodeIsEnable = true;
            // Keep a running countdown label such as "87 s" when the page is rebuilt
            // mid-countdown; reset to the send prompt only when nothing is shown yet or the
            // countdown has reached 0.
            if (string.IsNullOrEmpty(LoginViewModel.LblVerificationCodeContent) || PagePhoneLogin.Countdown == 0)
            {
                LoginViewModel.LblVerificationCodeContent = LoginViewModel.UISendVerificationCode ?? "";
            }
            if (string.IsNullOrEmpty(LoginViewModel.CurUserNameInfoItem.UserName))
            {
                // Queued at Background priority so focus moves to the phone box after layout, once
                // the GrdContent.Focus call below has run.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => { Keyboard.Focus(this.txtPhone); }));
            }
            this.GrdContent.Focus();
            // Subscribed on every construction; each new page instance adds its own handler to
            // UlDistrict.
            UlDistrict.SendCommand += this.ReceiveCommand;
        }
        #endregion

        #region ● 页面键盘按下事件 —— Page_KeyDown(…)
        private void Page_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter acts like clicking the login label. Sender and args are null, and the
                // handler does not read them.
                this.LblLogin_MouseLeftButtonDown(null, null);
            }
        }
        #endregion

        #region ● 接受控件命令 —— ReceiveCommand(string command)
        /// <summary>
        /// 接受控件命令 —— ReceiveCommand(string command):
        /// </summary>
        /// <param name="command">命令</param>
        private void ReceiveCommand(string command)
        {
            switch (command)
            {
                case "LanguageChange":
                    LoginControl.Instance.UILanguage(this.Title, LoginViewModel);
                    break;
                case "DistrictChange":
                    LoginControl.Instance.UpdateLanguage();
                    UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
                    // After a district change, the first language row and the first district
                    // number become the defaults; this throws if either list is empty.
                    LoginViewModel.CurUserNameInfoItem.UILanguage = (string)LoginControl.Instance.LoginDataModel.LanguageDataItems.Rows[0]["Code"];
                    LoginViewModel.CurUserNameInfoItem.BusinessDistrictNumber = LoginViewModel.DistrictNumberItems[0].DistrictNumber;
                    UlDistrict.UlDistrictViewModel.LanguageData = (string)LoginControl.Instance.LoginDataModel.LanguageDataItems.Rows[0]["Content"];
                    // Applied last, so the interface language is switched only after the code,
                    // number and display text have all been updated.
                    LoginControl.Instance.UILanguage(this.Title, LoginViewModel, LoginViewModel.CurUserNameInfoItem.UILanguage);
                    break;
                case "LanguageUpdate":
                    LoginControl.Instance.UpdateLanguage();
                    UlDistrict.UlDistrictViewModel.LanguageData = UlDistrict.CodeToContent("LanguageCode", LoginViewModel.CurUserNameInfoItem.UILanguage);
                    UlDistrict.UpdateDataItems("LanguageCode", LoginControl.Instance.LoginDataModel.LanguageDataItems);
                    break;
                case "DistrictUpdate":
                    LoginControl.Instance.UpdateBusinessDistrict();
                    UlDistrict.UlDistrictViewModel.DistrictData = UlDistrict.CodeToContent("DistrictCode", LoginViewModel.CurUserNameInfoItem.BusinessDistrict);
                    UlDistrict.UpdateDataItems("DistrictCode", LoginControl.Instance.LoginDataModel.DistrictDataItems);
                    break;
            }
        }
        #endregion

        #region ● 免密登录 / 忘记密码 / 切换账号 ● 控件事件 —— Page_MouseLeftButtonUp(…)
        private void Page_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The current entries are synced first, so the page navigated to starts from what the
            // user typed here.
            LoginControl.Instance.SyncLoginUserModel(this.GetCurUserNameInfoItem());
            // The clicked element's Tag holds the target page name, for example "PageQRCodeLogin"
            // on the QR image.
            LoginControl.Instance.PageNavigationCommand(this.Title, (string)(sender as FrameworkElement).Tag);
        }
        #endregion

        #region ● 内容区鼠标离开事件 —— GrdContent_MouseLeave(…)
        private void GrdContent_MouseLeave(object sender, MouseEventArgs e)
        {
            this.HideDataList();
        }
        #endregion
        #region ● 对应公司名称 显示 / 隐藏
        private void CavDistrict_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoginViewModel.IsVisibleDistrictNumberList = !LoginViewModel.IsVisibleDistrictNumberList;
        }

        private void DistrictNumberItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // Choosing happens on hover, not on click; moving the pointer over an item already
            // selects its district number.
            LoginViewModel.CurUserNameInfoItem.BusinessDistrictNumber = (sender as TextBlock).Text;
        }
        #endregion
        #region ● 手机号 变更
        private void TxtPhone_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty((sender as TextBox).Text))
            {
                this.lblPhone.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.lblPhone.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region ● 账户列表 显示 / 隐藏

        private void CavAccount_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.HideDataList();
            LoginViewModel.IsVisibleUserNameList = !LoginViewModel.IsVisibleUserNameList;
        }

        private void UserNameItem_MouseEnter(object sender, MouseEventArgs e)
        {
            foreach (var item in LoginViewModel.UserNameItems)
            {
                if (item.UserName.Equals((sender as TextBlock).Text))
                {
                    // The hovered saved account takes the district and language currently chosen
                    // rather than its own stored ones, so hovering never resets those choices.
                    item.BusinessDistrictNumber = LoginViewModel.CurUserNameInfoItem.BusinessDistrictNumber;
                    item.BusinessDistrict = LoginViewModel.CurUserNameInfoItem.BusinessDistrict;
                    item.UILanguage = LoginViewModel.CurUserNameInfoItem.UILanguage;
                    this.UpdateCurUserInfoData(item);
                    break;
                }
            }
        }
        #endregion
        #region ● ComboBox 下拉列表框 ● 获取焦点参数调整
        private void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as TextBlock).Focusable = false;
        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.HideDataList();
        }

        private void ListBox_MouseLeave(object sender, MouseEventArgs e)
        {
            this.HideDataList();
        }
        #endregion
        #region ● 验证码 变更
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty((sender as TextBox).Text))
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
            LoginControl.Instance.SyncLoginUserModel(this.GetCurUserNameInfoItem());
            (LoginControl.Instance.CurLoginControlBase as PhoneLoginControl).SendVerificationCode();

            // 120 seconds, the two-minute resend countdown; the label reads "120 s" at once, then
            // 119, 118 and so on each second.
            Countdown = 120;
            LoginViewModel.LblVerificationCodeContent = Countdown.ToString() + " s";
            LoginViewModel.LblVerificationCodeIsEnable = false;
            // Stop the old timer and unhook it before starting a new one; otherwise a second click
            // would leave two timers ticking and the countdown would drop two seconds per second.
            TerminateLooper(LoopTick);
            InitializeLooper(LoopTick);
        }
        #endregion

        #region ● 计时器相关
        private void InitializeLooper(EventHandler LoopTick)
        {
            // A new DispatcherTimer runs on the UI thread, so LoopTick can set view-model
            // properties without marshalling.
            Timer = new DispatcherTimer();
            Timer.Tick += LoopTick;
            Timer.Interval = new TimeSpan(0, 0, 0, 1);
            Timer.IsEnabled = true;
            Timer.Start();
        }

        private void TerminateLooper(EventHandler LoopTick)
        {
            if (Timer == null)
                return;
            Timer.Stop();
            Timer.Tick -= LoopTick;
        }

        private void LoopTick(object sender, EventArgs e)
        {
            // At 0 the timer keeps ticking and reapplies the prompt each second; it is only
            // stopped by the next send click.
            if (Countdown <= 0)
            {
                LoginViewModel.LblVerificationCodeContent = LoginViewModel.UISendVerificationCode ?? "";
                LoginViewModel.LblVerificationCodeIsEnable = true;
            }
            else
            {
                Countdown--;
                LoginViewModel.LblVerificationCodeContent = Countdown.ToString() + " s";
            }
        }
        #endregion

        #region ● 登录
        #region = 登录 TextBlock 点击事件 —— lblLogin_MouseLeftButtonDown(…)
        private void LblLogin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region ＿判断是否已经存在此用户名＿＿
            //＿判断是否已经存在此用户名＿
            foreach (var item in LoginViewModel.UserNameItems)
            {
                // IsExistUser is only ever set true here, never reset to false, so after it is set
                // once it stays true for later attempts.
                if (item.UserName.Equals(LoginViewModel.CurUserNameInfoItem.UserName))
                {
                    LoginControl.Instance.CurLoginUserModel.IsExistUser = true;
                    break;
                }
            }
            LoginControl.Instance.CurLoginUserModel.UserName = LoginViewModel.CurUserNameInfoItem.UserName;
            LoginControl.Instance.CurLoginUserModel.VerificationCode = LoginViewModel.CurUserNameInfoItem.VerificationCode;
            LoginControl.Instance.CurLoginUserModel.BusinessDistrict = LoginViewModel.CurUserNameInfoItem.BusinessDistrict;
            LoginControl.Instance.CurLoginUserModel.BusinessDistrictNumber = LoginViewModel.CurUserNameInfoItem.BusinessDistrictNumber;
            LoginControl.Instance.CurLoginUserModel.UILanguage = LoginViewModel.CurUserNameInfoItem.UILanguage;
            // ExecudeLogin runs synchronously here: IsLoginSuccess is read right after the call,
            // and the window closes only on success.
            LoginControl.Instance.ExecudeLogin();
            if (LoginControl.Instance.IsLoginSuccess == true)
            {
                LoginControl.Instance.FrmLogin.Close();
            }
            #endregion
        }
        #endregion
        #endregion

        #region ● 用户信息 辅助方法
        /// <summary>
        /// 获得当前用户信息
        /// </summary>
        /// <returns></returns>
        private UserInfoViewModel GetCurUserNameInfoItem()
        {
            // Both paths return the same current item; the loop does not change the result.
            UserInfoViewModel item = LoginViewModel.CurUserNameInfoItem;
            for (int i = 0; i < LoginViewModel.UserNameItems.Count; i++)
            {
                if (LoginViewModel.UserNameItems[i].UserName.Equals(LoginViewModel.CurUserNameInfoItem.UserName))
                {
                    return item;
                }
            }
            return item;
        }

        /// <summary>
        /// 更新当前用户信息
        /// </summary>
        /// <param name="data"></param>
        private void UpdateCurUserInfoData(UserInfoViewModel data)
        {
            // The reference is replaced, not copied, so later edits to the current item also
            // change the saved account that was passed in.
            LoginViewModel.CurUserNameInfoItem = data;
            UlDistrict.UlDistrictViewModel.DistrictData = UlDistrict.CodeToContent("DistrictCode", LoginViewModel.CurUserNameInfoItem.BusinessDistrict);
            UlDistrict.UlDistrictViewModel.LanguageData = UlDistrict.CodeToContent("LanguageCode", LoginViewModel.CurUserNameInfoItem.UILanguage);
            LoginControl.Instance.UILanguage(this.Title, LoginViewModel, LoginViewModel.CurUserNameInfoItem.UILanguage);
        }
        /// <summary>
        /// 将所有显示列表隐藏
        /// </summary>
        private void HideDataList()
        {
            LoginViewModel.IsVisibleDistrictNumberList = false;
            LoginViewModel.IsVisibleUserNameList = false;
            UlDistrict.HideDataList();
        }
        #endregion
    }
}
