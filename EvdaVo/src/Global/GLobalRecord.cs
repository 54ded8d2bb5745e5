using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using VeldaVo;

namespace EvdaVo.Global
{
    /// <summary>
    /// Recording state shared by the main window, the recording pages and the helpers.
    /// </summary>
    public static class GLobalRecord
    {
        // Title-bar height (64 px on the design window, FrmMain.resx); FrmMain reads it before OnLoad, then
        // PrimaryScreen.SetRecordHeadHeight scales it for the screen.
        public static int HeadHeight = 64;
        public static int RecdHeadHeight = 64;
        public static int RecdWordbHeight = 120;

        // Working folders: the whiteboard pictures and the page database of the current recording.
        public static string WorkPicPath = Application.StartupPath + "\\Work";
        public static string WorkDBPath = Application.StartupPath + "\\Work\\DB";
        // Empty 16 kHz wav that CenterCtrl writes at start (the header is SoundHeader).
        public static string WaveTmpPathFile = Application.StartupPath + "\\Work\\tmp.wav";
        public static byte[] SoundHeader;
        public static string SubtitleFile;

        // Board geometry: [0] on the 1200x750 design window, [1] on the screen (FrmMain.OnLoad).
        public static Rectangle[] DrawRects = new Rectangle[2];
        public static PenPaperDrawPara[] PenParas;
        public static float CurWinFormScale = 1F;
        // 0: window at most 750 px high, 1: larger.
        public static int CurWinFormType = 0;
        // The recorded area and the whiteboard control captured while recording.
        public static RECT Rect;
        public static Control Control;

        // Pen colours, white, red, yellow, green, blue, black (the order of the pen cursors).
        public static Color[] SelectDrawClrs = new Color[] { Color.White, Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Black };
        // Title bar tabs: the selected one yellow, the others white (the designers' colours).
        public static Color NormalColor = Color.White;
        public static Color SelectColor = Color.FromArgb(255, 218, 96);
        public static Font Font = new Font("微软雅黑", 16F);
        public static Color Fcolor = Color.Black;
        public static bool IsPenOpen;

        // PowerPoint / WPS slide show.
        public static bool IsLoadPPT;
        public static bool IsMicrosoftOffice;
        public static string PowerPointName;
        public static IntPtr PowerPointHandle = IntPtr.Zero;
        public static IntPtr PowerPointSlideHandle = IntPtr.Zero;
        public static string OfficeCode;

        // Recording rights and checks (RecordRightHelper, PermissionsCtrl).
        public static bool IsCanRecord;
        public static bool IsOutTime;
        public static DateTime DtExpires = DateTime.MinValue;
        public static bool IsPermissionVoiceRecognition;
        public static bool IsAliExpires;
        public static bool IsCanAliTrans;
        public static bool IsAliTransOutTime;
        public static bool InequacyDiskSpace;
        public static bool IsHasMic;

        // Recording run.
        public static bool IsSaveUpload;
        public static bool IsOutRecordTm;
        // Minutes one recording may last (the record start page: 45 minutes at most; UcRecordHead compares the minute field, 0..59).
        public static int OneLimitTime = 45;
    }
}
