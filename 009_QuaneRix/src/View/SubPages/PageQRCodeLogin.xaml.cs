#region << QuaneRix, PageQRCodeLogin.xaml.cs >>
using QuaneRix.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using MibeRa.CoreHelper.UIHelper;
#endregion

namespace QuaneRix.View.SubPages
{
    /// <summary>
    /// PageQRCodeLogin.xaml 的交互逻辑
    /// </summary>
    public partial class PageQRCodeLogin : Page
    {
        #region ● 变量集
        /// <summary>
        /// Each QR page has its own view model, unlike the phone page, which uses the shared one.
        /// </summary>
        private PqLoginViewModel LoginViewModel { get; set; } = new PqLoginViewModel();
        /// <summary>
        /// Per instance, so leaving the page through Back stops polling; other exits do not stop
        /// it.
        /// </summary>
        private DispatcherTimer Looper { get; set; }
        private string QrcodeStr { get; set; } = string.Empty;
        #endregion

        #region ● 构造函数 —— PageQRCodeLogin()
        /// <summary>
        /// 构造函数 —— PageQRCodeLogin(): 识别系统语言情况, 加载登录界面
        /// </summary>
        public PageQRCodeLogin() : base()
        {
            this.InitializeComponent();
            LoginControl.Instance.UILanguage(this.Title, LoginViewModel);
            this.DataContext = this.LoginViewModel;
            LoginViewModel.TxtTag = LoginViewModel.UISweepCodeInfoContentSweep;
            LoginViewModel.ImgQRCodeOpacity = 1.0;
            LoginViewModel.IsVisibleImgQRCodeState = false;
            (LoginControl.Instance.CurLoginControlBase as QRCodeLoginControl).GetQrcode(this.GetQrcodeResult);
        }
        #endregion

        #region ● 返回登录页点击事件 —— Image_MouseLeftButtonUp(…)
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TerminateLooper(LoopTick);
            LoginControl.Instance.PageNavigationCommand(this.Title, LoginControl.Instance.LastPageTab);
        }
        #endregion
        #region ● 获得 二维码 并 轮训 扫码状态

        private void GetQrcodeResult<T>(T result, Foundation.Error error) where T : QuaroVia.LOGetQRcode_OutParam
        {
            // isSuccess is a string compared without regard to case; a null isSuccess would throw
            // here.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                QrcodeStr = result.data;
                // The scanned value embeds the server code; QrcodeStr keeps the raw code for the
                // status polls.
                string path = QrcodeHelper.Instance.CreateQrcode("https://mgate.example?dalbedex_code=" + result.data);
                if (System.IO.File.Exists(path))
                {
                    LoginViewModel.ImgQRCode = path;
                    // Restarted, not stacked, so a refreshed code is polled by one timer only.
                    TerminateLooper(LoopTick);
                    InitializeLooper(LoopTick);
                }
            }
            else
            {
                LoginViewModel.ImgQRCodeOpacity = 1.0;
                LoginViewModel.IsVisibleImgQRCodeState = false;
                LoginViewModel.TxtTag = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMessageCodeLanguage("Src_E_1004_1", LoginControl.Instance.CurLoginUserModel.UILanguage);
            }
        }

        private void GetQrcodeLoginStatusResult<T>(T result, Foundation.Error error) where T : QuaroVia.LOCheckQRLogin_OutParam
        {
            try
            {
                if (result != null && result.isSuccess.ToLower().Equals("true"))
                {
                    // 200 logged in, 201 not yet scanned, 202 scanned and waiting for
                    // confirmation, 203 expired. Other codes keep polling without changing
                    // anything.
                    switch (result.data.code)
                    {
                        case "200":         // 登录
                            // Stop polling before logging in, so no later tick acts on a closed
                            // window.
                            TerminateLooper(LoopTick);
                            LoginControl.Instance.Login(result.data.loginid, string.Empty);
                            LoginControl.Instance.FrmLogin.Close();
                            break;
                        case "201":         // 扫描前
                            LoginViewModel.TxtTag = LoginViewModel.UISweepCodeInfoContentSweep;
                            break;
                        case "202":         // 扫描成功(等待登录)
                            LoginViewModel.TxtTag = LoginViewModel.UISweepCodeInfoContentSuccess;
                            LoginViewModel.TxtTag = LoginViewModel.UISweepCodeInfoContentSuccess;
                            LoginViewModel.ImgQRCodeState = "pack://application:,,,/QuaneRix;component/Resources/PageQRCodeLogin_ImgQRCodeState_Success.png";
                            LoginViewModel.IsVisibleImgQRCodeState = true;
                            LoginViewModel.ImgQRCodeOpacity = 0.1;
                            break;
                        case "203":         // 过期
                            // Polling stops on expiry; the state image then acts as the refresh
                            // button, hooked once here and unhooked when clicked.
                            TerminateLooper(LoopTick);
                            LoginViewModel.TxtTag = LoginViewModel.UISweepCodeInfoContentInvalidation;
                            LoginViewModel.ImgQRCodeState = "pack://application:,,,/QuaneRix;component/Resources/PageQRCodeLogin_ImgQRCodeState_Refresh.png";
                            LoginViewModel.IsVisibleImgQRCodeState = true;
                            LoginViewModel.ImgQRCodeOpacity = 0.1;
                            this.ImgQRCodeState.MouseDown += this.ImgQRCodeState_MouseDown;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // A failed or empty status reply stops polling for good; the page shows no
                    // message for it.
                    TerminateLooper(LoopTick);
                }
            }
            catch (Exception) // 扫码登录 请求二维码码内容 工作时异常
            {
            }
        }
        #endregion
        #region ● 请求二维码 按钮 鼠标按下事件 —— ImgQRCodeState_MouseDown(…)
        private void ImgQRCodeState_MouseDown(object sender, MouseButtonEventArgs e)
        {
            (LoginControl.Instance.CurLoginControlBase as QRCodeLoginControl).GetQrcode(this.GetQrcodeResult);
            // Unhook straight away, so repeated clicks cannot request several codes while one
            // request is pending.
            this.ImgQRCodeState.MouseDown -= this.ImgQRCodeState_MouseDown;
            LoginViewModel.IsVisibleImgQRCodeState = false;
            LoginViewModel.ImgQRCodeOpacity = 1.0;
        }
        #endregion
        #region ● 计时器 刷新 UI UiTimer 对象

        private void InitializeLooper(EventHandler LoopTick)
        {
            this.Looper = new DispatcherTimer();
            this.Looper.Tick += LoopTick;
            this.Looper.Interval = new TimeSpan(0, 0, 0, 1);
            this.Looper.IsEnabled = true;
            this.Looper.Start();
        }

        private void TerminateLooper(EventHandler LoopTick)
        {
            if (this.Looper == null)
            {
                return;
            }
            this.Looper.Stop();
            this.Looper.Tick -= LoopTick;
        }

        private void LoopTick(object sender, EventArgs e)
        {
            (LoginControl.Instance.CurLoginControlBase as QRCodeLoginControl).GetQrcodeLoginStatus(this.QrcodeStr, this.GetQrcodeLoginStatusResult);
        }
        #endregion
    }
}
