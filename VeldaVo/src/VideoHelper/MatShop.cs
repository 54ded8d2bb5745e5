/*
 * Applies single-step image filters to OpenCV Mats through one lazily created shared instance.
 * Except for LaplacianSharpen, each method disposes the Mat it is given and returns a new one.
 * Callers therefore chain them as src = Filter(src) and must not use the old reference afterwards.
 */
using System;
using System.Collections.Generic;

using OpenCvSharp;
using OpenCvSharp.Extensions;



namespace VeldaVo.VideoHelper
{
    internal class MatShop
    {
        #region Singleton 單例模式

        private MatShop()
        {

        }
        private static readonly object synObj = new object();

        private static MatShop _instance { get; set; }
        public static MatShop Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (synObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new MatShop();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion 單例模式
        

        #region 影像美化功能
        /// <summary>
        /// 影像美化
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        internal Mat UpdateBeautifyPictrueImage(Mat src)
        {
            Mat big = new Mat();

            // With dx 3 the bilateral filter uses a 15-pixel diameter and sigma 37.5 for both
            // color and space, dy 1 gives a 1×1 Gaussian kernel, and alpha 50 mixes original and
            // result equally.
            int dx = 3;
            int dy = 1;
            int r = dx * 5;

            double sigma = dx * 12.5;
            int alpha = 50;

            Mat dest = new Mat();
            Mat diff = new Mat();
            Mat ddiff = new Mat();
            Mat res = new Mat();

            Cv2.BilateralFilter(src, dest, r, sigma, sigma, BorderTypes.Default);
            // For 8-bit images, adding 128 centres the smoothed-minus-original difference on
            // mid-grey, so both darkening and brightening survive saturation. Subtracting 255
            // after doubling takes that offset back out (2 × 128 ≈ 255).
            diff = dest - src + new Scalar(128);
            Cv2.GaussianBlur(diff, ddiff, new Size(2 * dy - 1, 2 * dy - 1), 0, 0, BorderTypes.Default);
            res = src + 2 * ddiff - new Scalar(255);
            Mat result = (src * (100 - alpha) + res * alpha) / 100;
            // The result is copied into the input Mat just before that Mat is disposed, so the
            // caller must use only the returned Mat.
            result.CopyTo(src);

            src.Dispose();
            dest.Dispose();
            diff.Dispose();
            ddiff.Dispose();
            res.Dispose();

            return result;
        }

        /// <summary>
        /// USM銳利化處理
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        internal Mat USMSharpen(Mat src)
        {
            Mat next = new Mat();
            Mat gaussian = new Mat();
            // Unsharp mask of 1.5 × image − 0.5 × heavy blur (sigma 25, kernel size derived from
            // sigma): a pixel of 100 over a blurred 80 becomes 150 − 40 = 110.
            Cv2.GaussianBlur(src, gaussian, new Size(0, 0), 25.0, 0.0, BorderTypes.Default);
            Cv2.AddWeighted(src, 1.5, gaussian, -0.5, 0, next, -1);

            src.Dispose();
            gaussian.Dispose();

            return next;
        }

        /// <summary>
        /// Laplacian銳利化處理
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        internal Mat LaplacianSharpen(Mat src)
        {
            Mat next = new Mat();
            // The kernel sums to 1, so flat areas keep their value: a centre of 100 with
            // neighbours of 90 gives 500 − 360 = 140. Filtering into float depth and then
            // ConvertScaleAbs takes absolute values and saturates back to 8 bits. The input Mat is
            // not disposed here.
            Mat kersharpen = Mat.FromPixelData(3, 3, MatType.CV_32FC1, new float[,] { { 0, -1, 0 }, { -1, 5, -1 }, { 0, -1, 0 } });
            Cv2.Filter2D(src, next, MatType.CV_32FC1, kersharpen);
            Cv2.ConvertScaleAbs(next, next);

            return next;
        }

        /// <summary>
        /// 縮放功能
        /// </summary>
        /// <param name="src"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        internal Mat ScaleToMatSize(Mat src, int width, int height)
        {
            Mat next = new Mat();
            // Stretches to exactly width × height with bilinear interpolation, without keeping the
            // aspect ratio.
            Cv2.Resize(src, next, new Size(width, height), 0, 0, InterpolationFlags.Linear);

            src.Dispose();

            return next;
        }

        /// <summary>
        /// 鏡射功能
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        internal Mat MatMirror(Mat src)
        {
            Mat next = new Mat();
            // FlipMode.Y flips around the vertical axis, giving a left-right mirror.
            Cv2.Flip(src, next, FlipMode.Y);

            src.Dispose();

            return next;
        }

        #endregion 影像美化功能

    }
}
