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
    // so the database tests send their own statements through the store's Execute and
    // ExecuteScalar members.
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
            store.Connect(false);
            db = "t4_" + Guid.NewGuid().ToString("N");
            store.Execute("CREATE DATABASE " + db);
            store.Execute("CREATE TABLE " + db + ".t (id INT PRIMARY KEY, name VARCHAR(20), amount DECIMAL(12,2))");
            return db;
        }

        long Count() { return Convert.ToInt64(store.ExecuteScalar("SELECT COUNT(*) FROM " + db + ".t")); }
        long ConnectionId(MySqlDatabase s) { return Convert.ToInt64(s.ExecuteScalar("SELECT CONNECTION_ID()")); }

        public void Dispose()
        {
            if (db != null)
            {
                // Closing first ends any batch left open; the statement then reconnects.
                store.Disconnect();
                store.Execute("DROP DATABASE IF EXISTS " + db);
            }
            store.Disconnect();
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
            Assert.Equal(expected, store.EscapeValue(input, wildcards));
            Assert.Equal(store.EscapeValue(input, false), store.EscapeValue(input));
        }

        [Fact]
        public void QualifiedColumnTrimsAndLowersTableColumnAndAliasButKeepsDatabaseCase()
        {
            string q = StringTable.GetText2636();
            string table = q + "Acc" + StringTable.LoadString424() + "P_" + "vouchers" + q;
            Assert.Equal(table, store.QualifiedColumn(" Acc ", "P_", " Vouchers ", "", "x"));
            Assert.Equal(table + StringTable.GetText2761() + "amount" + q, store.QualifiedColumn(" Acc ", "P_", " Vouchers ", " Amount ", ""));
            Assert.Equal(table + StringTable.GetText2761() + "amount" + q + StringTable.GetText2680() + "total" + q,
                store.QualifiedColumn(" Acc ", "P_", " Vouchers ", " Amount ", " Total "));
            Assert.Equal(q + "v" + q + StringTable.GetText2761() + "amount" + q, store.TableColumn(" V ", " Amount ", ""));
            Assert.Equal("a + b", store.AliasExpression(" a + b ", ""));
        }

        [Fact]
        public void CountAndListFormsWrapTheQualifiedColumnAndAppendALoweredAlias()
        {
            string count = store.CountColumn("Acc", "p_", "t", "id");
            Assert.Equal(StringTable.GetText2684() + store.QualifiedColumn("Acc", "p_", "t", "id") + StringTable.LoadString444(), count);
            Assert.Equal(count + StringTable.GetText2680() + "n" + StringTable.GetText2636(), store.CountColumn("Acc", "p_", "t", "id", " N "));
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
            DataTable table = store.BuildSchemaTable(fields);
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
            store.Connect(false);
            Assert.StartsWith("accounting@", store.ExecuteScalar("SELECT CURRENT_USER()").ToString());
            long id = ConnectionId(store);
            Assert.Equal(ImportBase.Phase.Primary, store.Connect(false));
            Assert.Equal(id, ConnectionId(store));
        }

        [Fact]
        public void CreateImportHandsOutASeparatelyConnectedStore()
        {
            store.Connect(false);
            ImportBase other = store.OpenCopy();
            try
            {
                Assert.Equal(store.GetType(), other.GetType());
                Assert.NotEqual(ConnectionId(store), ConnectionId((MySqlDatabase)other));
            }
            finally
            {
                other.Disconnect();
            }
        }

        [Fact]
        public void StatementsInsertSelectUpdateAndDeleteRows()
        {
            string d = Open();
            store.Execute("INSERT INTO " + d + ".t VALUES (1, 'cash', 10.50), (2, 'bank', 2.25)");
            Assert.Equal(12.75m, Convert.ToDecimal(store.ExecuteScalar("SELECT SUM(amount) FROM " + d + ".t")));
            store.Execute("UPDATE " + d + ".t SET amount = amount * 2 WHERE id = 2");
            Assert.Equal(4.50m, Convert.ToDecimal(store.ExecuteScalar("SELECT amount FROM " + d + ".t WHERE name = 'bank'")));
            store.Execute("DELETE FROM " + d + ".t WHERE id = 1");
            Assert.Equal(1L, Count());
            Assert.Null(store.ExecuteScalar("SELECT name FROM " + d + ".t WHERE id = 1"));
        }

        [Fact]
        public void FailedStatementReconnectsOnceThenRethrows()
        {
            string d = Open();
            long before = ConnectionId(store);
            Assert.ThrowsAny<MySqlException>(() => store.Execute("INSERT INTO " + d + ".missing VALUES (1)"));
            Assert.NotEqual(before, ConnectionId(store));
            Assert.Equal(0L, Count());
        }

        [Fact]
        public void VoucherSearchKeepsItsWorkerAfterTheStoreRefusesASearch()
        {
            // The search's statement is a hidden string, so the server refuses it, as on a lost connection.
            store.Connect(false);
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
            store.BeginBatch();
            store.Execute("INSERT INTO " + d + ".t VALUES (1, 'a', 1)");
            Assert.Equal(0L, Count());
            store.CancelBatch();
            Assert.Equal(0L, Count());
            store.Execute("INSERT INTO " + d + ".t VALUES (2, 'b', 2)");
            Assert.Equal(1L, Count());
        }

        [Fact]
        public void CommitOfAnEmptyTransactionEndsIt()
        {
            string d = Open();
            store.BeginBatch();
            Assert.Null(store.RunBatch(d));
            store.Execute("INSERT INTO " + d + ".t VALUES (1, 'a', 1)");
            Assert.Equal(1L, Count());
        }

        [Fact]
        public void CommitWithNoOpenBatchReturnsNothing()
        {
            Assert.Null(store.RunBatch("x"));
            string d = Open();
            store.BeginBatch();
            store.Disconnect();
            Assert.Null(store.RunBatch(d));
        }

        [Fact]
        public void ClosingTheStoreDropsTheOpenBatchAndTheNextStatementReconnects()
        {
            string d = Open();
            store.BeginBatch();
            store.Execute("INSERT INTO " + d + ".t VALUES (1, 'a', 1)");
            store.Disconnect();
            store.Execute("INSERT INTO " + d + ".t VALUES (2, 'b', 2)");
            Assert.Equal(2L, Convert.ToInt64(store.ExecuteScalar("SELECT SUM(id) FROM " + d + ".t")));
        }
    }
}
