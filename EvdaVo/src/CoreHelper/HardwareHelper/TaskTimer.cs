/*
 * Calls ExecuteTransaction repeatedly on a background task, sleeping Interval minus deltime
 * milliseconds between calls, until Stop or Close is called. Both end the loop and differ only in
 * the Status, 0 or 1, that is passed to EndTransaction, after which IsRunning goes false.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace EvdaVo.CoreHelper.HardwareHelper
{
   internal class TaskTimer
    {
        public event Action ExecuteTransaction = null;
        public event Action<int> EndTransaction = null;
        /// <summary>
        /// 指定引发Timer事件的间隔
        /// </summary>
        [Category("Behavior"),TimersDescription("TimerInterval"),DefaultValue(100),SettingsBindable(true)]
        public double Interval { get; set; } = 70;//0.06s
        /// <summary>
        /// Kept as an object holding a boxed bool so that Interlocked.Exchange(ref object, ...) can
        /// set it; readers cast it back to bool.
        /// </summary>
        public volatile object IsRunning = false;// 标识着计时器的状态
        private volatile bool IsStop = false;
        private int Status = 0;

        /// <summary>
        /// 启动计时器
        /// </summary>
        public void Start(int deltime=10)
        {
            IsStop = false;
            var spin = new SpinWait();
            new Task(() =>
            {
                while (!IsStop)
                {                  
                    Interlocked.Exchange(ref IsRunning, true);
                    this.ExecuteTransaction?.Invoke();
                    // After each call IsRunning becomes the opposite of IsStop, so it already
                    // reads false when a stop was requested during the call.
                    Interlocked.Exchange(ref IsRunning, !IsStop);
                    spin.SpinOnce();
                    // With the default Interval 70 and deltime 10 the loop sleeps 60 ms per pass.
                    // The difference must not go negative: -1 sleeps forever and any other
                    // negative value throws.
                    Thread.Sleep((int)Interval - deltime);
                }
                EndTransaction?.Invoke(Status);
                Interlocked.Exchange(ref IsRunning, false);
            }).Start();
        }
        /// <summary>
        /// 停止计时器
        /// </summary>
        public void Stop()
        {
            IsStop = true;
            Interlocked.Exchange(ref Status, 0);
        }
        /// <summary>
        /// 彻底关闭计时器
        /// </summary>
        public void Close()
        {
            IsStop = true;
            Interlocked.Exchange(ref Status, 1);
        }
    }
}
