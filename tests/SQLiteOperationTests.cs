/*
 * Tests cover two ways into a SQLite layer. One is a shared instance that checks or creates a
 * database file, commits batches in one transaction and fills DataSets. The other is a separate
 * wrapper whose reader is disposed before the next statement. Each test uses a unique temp file
 * and deletes it at the end.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using ZenreZo.Operation;

namespace Tests
{
    public class SQLiteOperationTests
    {
        [Fact]
        public void CreatesTheFileCommitsInOneTransactionAndReadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "zenrezo_" + Guid.NewGuid().ToString("N") + ".db");
            var db = SQLiteOperation.Instance;
            // The first check returns false but creates the file, so the same check then returns
            // true.
            Assert.False(db.VerificationSQLiteDatabase(path));
            Assert.True(File.Exists(path));
            Assert.True(db.VerificationSQLiteDatabase(path));

            // An empty string means the batch committed, even with a null entry in it.
            Assert.Equal("", db.SQLiteCommitByTrans(new[] { "CREATE TABLE t (k TEXT, v INTEGER)", "INSERT INTO t VALUES ('a', 1)", null }));
            // The failing statement undoes row 'b' too, which is why only one row is read back
            // below.
            string error = db.SQLiteCommitByTrans(new[] { "INSERT INTO t VALUES ('b', 2)", "INSERT INTO missing VALUES (1)" });
            Assert.Contains("missing", error);

            DataSet ds = db.SQLiteRequire(new[] { "SELECT k, v FROM t" });
            Assert.Single(ds.Tables);
            Assert.Equal("a", ds.Tables[0].Rows[0]["k"]);
            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal(1L, Convert.ToInt64(db.ExecuteScalar("SELECT COUNT(*) FROM t")));

            DataSet bad = db.SQLiteRequire(new[] { "SELECT * FROM nothing" });
            // A failed query yields a DataSet holding an Error table instead of throwing.
            Assert.NotNull(bad.Tables["Error"]);
            File.Delete(path);
        }

        [Fact]
        public void AReaderClosedByItsCallerLeavesTheConnectionFreeForTheNextStatement()
        {
            string path = Path.Combine(Path.GetTempPath(), "zenrezo_" + Guid.NewGuid().ToString("N") + ".db");
            var db = new DatabaseOperation();
            Assert.True(db.CreateDbServer(ZenreZo.DatabaseStruct.DbServers.SQLite, "Data Source=" + path));
            db.ExecuteSQL("CREATE TABLE t (k TEXT)");
            // Disposing the reader frees the connection so the INSERT below can run.
            using (IDataReader reader = db.ReturnDataReader("SELECT COUNT(*) FROM t"))
                Assert.True(reader.Read());
            Assert.Equal(1, db.ExecuteSQL("INSERT INTO t VALUES ('a')"));
            File.Delete(path);
        }
    }
}
