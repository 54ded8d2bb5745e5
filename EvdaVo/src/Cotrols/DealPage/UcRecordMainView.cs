/*
 * Shows the recording start page: three tiles for PowerPoint, screen and board recording, a
 * localized notice, and an image area that alternates between two hint bitmaps. A tile click
 * raises SelectHandler with the tile index as sender. Item_Click then checks the permission, disk
 * and microphone flags in GLobalRecord, sets the record type and window state, and asks CenterCtrl
 * to open the matching record sub view. Start runs the right checks, resumes the carousel and arms
 * the one-time permission dialog, and Stop halts the carousel. The carousel index, the bitmap
 * dictionary and the click labels over PicMsg are shared by the timer tick and label clicks.
 */
using MibeRa.CoreHelper;
using MibeRa.CoreHelper.UIHelper;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SytaRo;
using SoftwareHelper = MibeRa.CoreHelper.SoftwareHelper;

namespace EvdaVo.Cotrols.DealPage
{
    public partial class UcRecordMainView : UcBaseView
    {
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread. It is set up in InitLstCarousel but
        /// runs only between Start and Stop.
        /// </summary>
        Timer TimCarousel { get; set; } = new Timer();
        /// <summary>
        /// Starts at 1 although Pen is shown first. The first tick goes 1 to 2, which wraps to 0
        /// and shows Pen again, so Mic first appears on the second tick.
        /// </summary>
        int NumPlay { get; set; } = 1;
        /// <summary>
        /// 权限多次被调用标记
        /// </summary>
        bool IsGetPermissions { get; set; } = false;
        /// <summary>
        /// Keys are boxed CarouselMsg values, because both the timer and each label's Tag look
        /// bitmaps up by the enum value itself.
        /// </summary>
        Dictionary<object, Bitmap> LstCarouselBits { get; set; } = new Dictionary<object, Bitmap>();
        #region 构造函数
        public UcRecordMainView()
        {
            InitializeComponent();
            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
            lblTag.Text = "     " + SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordMainView_Tag",NormalConfig.Current.UILanguage);
            lblMsg.Text = SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("UcRecordMainView_Msg", NormalConfig.Current.UILanguage);
            ItemData PPT = new ItemData
            {
                Img = EvdaVo.Properties.Resources.R_PPT,
                MenuName = "RecordMainView_PowerPointRecording",
                InfoName = "RecordMainView_PowerPointRecording_Info",
            };
            // Item_Click compares the index it receives with each tile's TabIndex (PPT 0, screen
            // 1, board 2) and casts it to RecordType and the view enums, so these must stay in
            // step.
            CriPPT.Initial(PPT);

            ItemData FullScreen = new ItemData
            {
                Img = EvdaVo.Properties.Resources.R_Scrn,
                MenuName = "RecordMainView_ScreenRecording",
                InfoName = "RecordMainView_ScreenRecording_Info"
            };
            CriFullScreen.Initial(FullScreen);

            ItemData Board = new ItemData
            {
                Img = EvdaVo.Properties.Resources.R_Boad,
                MenuName = "RecordMainView_DrawingPaletteRecording",
                InfoName = "RecordMainView_DrawingPaletteRecording_Info"
            };
            CriDrawingPalette.Initial(Board);


            // All three tiles share one handler, which tells them apart only by the int passed as
            // sender.
            CriPPT.SelectHandler += Item_Click;
            CriFullScreen.SelectHandler += Item_Click;
            CriDrawingPalette.SelectHandler += Item_Click;

            // Must follow InitializeComponent, since it adds labels to PicMsg and shows the first
            // bitmap.
            InitLstCarousel();
        }
        #endregion

        #region 公共方法

        public override void Inital(object obj)
        {
        }

        /// <summary>
        /// Runs the RecordRightHelper checks each time the page starts. It then resumes the
        /// carousel and sets IsGetPermissions, so one activation or expiry dialog may be shown
        /// after this start.
        /// </summary>
        public override void Start(object obj)
        {
            FrmSubtitle.Instance.Visible = false;
            EvdaVo.CoreHelper.RecordRightHelper.IsHaveRight();
            EvdaVo.CoreHelper.RecordRightHelper.IsHaveAliRight();
            EvdaVo.CoreHelper.RecordRightHelper.IsHaveAliTransRight();
            EvdaVo.CoreHelper.RecordRightHelper.CheckDiskSpace();
            EvdaVo.CoreHelper.RecordRightHelper.IsConnectMicPhone();
            TimCarousel.Start();
            IsGetPermissions = true;
        }

        /// <summary>
        /// Stopping the timer keeps ticks from changing PicMsg while the page is inactive.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            TimCarousel.Stop();
        }


        #endregion

        #region  私有方法
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centers lblTag in PanTag and replaces the designer location. At designer sizes
            // 920x34 and 583x21, integer division gives ((920-583)/2, (34-21)/2) = (168, 6).
            lblTag.Location = new Point((PanTag.Width - lblTag.Width) / 2, (PanTag.Height - lblTag.Height) / 2);
        }

        /// <summary>
        /// The sender is a boxed int tile index rather than a control, so the cast below fails for
        /// any other sender.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            if (!GLobalRecord.IsCanRecord)
            {
                // While this flag is set, the first click without permission shows one dialog and
                // clears the flag. Later clicks only call IsHaveRight2 until Start runs again.
                if (IsGetPermissions)
                {
                    if (!GLobalRecord.IsOutTime)
                    {
                        // A value of -1 makes the click re-run the right check instead of showing
                        // the activation dialog.
                        if (Foundation.RequestObj.IsCallBackRight == -1)
                            EvdaVo.CoreHelper.RecordRightHelper.IsHaveRight();
                        else this.Invoke(new Action(() =>
                        {
                            UcActivate Act = new UcActivate();
                            Act.Initial("Program_Activate");
                            PermissionsCtrl.Current.ShowRegister(Act, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                            IsGetPermissions = false;
                        }));
                    }
                    else this.Invoke(new Action(() =>
                    {
                        UcActivate Act = new UcActivate();
                        Act.Initial("Program_Expire");
                        PermissionsCtrl.Current.ShowRegister(Act, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                        IsGetPermissions = false;
                    }));
                }
                else
                    EvdaVo.CoreHelper.RecordRightHelper.IsHaveRight2();
            }
            else
            {
                int index = (int)sender;

                // Disk space is checked before the microphone, so a full disk shows UcDiskNoSpace
                // even when no microphone is connected.
                if (!GLobalRecord.InequacyDiskSpace)
                {
                    if (GLobalRecord.IsHasMic)
                    {
                        EvdaVo.CoreHelper.RecordRightHelper.IsHaveAliRight();
                        EvdaVo.CoreHelper.RecordRightHelper.IsHaveAliTransRight();
                        RecordCtrl.Current.Type = (RecordType)index;
                        this.Invoke(new Action(() =>
                        {
                            // Deselects every other tile. Each child of PanCri is cast to
                            // CrecordItem, so that panel must hold only tiles.
                            foreach (CrecordItem Item in PanCri.Controls)
                            {
                                if (Item.TabIndex != index)
                                    Item.IsSelect = false;
                            }

                            // The same index is read as SubViewModel_Record here and as
                            // SubViewModel_Operation below, so both enum orders must match the
                            // tile indices.
                            var MainName = (Core.Model.EnumObject.SubViewModel_Record)Enum.ToObject(typeof(Core.Model.EnumObject.SubViewModel_Record), index);
                            switch (MainName)
                            {
                                case Core.Model.EnumObject.SubViewModel_Record.PowerPointRecording:
                                    CenterCtrl.Instance.FrmMain.FormState = FormStyle.MaxMax;
                                    CenterCtrl.Instance.FrmMain.FrmMainTitle.LblRestore.BackgroundImage = Properties.Resources.mid;
                                    CoreHelper.UIHelper.WindowAPI.HideTask();
                                    CenterCtrl.Instance.FrmMain.Activate();
                                    break;
                                case Core.Model.EnumObject.SubViewModel_Record.ScreenRecording:
                                    CenterCtrl.Instance.FrmMain.FormState = FormStyle.Maximized;

                                    CenterCtrl.Instance.FrmMain.FrmMainTitle.LblRestore.BackgroundImage = Properties.Resources.mid;
                                    break;
                                // Board mode leaves a Normal window unchanged and moves any other
                                // state to MaxMax.
                                case Core.Model.EnumObject.SubViewModel_Record.DrawingPaletteRecording:
                                    if (CenterCtrl.Instance.FrmMain.FormState != FormStyle.Normal)
                                        CenterCtrl.Instance.FrmMain.FormState = FormStyle.MaxMax;
                                    break;
                            }
                            CenterCtrl.Instance.ViewController(Core.Model.EnumObject.ViewBusinessModel.RecordSubView, (Core.Model.EnumObject.SubViewModel_Operation)index);
                        }));
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            MsgCtrl.Current.Show(new UcMic() as MsgBase, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                        }));
                    }
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        MsgCtrl.Current.Show(new UcDiskNoSpace() as MsgBase, CenterCtrl.Instance.FrmMain, CenterCtrl.Instance.FrmMain.Bounds);
                    }));
                }

            }
        }


        private void LblClick(object sender, EventArgs e)
        {
            // Shows the bitmap for the label's Tag without changing NumPlay, so the next tick
            // continues from the timer's own position.
            ShowCarouselBit(LstCarouselBits[(sender as Label).Tag]);
        }

        private void TimCarouselTick(object sender, EventArgs e)
        {
            NumPlay++;
            // With two bitmaps NumPlay cycles 0, 1, 0. Adding an entry extends the cycle only if a
            // matching CarouselMsg value exists.
            if (NumPlay >= LstCarouselBits.Count)
                NumPlay = 0;
            CarouselMsg CarouselMsg = (CarouselMsg)Enum.ToObject(typeof(CarouselMsg), NumPlay);
            ShowCarouselBit(LstCarouselBits[CarouselMsg]);
        }


        private void InitLstCarousel()
        {
            // These text-less, transparent labels serve as click areas laid over PicMsg at x 384
            // and 464, y 250. Each is tagged with the CarouselMsg it selects.
            Label LabPen = new Label
            {
                AutoSize = false,
                Text = "",
                Location = new Point(384, 250),
                BackColor = Color.Transparent,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(72, 20),
                Tag = CarouselMsg.Pen
            };
            Label LabMic = new Label
            {
                AutoSize = false,
                Text = "",
                Location = new Point(464, 250),
                BackColor = Color.Transparent,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.FromArgb(16, 129, 255),
                Size = new Size(72, 20),
                Tag = CarouselMsg.Mic
            };
            PicMsg.Controls.Add(LabPen);
            PicMsg.Controls.Add(LabMic);
            LabPen.Click += LblClick;
            LabMic.Click += LblClick;

            // Bitmaps are picked by UI language once, at construction.
            Bitmap BitPen = ResourcesHelper.Instance.GetResources("UcRecordMainView_PicMsg_SmartPenMsg", NormalConfig.Current.UILanguage);
            Bitmap BitMic = ResourcesHelper.Instance.GetResources("UcRecordMainView_PicMsg_MicMsg", NormalConfig.Current.UILanguage);

            LstCarouselBits.Add(CarouselMsg.Pen, BitPen);
            LstCarouselBits.Add(CarouselMsg.Mic, BitMic);

            // 10000 ms, so each hint stays for ten seconds.
            TimCarousel.Interval = 10000;
            TimCarousel.Tick += TimCarouselTick;

            ShowCarouselBit(LstCarouselBits[CarouselMsg.Pen]);
        }

        private void ShowCarouselBit(Bitmap bit)
        {
            PicMsg.BackgroundImage = bit;
            // DoEvents processes pending messages so the new image paints at once. Other queued
            // handlers, such as clicks, may also run inside this call.
            Application.DoEvents();
        }

        /// <summary>
        /// Member order gives Pen 0 and Mic 1, matching the NumPlay values the tick converts.
        /// </summary>
        enum CarouselMsg
        {
            Pen,
            Mic
        }
        #endregion
    }
}
