/*
 * Keeps a separate draggable marker control centred over a playback progress bar and turns marker
 * drags into the bar's CurrentTime. Bar pixel offsets and times convert through Width and Alltime.
 * The bar's ChgPosition event and GetMovePostion move the marker without changing the time. Only a
 * left-button drag started on the marker updates the time; isdrag is the only state shared between
 * the handlers.
 */
using System;
using System.Linq;

namespace EvdaVo.Cotrols.PlayCtrls.subCtrls
{
    public class MoveProcessBar
    {
        private CPlayProgressBar cbar;
        private System.Windows.Forms.Control pmove;
        private bool isdrag = false;
        public MoveProcessBar(CPlayProgressBar cbar, System.Windows.Forms.Control pmove)
        {
            this.cbar = cbar;
            this.pmove = pmove;
            // The bar's own pmove member is hidden here, so only the marker passed in is shown.
            cbar.pmove.Visible = false;
            initial();
        }

        public void GetMovePostion()
        {
            int x = GetPostion(cbar.CurrentTime);
            ChgLocation(x);
        }

        private void initial()
        {
            //左右位置
            pmove.Location = new System.Drawing.Point(cbar.Location.X - pmove.Width / 2, cbar.Location.Y + (cbar.Height - pmove.Height) / 2);

            //mouse事件
            pmove.MouseDown += new System.Windows.Forms.MouseEventHandler(Ctrl_MouseDown);
            pmove.MouseMove += new System.Windows.Forms.MouseEventHandler(Ctrl_MouseMove);
            pmove.MouseUp += new System.Windows.Forms.MouseEventHandler(Ctrl_MouseUp);

            //进度条点击跟新位置
            cbar.ChgPosition += new EventHandler(Cbar_ChgPosition);
        }

        /// <summary>
        /// The sender carries the new x offset in bar client pixels as a boxed int.
        /// </summary>
        void Cbar_ChgPosition(object sender, EventArgs e)
        {
            int x = (int)sender;
            ChgLocation(x);
        }

        private void Ctrl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isdrag = true;
            }
        }

        private void Ctrl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (isdrag)
                {
                    getpt(e);
                    cbar.Refresh();
                }
            }
        }

        private void Ctrl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                getpt(e);
                cbar.Invalidate();
            }
            // Cleared for any button, so a later move only counts after a fresh left press.
            isdrag = false;
        }

        private void getpt(System.Windows.Forms.MouseEventArgs e)
        {
            // Converts from marker coordinates to bar coordinates through screen space.
            System.Drawing.Point pt = pmove.PointToScreen(e.Location);
            pt = cbar.PointToClient(pt);
            getpt(pt.X);
        }

        private void getpt(int x)
        {
            x = Math.Max(0, x);//高于初始的X
            x = Math.Min(cbar.Width, x);//低于进度结束X
            if (cbar.IsLoad)
            {
                //判断是否是下载
                int x30 = GetPostion(cbar.DownloadTime - 80.0);
                if (x > x30)
                {
                    x = Math.Max(0, x30);
                }
            }
            ChgLocation(x);//改变位置
            // Width 400, Alltime 200, x 100 gives CurrentTime 50.
            cbar.CurrentTime = cbar.Alltime * x / cbar.Width;
        }

        private int GetPostion(double valuei)
        {

            // A zero Alltime maps every time to offset 0.
            if (cbar.Alltime != 0.0)
            {
                int x = (int)((double)cbar.Width * (valuei / cbar.Alltime));
                return x;
            }
            else
            {
                return 0;
            }
        }

        private void ChgLocation(int x)
        {
            // Centres the marker on x and clamps so its centre stays within the bar's edges; bar X
            // 20, marker width 10, x 100 gives 115.
            int p = cbar.Location.X + x - pmove.Width / 2;
            p = Math.Min(Math.Max(cbar.Location.X - pmove.Width / 2, p), cbar.Location.X + cbar.Width - pmove.Width + pmove.Width / 2);
            pmove.Location = new System.Drawing.Point(p, pmove.Location.Y);
        }
    }
}
