/*
 * Holds one frame of audio bytes with start and end times and a status.
 */
using System;

namespace EvreDor
{
    public class SoundFramePack : IDisposable
    {

        public int StartTime;
        public int EndTime;
        public byte[] datas;

        public int status = 0;
        public SoundFramePack()
        {
        }
        /// <summary>
        /// The finalizer calls Dispose, which only drops the byte array reference; disposedValue
        /// makes any repeated call do nothing.
        /// </summary>
        ~SoundFramePack()
        {
            if (this != null)
            {
                this.Dispose();
            }
        }


        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                this.datas = null;
                this.disposedValue = true;
            }
        }

        #region IDisposable Support

        private bool disposedValue = false; // 要检测冗余调用

        // 此代码添加以正确实现可处置模式。
        public void Dispose()
        {
            this.Dispose(true);

        }

        #endregion

    }
}
