/*
 * Owns one shared OpenCV camera capture and lists DirectShow video input devices by name.
 * InitVideoCapture opens the camera only when none is open, and GetCameraMap reads frames from it.
 * TerminateVideoCapture releases the capture and clears the field, so the next InitVideoCapture
 * opens a new one. The device list is enumerated afresh on every call, so names and indexes
 * reflect the devices present at that moment.
 */
using System;
using System.Collections.Generic;

using OpenCvSharp;
using OpenCvSharp.Extensions;


using DirectShowLib;

using ObleFen;


namespace VeldaVo.VideoHelper
{
    public class CameraOperation
    {
        internal VideoCapture VideoCapture_OS { get; set; }
        public int DeviceIndex { get; set; }

        #region Singleton

        private CameraOperation()
        {

        }
        private static readonly object synObj = new object();

        private static CameraOperation _instance { get; set; }
        public static CameraOperation Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (synObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new CameraOperation();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// 初始化視訊擷取裝置
        /// </summary>
        /// <returns></returns>
        internal VideoCapture InitVideoCapture(double FrameWidth, double FrameHeight, int DevIndex = 0)
        {
            // While a capture is open, later calls return it unchanged and ignore their size and
            // device arguments; call TerminateVideoCapture first to switch camera or frame size.
            if (VideoCapture_OS == null)
            {
                DeviceIndex = DevIndex;
                VideoCapture_OS = VideoCapture.FromCamera(DevIndex);

                VideoCapture_OS.Set(VideoCaptureProperties.FrameWidth, FrameWidth);
                VideoCapture_OS.Set(VideoCaptureProperties.FrameHeight, FrameHeight);
            }
            return VideoCapture_OS;
        }

        internal void TerminateVideoCapture()
        {
            VideoCapture_OS.Release();
            VideoCapture_OS.Dispose();
            // Clearing the field is what lets InitVideoCapture open a camera again.
            VideoCapture_OS = null;
        }

        /// <summary>
        /// 取得擷取視訊影像
        /// </summary>
        /// <returns></returns>
        internal Mat GetCameraMap()
        {
            try
            {
                // Each call returns a new Mat that the caller must dispose; any exception is
                // logged and turned into a null result.
                Mat mapFrame = new Mat();
                VideoCapture_OS.Read(mapFrame);
                return mapFrame;
            }
            catch (Exception exception)
            {
                Logger.MachineInfoLog(exception.Message);
                return null;
            }

        }


        internal int  GetDeviceIndex(String devName)
        {
            // Returns -1 when no device has that name; with duplicate names the first index wins.
            return GetDeviceList().IndexOf(devName);
           
        }

        internal string  GetDeviceName(int devIndex)
        {
            // An index outside the list throws ArgumentOutOfRangeException.
            return GetDeviceList()[devIndex];
        }

        internal List<String> GetDeviceList()
        {
            DsDevice[] capDevices;
            capDevices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            List<String> list = new List<String>();

            foreach (DsDevice device in capDevices)
            {
                list.Add(device.Name);
            }

            return list;
        }


    }
}
