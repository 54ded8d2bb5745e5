/*
 * Runs EvdaVo.exe under mono as a child process in the test assembly's folder, after rewriting
 * EvdaVo.exe.config so BackendServer points at the fixture's server (or at a listener that never
 * answers) and PingHost at loopback. The constructor keeps the existing config text and Dispose
 * writes it back, or deletes the file if there was none, and also removes webtoken.txt and the log
 * folder, so every test starts from the same files. Run returns the process's stdout and stderr
 * for assertions, and ErrLog seeds log/err_log.txt; results are read from files, the server's
 * received logs, TCP connections and that output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// EvdaVo.exe's Program.Main run as a user starts it (mono EvdaVo.exe ARG in the program's folder) against the
    /// backend server stand-in: start arguments, the error-log upload, a second copy, auto-login from webtoken.txt.
    /// Mono has no WPF: the interactive login window and the main window's page host fail to load there, so the
    /// runs go as far as that point.
    /// </summary>
    [Collection("Backend")]
    public class MainProgramTests : IDisposable
    {
        readonly BackendServerFixture fixture;
        readonly string dir = Path.GetDirectoryName(typeof(MainProgramTests).Assembly.Location);
        readonly string config;
        readonly string configBackup;

        public MainProgramTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
            config = Path.Combine(dir, "EvdaVo.exe.config");
            // null here means there was no config file, which Dispose turns into deleting the
            // written one.
            configBackup = File.Exists(config) ? File.ReadAllText(config) : null;
            PointAt(fixture.Server.Url);
        }

        public void Dispose()
        {
            if (configBackup != null) File.WriteAllText(config, configBackup); else File.Delete(config);
            File.Delete(Path.Combine(dir, "webtoken.txt"));
            if (Directory.Exists(Path.Combine(dir, "log"))) Directory.Delete(Path.Combine(dir, "log"), true);
        }

        void PointAt(string url)
        {
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"BackendServer\" value=\"" + url + "\" /><add key=\"PingHost\" value=\"127.0.0.1\" />" +
                "</appSettings></configuration>");
        }

        Process Start(string arg)
        {
            // UseShellExecute must be false for the output streams to be redirected.
            ProcessStartInfo info = new ProcessStartInfo("mono", "EvdaVo.exe " + arg)
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            // Mono's MONO_IOMAP=all lets the program's Windows-style paths (backslashes, differing
            // letter case) resolve on this file system.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>
        /// Runs EvdaVo.exe to its end; its output (stdout and stderr).
        /// </summary>
        string Run(string arg)
        {
            using (Process p = Start(arg))
            {
                // stderr is drained asynchronously while stdout is read to its end, so neither
                // pipe can fill up and stall the child.
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000), "EvdaVo.exe " + arg + " did not end");
                return output + err.Result;
            }
        }

        string ErrLog(string text)
        {
            Directory.CreateDirectory(Path.Combine(dir, "log"));
            string path = Path.Combine(dir, "log", "err_log.txt");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void StartArguments_sev_ends_at_once_3_uploads_todays_newest_error_and_empties_the_log_1_replaces_the_launcher()
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // Three dated entries: one from another day, then two from today, the newer followed
            // by a stack line that belongs to it.
            string log = ErrLog("2000-01-01 09:00:00,000 ERROR old day\n" + today + " 10:00:00,000 ERROR first of today\n" +
                today + " 11:00:00,000 ERROR newest of today\n   at Somewhere()\n");
            string before = File.ReadAllText(log);

            Run("sev");
            // "sev" must leave the log exactly as it was.
            Assert.Equal(before, File.ReadAllText(log));

            // Only uploads after this count are checked, since the server's log list is shared.
            int uploaded = fixture.Server.Backend.Logs.Count;
            Run("3");
            var sent = fixture.Server.Backend.Logs.Skip(uploaded).Select(l => (string)l["content"]).ToList();
            Assert.Contains(sent, c => c.Contains("newest of today") && c.Contains("at Somewhere()"));
            Assert.DoesNotContain(sent, c => c.Contains("first of today") || c.Contains("old day"));
            // After the upload, no entry of today is left in the log.
            Assert.DoesNotContain("of today", File.ReadAllText(log));

            string launcher = Path.Combine(dir, "PririTia.exe");
            byte[] original = File.ReadAllBytes(launcher);
            string tmp = Path.Combine(dir, "tmp");
            Directory.CreateDirectory(tmp);
            try
            {
                // The tmp copy is three bytes longer than the launcher, so the launcher's new
                // length proves "1" copied it over.
                File.WriteAllBytes(Path.Combine(tmp, "PririTia.exe"), original.Concat(new byte[] { 1, 2, 3 }).ToArray());
                Run("1");
                Assert.Equal(original.Length + 3, File.ReadAllBytes(launcher).Length);
            }
            finally
            {
                // The real launcher is written back whatever the outcome.
                File.WriteAllBytes(launcher, original);
                Directory.Delete(tmp, true);
            }
        }

        [Fact]
        public void A_second_copy_finds_the_first_and_does_not_sign_in()
        {
            // No error log to upload first (that goes before the single-instance check). The first copy waits
            // for its auto-login answer from a server that never answers.
            if (Directory.Exists(Path.Combine(dir, "log"))) Directory.Delete(Path.Combine(dir, "log"), true);
            // Port 0 takes any free port; the listener accepts connections but never replies, so
            // the first copy stays waiting for its login answer.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            int connections = 0;
            PointAt("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
            File.WriteAllText(Path.Combine(dir, "webtoken.txt"), "LOGINID:1000000001:abcdef#\n");
            Process first = Start("3");
            try
            {
                var accepted = silent.AcceptTcpClientAsync();
                // A connection within 30 seconds shows the first copy reached the auto-login
                // request.
                Assert.True(accepted.Wait(30000), "the first copy did not ask to sign in");
                using (TcpClient waiting = accepted.Result)
                {
                    connections++;
                    Assert.False(first.HasExited);
                    using (Process second = Start("3"))
                    {
                        Assert.True(second.WaitForExit(30000), "the second copy did not end");
                    }
                    // After a short pause, pending connections are drained and counted; a total of
                    // one means the second copy never asked to sign in.
                    Thread.Sleep(500);
                    while (silent.Pending()) { silent.AcceptTcpClient().Close(); connections++; }
                    Assert.Equal(1, connections);
                    Assert.False(first.HasExited);
                }
            }
            finally
            {
                // The first copy never ends by itself while waiting, so it is killed here.
                if (!first.HasExited) first.Kill();
                first.WaitForExit(10000);
                first.Dispose();
                silent.Stop();
            }
        }

        /// <summary>
        /// Signs in at the stand-in; the webtoken.txt line for that login ("LOGINID:" + 10-digit id + ":" + token + "#").
        /// </summary>
        string SignIn()
        {
            using (WebClient web = new WebClient())
            {
                string answer = web.UploadString(fixture.Server.Url + "/dalbedex/login/loginByPassword", "{\"phonenum\":\"13900000077\",\"password\":\"x\"}");
                string loginId = Newtonsoft.Json.Linq.JObject.Parse(answer)["data"]["loginid"].ToString();
                // The token comes from the response's "token" header, not the JSON body.
                return "LOGINID:" + loginId + ":" + web.ResponseHeaders["token"] + "#";
            }
        }

        [Fact]
        public void Auto_login_from_webtoken_reaches_the_main_window_and_a_refused_token_goes_to_the_login_window()
        {
            string line = SignIn();
            string webtoken = Path.Combine(dir, "webtoken.txt");
            File.WriteAllText(webtoken, line + "\n");
            string output = Run("3");

            // Signed in: the main window is being built (its page host is WPF, which Mono lacks).
            Assert.Contains("EvdaVo.FrmMain..ctor", output);
            // 20 characters cover "LOGINID:" (8), the 10-digit id (18), ":" (19) and the token's
            // first character, so the file must still start with the same login after the run.
            Assert.Equal(line.Substring(0, 20), File.ReadAllLines(webtoken)[0]);

            // Keeps the first 19 characters (through the colon after the id) and replaces the
            // token with one the server refuses.
            File.WriteAllText(webtoken, line.Substring(0, 19) + "refusedtoken#\n");
            output = Run("3");
            Assert.DoesNotContain("EvdaVo.FrmMain..ctor", output);
            Assert.Contains("FrmLogin", output);
        }
    }
}
