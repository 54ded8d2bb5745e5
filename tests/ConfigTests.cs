/*
 * Round-trips the config singletons through their files: each test sets values, saves, changes
 * them in memory, reloads, asserts that the saved values came back, then deletes the file the
 * config reports. The RecordConfig test also checks that setting WkPath raises E_WkPathChHandler
 * with the new path as sender. The binary configs are checked for lookups by user and by right
 * type.
 */
using System;
using System.IO;
using SytaRo;
using Xunit;

namespace Tests
{
    public class ConfigTests
    {
        [Fact]
        public void NormalConfigSavesAndLoadsItsFile()
        {
            string path = NormalConfig.Current.ConfigPath;
            Assert.Equal("norm.confg", Path.GetFileName(path));
            NormalConfig.Current.UILanguage = "en";
            NormalConfig.Current.IsExitShowBox = true;
            NormalConfig.Current.Save();
            // Changed after Save, so the assertion below can only pass if Load reads the file
            // back.
            NormalConfig.Current.UILanguage = "zh";
            NormalConfig.Current.Load();
            Assert.Equal("en", NormalConfig.Current.UILanguage);
            Assert.True(NormalConfig.Current.IsExitShowBox);
            File.Delete(path);
        }

        [Fact]
        public void RecordConfigSavesItsFileAndReportsAPathChange()
        {
            // The RecordConfig file name is built from the login id, here giving
            // "cfgtestRecord.confg", so the id is set before the config is made.
            ProjectConfig.Instance.LoginID = "cfgtest";
            var config = new RecordConfig();
            Assert.Equal("cfgtestRecord.confg", Path.GetFileName(config.ConfigPath));
            config.MarkList.Add("mark");
            config.Language = "En";
            config.Save();
            Assert.True(config.IsExit());
            config.Load();
            // Read through RecordConfig.Current rather than config: the loaded values are expected
            // to show there.
            Assert.Equal("En", RecordConfig.Current.Language);
            Assert.Equal(new[] { "mark" }, RecordConfig.Current.MarkList);

            object changed = null;
            RecordConfig.Current.E_WkPathChHandler += (s, e) => changed = s;
            RecordConfig.Current.WkPath = Path.GetTempPath();
            Assert.Equal(Path.GetTempPath(), changed);
            File.Delete(config.ConfigPath);
        }

        [Fact]
        public void UserRightAndLoginInfoSaveAndLoadTheirBinaryFiles()
        {
            UserRightConfig.Current.Add("u1", new UserRight { Type = (int)ERIGHTTYPE.PRO_USE, Months = 12 });
            UserRightConfig.Current.Save();
            UserRightConfig.Current.Load();
            Assert.Equal(12, UserRightConfig.Current.GetUserRight("u1", ERIGHTTYPE.PRO_USE).Months);
            // A right type never added for the user gives null.
            Assert.Null(UserRightConfig.Current.GetUserRight("u1", ERIGHTTYPE.ALITRANS));
            File.Delete(UserRightConfig.Current.ConfigPath);

            UserLoginInfoConfig.Current.Add(new UserLoginInfo { UserName = "old" });
            UserLoginInfoConfig.Current.Add(new UserLoginInfo { UserName = "new", UserPassword = "p" });
            UserLoginInfoConfig.Current.Save();
            UserLoginInfoConfig.Current.Load();
            // GetNewUser gives the user added last.
            Assert.Equal("new", UserLoginInfoConfig.Current.GetNewUser().UserName);
            Assert.Equal("p", UserLoginInfoConfig.Current.GetUserInfo("new").UserPassword);
            File.Delete(UserLoginInfoConfig.Current.ConfigPath);
        }
    }
}
