/*
 * Runs a login panel with three modes kept in loginType: 0 for password, 1 for SMS code and 2 for
 * QR scan. In modes 0 and 1 the view swaps the controller held in cLogPwViewCtrl and rebinds the
 * two error labels and the login form's DialogResult to that controller's logInModal, so a login
 * completes when Dialog becomes OK. Mode 2 fetches a QR payload in the background, renders it, and
 * polls the scan state once a second until a result code ends the polling. The SMS countdown and
 * the QR polling share one timer field, and stopTime disposes that timer. Network work runs
 * through Action.BeginInvoke, and UI updates go back through Invoke.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DalbedexUtility;
using QuaroVia;
using EvvoZa;
using Foundation;
using DalvaRel;
using EvdaVo.Cotrols.LogCtrls;
using EvdaVo.Contrlers;
using SytaRo;
using EvdaVo.Contrlers.login;

namespace EvdaVo.Cotrols.LogPage
{
    public partial class CLogPwView : LogPageBase
    {
        /// <summary>
        /// Holds CLogPwViewCtrl in password mode and CCodeViewCtrl in code mode. Its logInModal is
        /// the source for every data binding, so each replacement must be followed by rebinding.
        /// </summary>
        private SubLogCtrlBase cLogPwViewCtrl;
        /// <summary>
        /// Blocks a second send request while one is pending. HandlerResult clears it when the
        /// server answers.
        /// </summary>
        private bool isSendYzm = false;
        /// <summary>
        /// Drives the underline in OnPaint and the control visibility in changeSMLgn and
        /// fanhuiLabel_Click.
        /// </summary>
        private int loginType = 0;
        /// <summary>
        /// Last non-QR mode, set by mbLogin and yzmLogin. changeSMLgn restores it when the user
        /// leaves QR mode.
        /// </summary>
        private int oriLoginType = 0;
        /// <summary>
        /// Used either for the SMS countdown (timeHandler) or for QR polling (timeQRHandler).
        /// stopTime stops it, disposes it and nulls it.
        /// </summary>
        Timer timer;
        /// <summary>
        /// True while the not-certified panel is shown. OnPaint draws no tab underline then, and
        /// timeHandler resets the send button.
        /// </summary>
        private bool currentFrz = false;
        /// <summary>
        /// Payload from the last successful QR request. Each poll sends it back as p.qrcode.
        /// </summary>
        private string qrStr = "";
        /// <summary>
        /// File of the last rendered QR image. The expired branch reloads it so the error overlay
        /// sits on the old code.
        /// </summary>
        private string lastImageUrl = "";

        public CLogPwView()
        {
            InitializeComponent();
            // Handlers that run on pool threads, such as HandlerResult, write label text directly.
            // With this check left on, WinForms would throw InvalidOperationException for those
            // writes.
            CheckForIllegalCrossThreadCalls = false;
            this.Load += new System.EventHandler(this.CLogPwView_Load);
            // Pressing Enter in either input goes down the same path as the login button.
            tpw.TInput.KeyDown += new KeyEventHandler(Tpw_KeyDown);
            tphone.TInput.KeyDown += new KeyEventHandler(Tpw_KeyDown);
        }

        /// <summary>
        /// Fills the phone box and runs registerBind. Until this runs there is no controller and
        /// bSure has no click handler.
        /// </summary>
        public override void InitialPara(string name)
        {
            tphone.TInput.Text = name;

            registerBind();
        }

        /// <summary>
        /// Sets the input icons and the gray placeholder hints for password mode.
        /// </summary>
        public override void Initial()
        {
            UItool.PicLoad.LoadZoonImg(this.tphone.picHead, Properties.Resources.phone); //头像图片
            this.tphone.TInput.GrayShowStr = "请输入手机号";
            this.tphone.TInput.ShowGrayStr("请输入手机号");
            UItool.PicLoad.LoadZoonImg(this.tpw.picHead, Properties.Resources.pw);  //头像图片
            this.tpw.TInput.GrayShowStr = "请输入密码";
            tpw.TInput.ShowGrayStr("请输入密码");
            UItool.PicLoad.LoadZoonImg(this.tpw.picEnd, Properties.Resources.closeyes);
        }

        /// <summary>
        /// Creates the password-mode controller and binds the view to its model. The same bind
        /// sequence is repeated in mbLogin and yzmLogin.
        /// </summary>
        protected override void registerBind()
        {
            cLogPwViewCtrl = new CLogPwViewCtrl();
            cLogPwViewCtrl.uiView = this;

            // Existing bindings are cleared first, because WinForms throws when the same property
            // is bound twice. This lets the method run more than once.
            lMsgPhone.DataBindings.Clear();
            lMsgPw.DataBindings.Clear();
            LoginCtrl.Current.fLogin.DataBindings.Clear();
            lMsgPhone.DataBindings.Add("Text", cLogPwViewCtrl.logInModal, "PhonenumErr",false,DataSourceUpdateMode.OnPropertyChanged);
            lMsgPw.DataBindings.Add("Text", cLogPwViewCtrl.logInModal, "PasswordErr", false, DataSourceUpdateMode.OnPropertyChanged);
            // Setting logInModal.Dialog from any controller flows through this binding into the
            // login form's DialogResult.
            LoginCtrl.Current.fLogin.DataBindings.Add("DialogResult", cLogPwViewCtrl.logInModal, "Dialog", false, DataSourceUpdateMode.OnPropertyChanged);

            // Removing before adding leaves exactly one subscription, however many times
            // registerBind runs.
            bSure.Click -= new System.EventHandler(this.BSure_Click);
            bSure.Click += new System.EventHandler(this.BSure_Click);
        }

        /// <summary>
        /// Draws a 2px divider at y=79 across the panel, then a 6px underline under the active tab.
        /// The handlers call Refresh after changing loginType so the underline moves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen p = new Pen(new SolidBrush(Global.GLobalLogin.GrayColor), 2f))
            {
                g.DrawLine(p, new System.Drawing.Point(0, 79), new System.Drawing.Point(505, 79));
            }

            if (!currentFrz)
            {
                if (loginType == 0)
                {
                    using (Pen p1 = new Pen(new SolidBrush(Global.GLobalLogin.BlueColor), 6f))
                    {
                        // x 60–165 sits under lpwlog, which starts at x=54 and is 122 wide.
                        g.DrawLine(p1, new System.Drawing.Point(60, 78), new System.Drawing.Point(165, 78));
                    }
                }
                else if (1 == loginType)
                {
                    using (Pen p1 = new Pen(new SolidBrush(Global.GLobalLogin.BlueColor), 6f))
                    {
                        // x 220–350 sits under lChgPhcode, which starts at x=220. QR mode (2)
                        // draws no underline.
                        g.DrawLine(p1, new System.Drawing.Point(220, 78), new System.Drawing.Point(350, 78));
                    }
                }
            }
        }

        /// <summary>
        /// Copies both inputs into the current model, then runs Execude on a thread-pool thread so
        /// the UI stays responsive. Results come back only through the bound model properties.
        /// </summary>
        private void BSure_Click(object sender, System.EventArgs e)
        {
            ////根据密码验证访问服务
            cLogPwViewCtrl.logInModal.PhoneNum = this.tphone.TInput.Text;
            cLogPwViewCtrl.logInModal.Password = this.tpw.TInput.Text;

            new Action(() =>
            {
                //验证手机
                cLogPwViewCtrl.Execude(null, null);
            }).BeginInvoke(null, null);
        }


        /// <summary>
        /// Only writes to the console. It is wired to lChgLogon, which the designer hides.
        /// </summary>
        private void lChgPhcode_Click(object sender, System.EventArgs e)
        {
            Console.WriteLine("lChgPhcode_Click ================== ");
        }


        /// <summary>
        /// Switches to password mode. It returns at once if that mode is already active, so
        /// clicking the active tab keeps the typed input.
        /// </summary>
        private void mbLogin(object sender, System.EventArgs e)
        {
            if (0 == loginType) { return; }
            loginType = 0;
            // Repaints at once so OnPaint moves the underline under the password tab.
            this.Refresh();
            oriLoginType = loginType;

            // A fresh controller replaces any code-mode controller. Its new logInModal is why the
            // bindings below are rebuilt.
            cLogPwViewCtrl = new CLogPwViewCtrl();
            cLogPwViewCtrl.uiView = this;
            this.lpwlog.ForeColor = Color.FromArgb(100, 152, 255);
            this.lChgPhcode.ForeColor = SystemColors.ButtonShadow;
            this.yzmBtn.Visible = false;
            this.tpw.TInput.GrayShowStr = "请输入密码";
            tpw.TInput.ShowGrayStr("请输入密码");
            this.tpw.TInput.ForeColor = tpw.TInput.graycolor;
            this.tpw.TInput.Text = "请输入密码";
            tpw.TInput.setPassword(true);
            tpw.TInput.isPassword = true;
            tpw.TInput.PasswordChar = '\0';
            // Without rebinding, the labels and the form's DialogResult would still follow the
            // discarded controller's model.
            lMsgPhone.DataBindings.Clear();
            lMsgPw.DataBindings.Clear();
            LoginCtrl.Current.fLogin.DataBindings.Clear();
            lMsgPhone.DataBindings.Add("Text", cLogPwViewCtrl.logInModal, "PhonenumErr", false, DataSourceUpdateMode.OnPropertyChanged);
            lMsgPw.DataBindings.Add("Text", cLogPwViewCtrl.logInModal, "PasswordErr", false, DataSourceUpdateMode.OnPropertyChanged);
            LoginCtrl.Current.fLogin.DataBindings.Add("DialogResult", cLogPwViewCtrl.logInModal, "Dialog", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Mirror of mbLogin for code mode. It installs CCodeViewCtrl, shows and re-enables the
        /// send button, and turns off password masking on the second box.
        /// </summary>
        private void yzmLogin(object sender, System.EventArgs e)
        {
            if (1 == loginType) { return; }

            loginType = 1;
            this.Refresh();

            this.lChgPhcode.ForeColor = Color.FromArgb(100, 152, 255);
            this.lpwlog.ForeColor = SystemColors.ButtonShadow;
            this.yzmBtn.Enabled = true;
            oriLoginType = loginType;
            cLogPwViewCtrl = new CCodeViewCtrl();
            cLogPwViewCtrl.uiView = this;
            this.yzmBtn.Visible = true;
            this.tpw.TInput.GrayShowStr = "请输入验证码";
            tpw.TInput.ShowGrayStr("请输入验证码");
            this.tpw.TInput.ForeColor = tpw.TInput.graycolor;
            this.tpw.TInput.Text = "请输入验证码";
            tpw.TInput.setPassword(false);
            tpw.TInput.isPassword = false;
            tpw.TInput.PasswordChar = '\0';
            lMsgPhone.DataBindings.Clear();
            lMsgPw.DataBindings.Clear();
            LoginCtrl.Current.fLogin.DataBindings.Clear();
            lMsgPhone.DataBindings.Add("Text", cLogPwViewCtrl.logInModal, "PhonenumErr", false, DataSourceUpdateMode.OnPropertyChanged);
            lMsgPw.DataBindings.Add("Text", cLogPwViewCtrl.logInModal, "PasswordErr", false, DataSourceUpdateMode.OnPropertyChanged);
            LoginCtrl.Current.fLogin.DataBindings.Add("DialogResult", cLogPwViewCtrl.logInModal, "Dialog", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Toggles QR mode. The first click from mode 0 or 1 sets loginType to 2; the next click
        /// restores oriLoginType. For example, mode 1, then click, gives 2, then click gives 1
        /// again.
        /// </summary>
        private void changeSMLgn(object sender, System.EventArgs e)
        {
            Console.WriteLine("change smlgn");
            this.Invoke(new Action(() =>
            {
                // Ends any running SMS countdown or QR polling before the mode changes, so no
                // stale ticks touch the new layout.
                stopTime();
                //切换登录类型
                if (2 == loginType)//之前 扫码登录 复原之前的登录方式
                {
                    loginType = oriLoginType;
                }
                else//扫码登录
                {
                    loginType = 2;
                }
                this.Refresh();
                // Clears both error labels directly. Their bound model still holds the old text
                // until it is set again.
                lMsgPhone.Text = "";
                lMsgPw.Text = "";
                if (0 == loginType)
                {
                    this.lpwlog.Visible = true;
                    this.lChgPhcode.Visible = true;
                    this.smdlLabel.Visible = false;
                    this.tphone.Visible = true;
                    this.tpw.Visible = true;
                    this.bSure.Visible = true;
                    this.smImage.Visible = false;
                    this.qrsmLabel.Visible = false;
                    this.smErrorImage.Visible = false;
                    this.yzmBtn.Visible = false;
                    this.smSucTitLabel.Visible = false;
                    this.smSucSubLabel.Visible = false;
                    this.lChgFgtPw.Visible = true;
                    this.lChgQR.Image = Properties.Resources.QR;
                    this.label1.Visible = true;
                }
                else if (1 == loginType)
                {
                    this.lpwlog.Visible = true;
                    this.lChgPhcode.Visible = true;
                    this.smdlLabel.Visible = false;
                    this.tphone.Visible = true;
                    this.tpw.Visible = true;
                    this.bSure.Visible = true;
                    this.smImage.Visible = false;
                    this.qrsmLabel.Visible = false;
                    this.smErrorImage.Visible = false;
                    this.yzmBtn.Visible = true;
                    this.smSucTitLabel.Visible = false;
                    this.smSucSubLabel.Visible = false;
                    this.lChgFgtPw.Visible = true;
                    this.lChgQR.Image = Properties.Resources.QR;
                    this.label1.Visible = true;
                }
                else
                {
                    this.lpwlog.Visible = false;
                    this.lChgPhcode.Visible = false;
                    this.smdlLabel.Visible = true;
                    this.tphone.Visible = false;
                    this.tpw.Visible = false;
                    this.bSure.Visible = false;
                    this.smImage.Visible = true;
                    this.qrsmLabel.Visible = true;
                    this.smErrorImage.Visible = false;
                    this.yzmBtn.Visible = false;
                    this.smSucTitLabel.Visible = false;
                    this.smSucSubLabel.Visible = false;
                    this.lChgFgtPw.Visible = false;
                    this.lChgQR.Image = Properties.Resources.login_change_phone;
                    this.label1.Visible = false;
                    // The QR request runs on a pool thread. getQRHandlerResult later marshals the
                    // image and timer setup back through Invoke.
                    new Action(() =>
                    {
                        getQrCode();
                    }).BeginInvoke(null, null);
                }
            }));
        }

        /// <summary>
        /// Hides the expired overlay, then requests a new payload, with getQRHandlerResult as the
        /// callback. It is called from pool threads and from the UI thread, so the overlay change
        /// goes through Invoke.
        /// </summary>
        private void getQrCode()
        {
            Console.WriteLine("get qr code");
            this.smErrorImage.Invoke(new Action(() =>
            {
                this.smErrorImage.Visible = false;
            }));
            LOGetQRcode_InParam p = new LOGetQRcode_InParam();
            Foundation.handler<LOGetQRcode_OutParam> h = getQRHandlerResult<LOGetQRcode_OutParam>;
            QuaneRixAPI.getQRcode(p, h);
        }

        /// <summary>
        /// 获取二维码成功处理
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private void getQRHandlerResult<T>(T result, Error error) where T : LOGetQRcode_OutParam
        {
            // On success, result.data is embedded in the scan URL and kept in qrStr for polling.
            // The image is scaled to 250x250 to match smImage, and polling starts once a second.
            // On failure or a null result, a new code is requested a second later while the QR
            // login is still shown. If the rendered file does not exist, no image is shown and no
            // polling starts.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                UItool.RenderQrCode RenderQrCode = new UItool.RenderQrCode();
                string imageUrl = RenderQrCode.RenderQrCode1("https://qr.example?dalbedex_code=" + result.data);

                qrStr = result.data;
                if (System.IO.File.Exists(imageUrl))
                {
                    this.Invoke(new Action(() =>
                    {
                        this.smImage.Image = ImageOpt.ReadImgFile(imageUrl);
                        this.smImage.Image = ImageOpt.ReadImgPreFile(this.smImage.Image, 250, 250, false);
                        lastImageUrl = imageUrl;

                        // The WinForms Timer is created inside Invoke, so it belongs to the UI
                        // thread and its Tick runs there.
                        timer = new Timer();
                        timer.Tick += new EventHandler(this.timeQRHandler);
                        timer.Interval = 1000;//执行一次的时间间隔
                        timer.Enabled = true;//启用timer
                        timer.Start();
                    }));
                }
            }
            else if (2 == loginType)
            {
                // Each failed response schedules one more request. The retries stop only when a
                // request succeeds or loginType leaves 2.
                new Action(() =>
                {
                    System.Threading.Thread.Sleep(1000);
                    getQrCode();
                }).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Each tick starts a new check on a pool thread without waiting for the previous one. Slow
        /// replies can therefore overlap.
        /// </summary>
        private void timeQRHandler(object obj, System.EventArgs e)
        {
            Console.WriteLine("检测登录情况");
            new Action(() =>
            {
                checkQRLogin();
            }).BeginInvoke(null, null);
        }

        /// <summary>
        /// Asks the server for the scan state of qrStr. checkHandlerResult receives the answer.
        /// </summary>
        private void checkQRLogin()
        {
            LOCheckQRLogin_InParam p = new LOCheckQRLogin_InParam();
            p.qrcode = qrStr;
            Foundation.handler<LOCheckQRLogin_OutParam> h = checkHandlerResult<LOCheckQRLogin_OutParam>;
            QuaneRixAPI.checkQRLogin(p, h);
        }

        /// <summary>
        /// Stops whichever timer is running, and also resets djs and the send button, whichever
        /// purpose the timer served.
        /// </summary>
        private void stopTime()
        {
            if (this.timer != null)
            {
                this.Invoke(new Action(() =>
                {
                    djs = 0;
                    this.yzmBtn.Text = "发送验证码";
                    this.yzmBtn.Enabled = true;
                    // Checked again inside the delegate because another call may already have
                    // disposed and nulled the timer by the time this runs.
                    if (this.timer != null)
                    {
                        this.timer.Stop();
                        this.timer.Dispose();
                        this.timer = null;
                    }
                }));
            }
        }

        /// <summary>
        /// 注册成功检查认证状态
        /// </summary>
        public void checkRZZT()
        {
            // Setting Dialog flows through the binding to the login form's DialogResult.
            cLogPwViewCtrl.logInModal.Dialog = DialogResult.OK;//直接通过认证状态对话框
        }

        /// <summary>
        /// Stops the timer, then reads the certification state. When rzzt is "03", login completes
        /// through Dialog. Any other value shows the not-certified panel, with currentFrz set
        /// before Refresh so the tab underline disappears. A failed or null result changes nothing
        /// more.
        /// </summary>
        private void HandlerResultGetJsrz<T>(T result, Error error) where T : USGetUserInfo_OutParam
        {
            stopTime();
            currentFrz = false;
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                if ("03".Equals(result.data.sysJsrz.rzzt))
                {
                    cLogPwViewCtrl.logInModal.Dialog = DialogResult.OK;//直接通过认证状态对话框
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        currentFrz = true;
                        this.Refresh();
                        //认证状态变为冻结状态
                        wsxxButton.Visible = true;
                        frzTitleLabel.Visible = true;
                        fanhuiLabel.Visible = true;
                        lChgQR.Visible = false;
                        smSucTitLabel.Visible = false;
                        smSucSubLabel.Visible = false;
                        yzmBtn.Visible = false;
                        frztsLabel.Visible = true;
                    }));
                }
            }
        }

        /// <summary>
        /// Builds the URL from the teacherWeb setting and starts it with Process.Start.
        /// </summary>
        private void perfectInfoAction(object sender, EventArgs e)
        {
            string urlClub = "";
            urlClub = SeverGlobal.Current["teacherWeb"] + "forgetPwd";
            ProcessStartInfo psi = new ProcessStartInfo(urlClub);
            Process p = Process.Start(psi);
        }

        /// <summary>
        /// Handles one poll reply by its code. On 200, polling stops, loginid is stored in Config
        /// and Dialog is set OK. On 201, nothing changes and polling goes on. On 202, the success
        /// image and labels are shown. On 203, polling stops and the error overlay appears.
        /// </summary>
        private void checkHandlerResult<T>(T result, Error error) where T : LOCheckQRLogin_OutParam
        {
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                Console.WriteLine("code =====> " + result.data.code);

                if ("200".Equals(result.data.code))
                {
                    //扫码登录成功，已登录的loginId余下次登录使用
                    stopTime();
                    Config.Current.LoginID = result.data.loginid;
                    cLogPwViewCtrl.logInModal.Dialog = DialogResult.OK;
                }
                else if ("201".Equals(result.data.code))
                {
                    ////未确认
                }
                else if ("202".Equals(result.data.code))
                {
                    ////已扫码未确认
                    this.Invoke(new Action(() =>
                    {
                        this.smImage.Image = Properties.Resources.sm_login_success;
                        this.smImage.SizeMode = PictureBoxSizeMode.CenterImage;
                        this.smSucTitLabel.Visible = true;
                        this.smSucSubLabel.Visible = true;
                    }));
                }
                else if ("203".Equals(result.data.code))
                {
                    ////已过期
                    this.Invoke(new Action(() =>
                    {
                        // Restores the original code image in place of the 202 success picture.
                        // smErrorImage, a child of smImage, then covers it, and clicking it calls
                        // refreshQRCode.
                        this.smImage.Image = ImageOpt.ReadImgFile(lastImageUrl);
                        this.smImage.Image = ImageOpt.ReadImgPreFile(this.smImage.Image, 250, 250, false);
                        this.smErrorImage.Visible = true;
                        this.qrsmLabel.Visible = true;
                        this.smSucTitLabel.Visible = false;
                        this.smSucSubLabel.Visible = false;
                        stopTime();
                    }));
                }
            }
            else
            {
                // A failed or null reply ends polling but leaves the UI as it was.
                stopTime();
            }
        }

        /// <summary>
        /// Click handler for the expired overlay. It requests a new code and resets the labels to
        /// the scan hint. A successful reply starts polling again.
        /// </summary>
        private void refreshQRCode(object sender, EventArgs e)
        {
            getQrCode();
            this.Invoke(new Action(() =>
            {
                this.smSucTitLabel.Visible = false;
                this.smSucSubLabel.Visible = false;
                this.qrsmLabel.Visible = true;
            }));
        }

        /// <summary>
        /// Builds the URL from the teacherWeb setting and starts it with Process.Start.
        /// </summary>
        private void forgetPassword(object sender, EventArgs e)
        {
            string urlClub = "";
            urlClub = SeverGlobal.Current["teacherWeb"] + "forgetPwd";
            ProcessStartInfo psi = new ProcessStartInfo(urlClub);
            Process p = Process.Start(psi);
        }

        /// <summary>
        /// Requests an SMS code and starts a 120-second countdown on the send button.
        /// </summary>
        private void sendYzm(object sender, System.EventArgs e)
        {
            // Only the length is checked after spaces are removed. For example, "138 0000 0000"
            // becomes "13800000000", which has 11 characters and passes.
            tphone.TInput.Text = tphone.TInput.Text.Replace(" ", "");
            if (tphone.TInput.Text.Length != 11)
            {
                lMsgPhone.Text = "输入手机号有误";
                return;
            }
            else
            {
                lMsgPhone.Text = "";
            }
            // The countdown starts right after the request is sent, without waiting for the
            // server's answer.
            if (isSendYzm) return;
            isSendYzm = true;
            LOSendValidateCode_InParam param = new LOSendValidateCode_InParam();
            param.yzmlx = "04";//验证码类型
            param.usertype = "01";//01 教师/家长     02 司里公司
            param.phonenum = this.tphone.TInput.Text;
            Foundation.handler<LOSendValidateCode_OutParam> handler = HandlerResult<LOSendValidateCode_OutParam>;
            QuaneRixAPI.SendValidateCode(param,handler);
            //计时器
            //检验是否尚未运行。
            stopTime();
            //生成新的
            this.timer = new Timer();
            // Overrides the field's starting value of 60, so the button first reads "120 s" and
            // stays disabled.
            this.djs = 120;
            yzmBtn.Text = djs.ToString() + " s";
            this.yzmBtn.Enabled = false;
            this.timer.Tick += new EventHandler(this.timeHandler);
            this.timer.Interval = 1000;//执行一次的时间间隔
            this.timer.Enabled = true;//启用timer
            this.timer.Start();
        }

        /// <summary>
        /// Seconds left on the send-button countdown. timeHandler decrements it and stopTime resets
        /// it to 0.
        /// </summary>
        private int djs = 60;

        /// <summary>
        /// One tick per second. 120 becomes "119 s", and after 120 ticks the button reads "0 s".
        /// The next tick re-enables it. The timer keeps ticking after that, and each later tick
        /// writes the same text again until stopTime runs.
        /// </summary>
        private void timeHandler(object sender, System.EventArgs e)
        {
            Console.WriteLine("发送验证码");
            if (djs <= 0||currentFrz)
            {
              this.yzmBtn.Text = "发送验证码";
              this.yzmBtn.Enabled = true;
             }
           else
             {
                  djs--;
                   yzmBtn.Text = djs.ToString() + " s";
             }
         }

        /// <summary>
        /// Clears the pending flag once the server answers. On failure, SeverResult maps msgCode to
        /// the message shown, and a null result leaves the label empty.
        /// </summary>
        private void HandlerResult<T>(T result, Error error) where T : LOSendValidateCode_OutParam
        {
            isSendYzm = false;
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                lMsgPhone.Text = "";
             }
            else
            {
                lMsgPhone.Text = result != null ? SeverResult.Current[result.msgCode] : "";
            }
        }


        /// <summary>
        /// BSure_Click ignores its arguments, so passing null for both is enough.
        /// </summary>
        private void Tpw_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                BSure_Click(null, null);
            }
        }

        /// <summary>
        /// Focuses the phone box when the control loads and marks the second box as a password
        /// field.
        /// </summary>
        private void CLogPwView_Load(object sender, EventArgs e)
        {
            tphone.TInput.Focus();
            tpw.TInput.isPassword = true;
        }

        /// <summary>
        /// Opens the teacherWeb user-info page, passing the stored LoginID and Token in the query
        /// string.
        /// </summary>
        private void wsxxButton_Click(object sender, EventArgs e)
        {
            string token = Config.Current.Token;
            string loginId = Config.Current.LoginID;
            string urlClub = "";
            urlClub = SeverGlobal.Current["teacherWeb"] + "userInfo?activeIndex=userInfo&loginid=" + loginId + "&token=" + token;
            ProcessStartInfo psi = new ProcessStartInfo(urlClub);
            Process p = Process.Start(psi);
        }

        /// <summary>
        /// Closes the not-certified panel and shows the send button again only in code mode. The
        /// inputs and the QR controls keep the visibility changeSMLgn last gave them.
        /// </summary>
        private void fanhuiLabel_Click(object sender, EventArgs e)
        {
            currentFrz = false;
            frztsLabel.Visible = false;
            wsxxButton.Visible = false;
            frzTitleLabel.Visible = false;
            fanhuiLabel.Visible = false;
            lChgQR.Visible = true;

            if (0 == loginType)
            {
                yzmBtn.Visible = false;
            }
            else if (1 == loginType)
            {
                yzmBtn.Visible = true;
            }
            else
            {
                yzmBtn.Visible = false;
            }

            // HandlerResultGetJsrz stopped the polling, so QR mode needs a fresh code to start it
            // again.
            if (2 == loginType)
            {
                new Action(() =>
                {
                    getQrCode();
                }).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Builds the registration URL from the teacherWeb setting and starts it with
        /// Process.Start.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            string urlClub = "";
            urlClub = SeverGlobal.Current["teacherWeb"] + "?CRegits=CRegit";
            ProcessStartInfo psi = new ProcessStartInfo(urlClub);
            Process p = Process.Start(psi);
        }
    }
}
