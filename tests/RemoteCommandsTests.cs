using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using EvdaVo.Protocol;
using StandIns;
using VeldaVo;
using VeldaVo.SmartPenHelper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The microphone remote's and the smart pen's commands driving the recording toolbar (UcRecordHead) on the
    /// whiteboard. The remote's frames come from its stand-in through VeldaVo.Microphone's port reader and CenterCtrl,
    /// as CenterCtrl.ViewController and UcRecordHead.StartServer join them. The pen's dots reach the toolbar through
    /// 011's SmartPenHelper, a class with WPF fields (FrmTouchPad, DispatcherTimer) that does not load under Mono: the
    /// test hands the toolbar the dots as SmartPenHelper.GetSmartPenDotData does. Stop and save end in the end dialog
    /// (UcRecordPenEnd), whose OnLoad (UcRecordEndCtrl.cs) takes the pen over through SmartPenHelper: under Mono its
    /// load fails, and WinForms then closes every window, so the tests stop short of it.
    /// </summary>
    [Collection("Store")]
    public class RemoteCommandsTests : IDisposable
    {
        readonly RecordingToolbar toolbar = new RecordingToolbar(withStrip: true);
        readonly Microphone microphone = new Microphone();
        readonly Del_Recive toCenter = (Del_Recive)Delegate.CreateDelegate(typeof(Del_Recive), CenterCtrl.Instance, "Microphone_RecieveHandlerG");
        readonly FrmPalette palette = new FrmPalette() { ShowInTaskbar = false };

        public RemoteCommandsTests()
        {
            Microphone.RecieveHandlerG += toCenter;
            CenterCtrl.Instance.FormMicAction = toolbar.Head;
            // UcRecordSubView.WirePen's colour and page joins (its palette is UcGraphicTools.FrmPalette).
            toolbar.Head.E_PenChsColorHandler += palette.RecieveHandlerPen;
            toolbar.Head.E_PenPageHandler += toolbar.Strip.RecieveHandlerPen;
        }

        public void Dispose()
        {
            Microphone.RecieveHandlerG -= toCenter;
            CenterCtrl.Instance.FormMicAction = null;
            toolbar.Head.E_PenChsColorHandler -= palette.RecieveHandlerPen;
            toolbar.Head.E_PenPageHandler -= toolbar.Strip.RecieveHandlerPen;
            toolbar.Dispose();
            palette.Dispose();
            // The pen's dots marked it open; the canvas tests draw with the mouse.
            GLobalRecord.IsPenOpen = false;
        }

        /// <summary>A button of the remote; its frame is handled on the port's thread, the toolbar's part on this one.</summary>
        void Press(string button)
        {
            Task sending = Task.Run(() => new SerialMicRemote(microphone).Send(button, 0, 5));
            RecordingToolbar.PumpUntil(() => sending.IsCompleted, 10);
            Assert.True(sending.IsCompleted, "the remote's frame was not handled");
            Application.DoEvents();
        }

        void Pen(E_PEN_ACTION action, DotAction mouse) => toolbar.Head.SmartPenCommand(new DotData() { PenAction = action, MouseAction = mouse });

        FullScrnContForm PauseOverlay => RecordingToolbar.Field<FullScrnContForm>(toolbar.Head, "FrmPause");

        [Fact]
        public void The_remotes_long_press_starts_and_its_centre_button_pauses_and_continues()
        {
            Press(IN_TYPE.LongPressCenter);
            RecordingToolbar.PumpUntil(() => toolbar.Recording, 10);
            Assert.True(toolbar.Recording);

            Press(IN_TYPE.m_Center);
            Assert.False(toolbar.Recording);
            Assert.True(PauseOverlay.Visible);
            Press(IN_TYPE.m_Center);
            Assert.True(toolbar.Recording);
            Assert.False(PauseOverlay.Visible);
        }

        [Fact]
        public void The_remote_reaches_the_toolbar_again_once_a_presentations_opening_ends()
        {
            // FrmMain.ChangeFormSytle marks the presentation loading; UcRecordSubView.StartPowerPoint waits for its opening.
            CenterCtrl.Instance.SoftwareCmd = PowerPointHelper.Instance;
            GLobalRecord.IsLoadPPT = true;
            CenterCtrl.Instance.SoftwareCmd.E_OpenAfterHandler += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), toolbar.View, "SoftwareCmd_E_OpenAfterHandler");
            try
            {
                Press(IN_TYPE.LongPressCenter);
                Assert.False(RecordCom.IsRecording);
                // PowerPointHelper.Open's task raises it with its result.
                ((EventHandler)typeof(PowerPointHelper).GetField("E_OpenAfterHandler", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(PowerPointHelper.Instance)).Invoke(true, null);
                Press(IN_TYPE.LongPressCenter);
                RecordingToolbar.PumpUntil(() => toolbar.Recording, 10);
                Assert.True(toolbar.Recording);
            }
            finally
            {
                GLobalRecord.IsLoadPPT = false;
            }
        }

        [Fact]
        public void Pen_buttons_start_colour_turn_the_page_and_pause_on_the_pens_lift()
        {
            Pen(E_PEN_ACTION.Start, DotAction.Up);
            RecordingToolbar.PumpUntil(() => toolbar.Recording, 10);
            Assert.True(toolbar.Recording);

            // The colour goes to the pen tool (UcGraphicTools switches to it first) while the pen is down.
            InsertImg.DrawType = DrawPointerType.DrawPen;
            Pen(E_PEN_ACTION.PenRed, DotAction.Down);
            Assert.Equal(GLobalRecord.SelectDrawClrs[1], RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawPen].Color);

            // Page down on the board's only page adds one and shows it.
            var pages = RecordingToolbar.Field<SelectCtrl>(toolbar.Strip, "selectctrl").pageModal;
            int count = pages.PageContentCount;
            Pen(E_PEN_ACTION.PageDown, DotAction.Up);
            Application.DoEvents();
            Assert.Equal(count + 1, pages.PageContentCount);
            Assert.Equal(count - 1, pages.SelectIndex);

            Pen(E_PEN_ACTION.Pause, DotAction.Up);
            Assert.False(toolbar.Recording);
        }

        [Fact]
        public void Pen_buttons_act_on_the_lift_start_never_pauses_and_pause_never_starts()
        {
            Pen(E_PEN_ACTION.Pause, DotAction.Up);
            Pen(E_PEN_ACTION.Start, DotAction.Down);
            Application.DoEvents();
            Assert.False(RecordCom.IsRecording);

            Pen(E_PEN_ACTION.Start, DotAction.Up);
            RecordingToolbar.PumpUntil(() => toolbar.Recording, 10);
            Pen(E_PEN_ACTION.Start, DotAction.Up);
            Pen(E_PEN_ACTION.Pause, DotAction.Down);
            Assert.True(toolbar.Recording);

            Pen(E_PEN_ACTION.Pause, DotAction.Up);
            Assert.False(toolbar.Recording);
            Assert.True(PauseOverlay.Visible);
            Pen(E_PEN_ACTION.Pause, DotAction.Up);
            Assert.False(toolbar.Recording);
            Pen(E_PEN_ACTION.Start, DotAction.Up);
            Assert.True(toolbar.Recording);
        }

        [Fact]
        public void Pen_page_down_goes_to_the_next_page_and_adds_one_only_on_the_last()
        {
            Control strip = toolbar.Strip;
            var pages = RecordingToolbar.Field<SelectCtrl>(strip, "selectctrl").pageModal;
            // Two pages (the strip's add button twice), the first one shown again from its thumbnail.
            RecordingToolbar.Call(strip, "PAdd_Click", null, null);
            RecordingToolbar.Call(strip, "PAdd_Click", null, null);
            CPicShow first = RecordingToolbar.Field<Panel>(strip, "pCenter").Controls.OfType<CPicShow>().Single(t => (int)t.Tag == 0);
            RecordingToolbar.Call(strip, "CPicShow_Click", first, null);
            Assert.Equal((3, 0), (pages.PageContentCount, pages.SelectIndex)); // two pages and the add slot

            Pen(E_PEN_ACTION.PageDown, DotAction.Up);
            Assert.Equal((3, 1), (pages.PageContentCount, pages.SelectIndex));
            Pen(E_PEN_ACTION.PageUp, DotAction.Up);
            Assert.Equal((3, 0), (pages.PageContentCount, pages.SelectIndex));
        }

        [Fact]
        public void The_palette_shown_for_the_text_tool_gives_the_stored_font_size()
        {
            // The text tool's thickness is its font size (the palette's size box stores it so).
            var text = RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawText];
            int oldSize = text.Thickness;
            DrawPointerType oldTool = InsertImg.DrawType;
            InsertImg.DrawType = DrawPointerType.DrawText;
            text.Thickness = 14;
            Font font = null;
            palette.ChangeWidthEvent += f => font = f;
            try
            {
                palette.Show();
                Application.DoEvents();
                Assert.NotNull(font);
                Assert.Equal(14f, font.Size);
            }
            finally
            {
                palette.Hide();
                text.Thickness = oldSize;
                InsertImg.DrawType = oldTool;
            }
        }
    }
}
