/*
 * Runs a synthetic frame through the capture loop's steps (MatShop's mirror and scale, then
 * ToBitmap) and checks that the halves swap. A second test opens and closes the VideoCamera
 * singleton with no device and expects one null bitmap as the end of the stream. Both tests return
 * at once on non-x64 processes, and the second also returns when DirectShow reports any video
 * input device.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using VeldaVo.VideoHelper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The frame path of VideoCamera's capture loop (mirror, scale to MatDst size, Bitmap), on a
    /// frame made with OpenCV. OpenCvSharp4's native part is served for linux-x64 only.
    /// </summary>
    public class DeviceCameraTests
    {
        [Fact]
        public void CameraFrameBecomesTheMirroredScaledBitmapItSends()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
                return;
            // 640 x 480: left half red, right half blue (OpenCV keeps BGR).
            Mat frame = new Mat(480, 640, MatType.CV_8UC3, new Scalar(0, 0, 255));
            // The sub-Mat shares frame's pixels, so painting it blue turns frame's right half
            // blue.
            using (Mat right = new Mat(frame, new OpenCvSharp.Rect(320, 0, 320, 480)))
                right.SetTo(new Scalar(255, 0, 0));

            Mat mirrored = MatShop.Instance.MatMirror(frame);
            Mat scaled = MatShop.Instance.ScaleToMatSize(mirrored, 320, 240);
            using (Bitmap bitmap = scaled.ToBitmap())
            {
                Assert.Equal(new System.Drawing.Size(320, 240), bitmap.Size);
                // After mirroring, x = 10 lies in what was the blue right half, and x = 310 in the
                // red left half.
                Assert.Equal(Color.FromArgb(255, 0, 0, 255).ToArgb(), bitmap.GetPixel(10, 120).ToArgb());
                Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), bitmap.GetPixel(310, 120).ToArgb());
            }
            scaled.Dispose();
        }

        [Fact]
        public void ClosingACameraThatSentNoFrameSendsTheEndOfTheStream()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64 || DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice).Length != 0)
                return;
            VeldaVo.VideoCamera camera = VeldaVo.VideoCamera.Instance;
            var sent = new System.Collections.Generic.List<Bitmap>();
            camera.SendLayDst = sent.Add;
            try
            {
                camera.Open(string.Empty);
                camera.Close();
            }
            finally
            {
                // Cleared in finally so the shared camera keeps no reference to this list.
                camera.SendLayDst = null;
            }
            Assert.Equal(new Bitmap[] { null }, sent);
            Assert.False(camera.IsConnect);
        }
    }
}
