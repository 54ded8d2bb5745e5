/*
 * Runs the QR-code login page. The constructor applies the UI language, binds a new
 * PqLoginViewModel and asks the QRCodeLoginControl for a code; its callback renders the code to an
 * image file and starts a one-second DispatcherTimer. Each tick polls the login status for the
 * stored code string, and the status callback updates the hint text and overlay, closes the login
 * window on success, or stops polling on expiry or a failed reply. Clicking the overlay of an
 * expired code requests a new one, and the back image stops polling and returns to the last tab.
 */
#region << QuaneRix, PageQRCodeLogin.xaml.cs >>
using QuaneRix.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using MibeRa.CoreHelper.SoftwareHelper;
using QuaroVia;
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
        private PqLoginViewModel loginViewModel = new PqLoginViewModel();
        private DispatcherTimer Looper { get; set; }
        /// <summary>
        /// The code string from the last successful request; every status poll sends it.
        /// </summary>
        private string QrcodeStr { get; set; } = string.Empty;
        #endregion

        #region ● 构造函数 —— PageQRCodeLogin()
        /// <summary>
        /// 构造函数 —— PageQRCodeLogin(): 识别系统语言情况, 加载登录界面
        /// </summary>
        public PageQRCodeLogin() : base()
        {
            this.InitializeComponent();
            LoginControl.Instance.UILanguage(this.Title, this.loginViewModel);
            this.DataContext = this.loginViewModel;
            // Starting state: the scan prompt, the code at full opacity and no overlay.
            this.loginViewModel.TxtTag = this.loginViewModel.UISweepCodeInfoContentSweep;
            this.loginViewModel.ImgQRCodeOpacity = 1.0;
            this.loginViewModel.IsVisibleImgQRCodeState = false;
            (LoginControl.Instance.CurLoginControlBase as QRCodeLoginControl).GetQrcode(this.GetQrcodeResult);
        }
        #endregion

        #region ● 返回登录页点击事件 —— Image_MouseLeftButtonUp(…)
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Polling is stopped before leaving, so no status requests keep running for a page
            // that is no longer shown.
            this.TerminateLooper(LoopTick);
            LoginControl.Instance.PageNavigationCommand(this.Title, LoginControl.Instance.LastPageTab);
        }
        #endregion
        #region ● 获得 二维码 并 轮训 扫码状态

        private void GetQrcodeResult<T>(T result, Foundation.Error error) where T : LOGetQRcode_OutParam
        {
            // Success needs a non-null result whose isSuccess reads "true" in any letter case;
            // otherwise the hint shows a localized error message for the current UI language.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                this.QrcodeStr = result.data;
                // The code is appended to a fixed address and drawn into a file; polling starts
                // only when that file exists.
                string path = QrcodeHelper.Instance.CreateQrcode("https://mgate.example?dalbedex_code=" + result.data);
                if (System.IO.File.Exists(path))
                {
                    this.loginViewModel.ImgQRCode = path;
                    // Stops any earlier timer before starting a new one for the new code.
                    this.TerminateLooper(LoopTick);
                    this.InitializeLooper(LoopTick);
                }
            }
            else
            {
                this.loginViewModel.ImgQRCodeOpacity = 1.0;
                this.loginViewModel.IsVisibleImgQRCodeState = false;
                this.loginViewModel.TxtTag = DatabaseHelper.Instance.GetMessageCodeLanguage("Src_E_1004_1", LoginControl.Instance.CurLoginUserModel.UILanguage);
            }
        }

        private void GetQrcodeLoginStatusResult<T>(T result, Foundation.Error error) where T : LOCheckQRLogin_OutParam
        {
            try
            {
                // A failed or null poll result stops polling.
                if (result != null && result.isSuccess.ToLower().Equals("true"))
                {
                    switch (result.data.code)
                    {
                        case "200":         // 登录
                            // Polling stops before logging in with the returned loginid and an
                            // empty second argument.
                            this.TerminateLooper(LoopTick);
                            LoginControl.Instance.Login(result.data.loginid, string.Empty);
                            // The reply comes on the request's thread: the window is closed on its own.
                            this.Dispatcher.Invoke(() => LoginControl.Instance.FrmLogin.Close());
                            break;
                        case "201":         // 扫描前
                            this.loginViewModel.TxtTag = this.loginViewModel.UISweepCodeInfoContentSweep;
                            break;
                        case "202":         // 扫描成功(等待登录)
                            this.loginViewModel.TxtTag = this.loginViewModel.UISweepCodeInfoContentSuccess;
                            this.loginViewModel.TxtTag = this.loginViewModel.UISweepCodeInfoContentSuccess;
                            // The code is dimmed to 0.1 behind the success overlay while polling
                            // continues toward a final state.
                            this.loginViewModel.ImgQRCodeState = "pack://application:,,,/QuaneRix;component/Resources/PageQRCodeLogin_ImgQRCodeState_Success.png";
                            this.loginViewModel.IsVisibleImgQRCodeState = true;
                            this.loginViewModel.ImgQRCodeOpacity = 0.1;
                            break;
                        case "203":         // 过期
                            // Polling stops and the refresh overlay is shown over the dimmed code.
                            this.TerminateLooper(LoopTick);
                            this.loginViewModel.TxtTag = this.loginViewModel.UISweepCodeInfoContentInvalidation;
                            this.loginViewModel.ImgQRCodeState = "pack://application:,,,/QuaneRix;component/Resources/PageQRCodeLogin_ImgQRCodeState_Refresh.png";
                            this.loginViewModel.IsVisibleImgQRCodeState = true;
                            this.loginViewModel.ImgQRCodeOpacity = 0.1;
                            // The click handler is attached through the page's dispatcher;
                            // ImgQRCodeState_MouseDown removes it again, so the overlay takes
                            // clicks only while an expired code is shown.
                            this.Dispatcher.Invoke(() => this.ImgQRCodeState.MouseDown += this.ImgQRCodeState_MouseDown);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    this.TerminateLooper(LoopTick);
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
            // Detaching here keeps one expiry from triggering more than one new request.
            this.ImgQRCodeState.MouseDown -= this.ImgQRCodeState_MouseDown;
            this.loginViewModel.IsVisibleImgQRCodeState = false;
            this.loginViewModel.ImgQRCodeOpacity = 1.0;
        }
        #endregion
        #region ● 计时器 刷新 UI UiTimer 对象

        private void InitializeLooper(EventHandler LoopTick)
        {
            // The code arrives on the request's thread; the timer ticks on the page's dispatcher.
            this.Looper = new DispatcherTimer(DispatcherPriority.Normal, this.Dispatcher);
            this.Looper.Tick += LoopTick;
            this.Looper.Interval = new TimeSpan(0, 0, 0, 1);
            this.Looper.IsEnabled = true;
            this.Looper.Start();
        }

        private void TerminateLooper(EventHandler LoopTick)
        {
            // Nothing to stop if no code has been shown yet.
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
