/*
 * Shows subtitle text as an outlined, anti-aliased image in a borderless, topmost companion
 * window. The form itself is invisible, because its background colour is also its transparency
 * key. OnLoad creates or reuses the companion, and from then on keeps its position and visibility
 * matched to this form. Each ChangeZm call either blanks the companion or moves the form, renders
 * the text into a bitmap of the form's size, and hands that bitmap to the companion.
 */
using System;
using System.Drawing;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.MsgForms;
using EvdaVo.Global;

namespace EvdaVo.Cotrols.PlayPage
{
    public class PlaySubtitle : System.Windows.Forms.Form
    {
        /// <summary>
        /// Valid only during a ChangeZm rendering pass: it is created just before drawText and
        /// disposed right after, so drawText cannot run outside that pass.
        /// </summary>
        private Graphics g;
        private int left = 0;
        private int top = 0;
        private int width = 0;
        private string content = "";

        public FullScrnContForm fullScrnContForm = null;

        private System.ComponentModel.IContainer components = null;

        public PlaySubtitle()
        {
            InitializeComponent();
        }

        public void ChangeZm(int zmleft, int zmtop, int zmwidth, string zmcontent)
        {
            this.left = zmleft;
            this.top = zmtop;
            this.width = zmwidth;
            this.content = zmcontent;

            // Clearing is chosen whenever left and top sum to zero, e.g. (0,0) but also (-20,20);
            // the companion is resized to this form and given a 1x1 bitmap.
            if (zmleft + zmtop == 0) //清除
            {
                Bitmap bmp = new Bitmap(1, 1);
                if (fullScrnContForm != null)
                {
                    WindowAPI.SetWindowPos(fullScrnContForm.Handle, IntPtr.Zero, this.Location.X, this.Location.Y, this.Width, this.Height, 0);
                    fullScrnContForm.Size = new System.Drawing.Size(this.Width, this.Height);
                    fullScrnContForm.SetBits(bmp, 255);
                }
                bmp.Dispose();
            }
            else
            {
                this.Location = new System.Drawing.Point(zmleft, zmtop);

                // Location has already been updated when this returns, so a width below 1 moves
                // the form but keeps the previously shown image.
                if (width < 1)
                {
                    return;
                }

                // The bitmap matches the form's full size (1370x61 by default), not the text width
                // passed in.
                Bitmap bmp = new Bitmap(this.Width, this.Height);
                g = Graphics.FromImage(bmp);
                this.drawText();
                g.Dispose();

                //设置窗体透明??
                if (fullScrnContForm != null)
                {
                    WindowAPI.SetWindowPos(fullScrnContForm.Handle, IntPtr.Zero, this.Location.X, this.Location.Y, this.Width, this.Height, 0);
                    fullScrnContForm.Size = new System.Drawing.Size(this.Width, this.Height);
                    fullScrnContForm.SetBits(bmp, 255);
                }

                bmp.Dispose();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A companion assigned from outside before loading is reused; otherwise one is created
            // with this form's size.
            if (fullScrnContForm == null)
            {
                Bitmap bmp = new Bitmap(this.Width, this.Height);
                fullScrnContForm = new FullScrnContForm(bmp);
                fullScrnContForm.Width = this.Width;
                fullScrnContForm.Height = this.Height;
                fullScrnContForm.UnOpt();
            }

            fullScrnContForm.Owner = this;

            fullScrnContForm.TopMost = true;
            fullScrnContForm.Show();

            // The handlers are attached only after the companion exists, since both dereference
            // it.
            this.LocationChanged += new EventHandler(this.PlaySubtitle_LocationChanged);
            this.VisibleChanged += new EventHandler(this.PlaySubtitle_VisibleChanged);

            fullScrnContForm.Location = this.Location;
        }

        private void drawText()
        {
            String s = content;
            RectangleF rectf = new RectangleF(5, 10, width, 60);
            float textSize = 9;

            // On Windows Vista or later (major version 6+), the 9-point size is divided by
            // TxtScaleX; a value of 1.5 gives 6 points.
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                textSize = textSize / ProjectVariables.TxtScaleX;
            }

            Font f2 = new Font("微软雅黑", textSize, FontStyle.Regular, GraphicsUnit.Point, 134);//设置字体
            StringFormat sf = StringFormat.GenericTypographic;
            sf.Alignment = StringAlignment.Center;
            float fontDpi = g.DpiY;

            using (System.Drawing.Drawing2D.GraphicsPath textPath =
                this.GetStringPath(s, fontDpi, rectf, f2, sf))
            {
                //设置水平抗锯齿效果
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The outline is drawn first and the fill painted over it, so the white interior
                // covers the inner half of the black stroke.
                g.DrawPath(Pens.Black, textPath);
                g.FillPath(Brushes.White, textPath);
            }
        }

        private System.Drawing.Drawing2D.GraphicsPath GetStringPath(
            string s, float dpi, RectangleF rect,
            Font font, StringFormat format)
        {
            // Create a path and add the string to it.
            System.Drawing.Drawing2D.GraphicsPath path =
                new System.Drawing.Drawing2D.GraphicsPath();
            // emSize is derived from the surface DPI: at 96 DPI and 9 points, 96 * 9 / 50 = 17.28
            // units. Bold is always OR-ed into the style.
            float emSize = dpi * font.SizeInPoints / 50;
            path.AddString(s, font.FontFamily,
                (int)(font.Style | FontStyle.Bold), emSize, rect, format);
            return path;
        }

        private void PlaySubtitle_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the companion shown or hidden together with this form.
            this.fullScrnContForm.Visible = this.Visible;
        }

        private void PlaySubtitle_LocationChanged(object sender, EventArgs e)
        {
            this.fullScrnContForm.Location = this.Location;
        }


        #region 释放资源

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (fullScrnContForm != null)
            {
                // Before the companion closes, it is given a blank bitmap with alpha 0, so no
                // stale text remains on screen.
                fullScrnContForm.SetBits(new Bitmap(fullScrnContForm.Width, fullScrnContForm.Height), 0);
                fullScrnContForm.Hide();
                fullScrnContForm.Close();
                this.fullScrnContForm = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PlaySubtitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1370, 61);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PlaySubtitle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PlaySubtitle";
            this.TransparencyKey = System.Drawing.Color.LightGray;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
