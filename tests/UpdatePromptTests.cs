using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvdaVo;
using EvdaVo.Contrlers;
using EvdaVo.MsgForms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 011's update check and prompt (UpdateCtrl, FrmUpdate, FrmUpdateEx) and the ends of the program: the
    /// prompt's "update now" and the exit prompt's "exit" end the process, so those run in a program of their
    /// own (built here from the text below, in a temporary folder) that loads EvdaVo.exe and goes the program's
    /// way: the main window as far as it comes under Mono, then the prompt and its button.
    /// </summary>
    [Collection("Backend")]
    public class UpdatePromptTests : IDisposable
    {
        const string HarnessCode = @"
using System;
using System.Reflection;
using System.Windows.Forms;
static class Harness
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static void Click(object control) { typeof(Control).GetMethod(""OnClick"", Any).Invoke(control, new object[] { EventArgs.Empty }); }
    [STAThread]
    static void Main(string[] args)
    {
        Assembly evdavo = Assembly.LoadFrom(args[0]);
        try { Activator.CreateInstance(evdavo.GetType(""EvdaVo.FrmMain""), true); } catch (TargetInvocationException) { }
        Type center = evdavo.GetType(""EvdaVo.Contrlers.CenterCtrl"");
        Form main = (Form)center.GetProperty(""FrmMain"").GetValue(center.GetProperty(""Instance"").GetValue(null));
        IntPtr handle = main.Handle;
        if (args[1] == ""update"")
        {
            Form prompt = (Form)Activator.CreateInstance(evdavo.GetType(""EvdaVo.MsgForms.FrmUpdate""));
            prompt.Shown += (s, e) => Click(prompt.GetType().GetField(""BtnUpdate"", Any).GetValue(prompt));
            prompt.ShowDialog();
        }
        else
        {
            Type msgCtrl = evdavo.GetType(""EvdaVo.Contrlers.MsgCtrl"");
            object current = msgCtrl.GetProperty(""Current"").GetValue(null);
            Control prompt = (Control)Activator.CreateInstance(evdavo.GetType(""EvdaVo.MsgForms.Msgctrls.UcExitAppliction""));
            msgCtrl.GetMethod(""ShowClose"").Invoke(current, new object[] { prompt, main, main.Bounds });
            if (args[1] == ""exit"")
                prompt.BeginInvoke(new Action(() => Click(prompt.GetType().GetField(""lblOK"", Any).GetValue(prompt))));
            DateTime end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }
        Console.WriteLine(""still running"");
    }
}";

        readonly BackendServerFixture fixture;
        readonly string folder = Path.Combine(Path.GetTempPath(), "i9run_" + Guid.NewGuid().ToString("N"));
        readonly string tests = Path.GetDirectoryName(typeof(UpdatePromptTests).Assembly.Location);

        public UpdatePromptTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
        }

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        static string RunTool(string file, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, output);
                return output;
            }
        }

        /// <summary>
        /// Builds the harness in the temporary folder (its program folder, with the program's database texts and
        /// a config pointing at the server stand-in) and runs it on the scenario; its exit code, output and time.
        /// </summary>
        (int code, string output, TimeSpan time) Run(string scenario)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Harness.cs"), HarnessCode);
            RunTool("mcs", "-r:System.Windows.Forms.dll -r:System.Drawing.dll -out:" + Path.Combine(folder, "Harness.exe") + " " + Path.Combine(folder, "Harness.cs"));
            File.WriteAllText(Path.Combine(folder, "Harness.exe.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"BackendServer\" value=\"" + fixture.Server.Url + "\" /><add key=\"PingHost\" value=\"127.0.0.1\" /></appSettings></configuration>");
            Directory.CreateDirectory(Path.Combine(folder, "Database"));
            foreach (string file in Directory.GetFiles(Path.Combine(tests, "Database"), "*.sql"))
            {
                File.Copy(file, Path.Combine(folder, "Database", Path.GetFileName(file)));
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", "Harness.exe " + Path.Combine(tests, "EvdaVo.exe") + " " + scenario)
            {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // EvdaVo.exe's libraries are found beside it (its resources name System.Resources.Extensions by name).
            info.EnvironmentVariables["MONO_PATH"] = tests;
            Stopwatch clock = Stopwatch.StartNew();
            using (Process p = Process.Start(info))
            {
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000), "the harness did not end");
                return (p.ExitCode, output + err.Result, clock.Elapsed);
            }
        }

        /// <summary>
        /// Asks for the latest version as the general page's button does; the dialog the answer opens. A request
        /// made while another is being sent (the main window's user info) fails at once, so it is asked again.
        /// </summary>
        static Form Check<T>(string version) where T : Form
        {
            Form form = null;
            for (int i = 0; i < 5 && form == null; i++)
            {
                UpdateCtrl.Current.UpdateSoft(version);
                DateTime end = DateTime.Now.AddSeconds(3);
                while ((form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) == null && DateTime.Now < end)
                {
                    Thread.Sleep(20);
                }
            }
            Assert.NotNull(form);
            return form;
        }

        [Fact]
        public void An_older_version_gets_the_update_prompt_and_the_latest_the_notice()
        {
            FrmMain main = Ui.MainWindow(fixture);
            BackendServer.VersionRecord before = fixture.Server.Backend.Latest;
            fixture.Server.Backend.Latest = new BackendServer.VersionRecord { Version = "9.9.9.9", ExeDownload = fixture.Server.Url + "/EvdaVo.zip", Status = "991" };
            try
            {
                Form prompt = Check<FrmUpdate>("1.0.0.0");
                Assert.Equal("EvdaVo 9.9.9.9", Ui.Get<Label>(prompt, "LblUpdateTitle").Text);
                // 991: a forced update, no "later".
                Assert.False(Ui.Get<Label>(prompt, "BtnCancel").Visible);
                prompt.BeginInvoke(new Action(prompt.Close));

                // The notice centres itself on the main window's screen, which the window's Load notes.
                EvdaVo.Global.ProjectVariables.CurrentScreen = Screen.FromControl(main);
                Form notice = Check<FrmUpdateEx>("9.9.9.9");
                notice.BeginInvoke(new Action(notice.Close));
            }
            finally
            {
                fixture.Server.Backend.Latest = before;
            }
        }

        [Fact]
        public void The_update_prompts_button_starts_the_launcher_with_runag_and_ends_the_program()
        {
            // The launcher beside the program: here a script that notes how it was started.
            Directory.CreateDirectory(folder);
            string launcher = Path.Combine(folder, "PririTia.exe");
            File.WriteAllText(launcher, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/started.txt\"\n");
            RunTool("chmod", "+x " + launcher);

            var run = Run("update");
            Assert.Equal(0, run.code);
            Assert.DoesNotContain("still running", run.output);
            string started = Path.Combine(folder, "started.txt");
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!File.Exists(started) && DateTime.Now < end) Thread.Sleep(50);
            Assert.Equal("runag", File.ReadAllText(started).Trim());
        }

        [Fact]
        public void The_exit_prompts_exit_ends_the_program()
        {
            var run = Run("exit");
            Assert.DoesNotContain("still running", run.output);
            // WindowAPI.ApplictionExit kills the process.
            Assert.Equal(137, run.code);
            Assert.InRange(run.time.TotalSeconds, 0, 8);
        }

        [Fact]
        public void The_exit_prompt_left_alone_ends_the_program_after_its_countdown()
        {
            var run = Run("wait");
            Assert.DoesNotContain("still running", run.output);
            Assert.Equal(137, run.code);
            Assert.InRange(run.time.TotalSeconds, 9, 29);
        }
    }
}
