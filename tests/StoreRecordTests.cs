/*
 * Tests the record store kept per login phone by UpdateDatabaseHelper. Each test instance sets
 * ProjectConfig's LoginPhone to a new random phone, so its records go to their own folder under
 * the startup path, and listens to the static SQLDataOperation event. The tests insert, query,
 * update and delete records, then check the file, the order of the results and the events raised.
 * Dispose unsubscribes, puts the old phone back and deletes the folder. The shared "Store"
 * collection keeps these tests from running alongside the other tests that change the same static
 * LoginPhone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalraTro;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The local record store (UpdateDatabaseHelper): <startup folder>/<phone>/dalbedexWkxx.txt.
    /// </summary>
    [Collection("Store")]
    public class StoreRecordTests : IDisposable
    {
        /// <summary>
        /// "139" plus eight hex characters of a new Guid gives an 11-character phone. xUnit builds
        /// a new instance for each test, so each test gets a store folder of its own.
        /// </summary>
        readonly string phone = "139" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Read when the field is initialised, before the constructor overwrites LoginPhone, so
        /// Dispose can restore the value the process had.
        /// </summary>
        readonly string oldPhone = ProjectConfig.Instance.LoginPhone;
        /// <summary>
        /// Every SQLDataOperation event in the order it was raised. Appends and the final read are
        /// both locked because Record runs on whichever thread raises the event.
        /// </summary>
        readonly List<(DatabaseOperationType type, object payload)> events = new List<(DatabaseOperationType, object)>();

        public StoreRecordTests()
        {
            ProjectConfig.Instance.LoginPhone = phone;
            // The event is static, so this handler outlives the instance unless Dispose removes
            // it. Without that removal, events from later tests would pile into this list.
            UpdateDatabaseHelper.SQLDataOperation += Record;
        }

        public void Dispose()
        {
            UpdateDatabaseHelper.SQLDataOperation -= Record;
            ProjectConfig.Instance.LoginPhone = oldPhone;
            string dir = Path.Combine(Application.StartupPath, phone);
            // Deleted recursively, and only if present, because a test that never inserts leaves
            // no folder.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        void Record(DatabaseOperationType type, object payload)
        {
            lock (events) events.Add((type, payload));
        }

        /// <summary>
        /// Fills four real fields and adds "notAField". The key-set check in the first test expects
        /// the store to drop that extra key, because every stored record holds exactly
        /// Sql_zd.GetAll().
        /// </summary>
        static Dictionary<string, string> Course(string id, string name, string created, string folder) => new Dictionary<string, string>
        {
            [Sql_zd.id] = id, [Sql_zd.wkmc] = name, [Sql_zd.cjsj] = created, [Sql_zd.ml] = folder, ["notAField"] = "x",
        };

        [Fact]
        public void InsertsQueriesNewestFirstUpdatesAndDeletesWithTheEventsTheListReads()
        {
            // The first course's folder lives under the temp path and is named after the phone.
            // The first test later expects deleting that course to remove this folder.
            string media = Path.Combine(Path.GetTempPath(), "store_" + phone);
            Directory.CreateDirectory(media);
            File.WriteAllText(Path.Combine(media, "a.mp4"), "x");

            // The phone's folder does not exist yet: the first insert makes it.
            UpdateDatabaseHelper.InsertSQLData(Course("20260101080000", "Fractions", "2026-01-01 08:00:00", media));
            // The three courses are inserted out of creation order, so the newest-first result of
            // the query must come from the cjsj values and not from the order of insertion.
            UpdateDatabaseHelper.InsertSQLData(Course("20260301080000", "Decimals", "2026-03-01 08:00:00", ""));
            UpdateDatabaseHelper.InsertSQLData(Course("20260201080000", "Fraction sums", "2026-02-01 08:00:00", ""));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, phone, "dalbedexWkxx.txt")));

            // The id key with an empty value lists every record.
            var all = UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "");
            Assert.Equal(new[] { "Decimals", "Fraction sums", "Fractions" }, all.Select(r => r[Sql_zd.wkmc]));
            // Every record holds every field, and nothing else.
            Assert.Equal(Sql_zd.GetAll().OrderBy(k => k), all[0].Keys.OrderBy(k => k));
            // Any other key searches the names.
            Assert.Equal(new[] { "Fraction sums", "Fractions" }, UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.wkmc, "Fraction").Select(r => r[Sql_zd.wkmc]));
            // An id may carry the login id and the phone before it.
            Assert.Equal("Fractions", UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "L1_" + phone + "_20260101080000").Single()[Sql_zd.wkmc]);

            UpdateDatabaseHelper.UpdateSQLData("20260201080000", new Dictionary<string, string> { [Sql_zd.sphczt] = "1", [Sql_zd.wkmc] = "Sums" });
            var updated = UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260201080000").Single();
            Assert.Equal(("Sums", "1", "2026-02-01 08:00:00"), (updated[Sql_zd.wkmc], updated[Sql_zd.sphczt], updated[Sql_zd.cjsj]));

            // The oldest course is third on the list, newest first: that position goes to the list.
            UpdateDatabaseHelper.DeleteSQLData("20260101080000");
            Assert.Equal(new[] { "Decimals", "Sums" }, UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "").Select(r => r[Sql_zd.wkmc]));
            // The folder is removed after DeleteSQLData returns, so the test polls up to 100 × 50
            // ms = 5 s before asserting it is gone.
            for (int i = 0; i < 100 && Directory.Exists(media); i++) System.Threading.Thread.Sleep(50);
            Assert.False(Directory.Exists(media));

            lock (events)
            {
                // Inserts and the update carry the record id. The delete carries 3, the deleted
                // course's one-based place in the newest-first list: Decimals 1, Sums 2, Fractions
                // 3.
                Assert.Equal(new (DatabaseOperationType, object)[]
                {
                    (DatabaseOperationType.Inserte, "20260101080000"), (DatabaseOperationType.Inserte, "20260301080000"),
                    (DatabaseOperationType.Inserte, "20260201080000"), (DatabaseOperationType.Update, "20260201080000"),
                    (DatabaseOperationType.Delete, 3),
                }, events);
            }
        }

        [Fact]
        public void AFileWithALineThatDoesNotParseIsLeftAsItIs()
        {
            UpdateDatabaseHelper.InsertSQLData(Course("20260501080000", "First", "2026-05-01 08:00:00", ""));
            UpdateDatabaseHelper.InsertSQLData(Course("20260601080000", "Second", "2026-06-01 08:00:00", ""));
            string file = Path.Combine(Application.StartupPath, phone, "dalbedexWkxx.txt");
            // The two inserts produce two lines, one per record, which are indexed below.
            string[] lines = File.ReadAllLines(file);
            // A field without '✡' between its key and value does not parse; a record follows it.
            File.WriteAllLines(file, new[] { lines[0], "damaged", lines[1] });
            // Snapshot of the damaged file. After the insert, update and delete below, its text
            // must be unchanged.
            string stored = File.ReadAllText(file);

            UpdateDatabaseHelper.InsertSQLData(Course("20260701080000", "Third", "2026-07-01 08:00:00", ""));
            UpdateDatabaseHelper.UpdateSQLData("20260501080000", new Dictionary<string, string> { [Sql_zd.wkmc] = "Renamed" });
            UpdateDatabaseHelper.DeleteSQLData("20260501080000");
            // A query over the damaged file still returns a list rather than null.
            Assert.NotNull(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, ""));
            Assert.Equal(stored, File.ReadAllText(file));
        }

        [Fact]
        public void RecordTextWithTheSeparatorsOfChildValuesRoundTrips()
        {
            // A child dictionary and a list of dictionaries are encoded as strings and stored in
            // the zjml and ddxx fields. Their separators must survive the store's own record
            // format when the file is read back.
            var chapter = new Dictionary<string, string> { ["id"] = "c1", ["title"] = "Chapter 1" };
            var dots = new List<Dictionary<string, string>> { new Dictionary<string, string> { ["id"] = "12", ["title"] = "look" }, new Dictionary<string, string> { ["id"] = "30", ["title"] = "here" } };
            var course = Course("20260401080000", "Nested", "2026-04-01 08:00:00", "");
            course[Sql_zd.zjml] = UpdateDatabaseHelper.DictionaryChildToString(chapter);
            course[Sql_zd.ddxx] = UpdateDatabaseHelper.DictionaryListToString(dots);
            UpdateDatabaseHelper.InsertSQLData(course);

            var read = UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260401080000").Single();
            Assert.Equal("Chapter 1", UpdateDatabaseHelper.StringToChildDictionary(read[Sql_zd.zjml])["title"]);
            Assert.Equal(new[] { "look", "here" }, UpdateDatabaseHelper.StringToSubListForDictionary(read[Sql_zd.ddxx]).Select(d => d["title"]));
        }
    }
}
