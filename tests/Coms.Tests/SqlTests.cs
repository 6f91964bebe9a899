/*
 * Tests the SQL wrapper class against two tables rebuilt before each test: reading with filters,
 * positional parameters and ordering, refreshing with Read, writing edits back, and reading the
 * server clock. Setup and checks go through a separate direct connection, so they do not depend on
 * the class under test. Each selection made by ReadTable or ReadTables is expected to be
 * remembered, so that a later Read re-runs it in place.
 */
using System;
using System.Data;
using System.Linq;
using Coms;
using MySql.Data.MySqlClient;
using Tools;
using Xunit;

// Needs MariaDB and the FTP server of tests/servers.sh: DatabaseConnections/Coms.conn on the FTP
// server names the coms_test database on 127.0.0.1:3306.
public class SqlTests
{
    /// <summary>
    /// Used only by Exec, the independent path for setup and for checking what Write stored.
    /// </summary>
    const string Direct = "Server=127.0.0.1;Database=coms_test;Uid=coms;Pwd=coms-pass";
    const string Filter = "`Score` >= @param_val_0 AND `Name` <> @param_val_1";

    static object Exec(string sql)
    {
        using (var connection = new MySqlConnection(Direct))
        {
            connection.Open();
            // ExecuteScalar gives the first column of the first row, or null when the statements
            // return none, so one helper both runs the multi-statement setup and reads single
            // values back.
            return new MySqlCommand(sql, connection).ExecuteScalar();
        }
    }

    public SqlTests()
    {
        // Dropping and recreating both tables each time keeps the edits made by the Write and Read
        // tests out of the other tests.
        Exec("DROP TABLE IF EXISTS Acts, Judges;" +
             "CREATE TABLE Acts (Id INT PRIMARY KEY, Name VARCHAR(20), Score INT);" +
             "INSERT INTO Acts VALUES (1, 'Cid', 20), (2, 'Ann', 30), (3, 'Ben', 10), (4, 'Dee', 25);" +
             "CREATE TABLE Judges (Id INT PRIMARY KEY, Name VARCHAR(20));" +
             "INSERT INTO Judges VALUES (1, 'Jo'), (2, 'Al');");
    }

    static SQL Connect()
    {
        return new SQL { Server = "127.0.0.1", Database = "coms_test", User = "coms", Password = "coms-pass" };
    }

    static string Names(DataTable table)
    {
        // Joins the Name column in row order, so the asserts check both which rows came back and
        // their order.
        return string.Join(" ", table.AsEnumerable().Select(r => r.Field<string>("Name")));
    }

    [Fact]
    public void ReadConnectionFileConnectsToTheServerTheFtpFileNames()
    {
        Assert.True(Methods.IsOnline);
        var sql = new SQL();

        sql.ReadConnectionFile("Coms.conn");
        sql.ReadTable("Judges");

        Assert.Equal("Jo Al", Names(sql.Tables["Judges"]));
    }

    /// <summary>
    /// Ordering by Score gives 10, 20, 25, 30; the filter cases keep the rows scoring 20 and 30,
    /// and ordering those by Name swaps them.
    /// </summary>
    [Theory]
    [InlineData(null, null, "Cid Ann Ben Dee")]
    [InlineData(null, "Score", "Ben Cid Dee Ann")]
    [InlineData(Filter, null, "Cid Ann")]
    [InlineData(Filter, "Name", "Ann Cid")]
    public void ReadTableSelectsFiltersWithParametersAndOrders(string filter, string orderBy, string expected)
    {
        var sql = Connect();
        object[] values = { 20, "Dee" };

        if (filter == null && orderBy == null) sql.ReadTable("Acts");
        else if (filter == null) sql.ReadTable("Acts", orderBy);
        else if (orderBy == null) sql.ReadTable("Acts", filter, values);
        else sql.ReadTable("Acts", filter, values, orderBy);

        Assert.Equal(expected, Names(sql.Tables["Acts"]));
    }

    [Fact]
    public void ReadTablesGivesEachTableItsOwnFilterParametersAndOrder()
    {
        var sql = Connect();

        // The four arrays run in parallel by table: both filters use @param_val_0 but bind it to
        // 15 and "Al" separately, and null leaves Judges unordered. Score > 15 keeps 20, 30 and
        // 25, sorted to 20, 25, 30.
        sql.ReadTables(new[] { "Acts", "Judges" }, new[] { "`Score` > @param_val_0", "`Name` = @param_val_0" },
            new[] { new object[] { 15 }, new object[] { "Al" } }, new[] { "Score", null });

        Assert.Equal("Cid Dee Ann", Names(sql.Tables["Acts"]));
        Assert.Equal("Al", Names(sql.Tables["Judges"]));
    }

    [Fact]
    public void ReadTableOnALoadedTableReplacesItsSelectionForLaterRefreshes()
    {
        var sql = Connect();
        sql.ReadTables(new[] { "Judges", "Acts" });
        DataTable acts = sql.Tables["Acts"];

        // This overload takes the already loaded DataTable; Score < 25 keeps 20 and 10, ordered 10
        // then 20, and the Read below must re-run this new selection rather than the first,
        // unfiltered one.
        sql.ReadTable(acts, "`Score` < @param_val_0", new object[] { 25 }, "Score");
        Assert.Equal("Ben Cid", Names(acts));
        sql.Read();

        Assert.Equal("Ben Cid", Names(acts));
        Assert.Equal("Jo Al", Names(sql.Tables["Judges"]));
    }

    [Fact]
    public void ReadTableAgainRereadsThatTableInPlaceAndLaterTablesKeepTheirOwnSelection()
    {
        var sql = Connect();
        sql.ReadTable("Acts");
        // The same table name again: the table is reread in place with the ordering, not added a
        // second time, while Judges, loaded after it, keeps its own unordered selection.
        sql.ReadTable("Acts", "Score");
        sql.ReadTable("Judges");

        sql.Read();

        Assert.Equal("Ben Cid Dee Ann", Names(sql.Tables["Acts"]));
        Assert.Equal("Jo Al", Names(sql.Tables["Judges"]));
    }

    [Fact]
    public void ReadRefreshesEveryTableWithoutDuplicatingRows()
    {
        var sql = Connect();
        sql.ReadTables(new[] { "Acts", "Judges" });
        // The changes are made outside the SQL object, so only a real reread can show them; a
        // count still of 4 means refreshed rows replace the old ones rather than being appended.
        Exec("UPDATE Acts SET Score = 99 WHERE Id = 3; DELETE FROM Judges WHERE Id = 1;");

        sql.Read();

        Assert.Equal(4, sql.Tables["Acts"].Rows.Count);
        Assert.Equal(99, sql.Tables["Acts"].Select("Id = 3")[0]["Score"]);
        Assert.Equal("Al", Names(sql.Tables["Judges"]));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void WriteStoresEditedRowsOfTheRightTable(bool all)
    {
        var sql = Connect();
        sql.ReadTables(new[] { "Acts", "Judges" });
        // Rows[1] is the row with Id 2, which the check on Id 2 below relies on.
        sql.Tables["Judges"].Rows[1]["Name"] = "Alf";

        if (all) sql.Write();
        else sql.Write(sql.Tables["Judges"]);

        Assert.Equal("Alf", Exec("SELECT Name FROM Judges WHERE Id = 2"));
        // COUNT(*) comes back as a 64-bit integer, hence 2L; a count of 2 shows the edit updated
        // the row instead of inserting a new one.
        Assert.Equal(2L, Exec("SELECT COUNT(*) FROM Judges"));
    }

    [Fact]
    public void NowIsTheServersUnixTime()
    {
        // Now is compared with the UTC time since the Unix epoch, with a minute of leeway for the
        // difference between the test machine's clock and the server's.
        TimeSpan local = DateTime.UtcNow - new DateTime(1970, 1, 1);

        Assert.InRange(Connect().Now, local - TimeSpan.FromMinutes(1), local + TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void DisposeCompletesAfterReading()
    {
        var sql = Connect();
        sql.ReadTables(new[] { "Acts", "Judges" });

        // There is no assert: the test passes when Dispose returns without throwing after tables
        // were read.
        sql.Dispose();
    }
}
