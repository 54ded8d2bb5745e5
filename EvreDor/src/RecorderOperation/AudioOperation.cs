using NAudio.Wave;
using System;

namespace EvreDor.RecorderOperation
{
    /// <summary>
    /// Records the microphone (NAudio WaveIn) into a WAV file (WaveFileWriter). Its clock,
    /// AudioTime, advances by the length of every buffer written, so it counts recorded time only
    /// and stops while recording is paused; the video frame index is taken from it.
    /// </summary>
    public class AudioOperation
    {
        private readonly object syncObj = new object();

        private readonly WaveFormat WaveFormat;

        private WaveIn WaveIn { get; set; }

        private WaveFileWriter WaveFileWriter { get; set; }

        private volatile bool IsRecording;

        /// <summary>
        /// Raised with the bytes of every recorded buffer (byte[]), before the clock moves past it.
        /// </summary>
        public event Action<object> SendData;

        public TimeSpan AudioTime { get; set; } = TimeSpan.Zero;

        public AudioOperation(int rate, int channels)
        {
            WaveFormat = new WaveFormat(rate, 16, channels);
        }

        public int CurDeviceCount
        {
            get { return WaveIn.DeviceCount; }
        }

        public bool IsExistAudionDevice
        {
            get { return CurDeviceCount > 0; }
        }

        /// <summary>
        /// The input device whose product name contains name (the last one that does), or -1.
        /// </summary>
        public int GetDeviceIndex(string name)
        {
            int index = -1;
            for (int i = 0; i < CurDeviceCount; i++)
            {
                if (!string.IsNullOrEmpty(name) && WaveIn.GetCapabilities(i).ProductName.Contains(name))
                    index = i;
            }
            return index;
        }

        /// <summary>
        /// Opens the device and starts capturing; nothing is kept until BeginRecording.
        /// </summary>
        public void BeginMonitoring(int deviceIndex)
        {
            InitializationWaveIn(deviceIndex);
        }

        public void BeginRecording(string wavFile)
        {
            lock (syncObj)
            {
                WaveFileWriter = new WaveFileWriter(wavFile, WaveFormat);
                IsRecording = true;
            }
        }

        /// <summary>
        /// (Re)opens the given input device, e.g. after the microphone was plugged in again; the
        /// WAV file being written is kept.
        /// </summary>
        public void InitializationWaveIn(int deviceIndex)
        {
            CloseWaveIn();
            WaveIn = new WaveIn(WaveCallbackInfo.FunctionCallback())
            {
                DeviceNumber = deviceIndex,
                WaveFormat = WaveFormat
            };
            WaveIn.DataAvailable += WaveIn_DataAvailable;
            WaveIn.StartRecording();
        }

        public void Stop()
        {
            IsRecording = false;
            WaveIn?.StopRecording();
        }

        public void ContinueRecording()
        {
            IsRecording = WaveFileWriter != null;
            WaveIn?.StartRecording();
        }

        public void Close()
        {
            IsRecording = false;
            CloseWaveIn();
            lock (syncObj)
            {
                WaveFileWriter?.Dispose();
                WaveFileWriter = null;
            }
        }

        /// <summary>
        /// Writes one buffer (100 ms) of silence, which moves the clock on when no microphone
        /// sends sound.
        /// </summary>
        public void CreateFalseAudioFrames()
        {
            byte[] silence = new byte[WaveFormat.AverageBytesPerSecond / 10];
            Record(silence, silence.Length);
        }

        internal void CloseWaveIn()
        {
            WaveIn waveIn = WaveIn;
            WaveIn = null;
            if (waveIn != null)
            {
                waveIn.DataAvailable -= WaveIn_DataAvailable;
                waveIn.Dispose();
            }
        }

        private void WaveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            if (IsRecording)
            {
                Record(e.Buffer, e.BytesRecorded);
            }
        }

        private void Record(byte[] buffer, int count)
        {
            byte[] data = new byte[count];
            Buffer.BlockCopy(buffer, 0, data, 0, count);
            lock (syncObj)
            {
                if (WaveFileWriter == null)
                    return;
                WaveFileWriter.Write(data, 0, count);
            }
            SendData?.Invoke(data);
            AudioTime += TimeSpan.FromTicks(count * TimeSpan.TicksPerSecond / WaveFormat.AverageBytesPerSecond);
        }
    }
}
