/*
 * Static helpers that create and fill tables through the shared store in StartupChecks. Table
 * names and schemas come from StringTable, and each call passes the data source plus either the
 * session token or the scope. Each method stands alone and keeps no state between calls.
 * ResetDatabase and SeedSampleData put their work between BeginBatch and RunBatch on the data
 * source. InsertBulkRows sends every insert as a separate call. SeedSampleData writes two prepared
 * rows at once, and one column of each row is encrypted with the shared cipher key and IV.
 */
using App;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
    /// <summary>
    /// 勤怠DB作成モジュール
    /// </summary>
    internal sealed class DataSeeder
    {

        #region Constant

        private static string moduleKey = StringTable.LoadText1339();

        #endregion
        #region Method
        /// <summary>
        /// 区分テーブル
        /// </summary>
        /// <remarks>区分テーブル作成</remarks>
        public static void ResetDatabase()
        {
            //区分テーブルのSQL分作成
            StartupChecks.ActiveStore.BeginBatch();
            // The table name and the schema come from the same string entry, so the created table
            // has the columns that BuildSchema describes. CreateTable sits between BeginBatch and
            // RunBatch, so it runs as part of that batch.
            StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LoadText1340(), DataTableLoader.BuildSchema(StringTable.LoadText1340()), false);
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
        }

        /// <summary>
        /// オフセット値テーブル
        /// </summary>
        /// <remarks>200万件ダミーデータを生成する</remarks>
        public static void InsertBulkRows()
        {
            //テーブル作成
            var table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.LoadText1340()));
            //ダミーデータの生成
            table.Rows.Add();
            // One row is reused for every insert: each pass overwrites its token column with a
            // fresh value from CreateToken and inserts the whole table again. i_row starts at 0
            // and the test comes after the body, so with the bound i_row <= 2,000,000 InsertRows
            // is called 2,000,001 times.
            int i_row = 0;

            //データテーブル作成
            do
            {
                //勤怠項目
                table.Rows[0][StringTable.LoadString1060()] = Utilities.CreateToken();

                //データテーブル登録
                StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LoadText1341(), table);

                // checked makes an overflow throw instead of wrapping around.
                i_row = checked(i_row + 1);

            } while (i_row <= 200 * 10000);

        }
        /// <summary>
        /// Makes a single call to SaveRecordWithDialog. It passes the same string entry as the
        /// first and third argument, together with the session token and two true flags.
        /// </summary>
        public static void RunConnectionCheck()
        {
            var saved = AppHelpers.SaveRecordWithDialog(StringTable.LoadText1342(), StartupChecks.SessionToken, StringTable.LoadText1342(), StringTable.GetText4(), StringTable.LoadText1343(), true, true);
        }
        /// <summary>
        /// オプションテーブル
        /// </summary>
        /// <remarks>オプションテーブル作成</remarks>
        public static void SeedSampleData()
        {
            //テーブル作成
            System.Data.DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.LoadString1132()));

            //除外データ情報
            int i_row = 0;
            // Both rows share this one timestamp read from the store and this one token, so they
            // hold equal values in those two columns.
            System.DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
            var token = Utilities.CreateToken();

            //除外データ件数
            table.Rows.Add();
            table.Rows[i_row][StringTable.LoadString1136()] = StringTable.LoadText1344();
            // This column holds text encrypted with the key and IV kept in StartupChecks, so the
            // same pair is needed to read it back.
            table.Rows[i_row][StringTable.LoadString1138()] = CryptoHelper.EncryptString(StringTable.LoadText1345(), StartupChecks.CipherKey, StartupChecks.CipherIv);
            table.Rows[i_row][StringTable.LoadText1346()] = StringTable.LoadText1347();
            table.Rows[i_row][StringTable.LoadString1218()] = StringTable.GetText4();
            table.Rows[i_row][StringTable.LoadText1348()] = StringTable.LoadString595();
            table.Rows[i_row][StringTable.LoadText1349()] = StringTable.LoadString595();
            table.Rows[i_row][StringTable.LoadString1062()] = now;
            table.Rows[i_row][StringTable.LoadString1063()] = StringTable.LoadString1166();
            table.Rows[i_row][StringTable.LoadString1060()] = token;
            // i_row indexes the row just added; moving it from 0 to 1 makes the next block fill
            // the second row.
            i_row = checked(i_row + 1);

            //出力エラー件数
            table.Rows.Add();
            table.Rows[i_row][StringTable.LoadString1136()] = StringTable.LoadText1350();
            table.Rows[i_row][StringTable.LoadString1138()] = CryptoHelper.EncryptString(StringTable.LoadText1351(), StartupChecks.CipherKey, StartupChecks.CipherIv);
            table.Rows[i_row][StringTable.LoadText1346()] = StringTable.LoadText1352();
            table.Rows[i_row][StringTable.LoadString1218()] = StringTable.GetText4();
            table.Rows[i_row][StringTable.LoadText1348()] = StringTable.LoadText1353();
            table.Rows[i_row][StringTable.LoadText1349()] = StringTable.LoadText1354();
            table.Rows[i_row][StringTable.LoadString1062()] = now;
            table.Rows[i_row][StringTable.LoadString1063()] = StringTable.LoadString1166();
            table.Rows[i_row][StringTable.LoadString1060()] = token;
            i_row = checked(i_row + 1);

            //データテーブル登録
            StartupChecks.ActiveStore.BeginBatch();
            // The insert passes StartupChecks.Scope and targets the table named by the same entry
            // that gave the schema above. It runs inside the batch opened just before it.
            StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1132(), table);
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
        }
        #endregion
    }
}
