using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Foundation.Configuration;
using Foundation.Data;
using Foundation.Data.Profiling;
using Microsoft.Data.Sqlite;
using Xunit;

namespace FoundationTests
{
    public class DataTests
    {
        static Query Command(SqliteConnection connection, string text, params (string Name, object Value)[] values)
        {
            var query = new Query(text, connection, SqliteFactory.Instance);
            foreach (var (name, value) in values)
            {
                var parameter = query.Provider.CreateParameter("@" + name);
                parameter.Value = value;
                query.Add(parameter);
            }
            return query;
        }

        [Fact]
        public async Task QueryRunsCommandsAndReadsTypedRows()
        {
            const string shared = "Data Source=accounts;Mode=Memory;Cache=Shared";
            using var connection = new SqliteConnection(shared);
            connection.Open();
            using (var create = Command(connection, "CREATE TABLE account (id INTEGER PRIMARY KEY, name TEXT NOT NULL, balance NUMERIC)"))
                create.ExecuteNonQuery();
            foreach (var (name, balance) in new[] { ("Checking", 120.5m), ("Savings", 1000m), ("Loan", -250m) })
                using (var insert = Command(connection, "INSERT INTO account (name, balance) VALUES (@name, @balance)", ("name", name), ("balance", balance)))
                    insert.ExecuteNonQuery();

            var names = new List<string>();
            using (var query = Command(connection, "SELECT id, name, balance FROM account WHERE balance > @min ORDER BY id", ("min", 0)))
                query.FragmentedForEach(row => names.Add(row.GetString(1) + "=" + row.GetDecimal(2).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.Equal(new[] { "Checking=120.5", "Savings=1000" }, names);

            var first = new List<long>();
            using (var query = Command(connection, "SELECT id FROM account ORDER BY id"))
                query.PopulateList(first, row => row.GetInt64(0));
            Assert.Equal(new[] { 1L }, first);

            var read = 0;
            using (var query = Command(connection, "SELECT id FROM account ORDER BY id"))
                query.BreakableForEach(row => ++read == 2 ? DataIterationStatement.Break : DataIterationStatement.Continue);
            Assert.Equal(2, read);
            var readAsync = 0;
            using (var query = Command(connection, "SELECT id FROM account ORDER BY id"))
                await query.BreakableForEachAsync(row => Task.FromResult(++readAsync == 2 ? DataIterationStatement.Break : DataIterationStatement.Continue));
            using (var query = Command(connection, "SELECT id FROM account ORDER BY id"))
                await query.BreakableFragmentedForEachAsync(row => Task.FromResult(++readAsync == 4 ? DataIterationStatement.Break : DataIterationStatement.Continue));
            Assert.Equal(4, readAsync);

            using (var query = Command(connection, "SELECT name FROM account WHERE id = @id", ("id", 3)))
                Assert.Equal("Loan", await query.LoadAsync<string>(row => row.GetString(0), new CreateChildDataItem<string>[0]));
            using (var query = new Query("SELECT SUM(balance) FROM account", shared, SqliteFactory.Instance))
                Assert.Equal(870.5, Convert.ToDouble(await query.ExecuteScalarAsync()));
            Assert.Equal(ConnectionState.Open, connection.State);
        }

        [Fact]
        public void BadCommandRaisesTheProvidersErrorToCallerAndProfilers()
        {
            var profiler = new Recorder();
            Query.Profilers.Add(profiler);
            GlobalSettings.Instance.Profilers.Enabled = true;
            try
            {
                using var connection = new SqliteConnection("Data Source=:memory:");
                connection.Open();
                using var query = Command(connection, "INSERT INTO missing VALUES (1)");
                var error = Assert.Throws<SqliteException>(() => query.ExecuteNonQuery());
                Assert.Same(error, profiler.Error);
            }
            finally
            {
                GlobalSettings.Instance.Profilers.Enabled = false;
                Query.Profilers.Remove(profiler);
            }
        }

        class Recorder : IQueryProfiler
        {
            public Exception Error;
            public void OnExecuted(Query sender, TimeSpan? duration, Exception ex) => Error = ex;
            public void OnExecuted(Query sender, TimeSpan? duration, bool failed) { }
            public void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, Exception ex) { }
            public void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, bool failed) { }
        }
    }
}
