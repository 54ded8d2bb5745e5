using System;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// 定时处理：每隔 interval 毫秒在界面线程上调用一次处理函数，共 times 次，Stop 提前结束
    /// </summary>
    public class FormTimerHander
    {
        private Timer timer;

        private int count;

        public void StartHandler(EventHandler handler, int interval, int times)
        {
            Stop();
            count = 0;
            timer = new Timer() { Interval = Math.Max(1, interval) };
            timer.Tick += (s, e) =>
            {
                count++;
                if (count >= times) Stop();
                handler?.Invoke(this, e);
            };
            timer.Start();
        }

        public void Stop()
        {
            if (timer == null) return;
            timer.Stop();
            timer.Dispose();
            timer = null;
        }
    }
}
