/*
 * Stores images as sparse pixel lists: parallel arrays give each pixel's x, y and alpha, and the
 * colour is supplied when drawing. ImgData can render its list into a new bitmap in one pen
 * colour, or blend it onto an existing bitmap at an offset. OnceEraseData records one erase step.
 * On a bitmap it zeroes or restores alpha at its own pixel positions. On an ImgData it zeroes or
 * restores the alpha entries chosen by the indices in TrDel, taking restored values from
 * TransportBc, or a fixed 120 for markers. Every method that writes a bitmap locks the whole image
 * as 32bpp ARGB and addresses bytes in B, G, R, A order.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 图片数据,记录了xy点位置和value
    /// </summary>
    [Serializable]
    public class ImgData
    {
        /// <summary>
        /// DataErasesX, DataErasesY and Transport must have equal length, since one index reads all
        /// three.
        /// </summary>
        public short[] DataErasesX = null;
        public short[] DataErasesY = null;
        public byte[] Transport = null;
        /// <summary>
        /// Saved alpha values, read by OnceEraseData.ModifyImgRepair at the same indices as
        /// Transport.
        /// </summary>
        public byte[] TransportBc = null;

        /// <summary>
        /// 根据数据得出目标Bitmap，数组索引指定Bitmap指定行列坐标的RGBA
        /// </summary>
        /// <param name="width"></param>
        /// <param name="heght"></param>
        /// <returns></returns>
        public unsafe Bitmap GetFromImg(int width, int heght, Color PenColor)
        {
            // Pixels not in the lists keep the new bitmap's zero value, which is transparent.
            // Every recorded position must lie inside width by heght, because the writes below use
            // the offsets directly.
            Bitmap Pbit = new Bitmap(width, heght);
            BitmapData bmpData = Pbit.LockBits(new Rectangle(0, 0,
           Pbit.Width, Pbit.Height),
           ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte* ptr = (byte*)(bmpData.Scan0.ToPointer());
            for (int i = 0; i < DataErasesY.Length; i++)
            {
                // The byte offset of pixel (x, y) is y times Stride plus 4 bytes per pixel; for
                // example, with Stride 400, pixel (3, 2) starts at byte 812.
                int curpos = DataErasesY[i] * bmpData.Stride + DataErasesX[i] * 4;
                ptr[curpos + 0] = PenColor.B;
                ptr[curpos + 1] = PenColor.G;
                ptr[curpos + 2] = PenColor.R;
                ptr[curpos + 3] = Transport[i];
            }
            Pbit.UnlockBits(bmpData);
            return Pbit;
        }

        /// <summary>
        /// 把记录的像素以画笔颜色叠画到 bit 上，偏移 offset；超出 bit 的点不画
        /// </summary>
        public unsafe void DrawImgFromData(Bitmap bit, Color PenColor, Point offset)
        {
            // Nothing happens when there is no target bitmap or nothing recorded.
            if (bit == null || DataErasesX == null) return;
            BitmapData bmpData = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte* ptr = (byte*)(bmpData.Scan0.ToPointer());
            for (int i = 0; i < DataErasesX.Length; i++)
            {
                int x = DataErasesX[i] + offset.X, y = DataErasesY[i] + offset.Y;
                // Points shifted outside the bitmap are skipped, so the offset may be negative or
                // push points past the edges.
                if (x < 0 || y < 0 || x >= bit.Width || y >= bit.Height) continue;
                int curpos = y * bmpData.Stride + x * 4;
                // The recorded alpha becomes a weight t from 0 to 1 for a linear blend of each
                // colour channel.
                double t = Transport[i] / 255.0;
                AddColor(ref ptr[curpos + 0], PenColor.B, t);
                AddColor(ref ptr[curpos + 1], PenColor.G, t);
                AddColor(ref ptr[curpos + 2], PenColor.R, t);
                AddTran(ref ptr[curpos + 3], t);
            }
            bit.UnlockBits(bmpData);
        }

        /// <summary>
        /// 屏幕批注层上的叠画（同 DrawImgFromData）
        /// </summary>
        public void DrawImgFromDataSc(Bitmap bit, Color PenColor, Point offset)
        {
            DrawImgFromData(bit, PenColor, offset);
        }

        private void AddColor(ref byte a, byte b, double t)
        {
            // Linear interpolation from the existing value toward b: with a = 100, b = 200 and t =
            // 0.25, the result is 100*0.75 + 200*0.25 = 125.
            a = (byte)(a * (1 - t) + b * t);
        }

        private void AddTran(ref byte a, double t)
        {
            // Combines alphas as 1 - (1 - a)(1 - t) on a 0 to 255 scale: existing alpha 128 with t
            // = 0.5 gives 255 - 127*0.5 = 191.5, stored as 191.
            a = (byte)(255 - (255 - a) * (1 - t));
        }

    }

    /// <summary>
    /// 图片数据,记录了xy点位置和value
    /// </summary>
    [Serializable]
    public class OnceEraseData
    {
        public bool EraseStatus = false;
        public short[] DataErasesX;
        public short[] DataErasesY;
        public byte[] Transport;
        /// <summary>
        /// Indices into an ImgData's Transport and TransportBc arrays, used by the ImgData
        /// overloads; the Image overloads use DataErasesX and DataErasesY instead.
        /// </summary>
        public int[] TrDel;
        public OnceEraseData(bool EraseStatus = false)
        {
            this.EraseStatus = EraseStatus;
        }


        /// <summary>
        /// 按记录的像素位置清除图像的透明度
        /// </summary>
        /// <param name="bit"></param>
        public unsafe void ModifyImgErase(ref Image bit)
        {
            if (bit == null)
            {
                return;
            }
            // An empty record returns before any lock is taken, leaving the image untouched.
            if (DataErasesX == null || DataErasesX.Length == 0) return;

            // The cast requires the Image to actually be a Bitmap.
            Bitmap Pbit = (Bitmap)bit;
            BitmapData bmpData = Pbit.LockBits(new Rectangle(0, 0,
           Pbit.Width, Pbit.Height),
           ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte* ptr = (byte*)(bmpData.Scan0.ToPointer());
            for (int i = 0; i < DataErasesX.GetLength(0); i++)
            {
                // Adding 3 selects the alpha byte, so the colour bytes are kept and only
                // transparency changes.
                int curpos = DataErasesY[i] * bmpData.Stride + DataErasesX[i] * 4 + 3;
                ptr[curpos] = 0;
            }
            Pbit.UnlockBits(bmpData);
        }

        /// <summary>
        /// 恢复图像数据
        /// </summary>
        /// <param name="bit"></param>
        public unsafe void ModifyImgRepair(ref Image bit, bool isMarker = false)
        {
            if (bit == null)
            {
                return;
            }
            if (DataErasesX == null || DataErasesX.Length == 0) return;

            Bitmap Pbit = (Bitmap)bit;
            BitmapData bmpData = Pbit.LockBits(new Rectangle(0, 0,
           Pbit.Width, Pbit.Height),
           ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte* ptr = (byte*)(bmpData.Scan0.ToPointer());
            // Marker pixels are restored to a fixed alpha of 120 rather than to their recorded
            // values.
            if (isMarker)
            {
                for (int i = 0; i < DataErasesX.GetLength(0); i++)
                {
                    int curpos = DataErasesY[i] * bmpData.Stride + DataErasesX[i] * 4 + 3;
                    ptr[curpos] = 120;
                }
            }
            else
            {
                // Restores each pixel's alpha from Transport, which needs at least as many entries
                // as DataErasesX.
                fixed (byte* pt = Transport)
                {
                    for (int i = 0; i < DataErasesX.GetLength(0); i++)
                    {
                        int curpos = DataErasesY[i] * bmpData.Stride + DataErasesX[i] * 4 + 3;
                        ptr[curpos] = pt[i];
                    }
                }
            }
            Pbit.UnlockBits(bmpData);
        }


        /// <summary>
        /// 按记录的索引清除ImgData的透明度数据
        /// </summary>
        /// <param name="bit"></param>
        public unsafe void ModifyImgErase(ref ImgData bit)
        {
            if (bit == null)
            {
                return;
            }
            if (bit.Transport == null) return;
            fixed (byte* pt = bit.Transport)
            {
                fixed (int* pti = TrDel)
                {
                    // Each TrDel value indexes bit.Transport directly; a duplicate index finds the
                    // entry already zero and leaves it alone.
                    for (int i = 0; i < TrDel.Length; i++)
                    {
                        if (pt[pti[i]] != 0)
                        {
                            pt[pti[i]] = 0;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 恢复图像数据
        /// </summary>
        /// <param name="bit"></param>
        public unsafe void ModifyImgRepair(ref ImgData bit, bool isMarker = false)
        {
            if (bit == null)
            {
                return;
            }
            if (bit.Transport == null) return;
            fixed (byte* ptr = bit.Transport)
            {
                fixed (int* pti = TrDel)
                {
                    if (isMarker)
                    {
                        for (int i = 0; i < TrDel.Length; i++)
                        {
                            // Repair refills only entries that are currently zero, so alpha values
                            // changed since the erase are kept.
                            if (ptr[pti[i]] == 0)
                            {
                                ptr[pti[i]] = 120;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // Non-marker repair copies the saved alpha from TransportBc at the same
                        // index, so TransportBc must cover every index in TrDel.
                        fixed (byte* pt = bit.TransportBc)
                        {
                            for (int i = 0; i < TrDel.Length; i++)
                            {
                                if (ptr[pti[i]] == 0)
                                {
                                    ptr[pti[i]] = pt[pti[i]];
                                }
                                else
                                {
                                    continue;
                                }

                            }
                        }
                    }
                }
            }
        }
    }
}
