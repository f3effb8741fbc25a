using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using App;
using App.Controls;
using Branches;
using Localization;
using MySql.Data.MySqlClient;
using Xunit;

namespace Accounting.Tests
{
    // The store is the program's own StartupChecks.OpenDatabase, connected with the settings held
    // by Translator as the program's settings would set them. Its SQL keywords are hidden strings,
    // so the database tests send their own statements through the store's Template (execute) and
    // Separator (scalar) members.
    public class DatabaseTests : IDisposable
    {
        readonly MySqlDatabase store;
        string db;

        public DatabaseTests()
        {
            Translator.ServerHost = "127.0.0.1";
            Translator.ServerPort = 3306;
            Translator.UserName = "accounting";
            Translator.UserPassword = "accounting";
            store = NewStore();
        }

        static MySqlDatabase NewStore()
        {
            Type open = typeof(StartupChecks).GetNestedType("OpenDatabase", BindingFlags.NonPublic);
            return (MySqlDatabase)Activator.CreateInstance(open, true);
        }

        // Connects and creates a fresh database holding table t (id, name, amount).
        string Open()
        {
            store.Process(false);
            db = "t4_" + Guid.NewGuid().ToString("N");
            store.Template("CREATE DATABASE " + db);
            store.Template("CREATE TABLE " + db + ".t (id INT PRIMARY KEY, name VARCHAR(20), amount DECIMAL(12,2))");
            return db;
        }

        long Count() { return Convert.ToInt64(store.Separator("SELECT COUNT(*) FROM " + db + ".t")); }
        long ConnectionId(MySqlDatabase s) { return Convert.ToInt64(s.Separator("SELECT CONNECTION_ID()")); }

        public void Dispose()
        {
            if (db != null)
            {
                // Closing first ends any batch left open; the statement then reconnects.
                store.Prepare();
                store.Template("DROP DATABASE IF EXISTS " + db);
            }
            store.Prepare();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EscapingReplacesQuoteCharactersAndWildcardsOnlyWhenAsked(bool wildcards)
        {
            string input = StringTable.LoadString421() + "a" + StringTable.LoadString462() + "b" + StringTable.CachedString216()
                + "c" + StringTable.GetText2371() + "d" + StringTable.CachedString314();
            string expected = StringTable.LoadString422() + "a" + StringTable.GetText2676() + "b" + StringTable.GetText2677()
                + "c" + (wildcards ? StringTable.GetText2678() : StringTable.GetText2371()) + "d" + (wildcards ? StringTable.GetText2679() : StringTable.CachedString314());
            Assert.Equal(expected, store.EscapeLikePattern(input, wildcards));
            Assert.Equal(store.EscapeLikePattern(input, false), store.Format(input));
        }

        [Fact]
        public void QualifiedColumnTrimsAndLowersTableColumnAndAliasButKeepsDatabaseCase()
        {
            string q = StringTable.GetText2636();
            string table = q + "Acc" + StringTable.LoadString424() + "P_" + "vouchers" + q;
            Assert.Equal(table, store.ColumnExpression(" Acc ", "P_", " Vouchers ", "", "x"));
            Assert.Equal(table + StringTable.GetText2761() + "amount" + q, store.ColumnExpression(" Acc ", "P_", " Vouchers ", " Amount ", ""));
            Assert.Equal(table + StringTable.GetText2761() + "amount" + q + StringTable.GetText2680() + "total" + q,
                store.ColumnExpression(" Acc ", "P_", " Vouchers ", " Amount ", " Total "));
            Assert.Equal(q + "v" + q + StringTable.GetText2761() + "amount" + q, store.ColumnAs(" V ", " Amount ", ""));
            Assert.Equal("a + b", store.AliasExpression(" a + b ", ""));
        }

        [Fact]
        public void CountAndListFormsWrapTheQualifiedColumnAndAppendALoweredAlias()
        {
            string count = store.CountExpression("Acc", "p_", "t", "id");
            Assert.Equal(StringTable.GetText2684() + store.Fetch("Acc", "p_", "t", "id") + StringTable.LoadString444(), count);
            Assert.Equal(count + StringTable.GetText2680() + "n" + StringTable.GetText2636(), store.CountExpression("Acc", "p_", "t", "id", " N "));
            string list = StringTable.GetText2682() + "a" + StringTable.GetText37() + "b" + StringTable.GetText1069();
            Assert.Equal(list, store.Process(new List<string> { "a", "b" }, StringTable.GetText4()));
            Assert.Equal(list + StringTable.GetText2683() + "x" + StringTable.GetText2636(), store.Process(new List<string> { "a", "b" }, " X "));
        }

        [Fact]
        public void SchemaTableTypesFollowTheFieldTypeCodes()
        {
            FieldTable fields = new FieldTable();
            string[] names = { StringTable.CachedString305(), "c", "i", "l", "m", "n", "d", "u" };
            string[] codes = { StringTable.CachedString306(), StringTable.CachedString306(), StringTable.CachedString307(), StringTable.CachedString308(),
                StringTable.CachedString309(), StringTable.CachedString310(), StringTable.CachedString311(), "?" };
            for (int i = 0; i < names.Length; i++)
            {
                fields.AddRow();
                fields.SetName(i, names[i]);
                fields.SetFieldType(i, codes[i]);
            }
            DataTable table = store.CreateTable(fields);
            Type[] types = { typeof(ulong), typeof(string), typeof(uint), typeof(bool), typeof(string), typeof(decimal), typeof(DateTime), typeof(string) };
            for (int i = 0; i < names.Length; i++)
            {
                Assert.Equal(types[i], table.Columns[i].DataType);
            }
            DataRow row = table.NewRow();
            Assert.Equal(new object[] { 0UL, false, new DateTime(1900, 1, 1) }, new[] { row[0], row[3], row[6] });
            Assert.Equal(DBNull.Value, row[7]);
            Assert.True(table.CaseSensitive);
        }

        [Fact]
        public void StoreConnectsWithTheTranslatorSettingsAndKeepsAnOpenConnection()
        {
            store.Process(false);
            Assert.StartsWith("accounting@", store.Separator("SELECT CURRENT_USER()").ToString());
            long id = ConnectionId(store);
            Assert.Equal(ImportBase.Phase.Primary, store.Process(false));
            Assert.Equal(id, ConnectionId(store));
        }

        [Fact]
        public void CreateImportHandsOutASeparatelyConnectedStore()
        {
            store.Process(false);
            ImportBase other = store.CreateImport();
            try
            {
                Assert.Equal(store.GetType(), other.GetType());
                Assert.NotEqual(ConnectionId(store), ConnectionId((MySqlDatabase)other));
            }
            finally
            {
                other.Prepare();
            }
        }

        [Fact]
        public void StatementsInsertSelectUpdateAndDeleteRows()
        {
            string d = Open();
            store.Template("INSERT INTO " + d + ".t VALUES (1, 'cash', 10.50), (2, 'bank', 2.25)");
            Assert.Equal(12.75m, Convert.ToDecimal(store.Separator("SELECT SUM(amount) FROM " + d + ".t")));
            store.Template("UPDATE " + d + ".t SET amount = amount * 2 WHERE id = 2");
            Assert.Equal(4.50m, Convert.ToDecimal(store.Separator("SELECT amount FROM " + d + ".t WHERE name = 'bank'")));
            store.Template("DELETE FROM " + d + ".t WHERE id = 1");
            Assert.Equal(1L, Count());
            Assert.Null(store.Separator("SELECT name FROM " + d + ".t WHERE id = 1"));
        }

        [Fact]
        public void FailedStatementReconnectsOnceThenRethrows()
        {
            string d = Open();
            long before = ConnectionId(store);
            Assert.ThrowsAny<MySqlException>(() => store.Template("INSERT INTO " + d + ".missing VALUES (1)"));
            Assert.NotEqual(before, ConnectionId(store));
            Assert.Equal(0L, Count());
        }

        [Fact]
        public void VoucherSearchKeepsItsWorkerAfterTheStoreRefusesASearch()
        {
            // The search's statement is a hidden string, so the server refuses it, as on a lost connection.
            store.Process(false);
            MySqlDatabase active = StartupChecks.ActiveStore;
            StartupChecks.ActiveStore = store;
            try
            {
                using (var f = new Reports2.VoucherSearchForm("", ""))
                {
                    f.Show();
                    var queries = (List<SchemaNode>)typeof(Reports2.VoucherSearchForm).GetField("pendingQueries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (f.Worker().IsBusy && queries[0] != null && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                    bool busy = f.Worker().IsBusy;
                    f.Worker().CancelAsync();
                    Assert.True(busy);
                }
            }
            finally
            {
                StartupChecks.ActiveStore = active;
            }
        }

        [Fact]
        public void OpenTransactionQueuesStatementsAndClearPendingUpdatesDiscardsThem()
        {
            string d = Open();
            store.BeginTransaction();
            store.Template("INSERT INTO " + d + ".t VALUES (1, 'a', 1)");
            Assert.Equal(0L, Count());
            store.ClearPendingUpdates();
            Assert.Equal(0L, Count());
            store.Template("INSERT INTO " + d + ".t VALUES (2, 'b', 2)");
            Assert.Equal(1L, Count());
        }

        [Fact]
        public void CommitOfAnEmptyTransactionEndsIt()
        {
            string d = Open();
            store.BeginTransaction();
            Assert.Null(store.Commit(d));
            store.Template("INSERT INTO " + d + ".t VALUES (1, 'a', 1)");
            Assert.Equal(1L, Count());
        }

        [Fact]
        public void CommitWithNoOpenBatchReturnsNothing()
        {
            Assert.Null(store.Commit("x"));
            string d = Open();
            store.BeginTransaction();
            store.Prepare();
            Assert.Null(store.Commit(d));
        }

        [Fact]
        public void ClosingTheStoreDropsTheOpenBatchAndTheNextStatementReconnects()
        {
            string d = Open();
            store.BeginTransaction();
            store.Template("INSERT INTO " + d + ".t VALUES (1, 'a', 1)");
            store.Prepare();
            store.Template("INSERT INTO " + d + ".t VALUES (2, 'b', 2)");
            Assert.Equal(2L, Convert.ToInt64(store.Separator("SELECT SUM(id) FROM " + d + ".t")));
        }
    }
}
