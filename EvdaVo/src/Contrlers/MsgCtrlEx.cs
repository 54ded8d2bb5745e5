/*
 * Shows and hides the pen, microphone and camera panels, each inside a MsgFormBaseEx window,
 * through one shared instance. Operation first records the MsgCode, because InitFrmMsgEx reads it
 * later to stamp the control. It then gets or creates the window for that code. On the first show
 * it adds the control at a position derived from startPoint, and after that it only reveals the
 * control by name. FrmShow attaches the window to the main form and subscribes to the main form's
 * move and visibility events. On the hide path the window and its control are hidden, and the
 * camera also detaches its events and is terminated.
 */
using EvdaVo.Contrlers;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.MachineCtrls;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.View.MachineCtrls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace EvdaVo.Contrlers
{
    internal class MsgCtrlEx
    {
        private static readonly object syncObj = new object();
        /// <summary>
        /// The codes are distinct bit values. Their int value is what is stored as EhtCode and
        /// compared in GetFrmMsgExInstance. None is the value held before any Operation call.
        /// </summary>
        public enum MsgCode
        {
            [Description("智能笔管理")]
            PenManagement = 0x2,
            [Description("摄像头管理")]
            VideoManagent = 0x4, //VideoManagent
            [Description("麦克风管理")]
            MicrophoneManagement = 0x8, //MicrophoneManagement
            None = 0x1,
        }
        private static MsgCtrlEx _instance { get; set; }
        private System.Windows.Controls.UserControl UserControl { get; set; }

        private MsgForms.MsgFormBaseEx FrmMsgEx { get; set; } = new MsgForms.MsgFormBaseEx();
        /// <summary>
        /// Operation sets this value and InitFrmMsgEx reads it, so a control is stamped with
        /// whichever code was passed to the most recent Operation call.
        /// </summary>
        private MsgCtrlEx.MsgCode Code { get; set; } = MsgCtrlEx.MsgCode.None;

        /// <summary>
        /// Windows created by GetFrmMsgExInstance are appended here and searched by EhtCode.
        /// Nothing in this class removes them.
        /// </summary>
        internal List<MsgForms.MsgFormBaseEx> LstMsgBoxEx { get; set; } = new List<MsgForms.MsgFormBaseEx>();

        private MsgCtrlEx()
        {
        }

        /// <summary>
        /// Uses double-checked locking: the unlocked test skips the lock once the instance exists,
        /// and the second test inside the lock stops two threads from both creating one.
        /// </summary>
        public static MsgCtrlEx Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new MsgCtrlEx();
                    }
                }
                return _instance;
            }
        }

        internal void Operation(MsgCode code, Point startPoint, CoreHelper.UIHelper.RECT rect, bool isShow = true)
        {
            Code = code;
            switch (code)
            {
                case MsgCode.PenManagement:
                    var penMsg = PenManagement.Instance;
                    // Because isCreate is true, this call always returns a window, either an
                    // existing match or a newly added one.
                    FrmMsgEx = GetFrmMsgExInstance(code, true);
                    if (isShow)
                    {
                        UserControl = penMsg;
                        // A control with no parent has not been hosted yet, so it is added with a
                        // position. Otherwise the window already holds it and only needs to show
                        // it by name.
                        if (penMsg.Parent == null)
                        {
                            // Places the panel so that its right edge sits at startPoint.X. For
                            // example, startPoint (800, 60) with CtrlWidth 300 gives a rectangle
                            // at left 500, top 60, width 300.
                            InitFrmMsgEx(FrmMsgEx, penMsg, new Rectangle((int)(startPoint.X - penMsg.CtrlWidth), startPoint.Y, (int)penMsg.CtrlWidth, (int)penMsg.CtrlHeight), 0);
                        }
                        else
                        {
                            FrmMsgEx.ShowControl(penMsg.Name);
                        }
                        FrmShow(FrmMsgEx);
                    }
                    else
                    {
                        // The WPF control's Name is read through its Dispatcher because WPF
                        // elements may only be touched on the thread that owns them.
                        FrmHide(FrmMsgEx, penMsg.Dispatcher.Invoke(new Func<string>(() => penMsg.Name)) as string);
                    }
                    break;
                case MsgCode.MicrophoneManagement:
                    var microphoneMsg = MicrophoneManagement.Instance;
                    FrmMsgEx = GetFrmMsgExInstance(code, true);
                    if (isShow)
                    {
                        UserControl = microphoneMsg;
                        if (microphoneMsg.Parent == null)
                        {
                            InitFrmMsgEx(FrmMsgEx, microphoneMsg, new Rectangle((int)(startPoint.X - microphoneMsg.CtrlWidth), startPoint.Y, (int)microphoneMsg.CtrlWidth, (int)microphoneMsg.CtrlHeight), 0);
                        }
                        else
                        {
                            FrmMsgEx.ShowControl(microphoneMsg.Name);
                        }
                        FrmShow(FrmMsgEx);
                    }
                    else
                    {
                        FrmHide(FrmMsgEx, microphoneMsg.Dispatcher.Invoke(new Func<string>(() => microphoneMsg.Name)) as string);
                    }
                    break;
                case MsgCode.VideoManagent:
                    var cacmerMsg = CameraManagement.Instance;
                    FrmMsgEx = GetFrmMsgExInstance(code, true);
                    if (isShow)
                    {
                        // Copies the native RECT into a WPF Rect with no offset and hands it to
                        // the window as MoveRect.
                        var rectNew = new System.Windows.Rect(rect.Left - 0, rect.Top - 0, rect.Width, rect.Height);
                        FrmMsgEx.MoveRect = rectNew;
                        UserControl = cacmerMsg;
                        // These handlers let the camera panel move and resize its host window. The
                        // hide branch removes the same two handlers before terminating the camera.
                        cacmerMsg.SendPoint += FrmMsgEx.MoveForm;
                        cacmerMsg.SendWinChange += FrmMsgEx.SetWinSize;
                        cacmerMsg.Initialize(VeldaVo.VideoCamera.Instance, "");
                        if (cacmerMsg.Parent == null)
                        {
                            // Clamps the start point into GLobalRecord.Rect: not above its top,
                            // and far enough left for the panel to fit. With Left 0, Width 1920
                            // and CtrlWidth 400, an X above 1520 becomes 1519.
                            if (startPoint.Y < GLobalRecord.Rect.Top) startPoint.Y = GLobalRecord.Rect.Top;
                            if (startPoint.X > GLobalRecord.Rect.Left + GLobalRecord.Rect.Width - cacmerMsg.CtrlWidth) startPoint.X = (int)(GLobalRecord.Rect.Left + GLobalRecord.Rect.Width - cacmerMsg.CtrlWidth - 1);
                            InitFrmMsgEx(FrmMsgEx, cacmerMsg, new Rectangle(startPoint, new Size((int)cacmerMsg.CtrlWidth, (int)cacmerMsg.CtrlHeight)), 0);
                        }
                        else
                        {
                            FrmMsgEx.ShowControl(cacmerMsg.Name);
                        }
                        FrmShow(FrmMsgEx);
                    }
                    else
                    {
                        cacmerMsg.SendPoint -= FrmMsgEx.MoveForm;
                        cacmerMsg.SendWinChange -= FrmMsgEx.SetWinSize;
                        cacmerMsg.Terminate();
                        FrmHide(FrmMsgEx, cacmerMsg.Name);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the first listed window whose EhtCode equals the code. If there is none and
        /// isCreate is set, it creates a window, stores it in FrmMsgEx as well, and appends it to
        /// the list. Otherwise it returns null.
        /// </summary>
        internal MsgForms.MsgFormBaseEx GetFrmMsgExInstance(MsgCode code, bool isCreate = false)
        {
            foreach (var item in LstMsgBoxEx)
            {
                if (item.EhtCode == (int)code) return item;
            }
            if (isCreate)
            {
                FrmMsgEx = new MsgForms.MsgFormBaseEx();
                LstMsgBoxEx.Add(FrmMsgEx);
                return FrmMsgEx;
            }
            return null;
        }

        private void InitFrmMsgEx(MsgFormBaseEx frmMsgEx, System.Windows.Controls.UserControl ctrl, Rectangle rect, double opacticyVal = 0)
        {
            // The content rectangle, the container rectangle and the start point all come from the
            // same rectangle.
            var property = new UCProperty()
            {
                Ctrl = ctrl,
                EhtContentRect = rect,
                ContainerRect = rect,
                StratPoint = rect.Location,
                OpacticyVal = opacticyVal,
                EhtCode = (int)Code,
            };
            frmMsgEx.AddControl(property);
        }

        private void FrmShow(MsgFormBaseEx frmMsgEx)
        {
            // Setting the owner keeps the window above the main form, and TopMost keeps it above
            // other windows too.
            frmMsgEx.Owner = CenterCtrl.Instance.FrmMain;
            frmMsgEx.TopMost = true;
            // Keeps the window aligned to the top-right of GLobalRecord.Control in screen
            // coordinates, but only while that control exists and the window is visible. A control
            // at screen (100, 50) with width 1200 puts a 300-wide window at (1000, 50). Each
            // FrmShow call adds another handler.
            CenterCtrl.Instance.FrmMain.LocationChanged += new EventHandler(delegate (object obj, EventArgs ex)
            {
                if (EvdaVo.Global.GLobalRecord.Control != null)
                    if (frmMsgEx == null || !frmMsgEx.Visible) return;
                if (EvdaVo.Global.GLobalRecord.Control == null) return;

                System.Drawing.Point pt = EvdaVo.Global.GLobalRecord.Control.PointToScreen(new Point(0, 0));
                frmMsgEx.Location = new Point(pt.X + EvdaVo.Global.GLobalRecord.Control.Width - frmMsgEx.Width, pt.Y);
            });
            // Whenever GLobalRecord.Control exists, the window's visibility follows the main
            // form's visibility.
            CenterCtrl.Instance.FrmMain.VisibleChanged += new EventHandler(delegate (object obj, EventArgs ex)
            {
                if (EvdaVo.Global.GLobalRecord.Control != null)
                    if (frmMsgEx != null)
                        frmMsgEx.Visible = CenterCtrl.Instance.FrmMain.Visible;
            });
            frmMsgEx.Show();
            // Processes pending Windows messages so the window paints before this call returns.
            System.Windows.Forms.Application.DoEvents();
        }

        private void FrmHide(MsgFormBaseEx frmMsgEx, string name)
        {
            // Hides the host window first and then asks it to hide the named control inside it.
            frmMsgEx.Hide();
            frmMsgEx.HideControl(name);
        }
    }
}
