/*
 * Checks DatabaseHelper against the application and local SQLite databases, built in a fresh
 * temporary folder. The constructor points ProjectDatabaseConfig.DatabasePath at that folder, and
 * Dispose restores the old path and deletes the folder, so each test starts with no database
 * files. The tests cover UI and message text lookup, rebuilding a stale application database,
 * login rows whose flags read back as booleans, the micro-course job queue, per-user normal config
 * and the server code tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using FenriVan.MicroCourse;
using MibeRa.Core.Model.CodeTable;
using MibeRa.CoreHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using Xunit;
using ZenreZo.Operation;

namespace Tests
{
    /// <summary>
    /// The two SQLite databases, built from the shipped SQL in a temporary Database folder.
    /// </summary>
    public class DataTests : IDisposable
    {
        /// <summary>
        /// Ends in "/" because file paths are made by plain concatenation, as in folder +
        /// "Dalbedex_Appliction.db".
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dbtest_" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the path from before
        /// the redirect.
        /// </summary>
        private readonly string oldPath = ProjectDatabaseConfig.Instance.DatabasePath;

        public DataTests()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = folder;
        }

        public void Dispose()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = oldPath;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void UiAndMessageTextsComeFromTheSeededDatabaseInTheUiLanguage()
        {
            var db = DatabaseHelper.Instance;
            Assert.Equal("录制", db.GetUILanguage("UcTitle_Record", "zh"));
            // Checked after the first lookup: the query is expected to have created the
            // application file.
            Assert.True(File.Exists(folder + "Dalbedex_Appliction.db"));
            Assert.True(ProjectDatabaseConfig.Instance.IsValidApplictionDatabase);
            Assert.Equal("Record", db.GetUILanguage("UcTitle_Record", "en"));
            // Callers write GetUILanguage(..) ?? "" and Replace on message texts: a missing UI key is null,
            // a missing message code is "".
            Assert.Null(db.GetUILanguage("No_Such_Key", "zh"));
            // An unknown language code gives null, just as an unknown key does.
            Assert.Null(db.GetUILanguage("UcTitle_Record", "fr"));
            Assert.Equal("", db.GetMessageCodeLanguage("No_Such_Code", "zh"));
            // Message texts carry {0} placeholders that callers fill with Replace, here with 3
            // minutes.
            Assert.Equal("The account is locked; try again in 3 minutes", db.GetMessageCodeLanguage("Src_Login_0010", "en").Replace("{0}", "3"));

            DataTable languages = db.GetLanguageCode();
            Assert.Equal(new[] { "zh", "en" }, new[] { languages.Rows[0]["Code"], languages.Rows[1]["Code"] });
            Assert.Equal("中国", db.GetDistrictCode().Rows[0]["Content"]);

            // An application database older than its shipped script (a program update) is built again.
            string file = folder + "Dalbedex_Appliction.db";
            // Edits the stored text through SQLiteOperation, so the next lookup shows the file's
            // current content.
            SQLiteOperation.Instance.VerificationSQLiteDatabase(file);
            SQLiteOperation.Instance.SQLiteCommitByTrans(new[] { "UPDATE tbLanguage_UI_Message SET Content='old' WHERE Code='UcTitle_Record'" });
            Assert.Equal("old", db.GetUILanguage("UcTitle_Record", "zh"));
            // Backdating the file to 2000 makes it older than the shipped script, so the lookup
            // rebuilds it and the seeded text returns.
            File.SetLastWriteTimeUtc(file, new DateTime(2000, 1, 1));
            Assert.Equal("录制", db.GetUILanguage("UcTitle_Record", "zh"));
        }

        [Fact]
        public void LoginUsersWrittenByTheLoginSqlReadBackWithTheirFlags()
        {
            // The statements of 009 LoginControl (AddCurLoginUserModel, SetLastLogin): booleans as 'True'/'False' text.
            var db = DatabaseHelper.Instance;
            // CommitSQL returns "" when the statements succeed.
            Assert.Equal("", db.CommitSQL(new[] { "INSERT INTO 'tbLogin_UserInfo' (UserName,UserPassword,IsRememberPassword,UILanguage,BusinessDistrict,BusinessDistrictNumber) Values('13800000000', 'pw', 'True', 'en', 'CN','+86')" }));
            Assert.Equal("", db.CommitSQL(new[] { "INSERT INTO 'tbLogin_UserInfo' (UserName,UserPassword,IsRememberPassword,UILanguage,BusinessDistrict,BusinessDistrictNumber) Values('13900000000', '', 'False', 'zh', 'CN','+86')" }));
            // Only the first user is marked; the second reads back false for LastLogin below.
            db.CommitSQL(new[] { "Update 'tbLogin_UserInfo' Set LastLogin='True' Where UserName='13800000000'" });

            DataTable users = db.GetLoginUserInfo();
            Assert.Equal(2, users.Rows.Count);
            // Rows come back in insertion order, with the 'True'/'False' texts turned into bool.
            DataRow first = users.Rows[0], second = users.Rows[1];
            Assert.True((bool)first["LastLogin"]);
            Assert.True((bool)first["IsRememberPassword"]);
            Assert.Equal("en", (string)first["UILanguage"]);
            Assert.False((bool)second["LastLogin"]);
            Assert.False((bool)second["IsRememberPassword"]);
            Assert.True(ProjectDatabaseConfig.Instance.IsValidLocalDatabase);
        }

        [Fact]
        public void QueuedJobsAreStoredInOrderAndTheFinishedOneIsDeleted()
        {
            var db = DatabaseHelper.Instance;
            var merge = new MicroCourseQueueModel { LoginID = "1", LoginPhone = "138", McID = "20260101120000", McOperation = MicroCourseOperationType.VideoMerging, IsBackTask = false };
            // IsBackTask is left unset here, and the row below reads back true for it.
            var upload = new MicroCourseQueueModel { LoginID = "1", LoginPhone = "138", McID = "20260101120000", McOperation = MicroCourseOperationType.MicroCourseUpload };
            Assert.Equal("", db.InsertMicroCourseOperationQueue(merge));
            Assert.Equal("", db.InsertMicroCourseOperationQueue(upload));

            // As MicroCourseOperation.LoadQueue reads them.
            DataTable rows = db.GetMicroCourseOperationQueue();
            // The operation is stored as the enum's name and parsed back.
            Assert.Equal(MicroCourseOperationType.VideoMerging, (MicroCourseOperationType)Enum.Parse(typeof(MicroCourseOperationType), (string)rows.Rows[0]["MicroCourseOperation"]));
            Assert.False((Boolean)rows.Rows[0]["IsBackTask"]);
            Assert.True((Boolean)rows.Rows[1]["IsBackTask"]);

            // Both jobs share LoginID and McID, yet only the merge row is removed, so the
            // operation is part of the match.
            db.DeleteMicroCourseOperationQueue(merge);
            rows = db.GetMicroCourseOperationQueue();
            Assert.Single(rows.Rows);
            Assert.Equal("MicroCourseUpload", rows.Rows[0]["MicroCourseOperation"]);
        }

        [Fact]
        public void NormalConfigIsKeptPerUserAndCodeTablesAnswerUnderEveryName()
        {
            var config = ConfigHelper.Instance;
            // No config has been saved for this user yet, so loading reports false.
            Assert.False(config.LoadNormalConfig("13800000000"));
            NormalConfig.Current.PowerPointPath = "/slides";
            NormalConfig.Current.IsAutoUpdate = true;
            config.SaveNormalConfig("13800000000");
            NormalConfig.Current.PowerPointPath = "/other";
            NormalConfig.Current.IsAutoUpdate = false;
            Assert.True(config.LoadNormalConfig("13800000000"));
            Assert.Equal("/slides", NormalConfig.Current.PowerPointPath);
            Assert.True(NormalConfig.Current.IsAutoUpdate);

            // The answer's data holds the NJDM, KMDM and QYDM tables; the lookups below reach NJDM
            // as both Grade and NJ, and KMDM as both SubjectType and KM.
            config.SetCodeTable("{\"isSuccess\":true,\"msgCode\":\"\",\"data\":{\"NJDM\":[{\"code\":\"01\",\"codedesc\":\"一年级\"}],\"KMDM\":[{\"code\":\"03\",\"codedesc\":\"英语\"}],\"QYDM\":[{\"code\":\"01\",\"codedesc\":\"东北大区\"}]}}");
            var codes = CodeTableHelper.Instance;
            Assert.Equal("一年级", codes.GetLabel(CodeTableKey.Grade.ToString(), "01"));
            Assert.Equal("一年级", codes.GetLabel(CodeTableKey.NJ.ToString(), "01"));
            Assert.Equal("英语", codes.GetLabel(CodeTableKey.SubjectType.ToString(), "03"));
            // Permission has no table in the answer, so its label is the empty string.
            Assert.Equal("", codes.GetLabel(CodeTableKey.Permission.ToString(), "01"));
            // A failed answer leaves the tables as they are.
            config.SetCodeTable("{\"isSuccess\":\"false\",\"msgCode\":\"x\"}");
            Assert.Equal("英语", codes.GetLabel(CodeTableKey.KM.ToString(), "03"));
        }
    }
}
