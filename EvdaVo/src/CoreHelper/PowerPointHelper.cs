/*
 * Drives a presentation slide show from pen and pointer input. A lazily created single instance
 * picks a Microsoft or Kingsoft operation factory, opens a chosen file on a background task, and
 * then routes pen-colour, pointer and page commands to that factory. Open fills CurFactory and the
 * shared GLobalRecord window handles, and Close clears them, so the command methods are meant to
 * be used between the two. FindWindow enumerates top-level and child windows by title and class,
 * either to locate the show window or to close, minimise or hide related windows.
 */
using SytaRo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvdaVo.CoreHelper.BusinessHelper;
using VeldaVo;
using VeldaVo.SmartPenHelper;
using EvdaVo.CoreHelper.SoftwartHelper;
using ObleFen;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using System.Threading.Tasks;
using EvdaVo.CoreHelper.UIHelper;
using DalbedexUtility;
using EvdaVo.Global;
using System.Threading;
using EvdaVo.Protocol;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using ZalroLio.Office;
using System.Collections.Concurrent;
using ZalroLio.Office.Factory;
using EvdaVo.Core.Interface;
using MibeRa.CoreHelper;
using Microsoft.Win32;

namespace EvdaVo.CoreHelper
{
    public class PowerPointHelper : ISoftwartCommand
    {
        /// <summary>
        /// Lock used only for the first creation of the single instance.
        /// </summary>
        private static readonly object syncObj = new object();
        private static PowerPointHelper _instance { get; set; }
        private const string MicrosoftOffic = "Microsoft";
        private const string KingsoftOffic = "Kingsoft";
        private const string Filter = "PPT Files(*.ppt(97-2003);*.pptx)| *.ppt; *.pptx";
        /// <summary>
        /// Holds MicrosoftOffic or KingsoftOffic once Open has found the matching running process;
        /// while it is still empty, PowerPointVirtualDraw takes its default branch.
        /// </summary>
        private string PowerPointAppliction { get; set; } = string.Empty;
        /// <summary>
        /// Null until Open creates a factory, and null again after Close. The MchAction(MchAction)
        /// overload checks for null, but most other command methods use it directly, so they need a
        /// prior Open.
        /// </summary>
        private PowerPointOperationFactory CurFactory { get; set; }
        /// <summary>
        /// Last state pushed by the factory through ReceiveSlideState, which Open subscribes to
        /// SendSlideState.
        /// </summary>
        public SlideState SlideState { get; set; }
        /// <summary>
        /// E_OpenBeforHandler fires on the calling thread before the background open starts, with
        /// null sender and args. E_OpenAfterHandler fires on the task thread and carries the
        /// outcome as a boxed bool in the sender argument.
        /// </summary>
        public event EventHandler E_OpenBeforHandler;
        public event EventHandler E_OpenAfterHandler;

        #region 单例
        /// <summary>
        /// Double-checked locking: the unlocked test skips the lock once the instance exists, and
        /// the locked test stops two racing threads from both constructing it.
        /// </summary>
        public static PowerPointHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new PowerPointHelper();
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        private PowerPointHelper()
        {
        }
        #endregion

        #region 命令

        /// <summary>
        /// A null command, an action other than next or previous, or a missing factory all do
        /// nothing.
        /// </summary>
        public void MchAction(MchAction cmd)
        {
            if (cmd == null)
                return;
            switch (cmd.action)
            {
                case E_ACTION.ANIM_NEXT:
                    {
                        if (CurFactory != null) CurFactory.SlideNext();
                        break;
                    }
                case E_ACTION.ANIM_PREV:
                    {
                        if (CurFactory != null)
                            CurFactory.SlidePrevious();
                        break;
                    }
            }
        }
        /// <summary>
        /// dot命令
        /// </summary>
        public void MchAction(VeldaVo.SmartPenHelper.DotData action)
        {
            // A null DotData gives a null PenAction, which matches no case, so nothing happens;
            // unlisted actions are ignored the same way.
            switch (action?.PenAction)
            {

                // The numbers 1 to 5 index GLobalRecord.SelectDrawClrs, so that collection must
                // have entries up to index 5.
                // VeldaVo's pen colours: PenRed is index 1 (red), PenYellow index 2 (yellow).
                case E_PEN_ACTION.BLUE_BRUSH:
                case E_PEN_ACTION.PenRed:
                    {
                        SetPointerTypeColor(1);
                        break;
                    }
                case E_PEN_ACTION.YELLOW_BRUSH:
                case E_PEN_ACTION.PenYellow:
                    {
                        SetPointerTypeColor(2);
                        break;
                    }
                case E_PEN_ACTION.RED_BRUSH:
                    {
                        SetPointerTypeColor(3);
                        break;
                    }
                case E_PEN_ACTION.SHINING_BRUSH:
                    {
                        SetPointerTypeColor(4);
                        break;
                    }
                case E_PEN_ACTION.PINK_BRUSH:
                    {
                        SetPointerTypeColor(5);
                        break;
                    }

                // Click and left key up or down all switch both the local draw mode and the
                // slide-show pointer to pen.
                case E_PEN_ACTION.CLICK:
                case E_PEN_ACTION.LEFT_KEY_UP:
                case E_PEN_ACTION.LEFT_KEY_DOWN:
                    {
                        InsertImg.DrawType = DrawPointerType.DrawPen;
                        CurFactory.PointerType = PpSlideShowPointerType.ppSlideShowPointerPen;
                        break;
                    }
                // Paper back and PageDown advance the slide, while paper forward and PageUp go
                // back.
                case E_PEN_ACTION.PAPER_BACK:
                case E_PEN_ACTION.PageDown://UcRecordHead's names for the pen's page commands
                    {
                        CurFactory.SlideNext();
                        break;
                    }
                case E_PEN_ACTION.PAPER_FORWARD:
                case E_PEN_ACTION.PageUp:
                    {
                        CurFactory.SlidePrevious();
                        break;
                    }
                // Air sign and Pointer return both the draw mode and the slide-show pointer to the
                // arrow.
                case E_PEN_ACTION.PEN_TO_AIR_SIGN:
                case E_PEN_ACTION.Pointer:
                    {
                        InsertImg.DrawType = DrawPointerType.DrawPointer;
                        CurFactory.PointerType = PpSlideShowPointerType.ppSlideShowPointerArrow;
                        break;
                    }
                case E_PEN_ACTION.BEGIN_PKT:
                    break;
            }
        }
        #endregion
        #region ISoftwartCommand接口
        /// <summary>
        /// 切换画笔
        /// </summary>
        public void SwitchPen(bool isConnenct)
        {
            // true selects pen drawing and false the arrow pointer; CurFactory must already exist.
            if (isConnenct)
            {
                InsertImg.DrawType = DrawPointerType.DrawPen;
                CurFactory.PointerType = PpSlideShowPointerType.ppSlideShowPointerPen;
            }
            else
            {
                InsertImg.DrawType = DrawPointerType.DrawPointer;
                CurFactory.PointerType = PpSlideShowPointerType.ppSlideShowPointerArrow;
            }
        }
        /// <summary>
        /// 开始放映PPT
        /// </summary>
        public void Open()
        {
            // Cleared first so that a cancelled or failed open leaves both handles zero.
            GLobalRecord.PowerPointHandle = IntPtr.Zero;
            GLobalRecord.PowerPointSlideHandle = IntPtr.Zero;
            var PowerPointPath = WinDialogHelper.ShowOpenFileDialog(NormalConfig.Current.PowerPointPath, Filter);
            E_OpenBeforHandler?.Invoke(null, null);
            CenterCtrl.Instance.FrmMain.Activate();
            // Everything after the file dialog runs on a thread-pool task, so Open returns at once
            // and callers learn the outcome only through E_OpenAfterHandler.
            new Task(() =>
            {
                object result = false;
                // An empty or null path skips all the work, and E_OpenAfterHandler then receives
                // false.
                if (!string.IsNullOrEmpty(PowerPointPath))
                {
                    // Stores the folder, not the file, so the next dialog starts there.
                    NormalConfig.Current.PowerPointPath = Path.GetDirectoryName(PowerPointPath);
                    ConfigHelper.Instance.SaveNormalConfig(ProjectConfig.Instance.LoginPhone);
                    GLobalRecord.PowerPointName = Path.GetFileName(PowerPointPath);
                    try
                    {
                        // Whichever presentation process is already running decides the factory,
                        // and that process is stopped before the file is opened; the Kingsoft
                        // process is checked first.
                        if (ProcessHelper.Instance.FindAppliction("wpp"))
                        {
                            ProcessHelper.Instance.StopAppliction("wpp");
                            CurFactory = PowerPointFactory.Instance.CreatKingsoftFactory();
                        }
                        else if (ProcessHelper.Instance.FindAppliction("POWERPNT"))
                        {
                            ProcessHelper.Instance.StopAppliction("POWERPNT");
                            CurFactory = PowerPointFactory.Instance.CreatMicrosoftFactory();
                        }
                        Console.WriteLine(CurFactory);
                        // If neither process is running, a factory left over from an earlier Open
                        // is kept; otherwise the Microsoft factory is used.
                        if ( CurFactory == null)
                            CurFactory = PowerPointFactory.Instance.CreatMicrosoftFactory();
                        // If the chosen factory cannot open the file, the Kingsoft factory is
                        // tried. Its result is not checked, so success is then judged only by the
                        // slide handle below.
                        if (!CurFactory.Open(PowerPointPath))
                        {
                            CurFactory = PowerPointFactory.Instance.CreatKingsoftFactory();
                            CurFactory.Open(PowerPointPath);
                        }
                        CurFactory.SendSlideState+= ReceiveSlideState;
                        // Decided after opening, from whichever process now runs; if neither is
                        // found, the value from the previous Open stays.
                        if (ProcessHelper.Instance.FindAppliction("wpp"))
                            PowerPointAppliction = KingsoftOffic;
                        else if (ProcessHelper.Instance.FindAppliction("POWERPNT"))
                            PowerPointAppliction = MicrosoftOffic;

                        WindowsSystemHelper.SetScreenMode(1);
                        GLobalRecord.PowerPointSlideHandle = CurFactory.GetSlideHandle();
                        // Success means a non-zero slide-show window handle; the main handle is
                        // set to the same window.
                        if (GLobalRecord.PowerPointSlideHandle != IntPtr.Zero)
                        {
                            var s = new STRINGBUFFER();
                            WindowAPI.GetWindowText(GLobalRecord.PowerPointSlideHandle, out s, 256);
                            GLobalRecord.IsMicrosoftOffice = true;
                            GLobalRecord.PowerPointHandle = GLobalRecord.PowerPointSlideHandle;
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure is logged and reported as false through E_OpenAfterHandler
                        // rather than thrown.
                        Logger.ErrorLog("PowerPointHelper.Open():" + ex.Message);
                        result = false;
                    }
                }
                E_OpenAfterHandler?.Invoke(result, null);
            }).Start();
        }
        /// <summary>
        /// 关闭PPT
        /// </summary>
        public void Close()
        {
            if (CurFactory != null)
            {
                // The Action is invoked immediately, so closing runs synchronously on the caller's
                // thread.
                new Action(() =>
                {
                    try
                    {
                        try
                        {
                            CurFactory.ClearClip();
                            CurFactory.Close(false);
                        }
                        catch
                        {
                            //强行关闭
                            int pid = 0;
                            // Forced path: the process owning PowerPointHandle is killed when its
                            // id can be found, then the factory is closed again. If that second
                            // close throws, the finally block still runs and the exception
                            // escapes.
                            WindowAPI.GetWindowThreadProcessId(GLobalRecord.PowerPointHandle, ref pid);
                            if (pid != 0)
                                Process.GetProcessById(pid).Kill();
                            CurFactory.Close(false);
                        }
                    }
                    finally
                    {
                        // Reset in every case, so a later Open starts without a stale factory or
                        // stale handles.
                        CurFactory = null;
                        GLobalRecord.PowerPointHandle = IntPtr.Zero;
                        GLobalRecord.PowerPointSlideHandle = IntPtr.Zero;
                    }
                })();
            }
        }
        /// <summary>
        /// 非Powerpiont画笔
        /// </summary>
        public void PowerPointVirtualDraw()
        {
            // Injects a zero-offset mouse event at the current cursor position: a left-button
            // press for Microsoft and for an unknown application, and a plain move for Kingsoft.
            switch (PowerPointAppliction)
            {
                case MicrosoftOffic:
                    MouseAction.mouse_event(MouseEventFlag.LeftDown, 0, 0, 0, UIntPtr.Zero);
                    break;
                case KingsoftOffic:
                    MouseAction.mouse_event(MouseEventFlag.Move, 0, 0, 0, UIntPtr.Zero);
                    break;
                default:
                    MouseAction.mouse_event(MouseEventFlag.LeftDown, 0, 0, 0, UIntPtr.Zero);
                    break;
            }
        }

        /// <summary>
        /// 返回ppt的状态
        /// </summary>
        public void ReceiveSlideState(SlideState state) => SlideState = state;

        /// <summary>
        /// Kills every process named POWERPNT when the last show was Microsoft Office, and
        /// otherwise every process whose lower-cased name is wps. Any exception ends the scan
        /// silently, leaving later processes running.
        /// </summary>
        public void ClearExe()
        {
            try
            {
                Process[] process = Process.GetProcesses();
                if (GLobalRecord.IsMicrosoftOffice)
                {
                    //杀进程
                    for (int i = 0; i < process.Count(); i++)
                    {
                        if (process[i].ProcessName == "POWERPNT")
                        {
                            process[i].Kill();
                        }
                    }
                }
                else
                {
                    //杀进程
                    for (int i = 0; i < process.Count(); i++)
                    {
                        if (process[i].ProcessName.ToLower() == "wps")
                        {
                            process[i].Kill();
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        public bool IsVerBig2013()
        {
            var result = true;
            return result;
        }
        #endregion
        #region Private method

        /// <summary>
        /// Sends a key press followed by its release (flag 2) for the same key through keybd_event;
        /// the key goes to whichever window has focus. PageUp and PageDown below follow the same
        /// pattern.
        /// </summary>
        public void F5Refresh()
        {
            WindowAPI.keybd_event(116, 0, 0, 0);
            WindowAPI.keybd_event(116, 0, 2, 0);
        }

        public void PageUp()
        {
            WindowAPI.keybd_event(33, 0, 0, 0);
            WindowAPI.keybd_event(33, 0, 2, 0);
        }

        public void PageDown()
        {
            WindowAPI.keybd_event(34, 0, 0, 0);
            WindowAPI.keybd_event(34, 0, 2, 0);
        }

        /// <summary>
        /// Chooses the factory from the registry. It reads which type library the interface key
        /// points to, repairs or prunes that registration, and then creates the Kingsoft factory if
        /// the value is kingKey and the Microsoft factory otherwise.
        /// </summary>
        private void GetCurFactory()
        {
            try
            {
                var strSubKey = @"\Interface\{91493442-5A91-11CF-8700-00AA0060263B}\TypeLib";
                var micKey = "{91493440-5A91-11CF-8700-00AA0060263B}";
                var kingKey = "{44720440-94BF-4940-926D-4F38FECF2A48}";
                // The 32-bit registry view is tried first, and the 64-bit view only if the key is
                // missing there. rkey keeps whichever view was used, so all later lookups stay in
                // it. The key is opened writable because it may be rewritten below.
                var rkey = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
                var comKey = rkey.OpenSubKey(strSubKey, true);
                if (comKey == null)
                {
                    rkey = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
                    comKey = rkey.OpenSubKey(strSubKey, true);
                }
                Console.WriteLine($"GetCurFactory().comKey:{comKey}");
                // The key's default value holds a type-library GUID; if there is no value, the
                // method returns without touching CurFactory.
                var objComKey = comKey.GetValue("");
                if (objComKey == null)
                    return;
                var strComKey = "\\TypeLib\\" + objComKey;

                // When that GUID has no TypeLib entry, the default value is switched to the other
                // GUID: a value equal to kingKey becomes micKey, and any other value becomes
                // kingKey.
                if (rkey.OpenSubKey(strComKey) == null)
                {
                    var pptKey = objComKey.ToString().Equals(kingKey) ? micKey : kingKey;
                    comKey.SetValue("", pptKey);
                    objComKey = comKey.GetValue("");
                }

                Console.WriteLine("GetCurFactory().strComKey:" + strComKey);
                Console.WriteLine(rkey.OpenSubKey(strComKey));

                // Each subkey is a registered version. Its file path is read from 0\win32, or from
                // 0\win64 if that is absent, and a version whose file no longer exists is deleted
                // with its whole subtree.
                foreach (var subKey in rkey.OpenSubKey(strComKey).GetSubKeyNames())
                {
                    var dllKey = rkey.OpenSubKey(strComKey + "\\" + subKey + "\\0\\win32");
                    if (dllKey == null)
                    {
                        dllKey = rkey.OpenSubKey(strComKey + "\\" + subKey + "\\0\\win64");
                        if (dllKey == null)
                        {
                            continue;
                        }
                    }
                    var value = dllKey.GetValue("") as string;

                    if (value != null) if (!File.Exists(value)) rkey.DeleteSubKeyTree(strComKey + "\\" + subKey, false);
                }
                rkey.Close();
                Console.WriteLine($"GetCurFactory().objComKey:{objComKey}");
                // kingKey picks the Kingsoft factory; any other value, including micKey, picks the
                // Microsoft one.
                CurFactory = objComKey.ToString().Equals(kingKey) ? PowerPointFactory.Instance.CreatKingsoftFactory() : PowerPointFactory.Instance.CreatMicrosoftFactory();
            }
            catch (Exception ex)
            {
                // Any failure, including a key missing from both views that leaves comKey null, is
                // logged to the console and the software log, and CurFactory is left unchanged.
                Console.WriteLine("GetCurFactoryStackTrace:" + ex.StackTrace);
                Console.WriteLine("GetCurFactory:" + ex.Message);
                Logger.SoftwareInfoLog("GetCurFactoryStackTrace:" + ex.StackTrace);
                Logger.SoftwareInfoLog("GetCurFactory:" + ex.Message);
            }
        }

        /// <summary>
        /// Kills the process owning PowerPointHandle when its id is found, then closes the factory,
        /// which must not be null.
        /// </summary>
        private void CloseWPS()
        {
            int pid = 0;
            WindowAPI.GetWindowThreadProcessId(GLobalRecord.PowerPointHandle, ref pid);
            if (pid != 0)
                Process.GetProcessById(pid).Kill();
            CurFactory.Close(false);
        }

        /// <summary>
        /// Polls FindWindow every 20 ms until a window matches or time runs out. Without an action,
        /// the match is stored as the slide-show handle; with one, it is stored as the main handle,
        /// and the action runs after each miss.
        /// </summary>
        private bool FindPPTWindows(string[] exeName, string[] mybename, Action action = null)
        {
            // Starting one second in the past shortens the wait: the 20-second limit is measured
            // from that point, so polling gives up after roughly 19 seconds.
            var time1 = DateTime.Now.AddSeconds(-1);
            var f = new FindWindow(exeName, mybename);
            while (true)
            {
                if (f.FindWindowPPT())
                {
                    //得到放映的句柄
                    if (action == null)
                        GLobalRecord.PowerPointSlideHandle = f.PPt_Handle;
                    else
                        GLobalRecord.PowerPointHandle = f.PPt_Handle;
                    break;
                }
                if (action != null)
                    action();
                Thread.Sleep(20);
                var time2 = DateTime.Now;
                var span = time2 - time1;
                if (span.TotalSeconds > 20)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only brings the slide-show window to the foreground; no key is sent.
        /// </summary>
        private void KeybdEvent()
        {
            WindowAPI.SetForegroundWindow(GLobalRecord.PowerPointSlideHandle);
        }

        /// <summary>
        /// 设置画笔颜色
        /// </summary>
        private void SetPointerTypeColor(int indexi)
        {
            
            // indexi must be a valid index into GLobalRecord.SelectDrawClrs. The colour is applied
            // together with the pen pointer, and the local draw mode is switched to pen as well.
            InsertImg.DrawType = DrawPointerType.DrawPen;
            CurFactory.SlideChangePointer(GLobalRecord.SelectDrawClrs[indexi], PpSlideShowPointerType.ppSlideShowPointerPen);
        }
        #endregion
    }

    /// <summary>
    /// Searches windows by title and class through Win32 enumeration callbacks. Instance methods
    /// fill PPt_Handle by matching titles against ExeNames and MaybeNames, while static methods
    /// close, minimise or hide windows using the shared GLobalRecord handles and name.
    /// </summary>
    class FindWindow
    {
        private const int WM_CLOSE = 16;
        /// <summary>
        /// Shared by all instances; NetEnumMinWindow appends each window it minimises or hides.
        /// </summary>
        private static List<IntPtr> Hidelist;
        private string[] ExeNames { get; set; }
        private string[] MaybeNames { get; set; }
        /// <summary>
        /// Set by an enumeration callback on a match and never reset, so once a window is found,
        /// later searches on the same instance also return true.
        /// </summary>
        public IntPtr PPt_Handle { get; private set; } = IntPtr.Zero;
        /// <summary>
        /// Counts PP12FrameClass child windows during ClosePPT; it is reset to zero before each
        /// count.
        /// </summary>
        private static int Numofwps { get; set; }
        public FindWindow(string[] exeNames)
        {
            ExeNames = exeNames;
        }
        public FindWindow(string[] exeNames, string[] maybeNames)
        {
            ExeNames = exeNames;
            MaybeNames = maybeNames;
        }
        /// <summary>
        /// 查找句柄
        /// </summary>
        public bool FindWindowPPT()
        {
            // With no ExeNames, nothing is enumerated and false is returned.
            if (ExeNames != null)
            {
                WindowAPI.EnumWindows(NetEnumWindowsPPT, 0);
                return PPt_Handle != IntPtr.Zero;
            }
            return false;
        }
        /// <summary>
        /// 查找句柄
        /// </summary>
        public bool FindDalbedex()
        {
            if (ExeNames != null)
            {
                WindowAPI.EnumWindows(NetEnumWindowsDalbedex, 0);
                return PPt_Handle != IntPtr.Zero;
            }
            return false;
        }
        /// <summary>
        /// 大量句柄操作关闭PPT
        /// </summary>
        static public void CloseProDiag()
        {
            // Closes the first visible, non-minimised window whose title contains Microsoft Office
            // and whose class contains NUIDialog, then stops.
            WindowAPI.EnumWindows(NetPPTEnumMinWindow, 0);
        }
        /// <summary>
        /// 关闭WPS和PowerPoint
        /// </summary>
        public static void ClosePPT()
        {
            // Kingsoft path: WM_CLOSE goes to the main window, then the slide window's children
            // are scanned to close the document child and count frame windows.
            if (!GLobalRecord.IsMicrosoftOffice)
            {
                Numofwps = 0;
                WindowAPI.SetForegroundWindow(GLobalRecord.PowerPointHandle);
                WindowAPI.SendMessage(GLobalRecord.PowerPointHandle, WM_CLOSE, 0, 0);
                WindowAPI.NetEnumWindows netEnumMinWin = NetEnumMinWindowWPS;
                WindowAPI.EnumChildWindows(GLobalRecord.PowerPointSlideHandle, netEnumMinWin, 0);

                // Exactly two counted frames means the slide window is closed directly. Any other
                // count falls back to closing the top-level PROME-TASKBAR window titled with the
                // presentation name.
                if (Numofwps == 2)
                {
                    WindowAPI.SendMessage(GLobalRecord.PowerPointSlideHandle, WM_CLOSE, 0, 0);
                }
                else
                {
                    WindowAPI.NetEnumWindows temp = NetEnumMinWindowWPS2;
                    // EnumWindows takes a different delegate type, so the callback is rewrapped
                    // through its Invoke method.
                    WindowAPI.EnumWindowsProc enumWinProc = temp.Invoke;
                    WindowAPI.EnumWindows(enumWinProc, 0);
                }
            }
            else
            {
                // Microsoft path: only the slide-show window is sent WM_CLOSE.
                WindowAPI.SendMessage(GLobalRecord.PowerPointSlideHandle, WM_CLOSE, 0, 0);
               
            }
        }


        /// <summary>
        /// 大量句柄操作
        /// </summary>
        static public void CloseDrawDialg()
        {
            // Enumerates from a zero parent handle and closes the first window whose title
            // contains WPS演示 and whose class matches the dialog class text.
            WindowAPI.NetEnumWindows netEnumMinWin = NetEnumMinWindowPWPS;
            WindowAPI.EnumChildWindows(IntPtr.Zero, netEnumMinWin, 0);
        }

        /// <summary>
        /// Callback that clears the screen of visible, non-minimised windows; it always returns
        /// true, so every window is visited.
        /// </summary>
        static private bool NetEnumMinWindow(IntPtr p_Handle, int p_Param)
        {
            if (!WindowAPI.IsWindowVisible(p_Handle) || WindowAPI.IsIconic(p_Handle)) return true;

            var stringBuffer = new STRINGBUFFER();
            WindowAPI.GetWindowText(p_Handle, out stringBuffer, 256);

            // A window whose title contains TF_FloatingLangBar_WndTitle is closed instead of
            // minimised.
            if (stringBuffer.szText.Contains("TF_FloatingLangBar_WndTitle"))
            {
                WindowAPI.SendMessage(p_Handle, WM_CLOSE, 0, 0);
                return true;
            }

            bool isFound = false;
            if (!isFound)
            {
              
                    RECT windRect = new RECT();
                    WindowAPI.GetWindowRect(p_Handle, ref windRect);
                    // A window at the origin with non-zero width counts as full screen if it spans
                    // the primary screen's full width or height. For example, a window at (0, 0)
                    // as wide as the screen is minimised without activation and recorded, unless
                    // it is titled Program Manager or has class WorkerW.
                    if (windRect.Left == 0 &&
                        windRect.Top == 0 &&
                        windRect.Width != 0
                        )
                    {
                        if (!stringBuffer.szText.Contains("Program Manager"))
                        {
                            if (windRect.Width == Screen.PrimaryScreen.Bounds.Width || windRect.Height == Screen.PrimaryScreen.Bounds.Height)
                            {
                                StringBuilder stransClass = new StringBuilder(256);
                                WindowAPI.GetClassName(p_Handle, stransClass, 256);
                                if (stransClass.ToString() != "WorkerW")
                                {
                                    WindowAPI.ShowWindow(p_Handle, (int)WindowsShowStyles.SW_SHOWMINNOACTIVE);
                                    Hidelist.Add(p_Handle);
                                }

                            }
                        }
                    }
                    else
                {
                    // Any other window with positive size is minimised without activation, or
                    // hidden when that call returns zero.
                    if (windRect.Width > 0 && windRect.Height > 0)
                    {

                        IntPtr hWind = WindowAPI.ShowWindow(p_Handle, (int)WindowsShowStyles.SW_SHOWMINNOACTIVE);

                        if (hWind == IntPtr.Zero)
                        {
                            WindowAPI.ShowWindow(p_Handle, (int)WindowsShowStyles.SW_HIDE);
                        }

                        STRINGBUFFER text = new STRINGBUFFER();
                        WindowAPI.GetWindowText(p_Handle, out text, 256);
                        StringBuilder stransClass = new StringBuilder(256);
                        WindowAPI.GetClassName(p_Handle, stransClass, 256);
                        bool isCollidService = false;
                        // A Microsoft Office NUIDialog window is closed rather than recorded in
                        // Hidelist.
                        if (text.szText.ToString().Contains("Microsoft Office"))
                        {
                            if (stransClass.ToString().Contains("NUIDialog"))
                            {
                                isCollidService = true;
                            }
                        }

                        if (!isCollidService)
                            Hidelist.Add(p_Handle);
                        else
                            WindowAPI.SendMessage(p_Handle, WM_CLOSE, 0, 0);

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Closes the first Microsoft Office NUIDialog window it meets; returning false then ends
        /// the enumeration.
        /// </summary>
        static private bool NetPPTEnumMinWindow(IntPtr p_Handle, int p_Param)
        {
            if (!WindowAPI.IsWindowVisible(p_Handle) || WindowAPI.IsIconic(p_Handle)) return true;

            RECT windRect = new RECT();
            WindowAPI.GetWindowRect(p_Handle, ref windRect);
            if (windRect.Width > 0 && windRect.Height > 0)
            {
                STRINGBUFFER text = new STRINGBUFFER();
                WindowAPI.GetWindowText(p_Handle, out text, 256);
                StringBuilder stransClass = new StringBuilder(256);
                WindowAPI.GetClassName(p_Handle, stransClass, 256);
                if (text.szText.ToString().Contains("Microsoft Office"))
                {
                    if (stransClass.ToString().Contains("NUIDialog"))
                    {
                        WindowAPI.SendMessage(p_Handle, WM_CLOSE, 0, 0);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Child callback for ClosePPT: it closes children titled with the presentation name whose
        /// class contains mdiClass, and counts other children whose class contains PP12FrameClass.
        /// </summary>
        static private bool NetEnumMinWindowWPS(IntPtr p_Handle, int p_Param)
        {
            STRINGBUFFER text = new STRINGBUFFER();
            WindowAPI.GetWindowText(p_Handle, out text, 256);
            if (text.szText.ToString().Contains(GLobalRecord.PowerPointName))
            {
                StringBuilder stransClass = new StringBuilder(256);
                WindowAPI.GetClassName(p_Handle, stransClass, 256);

                if (stransClass.ToString().Contains("mdiClass"))
                {
                    WindowAPI.SendMessage(p_Handle, WM_CLOSE, 0, 0);
                }
            }
            else
            {
                StringBuilder stransClass = new StringBuilder(256);
                WindowAPI.GetClassName(p_Handle, stransClass, 256);
                if (stransClass.ToString().Contains("PP12FrameClass"))
                    Numofwps++;

            }
            return true;
        }
        /// <summary>
        /// Closes the first top-level window titled with the presentation name whose class contains
        /// PROME-TASKBAR, then stops.
        /// </summary>
        static private bool NetEnumMinWindowWPS2(IntPtr p_Handle, int p_Param)
        {
            STRINGBUFFER text = new STRINGBUFFER();
            WindowAPI.GetWindowText(p_Handle, out text, 256);
            if (text.szText.ToString().Contains(GLobalRecord.PowerPointName))
            {
                StringBuilder stransClass = new StringBuilder(256);
                WindowAPI.GetClassName(p_Handle, stransClass, 256);
                if (stransClass.ToString().Contains("PROME-TASKBAR"))
                {
                    WindowAPI.SendMessage(p_Handle, WM_CLOSE, 0, 0);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Closes the first matching WPS dialog and stops the enumeration.
        /// </summary>
        static private bool NetEnumMinWindowPWPS(IntPtr p_Handle, int p_Param)
        {
            STRINGBUFFER text = new STRINGBUFFER();
            WindowAPI.GetWindowText(p_Handle, out text, 256);
            if (text.szText.ToString().Contains("WPS演示"))
            {
                StringBuilder stransClass = new StringBuilder(256);
                WindowAPI.GetClassName(p_Handle, stransClass, 256);
                if (stransClass.ToString().Contains("#32770 (Dialog)"))
                {
                    WindowAPI.SendMessage(p_Handle, WM_CLOSE, 0, 0);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 枚举句柄回调Luke
        /// </summary>
        private bool NetEnumWindowsDalbedex(IntPtr p_Handle, int p_Param)
        {
            // The title must equal every ExeNames entry, so two different names can never both
            // match. With {"X"}, only a visible window titled exactly X is taken, and enumeration
            // stops there.
            if (!WindowAPI.IsWindowVisible(p_Handle)) return true;
            var stringBuffer = new STRINGBUFFER();
            WindowAPI.GetWindowText(p_Handle, out stringBuffer, 256);
            bool isFound = true;
            foreach (var s in ExeNames)
            {
                if (!stringBuffer.szText.Equals(s))
                {
                    isFound = false;
                    break;
                }
            }
            if (isFound)
            {
                PPt_Handle = p_Handle;
                return false;
            }

            return true;
        }
        /// <summary>
        /// 枚举句柄回调PPT
        /// </summary>
        private bool NetEnumWindowsPPT(IntPtr p_Handle, int p_Param)
        {
            // Unlike the Dalbedex search, each ExeNames entry only needs to appear somewhere in
            // the title.
            if (!WindowAPI.IsWindowVisible(p_Handle)) return true;
            var stringBuffer = new STRINGBUFFER();
            WindowAPI.GetWindowText(p_Handle, out stringBuffer, 256);
            bool isFound = true;
            foreach (var s in ExeNames)
            {
                if (!stringBuffer.szText.Contains(s))
                {
                    isFound = false;
                    break;
                }
            }

            if (isFound)
            {
                // When MaybeNames is given, the title must also contain one of them, and the first
                // one found decides the office flag: WPS sets it false and PowerPoint sets it
                // true. For example, ExeNames {"a.pptx"} with MaybeNames {"WPS", "PowerPoint"}
                // matches a title containing both a.pptx and PowerPoint, and sets
                // IsMicrosoftOffice true.
                if (MaybeNames != null)
                {
                    isFound = false;
                    foreach (var maybename in MaybeNames)
                    {
                        if (stringBuffer.szText.Contains(maybename))
                        {
                            if (maybename == "WPS")
                            {
                                GLobalRecord.IsMicrosoftOffice = false;
                            }
                            else if (maybename == "PowerPoint")
                            {
                                GLobalRecord.IsMicrosoftOffice = true;
                            }
                            isFound = true;
                            break;
                        }
                    }
                }
            }

            if (isFound)
            {
                PPt_Handle = p_Handle;
                return false;
            }

            return true;
        }
    }
}
