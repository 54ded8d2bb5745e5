/*
 * Builds the rounded outline used for message windows. OutBKProfile gives a bitmap holding a white
 * rounded border on a transparent background. The other two methods give Regions that clip a
 * control to a rounded rectangle. Each shape is inset by Inflate pixels and passes CornerD to
 * GetRoundedRectPath.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Contrlers
{
    //使图片中色值过渡部分虚化处理

    public static class MsgMarkOutPrifle
    {
        /// <summary>
        /// 内缩控件尺寸
        /// </summary>
        public const int Inflate = 3;
        /// <summary>
        /// 圆角半径
        /// </summary>
        public const int CornerD = 10;
        /// <summary>
        /// 模拟降噪
        /// </summary>
        public const byte Desnoise = 179;//噪点上限
        /// <summary>
        /// 获取外层边界图片
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap OutBKProfile(int width, int height)
        {
            // For 200x100, Inflate(-3,-3) gives x=3, y=3, 194x94, and the next two steps make it
            // 191x91, leaving a 6-pixel margin on the right and bottom.
            Rectangle rect = new Rectangle() { Width = width, Height = height };
            rect.Inflate(-Inflate, -Inflate);
            rect.Width -= Inflate;
            rect.Height -= Inflate;
            GraphicsPath path = ControlsStyle.GetRoundedRectPath(rect, CornerD);
            Bitmap bitp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitp);
            g.Clear(Color.Black);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;

            // The 6-pixel pen is centred on the path, so the white stroke reaches 3 pixels to
            // either side of it.
            g.DrawPath(new Pen(Color.White, Inflate * 2), path);
            g.Dispose();
            //去噪
            BitmapData data = bitp.LockBits(new Rectangle(0, 0, bitp.Width, bitp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            unsafe
            {
                byte* bitp_Ptr = (byte*)(void*)data.Scan0;
                for (short w = 0; w < bitp.Height; w++)
                {
                    int lineIndex = w * data.Stride;
                    for (short l = 0; l < bitp.Width; l++)
                    {
                        int pixelIndex = lineIndex + l * 4;//每个像素4byte
                        // Gray is the plain average of blue, green and red. Example: an edge pixel
                        // of 150,150,150 is cleared to transparent, while 200,200,200 stays, so
                        // the black background and dim smoothing pixels vanish.
                        byte gray = (byte)((bitp_Ptr[pixelIndex] + bitp_Ptr[pixelIndex + 1] + bitp_Ptr[pixelIndex + 2]) / 3);
                        if (gray < Desnoise)
                        {
                            bitp_Ptr[pixelIndex] = 0; //b
                            bitp_Ptr[pixelIndex + 1] = 0;//g
                            bitp_Ptr[pixelIndex + 2] = 0;//r
                            bitp_Ptr[pixelIndex + 3] = 0;//alpha
                        }
                    }
                }
            }
                   
            bitp.UnlockBits(data);
            return bitp;
        }
        /// <summary>
        /// 获取遮罩图
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Region OutProfileRegion(int width, int height)
        {
            Rectangle rect = new Rectangle() { Width = width, Height = height };
            rect.Inflate(-Inflate, -Inflate);
            rect.Width -= Inflate;
            rect.Height -= Inflate;
            GraphicsPath path = ControlsStyle.GetRoundedRectPath(rect, CornerD);
            // Same rectangle as OutBKProfile, so the clip follows the drawn border's path.
            return new Region(path);
        }

        public static Region OutProfileRegionImg(int width, int height)
        {
            // For 200x100 this gives x=3, y=0 and 191x94. It matches the profile's width, but the
            // top is not inset and it is 3 pixels taller.
            Rectangle rect = new Rectangle() { X = Inflate, Width = width, Height = height };
            rect.Width -= Inflate * 3;
            rect.Height -= Inflate * 2;
            GraphicsPath path = ControlsStyle.GetRoundedRectPath(rect, CornerD);
            return new Region(path);
        }
    }
}
