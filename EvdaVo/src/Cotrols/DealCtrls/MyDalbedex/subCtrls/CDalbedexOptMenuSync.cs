/*
 * A two-button menu for a synced course. One button toggles upload between start and stop, and the
 * other deletes the course. The toggle keeps its state in btn_UploadOPT.Tag as "stop" or
 * "uploading". Each click flips the button's look through SetUploading or SetUploadStop and then
 * raises StartHandler or StopHandler. Delete calls myDalbedexOptCtrl.DeleteByLkID from the base
 * class and raises DeleteHandler only when that call returns true. Owners can also call
 * SetUploading and SetUploadStop directly to set the button state.
 */
using EvdaVo;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    /// <summary>
    /// 微课菜单
    /// </summary>
    public partial class CDalbedexOptMenuSync : CDalbedexOptMenuBaseSync
    {
        public event EventHandler DeleteHandler = null;     //删除事件处理器
        public event EventHandler StartHandler = null;      //开始事件处理器
        public event EventHandler StopHandler = null;      //暂停事件处理器

        

        public CDalbedexOptMenuSync()
        {
            InitializeComponent();// 初始化微课菜单
        }
        /// <summary>
        /// 点击删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bDel_Click(object sender, EventArgs e)
        {
            // When DeleteByLkID returns false, no listener is told and nothing else changes.
            if (this.myDalbedexOptCtrl.DeleteByLkID() == true)
            {
                //登录后再连接远程操作，否则只操作本地
                if (this.DeleteHandler != null)
                    this.DeleteHandler(sender, e);
            }
        }
        /// <summary>
        /// Tag "uploading" is what sends the next click into the stop branch of
        /// btn_UploadOPT_Click.
        /// </summary>
        public void SetUploading()
        {
            this.btn_UploadOPT.BackgroundImage = null;
            this.btn_UploadOPT.Text = "停止";
            this.btn_UploadOPT.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
            this.btn_UploadOPT.Tag = "uploading";
        }
        /// <summary>
        /// Restores the designer's starting text, colour and Tag "stop", so the next click starts
        /// again.
        /// </summary>
        public void SetUploadStop()
        {
            this.btn_UploadOPT.BackgroundImage = null;
            this.btn_UploadOPT.Text = "开始"; 
            this.btn_UploadOPT.ForeColor = System.Drawing.ColorTranslator.FromHtml("#6492FF");
            this.btn_UploadOPT.Tag = "stop";
        }
        private void bShare_Click(object sender, EventArgs e)
        {
        }

        private void btn_UploadOPT_Click(object sender, EventArgs e)
        {
            // The designer sets Tag to "stop", so the first click starts the upload. Any Tag other
            // than "stop" counts as running.
            if (this.btn_UploadOPT.Tag.ToString().Equals("stop"))
            {
                // The look is switched before the handler runs. A handler that calls SetUploadStop
                // therefore has the last word.
                SetUploading();
                if (this.StartHandler != null)
                    this.StartHandler(sender, e);
            }
            else
            {
                SetUploadStop();
                if (this.StopHandler != null)
                    this.StopHandler(sender, e);
            }
        }
    }
}
