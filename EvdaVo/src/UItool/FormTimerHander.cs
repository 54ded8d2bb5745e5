using System;
using System.Threading;

namespace EvdaVo.UItool
{
    /// <summary>
    /// Runs a handler again and again on a background thread: n times, interval ms apart (the first run after
    /// one interval), until Stop. The handler marshals to the UI thread itself where it touches controls.
    /// </summary>
    public class FormTimerHander
    {
        // Pause before a run when the caller gives none.
        private const int DefaultInterval = 100;

        private volatile bool isStopped;

        /// <summary>
        /// Runs handler(this, EventArgs.Empty) n times, interval ms apart.
        /// </summary>
        public void StartHandler(EventHandler handler, int interval, int n)
        {
            Start(handler, this, interval, n);
        }

        /// <summary>
        /// Runs handler(sender, EventArgs.Empty) n times, a short moment apart.
        /// </summary>
        public void StartHandler(EventHandler handler, object sender, int n)
        {
            Start(handler, sender, DefaultInterval, n);
        }

        /// <summary>
        /// Runs handler(sender, EventArgs.Empty) n times, delay ms apart.
        /// </summary>
        public void StartHandlerT(EventHandler handler, object sender, int delay, int n)
        {
            Start(handler, sender, delay, n);
        }

        public void Stop()
        {
            isStopped = true;
        }

        private void Start(EventHandler handler, object sender, int interval, int n)
        {
            isStopped = false;
            Thread thread = new Thread(() =>
            {
                for (int i = 0; i < n && !isStopped; i++)
                {
                    Thread.Sleep(interval);
                    if (!isStopped)
                    {
                        handler(sender, EventArgs.Empty);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
