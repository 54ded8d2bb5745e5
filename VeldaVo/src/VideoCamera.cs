/*
 * Delivers camera frames as Bitmaps through SendLayDst from a background loop, after optional
 * beautifying, mirroring and scaling. The private constructor starts an endless task that polls
 * the device list every 2 s and reports each change through UpdateDeviceLst. Open initialises
 * capture and starts the frame loop under Cts. Close cancels that loop, waits for it to end,
 * releases capture and sends null to SendLayDst.
 */
using VeldaVo.VideoHelper;
using DalbedexUtility;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

namespace VeldaVo
{
    public class VideoCamera : MachineBase
    {

        CameraOperation Camera { get; set; } = CameraOperation.Instance;

        private static readonly object syncObj = new object();

        private static VideoCamera _instance { get; set; }

        Task TaskBeautify { get; set; }

        CancellationTokenSource Cts { get; set; } = new CancellationTokenSource();
        public bool IsOpenMatMirror { get; set; } = true;
        public bool IsOpenBeautify { get; set; }

        Mat LayDst { get; set; }
        public int CurDeviceIndex { get; set; }

        /// <summary>
        /// 输出图像长宽尺寸
        /// </summary>
        public int MatDstWidth { get; set; } = 320;
        public int MatDstHeight { get; set; } = 240;
        public string CurDeviceName { get; set; } = string.Empty;
        public List<string> GetDeviceList
        {
            get
            {
                return Camera.GetDeviceList();
            }
        }

        public Action<Bitmap> SendLayDst { get; set; }
        public Action<List<string>> UpdateDeviceLst { get; set; }


        List<string> CurDeviceLst { get; set; }

        /// <summary>
        /// Double-checked locking: the lock is taken only while _instance is null, and the inner
        /// check makes sure just one instance is created.
        /// </summary>
        public static VideoCamera Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new VideoCamera();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// The first device list is reported once; after that UpdateDeviceLst fires only when
        /// ListHelperEx.CompareItem sees a difference.
        /// </summary>
        private VideoCamera()
        {
            Task.Factory.StartNew(() =>
            {
                List<string> curCamera = Camera.GetDeviceList();
                if(CurDeviceLst == null)
                {
                    CurDeviceLst = curCamera;
                    UpdateDeviceLst?.Invoke(CurDeviceLst);
                }

                while (true)
                {
                    curCamera = Camera.GetDeviceList();
                    if (!ListHelperEx.CompareItem(CurDeviceLst, curCamera))
                    {
                        CurDeviceLst = curCamera;
                        // E.g. with CurDeviceIndex 2 and the list shrinking to two devices, the
                        // index becomes -1.
                        if(CurDeviceLst.Count <= CurDeviceIndex)
                        {
                            CurDeviceIndex = -1;
                        }
                        UpdateDeviceLst?.Invoke(CurDeviceLst);
                    }
                    Thread.Sleep(2000);
                }

            });
        }
        /// <summary>
        /// Capture always starts at 320x240; an empty name selects device 0. Returns 1 after
        /// starting the loop.
        /// </summary>
        public override int Open(string videoName)
        {
            Camera.InitVideoCapture(320, 240, !string.IsNullOrEmpty(videoName) ? Camera.GetDeviceIndex(videoName) : 0);
            CurDeviceIndex = Camera.DeviceIndex;
            // A name no longer in the list gives index -1, which names no device.
            if(GetDeviceList.Count != 0 && CurDeviceIndex != -1)
            {
                CurDeviceName = Camera.GetDeviceName(CurDeviceIndex);
            }

            // Each Open gets a fresh token, so a cancellation from an earlier Close does not stop
            // the new loop.
            Cts = new CancellationTokenSource();

            TaskBeautify = Task.Factory.StartNew(() =>
            {
                // The loop sets IsConnect to true on entry; an empty device list sets it to false
                // and ends the loop.
                IsConnect = true;
                for (; ; )
                {
                    try
                    {
                        if (Cts.IsCancellationRequested) break;

                        if(GetDeviceList.Count == 0)
                        {
                            IsConnect = false;
                            break;
                        }

                        // Each pass builds one frame: capture, then optional beautify and sharpen,
                        // optional mirror, scaling to MatDstWidth x MatDstHeight, and conversion
                        // to Bitmap. An exception is logged and the loop moves on to the next
                        // frame.
                        using (Mat LaySrc = Camera.GetCameraMap())
                        {
                            LayDst = LaySrc;

                            // Without beautifying, LayBlur is the captured Mat itself until
                            // mirroring replaces it.
                            Mat LayBlur = LayDst;
                            if (IsOpenBeautify)
                            {
                                using (Mat LayBeautify = MatShop.Instance.UpdateBeautifyPictrueImage(LayDst))
                                {
                                    LayBlur = MatShop.Instance.USMSharpen(LayBeautify);
                                    LayBeautify.Dispose();
                                    LaySrc.Dispose();
                                }
                            }

                            if (IsOpenMatMirror)
                            {
                                LayBlur = MatShop.Instance.MatMirror(LayBlur);
                            }
                            LayDst = MatShop.Instance.ScaleToMatSize(LayBlur, MatDstWidth, MatDstHeight);
                            LayBlur.Dispose();

                            Bitmap bit = LayDst.ToBitmap();
                            SendLayDst?.Invoke(bit);
                            LayDst.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        ObleFen.Logger.MachineInfoLog("VeldaVo.VideoCamera.TaskBeautify:" + ex.Message);
                    }
                }
            }
            , Cts.Token);
            return 1;
        }

        /// <summary>
        /// Does nothing if Open was never called or Close has already run.
        /// </summary>
        public override void Close()
        {
            if (TaskBeautify == null) return;
            Cts.Cancel();

            // Close waits in 200 ms steps until the loop task has ended (one not yet started
            // included), so capture is not shut down while a frame is in progress.
            for (; ; )
            {
                if (TaskBeautify.IsCompleted)
                    break;
                Thread.Sleep(200);
            }
            IsConnect = false;

            TaskBeautify.Dispose();
            TaskBeautify = null;
            LayDst?.Dispose();
            LayDst = null;
            Camera.TerminateVideoCapture();

            SendLayDst?.Invoke(null);
            Cts.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        public override void ReciveData(object sender)
        {
        }

    }
}
