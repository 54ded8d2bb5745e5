namespace EvdaVo.MsgForms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public class FrmUpdateEx : System.Windows.Forms.Form, System.IDisposable
    {
        private Label LblUpdateInfo;
        private Label LblData;
        private Label BtnClose;
        public FrmUpdateEx()
        {
            InitializeComponent();
            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
            LblUpdateInfo.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("FrmUpdateEx_UpdateInfo", SytaRo.NormalConfig.Current.UILanguage);
            LblData.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("FrmUpdateEx_Data", SytaRo.NormalConfig.Current.UILanguage);
            BtnClose.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("FrmUpdateEx_Close", SytaRo.NormalConfig.Current.UILanguage);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Location = new Point(EvdaVo.Global.ProjectVariables.CurrentScreen.Bounds.Left + (EvdaVo.Global.ProjectVariables.CurrentScreen.Bounds.Width - this.Width) / 2, 
                EvdaVo.Global.ProjectVariables.CurrentScreen.Bounds.Top + (EvdaVo.Global.ProjectVariables.CurrentScreen.Bounds.Height - this.Height) / 2);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateEx));
            this.BtnClose = new System.Windows.Forms.Label();
            this.LblUpdateInfo = new System.Windows.Forms.Label();
            this.LblData = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(151)))), ((int)(((byte)(255)))));
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.BtnClose.ForeColor = System.Drawing.Color.White;
            this.BtnClose.Location = new System.Drawing.Point(109, 172);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(81, 23);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "关闭";
            this.BtnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // LblUpdateInfo
            // 
            this.LblUpdateInfo.BackColor = System.Drawing.Color.Transparent;
            this.LblUpdateInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.LblUpdateInfo.Location = new System.Drawing.Point(12, 87);
            this.LblUpdateInfo.Name = "LblUpdateInfo";
            this.LblUpdateInfo.Size = new System.Drawing.Size(276, 37);
            this.LblUpdateInfo.TabIndex = 2;
            this.LblUpdateInfo.Text = "没有可更新版本";
            this.LblUpdateInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblData
            // 
            this.LblData.BackColor = System.Drawing.Color.Transparent;
            this.LblData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblData.Location = new System.Drawing.Point(43, 124);
            this.LblData.Name = "LblData";
            this.LblData.Size = new System.Drawing.Size(212, 35);
            this.LblData.TabIndex = 2;
            this.LblData.Text = "当前已是最新版本，没有可更新的版本";
            this.LblData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmUpdateEx
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_Up;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(300, 220);
            this.Controls.Add(this.LblData);
            this.Controls.Add(this.LblUpdateInfo);
            this.Controls.Add(this.BtnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUpdateEx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "鹿课.Look";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ResumeLayout(false);

        }
        
        private void BtnCloseClick(Object sender, EventArgs e)
        {
            Close();
        }
        
        
    }
}
