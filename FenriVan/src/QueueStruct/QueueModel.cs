/*
 * Bundles a named queue with a lock object, a wait handle, a finish flag and a callback event for
 * items.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace FenriVan.QueueStruct
{
    public class QueueModel<T>
    {
        public event Action<T> SendCommand;
        public string QName { get; set; } = string.Empty;
        public Queue<T> TQueue { get; set; } = new Queue<T>();
        public readonly object SyncObj = new object();
        public void CallBack(T data) { SendCommand?.Invoke(data); }
        /// <summary>
        /// Starts unsignalled; each Set releases one waiting thread, then the handle resets itself.
        /// </summary>
        public EventWaitHandle NQTask { get; set; } = new AutoResetEvent(false);
        public bool IsFinishTask { get; set; } = false;
    }
}
