using JalraTro;
using EvdaVo.Cotrols.DealPage;
using EvdaVo.Cotrols.Home;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    public class CLukeOptMenuLocalDraft : System.Windows.Forms.UserControl
    {
        protected lukeModel lkID;
        protected MyLukeOptCtrl myLukeOptCtrl;
        public void initial(lukeModel lkID) { this.lkID = lkID; myLukeOptCtrl = new MyLukeOptCtrl(lkID); }
        private System.ComponentModel.IContainer components = null;
        public CLukeOptMenuLocalDraft() { InitializeComponent(); }
        public void ChangedType(string type)
        {
            if (type == "LocalDraft") { bPub.Location = new System.Drawing.Point(140, 6); bDel.Location = new Point(188, 6); bSync.Location = new Point(236, 6); bPub.Visible = true; bDel.Visible = true; bSync.Visible = true; bShareSchool.Visible = false; bEditBase.Visible = false; bEditSubtitile.Visible = false; bShare.Visible = false;}
            else if(type == "LocalPub") { bDel.Location = new System.Drawing.Point(140, 6);bShareSchool.Location = new Point(188, 6);bSync.Location = new Point(236, 6); bDel.Visible = true; bShareSchool.Visible = true; bSync.Visible = true; bPub.Visible = false; bEditBase.Visible = false; bEditSubtitile.Visible = false;bShare.Visible = false; }
            else if(type == "LocalPubNotShare") { bDel.Location = new Point(188, 6);bSync.Location = new Point(236, 6);bDel.Visible = true; bSync.Visible = true; bPub.Visible = false;bShareSchool.Visible = false; bEditBase.Visible = false; bEditSubtitile.Visible = false; bShare.Visible = false;}
            else if(type == "LocalDraftNosync"){ bPub.Location = new Point(188, 6); bDel.Location = new Point(236, 6); bPub.Visible = true; bDel.Visible = true; bSync.Visible = false; bShareSchool.Visible = false; bEditBase.Visible = false; bEditSubtitile.Visible = false; bShare.Visible = false;}
            else if(type == "LocalPubNosync"){ bDel.Location = new Point(188, 6); bShareSchool.Location = new Point(236, 6); bDel.Visible = true; bShareSchool.Visible = true; bSync.Visible = false; bPub.Visible = false; bEditBase.Visible = false; bEditSubtitile.Visible = false;bShare.Visible = false;}
            else if(type == "LocalPubNotShareNosync"){ bDel.Location = new Point(236, 6); bDel.Visible = true; bShareSchool.Visible = false; bSync.Visible = false;bPub.Visible = false; bEditBase.Visible = false;bEditSubtitile.Visible = false;bShare.Visible = false;}
            else if (type == "Base") { bShare.Location = new System.Drawing.Point(236, 6); bShare.Visible = true; bShareSchool.Visible = false; bSync.Visible = false; bPub.Visible = false; bEditBase.Visible = false; bEditSubtitile.Visible = false;bDel.Visible = false; }
            else if (type == "ServerAuditing") { bEditBase.Location = new System.Drawing.Point(45, 6);bEditSubtitile.Location = new Point(116, 6); bDel.Location = new System.Drawing.Point(188, 6);bShare.Location = new Point(236, 6); bEditBase.Visible = true; bEditSubtitile.Visible = true;bDel.Visible = true;bShare.Visible = true; bShareSchool.Visible = false; bSync.Visible = false; bPub.Visible = false; }
            else if(type == "ServerPub") { bEditBase.Location = new System.Drawing.Point(-1, 6); bEditSubtitile.Location = new System.Drawing.Point(68, 6);bDel.Location = new System.Drawing.Point(140, 6); bShareSchool.Location =new System.Drawing.Point(188, 6); bShare.Location = new Point(236, 6);bEditBase.Visible = true;bEditSubtitile.Visible = true;bDel.Visible = true;bShareSchool.Visible = true;bShare.Visible = true; bSync.Visible = false; bPub.Visible = false;}
            else if(type == "ServerDraft") { bEditBase.Location = new System.Drawing.Point(-1, 6); bEditSubtitile.Location = new System.Drawing.Point(68, 6); bPub.Location = new Point(140, 6); bDel.Location = new System.Drawing.Point(188, 6); bShare.Location = new Point(236, 6); bEditBase.Visible = true; bEditSubtitile.Visible = true; bPub.Visible = true;bDel.Visible = true;bShare.Visible = true; bSync.Visible = false;bShareSchool.Visible = false;}
        }

        private void bPub_Click(object sender, EventArgs e)
        {
            myLukeOptCtrl.Publish();
        }

        private void bDel_Click(object sender, EventArgs e)
        {
            myLukeOptCtrl.DeleteByLkID();
        }

        private void bSync_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new Action((() =>
            {
                myLukeOptCtrl.Sync();
            })));
        }

        private void bShareSchool_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new Action((() =>
            {
                myLukeOptCtrl.ShareSchool();
            })));
        }

        private void bEditBase_Click(object sender, EventArgs e)
        {
            myLukeOptCtrl.EditBase();
            CLukeItem dis3 = (CLukeItem)this.Parent.Parent.Parent;
            CLukeItemShow dis2 = (CLukeItemShow)dis3.Parent.Parent;
            CMyLukeView dis1 = (CMyLukeView)dis2.Parent.Parent;
            FMain parent = (FMain)dis1.Parent.Parent;
            parent.WindowState = FormWindowState.Minimized;
        }

        private void bEditSubtitile_Click(object sender, EventArgs e)
        {
            myLukeOptCtrl.EditSubtitle();
            CLukeItem dis3 = (CLukeItem)this.Parent.Parent.Parent;
            CLukeItemShow dis2 = (CLukeItemShow)dis3.Parent.Parent;
            CMyLukeView dis1 = (CMyLukeView)dis2.Parent.Parent;
            FMain parent=(FMain)dis1.Parent.Parent;
            parent.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void bShare_Click(object sender, EventArgs e)
        {
            myLukeOptCtrl.Share();
        }

        private void bPub_MouseEnter(object sender, EventArgs e)
        {
            bPub.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bPub.BackgroundImage = Resources.My_Publish_New_blue;
        }

        private void bPub_MouseLeave(object sender, EventArgs e)
        {
            bPub.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bPub.BackgroundImage = Resources.My_Publish_New;
        }

        private void bDel_MouseEnter(object sender, EventArgs e)
        {
            bDel.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bDel.BackgroundImage = Resources.My_Del_New_blue;
        }

        private void bDel_MouseLeave(object sender, EventArgs e)
        {
            bDel.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bDel.BackgroundImage = Resources.My_Del_New;
        }

        private void bSync_MouseEnter(object sender, EventArgs e)
        {
            bSync.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bSync.BackgroundImage = Resources.My_Sync_New_blue;
        }

        private void bSync_MouseLeave(object sender, EventArgs e)
        {
            bSync.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bSync.BackgroundImage = Resources.My_Sync_New;
        }

        private void bShareSchool_MouseEnter(object sender, EventArgs e)
        {
            bShareSchool.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bShareSchool.BackgroundImage = Resources.My_gxq_New_blue;
        }

        private void bShareSchool_MouseLeave(object sender, EventArgs e)
        {
            bShareSchool.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bShareSchool.BackgroundImage = Resources.My_gxq_New;
        }

        private void bEditBase_MouseEnter(object sender, EventArgs e)
        {
            bEditBase.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bEditBase.BackgroundImage = Resources.My_Edit_Base_blue;
        }

        private void bEditBase_MouseLeave(object sender, EventArgs e)
        {
            bEditBase.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bEditBase.BackgroundImage = Resources.My_Edit_Base;
        }

        private void bEditSubtitile_MouseEnter(object sender, EventArgs e)
        {
            bEditSubtitile.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bEditSubtitile.BackgroundImage = Resources.My_Edit_Subtitle_blue;
        }

        private void bEditSubtitile_MouseLeave(object sender, EventArgs e)
        {
            bEditSubtitile.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bEditSubtitile.BackgroundImage = Resources.My_Edit_Subtitle;
        }

        private void bShare_MouseEnter(object sender, EventArgs e)
        {
            bShare.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bShare.BackgroundImage = Resources.My_Share_New_blue;
        }

        private void bShare_MouseLeave(object sender, EventArgs e)
        {
            bShare.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bShare.BackgroundImage = Resources.My_Share_New;
        }

        /// <summary> 清理所有正在使用的资源。 </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 设计器支持所需的方法 - 不要修改 
        /// 使用代码编辑器修改此方法的内容。 </summary>
        private void InitializeComponent()
        {
            this.bDel = new System.Windows.Forms.Button();
            this.bPub = new System.Windows.Forms.Button();
            this.bSync = new System.Windows.Forms.Button();
            this.bShareSchool = new System.Windows.Forms.Button();
            this.bEditBase = new System.Windows.Forms.Button();
            this.bEditSubtitile = new System.Windows.Forms.Button();
            this.bShare = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.bDel.BackColor = System.Drawing.Color.Transparent;
            this.bDel.BackgroundImage = EvdaVo.Properties.Resources.My_Del_New;
            this.bDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bDel.FlatAppearance.BorderSize = 0;
            this.bDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDel.Font = new System.Drawing.Font("宋体", 8F);
            this.bDel.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDel.Location = new System.Drawing.Point(188, 6);
            this.bDel.Margin = new System.Windows.Forms.Padding(0);
            this.bDel.Name = "bDel";
            this.bDel.Size = new System.Drawing.Size(46, 22);
            this.bDel.TabIndex = 8;
            this.bDel.Tag = "删除";
            this.bDel.Text = "删除";
            this.bDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bDel.UseVisualStyleBackColor = false;
            this.bDel.Click += new System.EventHandler(this.bDel_Click);
            this.bDel.MouseEnter += new System.EventHandler(this.bDel_MouseEnter);
            this.bDel.MouseLeave += new System.EventHandler(this.bDel_MouseLeave);
            // 
            // bPub
            // 
            this.bPub.BackColor = System.Drawing.Color.Transparent;
            this.bPub.BackgroundImage = EvdaVo.Properties.Resources.My_Publish_New;
            this.bPub.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bPub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bPub.FlatAppearance.BorderSize = 0;
            this.bPub.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bPub.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bPub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPub.Font = new System.Drawing.Font("宋体", 8F);
            this.bPub.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bPub.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bPub.Location = new System.Drawing.Point(140, 6);
            this.bPub.Margin = new System.Windows.Forms.Padding(0);
            this.bPub.Name = "bPub";
            this.bPub.Size = new System.Drawing.Size(46, 22);
            this.bPub.TabIndex = 9;
            this.bPub.Tag = "发布";
            this.bPub.Text = "发布";
            this.bPub.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bPub.UseVisualStyleBackColor = false;
            this.bPub.Click += new System.EventHandler(this.bPub_Click);
            this.bPub.MouseEnter += new System.EventHandler(this.bPub_MouseEnter);
            this.bPub.MouseLeave += new System.EventHandler(this.bPub_MouseLeave);
            // 
            // bSync
            // 
            this.bSync.BackColor = System.Drawing.Color.Transparent;
            this.bSync.BackgroundImage = EvdaVo.Properties.Resources.My_Sync_New;
            this.bSync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSync.FlatAppearance.BorderSize = 0;
            this.bSync.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSync.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSync.Font = new System.Drawing.Font("宋体", 8F);
            this.bSync.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSync.Location = new System.Drawing.Point(235, 6);
            this.bSync.Margin = new System.Windows.Forms.Padding(0);
            this.bSync.Name = "bSync";
            this.bSync.Size = new System.Drawing.Size(46, 22);
            this.bSync.TabIndex = 9;
            this.bSync.Tag = "同步";
            this.bSync.Text = "同步";
            this.bSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bSync.UseVisualStyleBackColor = false;
            this.bSync.Click += new System.EventHandler(this.bSync_Click);
            this.bSync.MouseEnter += new System.EventHandler(this.bSync_MouseEnter);
            this.bSync.MouseLeave += new System.EventHandler(this.bSync_MouseLeave);
            // 
            // bShareSchool
            // 
            this.bShareSchool.BackColor = System.Drawing.Color.Transparent;
            this.bShareSchool.BackgroundImage = EvdaVo.Properties.Resources.My_gxq_New;
            this.bShareSchool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bShareSchool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bShareSchool.FlatAppearance.BorderSize = 0;
            this.bShareSchool.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bShareSchool.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bShareSchool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bShareSchool.Font = new System.Drawing.Font("宋体", 8F);
            this.bShareSchool.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bShareSchool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bShareSchool.Location = new System.Drawing.Point(92, 6);
            this.bShareSchool.Margin = new System.Windows.Forms.Padding(0);
            this.bShareSchool.Name = "bShareSchool";
            this.bShareSchool.Size = new System.Drawing.Size(46, 22);
            this.bShareSchool.TabIndex = 10;
            this.bShareSchool.Tag = "共享";
            this.bShareSchool.Text = "共享";
            this.bShareSchool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bShareSchool.UseVisualStyleBackColor = false;
            this.bShareSchool.Click += new System.EventHandler(this.bShareSchool_Click);
            this.bShareSchool.MouseEnter += new System.EventHandler(this.bShareSchool_MouseEnter);
            this.bShareSchool.MouseLeave += new System.EventHandler(this.bShareSchool_MouseLeave);
            // 
            // bEditBase
            // 
            this.bEditBase.BackColor = System.Drawing.Color.Transparent;
            this.bEditBase.BackgroundImage = EvdaVo.Properties.Resources.My_Edit_Base;
            this.bEditBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bEditBase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bEditBase.FlatAppearance.BorderSize = 0;
            this.bEditBase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bEditBase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bEditBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEditBase.Font = new System.Drawing.Font("宋体", 8F);
            this.bEditBase.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bEditBase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bEditBase.Location = new System.Drawing.Point(31, 28);
            this.bEditBase.Margin = new System.Windows.Forms.Padding(0);
            this.bEditBase.Name = "bEditBase";
            this.bEditBase.Size = new System.Drawing.Size(70, 22);
            this.bEditBase.TabIndex = 11;
            this.bEditBase.Tag = "基本信息";
            this.bEditBase.Text = "基本信息";
            this.bEditBase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bEditBase.UseVisualStyleBackColor = false;
            this.bEditBase.Click += new System.EventHandler(this.bEditBase_Click);
            this.bEditBase.MouseEnter += new System.EventHandler(this.bEditBase_MouseEnter);
            this.bEditBase.MouseLeave += new System.EventHandler(this.bEditBase_MouseLeave);
            // 
            // bEditSubtitile
            // 
            this.bEditSubtitile.BackColor = System.Drawing.Color.Transparent;
            this.bEditSubtitile.BackgroundImage = EvdaVo.Properties.Resources.My_Edit_Subtitle;
            this.bEditSubtitile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bEditSubtitile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bEditSubtitile.FlatAppearance.BorderSize = 0;
            this.bEditSubtitile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bEditSubtitile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bEditSubtitile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEditSubtitile.Font = new System.Drawing.Font("宋体", 8F);
            this.bEditSubtitile.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bEditSubtitile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bEditSubtitile.Location = new System.Drawing.Point(102, 28);
            this.bEditSubtitile.Margin = new System.Windows.Forms.Padding(0);
            this.bEditSubtitile.Name = "bEditSubtitile";
            this.bEditSubtitile.Size = new System.Drawing.Size(70, 22);
            this.bEditSubtitile.TabIndex = 12;
            this.bEditSubtitile.Tag = "编辑字幕";
            this.bEditSubtitile.Text = "编辑字幕";
            this.bEditSubtitile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bEditSubtitile.UseVisualStyleBackColor = false;
            this.bEditSubtitile.Click += new System.EventHandler(this.bEditSubtitile_Click);
            this.bEditSubtitile.MouseEnter += new System.EventHandler(this.bEditSubtitile_MouseEnter);
            this.bEditSubtitile.MouseLeave += new System.EventHandler(this.bEditSubtitile_MouseLeave);
            // 
            // bShare
            // 
            this.bShare.BackColor = System.Drawing.Color.Transparent;
            this.bShare.BackgroundImage = EvdaVo.Properties.Resources.My_Share_New;
            this.bShare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bShare.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bShare.FlatAppearance.BorderSize = 0;
            this.bShare.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bShare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bShare.Font = new System.Drawing.Font("宋体", 8F);
            this.bShare.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bShare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bShare.Location = new System.Drawing.Point(172, 28);
            this.bShare.Margin = new System.Windows.Forms.Padding(0);
            this.bShare.Name = "bShare";
            this.bShare.Size = new System.Drawing.Size(46, 22);
            this.bShare.TabIndex = 13;
            this.bShare.Tag = "分享";
            this.bShare.Text = "分享";
            this.bShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bShare.UseVisualStyleBackColor = false;
            this.bShare.Click += new System.EventHandler(this.bShare_Click);
            this.bShare.MouseEnter += new System.EventHandler(this.bShare_MouseEnter);
            this.bShare.MouseLeave += new System.EventHandler(this.bShare_MouseLeave);
            // 
            // CLukeOptMenuLocalDraft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bShare);
            this.Controls.Add(this.bEditBase);
            this.Controls.Add(this.bEditSubtitile);
            this.Controls.Add(this.bShareSchool);
            this.Controls.Add(this.bSync);
            this.Controls.Add(this.bPub);
            this.Controls.Add(this.bDel);
            this.Name = "CLukeOptMenuLocalDraft";
            this.Size = new System.Drawing.Size(300, 60);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button bDel;
        public System.Windows.Forms.Button bPub;
        public System.Windows.Forms.Button bSync;
        public System.Windows.Forms.Button bShareSchool;
        public System.Windows.Forms.Button bEditBase;
        public System.Windows.Forms.Button bEditSubtitile;
        public System.Windows.Forms.Button bShare;
    }
}
