using System;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    /// <summary>
    /// The passing notice ("syncing..."): a notice box that also closes by itself 3 s after it is shown.
    /// </summary>
    public class MsgBox3 : MsgBox2
    {
        private readonly Timer timer = new Timer { Interval = 3000 };

        public MsgBox3(string content, string title) : base(content, title)
        {
            timer.Tick += (sender, e) => { timer.Stop(); Close(); };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
