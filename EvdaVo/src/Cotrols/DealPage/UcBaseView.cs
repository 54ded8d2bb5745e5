/*
 * Base user control for page views. It turns on double buffering, sets the composited extended
 * style and drops background-erase messages to reduce flicker. It also gives the lifecycle hooks
 * Inital, Start, RecoveryChgPage and Stop as empty virtual methods for derived views to override.
 */
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.UItool;
using EvvoZa;
using System;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealPage
{
    public partial class UcBaseView : UserControl
    {
        public UcBaseView()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        public virtual void Inital(object obj)
        {

        }
        public virtual void Start(object obj)
        {

        }
        public virtual void RecoveryChgPage(object obj)
        {

        }
        public virtual void Stop()
        {

        }
        protected override CreateParams CreateParams { get { CreateParams baseparams = base.CreateParams; baseparams.ExStyle |= 0x02000000; return baseparams; } }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0014) // 禁掉清除背景消息 
                return;
            // Any exception thrown by the base message handling is caught and discarded.
            try
            {
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
            }
        }        
    }
}
