using System;

namespace EvreDor.Core.Model
{
    /// <summary>
    /// One buffer of recorded audio bytes with its start and end times in milliseconds of recorded
    /// time (the recorder's twin of SoundFramePack).
    /// </summary>
    public class AudioFramePack : IDisposable
    {
        public byte[] SoundData { get; set; }

        public int StartTime { get; set; }

        public int EndTime { get; set; }

        public void Dispose()
        {
            SoundData = null;
        }
    }
}
