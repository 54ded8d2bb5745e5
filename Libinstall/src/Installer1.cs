/*
 * Runs as a custom action in an MSI setup. After the base install finishes, the AfterInstall
 * handler reads the targetdir parameter. If the installing process is in the Administrators role,
 * it grants broad access on a fixed subfolder of that directory and on the directory itself.
 * Install, Commit and Rollback only defer to the base class, and console output is the only log.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Security.Principal;
using System.IO;
using System.Security.AccessControl;


namespace Libinstall
{
    /// <summary>
    /// Installer1 自定义MSI安装程序
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : System.Configuration.Install.Installer
    {
        private IContainer components;

        public Installer1()
        {
            InitializeComponent();
            // AfterInstall fires before Commit, so permissions are set while the install is still
            // running, using the Context the framework has filled in.
            this.AfterInstall += new InstallEventHandler(MyInstaller_Committed);
        }
        private void MyInstaller_Committed(object sender, InstallEventArgs e)
        {  
            // If targetdir was not passed as a parameter, the indexer yields null and Trim throws,
            // which fails the install.
            LogWrite(Context.Parameters["targetdir"].Trim().ToString());
            if (IsAdministrator())
            {
                LogWrite("有权限");
                Right(Path.Combine(Context.Parameters["targetdir"].Trim(), "鹿课·Look"));
            }
            else
            {
                LogWrite("没有权限");
            }
        }
        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);
            
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        public override void Rollback(IDictionary savedState)
        {

            base.Rollback(savedState);
        }

        private void LogWrite(string str)
        {
            Console.WriteLine(str);
        }

        private bool IsAdministrator()
        {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);

        }

        /// <summary>
        /// 给予用户完全控制权限
        /// </summary>
        /// <param name="path">路径</param>
        private void Right(string path)
        {
            // Environment.UserName is the bare account name of the process running the installer,
            // without a domain part.
            string userName = Environment.UserName;
            DirectorySecurity dSecurity = Directory.GetAccessControl(path);
            FileInfo fileInfo = new FileInfo(path);
            FileSecurity fileSecurity = fileInfo.GetAccessControl();
            fileSecurity.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.FullControl, AccessControlType.Allow));

            fileInfo.SetAccessControl(fileSecurity);


            // The parent of path, which is targetdir itself, also gets FullControl for that user.
            // These steps sit outside the try, so an exception here escapes the handler.
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(path));
            DirectorySecurity dirSecurity = directoryInfo.GetAccessControl();
            //创建 包含用户名和权限的访问控制列表（ACL）条目      
            dirSecurity.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.FullControl, AccessControlType.Allow));
            //对指定的文件或文件夹设置 访问控制列表（ACL）项
            directoryInfo.SetAccessControl(dirSecurity);




            // ObjectInherit and ContainerInherit with PropagationFlags.None make both rules apply
            // to the folder, its files and its subfolders. Any exception in this block is
            // swallowed.
            try
            {
                //给定你的目录    
                DirectoryInfo o = new DirectoryInfo(path);
                DirectorySecurity ds = o.GetAccessControl(AccessControlSections.All);
                InheritanceFlags f = InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit;
                FileSystemAccessRule dirRule = new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, f, PropagationFlags.None, AccessControlType.Allow);
                FileSystemAccessRule dirRule2 = new FileSystemAccessRule("Users", FileSystemRights.FullControl, f, PropagationFlags.None, AccessControlType.Allow);
                bool isModified = false;
                // With Add, the rights merge into an existing Allow entry for the same identity
                // rather than adding a duplicate.
                ds.ModifyAccessRule(AccessControlModification.Add, dirRule, out isModified);
                ds.ModifyAccessRule(AccessControlModification.Add, dirRule2, out isModified);

                //给目录添加规则     
                o.SetAccessControl(ds);

                // Up.txt is created empty only when absent. Dispose closes the stream that
                // File.Create returns.
                if (!File.Exists(Path.Combine(path, "Up.txt")))
                {
                    File.Create(Path.Combine(path, "Up.txt")).Dispose();
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
