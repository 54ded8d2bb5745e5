using System;
using System.IO;
using EvreDor;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the options dialog, the user menu and the lesson lists rest on: the teaching-language
    /// list, the recording config's listeners across a reload, the seeded UI texts.
    /// </summary>
    public class DialogsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dlgtest_" + Guid.NewGuid().ToString("N")) + "/";
        private readonly string oldPath = ProjectDatabaseConfig.Instance.DatabasePath;

        public DialogsTests()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = folder;
        }

        public void Dispose()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = oldPath;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        [Fact]
        public void TeachingLanguagesNameMandarinEnglishAndEachDialectOnce()
        {
            LanguageData.GetData();
            LanguageData.GetData();
            Assert.Equal("中文(普通话)", LanguageData.LanNames["Ch"]);
            Assert.Equal("English", LanguageData.LanNames["En"]);
            Assert.Equal(13, LanguageData.Lans.Count);
            Assert.DoesNotContain(LanguageData.Lans, d => d.Code == "zh" || d.Code == "en");
            Assert.Equal("四川方言", LanguageData.LanNames["sc"]);
        }

        [Fact]
        public void RecordConfigReloadKeepsThePathAndLanguageListeners()
        {
            ProjectConfig.Instance.LoginID = "dlgtest";
            object path = null, language = null;
            RecordConfig.Current.E_WkPathChHandler += (s, e) => path = s;
            RecordConfig.Current.E_lanChHandler += (s, e) => language = s;
            RecordConfig.Current.Save();
            // The options page reloads the file when it opens and on Cancel; that replaces the instance.
            RecordConfig.Current.Load();
            RecordConfig.Current.WkPath = folder;
            RecordConfig.Current.Language = "En";
            Assert.Equal(folder, path);
            Assert.Equal("En", language);
            File.Delete(RecordConfig.Current.ConfigPath);
        }

        [Fact]
        public void DialogTextsAreSeededInChineseAndEnglish()
        {
            var db = DatabaseHelper.Instance;
            foreach (string key in new[] { "FrmUser_UserInfo", "FrmUser_ChangePassword", "FrmUser_Logout", "UcGeneralOptions_ExitShowBox",
                "UcGeneralOptions_CheckUpdate", "UcGeneralOptions_Save", "FrmDotAdd_Title", "FrmDotInfo_Info", "FrmDotEdit_Tag",
                "MsgBox_Cancel", "FrmNetwork_Disconnection" })
            {
                Assert.False(string.IsNullOrEmpty(db.GetUILanguage(key, "zh")), key);
                Assert.False(string.IsNullOrEmpty(db.GetUILanguage(key, "en")), key);
            }
            Assert.Equal("退出登录", db.GetUILanguage("FrmUser_Logout", "zh"));
        }
    }
}
