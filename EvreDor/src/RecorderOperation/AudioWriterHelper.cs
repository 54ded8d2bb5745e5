using NAudio.Wave;

namespace EvreDor.RecorderOperation
{
    /// <summary>
    /// Writes a WAV file of the given format; opened and closed with nothing written, it holds
    /// only the WAV header.
    /// </summary>
    public class AudioWriterHelper
    {
        private readonly WaveFormat WaveFormat;

        private WaveFileWriter WaveFileWriter;

        public AudioWriterHelper(int rate, int channels)
        {
            WaveFormat = new WaveFormat(rate, 16, channels);
        }

        public void Open(string wavFile)
        {
            WaveFileWriter = new WaveFileWriter(wavFile, WaveFormat);
        }

        public void Close()
        {
            WaveFileWriter?.Dispose();
            WaveFileWriter = null;
        }
    }
}
