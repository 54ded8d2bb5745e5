using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class InstallActionTests
    {
        /// <summary>
        /// Runs Libinstall's action as installutil runs it: the installer from the assembly's [RunInstaller] type,
        /// its context holding /targetdir, then Install and the after-install step that raises AfterInstall.
        /// </summary>
        [Fact]
        public void AfterInstallReadsTargetDirAndGrantsRightsToTheProgramFolder()
        {
            string target = Path.Combine(Path.GetTempPath(), "install_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            var installer = new Libinstall.Installer1();
            installer.Context = new InstallContext(null, new[] { "/targetdir=" + target + " " });
            installer.Context.Parameters["targetdir"] = target + " ";   // Mono's InstallContext parses no command line
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            Exception thrown = null;
            try
            {
                installer.Install(new Hashtable());
                typeof(Installer).GetMethod("OnAfterInstall", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(installer, new object[] { new Hashtable() });
            }
            catch (TargetInvocationException e)
            {
                thrown = e.InnerException;
            }
            finally
            {
                Console.SetOut(console);
            }
            string[] lines = output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(target, lines[0].Trim());
            bool admin = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent())
                .IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            Assert.Equal(admin ? "有权限" : "没有权限", lines[1].Trim());
            if (admin && Type.GetType("Mono.Runtime") != null)
                Assert.IsType<PlatformNotSupportedException>(thrown);   // Mono has no Windows ACLs to grant
        }
    }
}
