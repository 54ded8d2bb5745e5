namespace EvdaVo.MsgForms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public class FrmUpdate : System.Windows.Forms.Form
    {
        private Label BtnCancel;
        private Label LblUpdateTitle;
        private Label LblUpdateInfo;
        private Label BtnUpdate;

        public FrmUpdate()
        {
            InitializeComponent();

            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);

            BtnCancel.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("FrmUpdate_Cancel", SytaRo.NormalConfig.Current.UILanguage);
            BtnUpdate.Text = MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("FrmUpdate_Update", SytaRo.NormalConfig.Current.UILanguage);
        }

        public void Initial(DalbedexCommonModel.COGetCZuiXinBanBen_OutParam UpdateInfo)
        {
            if (UpdateInfo == null) return;

            LblUpdateTitle.Text = UpdateInfo.data;
            LblUpdateTitle.Location = new Point((this.Width - LblUpdateTitle.Width) / 2, LblUpdateTitle.Location.Y);

            string[] array = UpdateInfo.configDownload.Split(';');
            if (array.Length == 1)
                LblUpdateInfo.Text = array[0];
            else
            {
                switch (array[0])
                {
                    case "MiddleCenter":
                        LblUpdateInfo.TextAlign = ContentAlignment.MiddleCenter;
                        break;
                    case "MiddleLeft":
                        LblUpdateInfo.TextAlign = ContentAlignment.MiddleLeft;
                        break;
                }

                LblUpdateInfo.Text = array[1];
            }

            LblUpdateInfo.Location = new Point((this.Width - LblUpdateInfo.Width) / 2, LblUpdateInfo.Location.Y);

            if (UpdateInfo.status.Contains("991"))
            {
                BtnCancel.Visible = false;
                BtnUpdate.Location = new Point((this.Width - BtnUpdate.Width) / 2, BtnUpdate.Location.Y);
            }
            else if (UpdateInfo.status.Contains("992"))
            {
                BtnCancel.Visible = true;
                BtnUpdate.Location = new Point(170, 182);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void BtnUpdateClick(Object sender, EventArgs e)
        {
            EvdaVo.Contrlers.UpdateCtrl.Current.RunPririTia();
        }
        private void BtnCancelClick(Object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.BtnCancel = new System.Windows.Forms.Label();
            this.BtnUpdate = new System.Windows.Forms.Label();
            this.LblUpdateTitle = new System.Windows.Forms.Label();
            this.LblUpdateInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.BtnCancel.ForeColor = System.Drawing.Color.Gray;
            this.BtnCancel.Location = new System.Drawing.Point(30, 170);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 42);
            this.BtnCancel.TabIndex = 0;
            this.BtnCancel.Text = "稍后再说";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(151)))), ((int)(((byte)(255)))));
            this.BtnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUpdate.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.BtnUpdate.ForeColor = System.Drawing.Color.White;
            this.BtnUpdate.Location = new System.Drawing.Point(170, 180);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(100, 23);
            this.BtnUpdate.TabIndex = 1;
            this.BtnUpdate.Text = "立即更新";
            this.BtnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdateClick);
            // 
            // LblUpdateTitle
            // 
            this.LblUpdateTitle.AutoSize = true;
            this.LblUpdateTitle.BackColor = System.Drawing.Color.Transparent;
            this.LblUpdateTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.LblUpdateTitle.Location = new System.Drawing.Point(88, 90);
            this.LblUpdateTitle.Name = "LblUpdateTitle";
            this.LblUpdateTitle.Size = new System.Drawing.Size(125, 22);
            this.LblUpdateTitle.TabIndex = 2;
            this.LblUpdateTitle.Text = "版本更新V2.0.1";
            // 
            // LblUpdateInfo
            // 
            this.LblUpdateInfo.AutoSize = true;
            this.LblUpdateInfo.BackColor = System.Drawing.Color.Transparent;
            this.LblUpdateInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblUpdateInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LblUpdateInfo.Location = new System.Drawing.Point(62, 123);
            this.LblUpdateInfo.Name = "LblUpdateInfo";
            this.LblUpdateInfo.Size = new System.Drawing.Size(176, 34);
            this.LblUpdateInfo.TabIndex = 2;
            this.LblUpdateInfo.Text = "性能体验优化，已知问题修复！\r\n马上升级体验更多功能！";
            this.LblUpdateInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmUpdate
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_Up;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(300, 220);
            this.Controls.Add(this.LblUpdateInfo);
            this.Controls.Add(this.LblUpdateTitle);
            this.Controls.Add(this.BtnUpdate);
            this.Controls.Add(this.BtnCancel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "鹿课.Look";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
