/*
 * Wraps one AudioOperation, passes on every buffer it records through E_ReciveHandler, and adds
 * that buffer's duration to TimeSpanALL. AudioOperation raises buffers only while a WAV file is
 * open, so monitoring alone leaves the clock still, and WriteNoneBytes moves it on by one silent
 * buffer.
 */
using EvreDor.RecorderOperation;
using System;

namespace EvreDor
{
    /// <summary>
    /// The older recorder's microphone helper, over AudioOperation. TimeSpanALL is the recorded
    /// time of the session, which the older recorder sets back to zero when it opens a file and
    /// reads to place its video frames.
    /// </summary>
    public class NAudioRecorderHelper
    {
        private readonly AudioOperation AudioOperation;

        private readonly int BytesPerSecond;

        /// <summary>
        /// Static, so every instance adds to the same clock.
        /// </summary>
        public static TimeSpan TimeSpanALL = TimeSpan.Zero;

        public event DelReciveAudio E_ReciveHandler;

        public NAudioRecorderHelper(int rate, int channels)
        {
            AudioOperation = new AudioOperation(rate, channels);
            // Two bytes per sample matches the 16-bit format AudioOperation opens; 16000 Hz mono
            // gives 32000 bytes a second.
            BytesPerSecond = rate * channels * 2;
            AudioOperation.SendData += AudioOperation_SendData;
        }

        public TimeSpan RecordedTime
        {
            get { return TimeSpanALL; }
        }

        public void BeginMonitoring(int deviceIndex)
        {
            AudioOperation.BeginMonitoring(deviceIndex);
        }

        public void BeginRecording(string wavFile)
        {
            AudioOperation.BeginRecording(wavFile);
        }

        public void WriteNoneBytes()
        {
            AudioOperation.CreateFalseAudioFrames();
        }

        public void Stop()
        {
            AudioOperation.Stop();
        }

        public void ReStart()
        {
            AudioOperation.ContinueRecording();
        }

        public void Close()
        {
            AudioOperation.Close();
        }

        public void CloseWaveOnly()
        {
            AudioOperation.CloseWaveIn();
        }

        public void ReStartWaveInOnly(int deviceIndex)
        {
            AudioOperation.InitializationWaveIn(deviceIndex);
        }

        private void AudioOperation_SendData(object data)
        {
            E_ReciveHandler?.Invoke(data);
            // Handlers see the buffer before the clock moves past it; a 3200-byte buffer at 32000
            // bytes a second adds 1,000,000 ticks, which is 100 ms.
            TimeSpanALL += TimeSpan.FromTicks(((byte[])data).Length * TimeSpan.TicksPerSecond / BytesPerSecond);
        }
    }
}
