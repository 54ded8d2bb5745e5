namespace PririTia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using EvvoZa;
    using Foundation;
    public partial class FrmStart
    {
        public FrmStart()
        {
            this.InitializeComponent();
        }
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowA(string lp1, string lp2);
        [DllImport("user32.dll")]
        private static extern IntPtr ShowWindow(IntPtr hWnd, int _value);
        private StartCtrl StartCtrl { get; set; }
        private System.Windows.Forms.Timer Timer { get; set; } = new System.Windows.Forms.Timer();
        protected override void OnLoad(EventArgs e)
        {
            PrimaryScreen.TxtScaleX = Environment.OSVersion.Version.Major >= 6 ? (int)(Math.Max(PrimaryScreen.ScaleY, PrimaryScreen.ScaleX) * 100) / 100.0f : 1.0f;
            base.OnLoad(e);
            this.ShowTask();
            this.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
            this.Timer.Interval = 1000;
            this.Timer.Tick += this.Timer_Tick;
            this.Timer.Start();
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(() => { this.Timer_Tick(sender, e); });
                return;
            }
            this.Timer.Stop();
            this.StartCtrl = new StartCtrl();
            try
            {
                new Action(() =>
                {
                    this.StartCtrl.UpdateVersion(this.HandlerVersion);
                }).BeginInvoke(null, null);
            }
            catch
            {
                this.StartCtrl.StartExe(false);
                this.Close();
            }
        }
        private void HandlerVersion<T>(T result, Error error) where T : Update_OutParam
        {
            if (result is null)
            {
                Console.WriteLine("服务器不在线!");
                this.StartCtrl.StartExe(false);
                this.Invoke(new Action(() => { this.Close(); }));
                return;
            }
            if (result is not null)
            {
                if (result.status.Contains("991") || result.status.Contains("992"))
                {
                    if (!string.IsNullOrEmpty(result.exeDownload))
                    {
                        this.StartCtrl.UpdateInfo = result;
                        if (StartCtrl.IsMunualUp)
                        {
                            try
                            {
                                this.StartCtrl.UpdateFile(null);
                            }
                            catch
                            {
                            }
                            this.Invoke(new Action(() =>
                            {
                                this.StartCtrl.StartExe(this.StartCtrl.IsUpdatePririTia);
                                this.Close();
                                Application.Exit();
                            }));
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                        }
                        else
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                FrmUpdate frm = new FrmUpdate();
                                frm.Initial(this.StartCtrl);
                                frm.Owner = this;
                                frm.Show();
                                this.Visible = false;
                            }));
                        }
                        return;
                    }
                }
            }
            this.BeginInvoke(new Action(() =>
            {
                this.StartCtrl.StartExe(false);
                this.Close();
            }));
        }
#pragma warning disable IDE1006
        private void InitializeComponent()
#pragma warning restore IDE1006
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStart));
            this.SuspendLayout();
            // 
            // FrmStart
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::PririTia.Properties.Resources.FrmStart;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(500, 375);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStart";
            this.Text = "jaldenia.Look";
            this.ResumeLayout(false);

        }

        private void ShowTask()
        {
            ShowWindow(FindWindowA("Shell_TrayWnd", string.Empty), 0x05);
        }
    }
}
