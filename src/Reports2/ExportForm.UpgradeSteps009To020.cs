/*
 * Runs a series of upgrade steps on ExportForm, each taking a BackgroundWorker and each following
 * the same pattern. Every step except ExportStaticTable returns at once when
 * StartupChecks.IsUpgradeCandidate is false. Otherwise, a step returns when cancelRequested is
 * set, and if not, it opens a copy of StartupChecks.ActiveStore, lists the data sets with
 * QueryTable, and makes per-data-set AddColumns, ChangeColumn, CreateIndex, Convert or Update
 * calls between BeginBatch and RunBatch. Each completed step passes outputPath to WriteValue
 * before RunBatch and copies it into AppConfig.UserRole after Disconnect. Steps refer to names
 * that earlier steps passed as a Directory, which ties them into an order: ExportDetailedRows
 * feeds ExportPairedRows and ExportAccountRows, and ExportAccountRows feeds the chain
 * ExportGroupedRows, ExportTimestampRows, ExportCodeRows, ExportStatusRows.
 */
using System;
using System.ComponentModel;
using System.Data;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    public partial class ExportForm : ScaledForm
    {
        /// <summary>
        /// Adds the same twelve Level1 entries, each with RowStep 25 and StartRow 0, under aeI for
        /// every listed data set. Several of its Directory names, such as aKd, aKh, aKI and aKi,
        /// are read again by ExportPairedRows, ExportAccountRows and RecalculateRowValues.
        /// </summary>
        public void ExportDetailedRows(BackgroundWorker bw)
        {
            // When the store is not an upgrade candidate, nothing is opened. The only effect is
            // copying outputPath into AppConfig.UserRole, the same final assignment the completed
            // path makes.
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            // ReportProgress(1) marks the first stage before any store work. BackgroundWorker
            // throws InvalidOperationException here if its WorkerReportsProgress is false.
            bw.ReportProgress(1);
            
            // The return here comes before StartupChecks.ActiveStore.OpenCopy() is called. That is why
            // this early exit, unlike the empty-table exit, has no Disconnect call.
            if (cancelRequested)
            {
                // The cancel exit sets currentState to ExportState.Active and, unlike the other
                // exits, leaves AppConfig.UserRole unchanged.
                currentState = ExportState.Active;
                return;
            }

            // From here on, every path that returns must call db.Disconnect(). Both the empty-table
            // exit and the normal end do so.
            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            // Every step sets the same CommandTimeout of 1500 on its copy before issuing any
            // command.
            db.CommandTimeout = 1500;
            // The schema node and the twelve-slot array are created before the query, even though
            // the array is filled only after a non-empty result.
            SchemaNode schema = new SchemaNode();
            string tableName = StringTable.GetText4();
            ImportSettings[] fields = new ImportSettings[12];

            // The schema node is reset and then filled field by field before QueryTable. Its Name
            // is built by the store's TableColumn from CachedString846 and kZ, and kZ is also the
            // column each loop later reads from the result.
            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            // Only the kZ column of each returned row is read further down, once per row inside
            // the loop.
            DataTable dataTable = db.QueryTable(schema);

            // With no data sets listed, there is nothing to change. Disconnect is still called
            // because db was obtained above, and UserRole is set as it is on every other finished
            // path.
            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            // Stage 2 is reported only once the list is non-empty. A cancelled run or an empty
            // list stops after stage 1, and a run that is not a candidate reports no stage at all.
            bw.ReportProgress(2);
            
            // フィールド定義
            fields[0] = new ImportSettings();
            // Each FilePath repeats the Directory of the entry before it, so the twelve entries
            // form one chain: aJJ to aKD, aKD to aKd, and so on through aKI to aKi. Adding or
            // moving an entry means updating the FilePath of the entry after it if the chain is to
            // stay unbroken.
            fields[0].Directory = StringTable.aKD();
            fields[0].FilePath = StringTable.aJJ();
            fields[0].Mode = ImportBase.Level.Level1;
            fields[0].RowStep = 25;
            fields[0].StartRow = 0;
            
            fields[1] = new ImportSettings();
            fields[1].Directory = StringTable.aKd();
            fields[1].FilePath = StringTable.aKD();
            fields[1].Mode = ImportBase.Level.Level1;
            fields[1].RowStep = 25;
            fields[1].StartRow = 0;
            
            fields[2] = new ImportSettings();
            fields[2].Directory = StringTable.aKE();
            fields[2].FilePath = StringTable.aKd();
            fields[2].Mode = ImportBase.Level.Level1;
            fields[2].RowStep = 25;
            fields[2].StartRow = 0;
            
            fields[3] = new ImportSettings();
            fields[3].Directory = StringTable.aKe();
            fields[3].FilePath = StringTable.aKE();
            fields[3].Mode = ImportBase.Level.Level1;
            fields[3].RowStep = 25;
            fields[3].StartRow = 0;
            
            fields[4] = new ImportSettings();
            fields[4].Directory = StringTable.aKF();
            fields[4].FilePath = StringTable.aKe();
            fields[4].Mode = ImportBase.Level.Level1;
            fields[4].RowStep = 25;
            fields[4].StartRow = 0;
            
            fields[5] = new ImportSettings();
            fields[5].Directory = StringTable.aKf();
            fields[5].FilePath = StringTable.aKF();
            fields[5].Mode = ImportBase.Level.Level1;
            fields[5].RowStep = 25;
            fields[5].StartRow = 0;
            
            fields[6] = new ImportSettings();
            fields[6].Directory = StringTable.aKG();
            fields[6].FilePath = StringTable.aKf();
            fields[6].Mode = ImportBase.Level.Level1;
            fields[6].RowStep = 25;
            fields[6].StartRow = 0;
            
            fields[7] = new ImportSettings();
            fields[7].Directory = StringTable.aKg();
            fields[7].FilePath = StringTable.aKG();
            fields[7].Mode = ImportBase.Level.Level1;
            fields[7].RowStep = 25;
            fields[7].StartRow = 0;
            
            fields[8] = new ImportSettings();
            fields[8].Directory = StringTable.aKH();
            fields[8].FilePath = StringTable.aKg();
            fields[8].Mode = ImportBase.Level.Level1;
            fields[8].RowStep = 25;
            fields[8].StartRow = 0;
            
            fields[9] = new ImportSettings();
            fields[9].Directory = StringTable.aKh();
            fields[9].FilePath = StringTable.aKH();
            fields[9].Mode = ImportBase.Level.Level1;
            fields[9].RowStep = 25;
            fields[9].StartRow = 0;
            
            fields[10] = new ImportSettings();
            fields[10].Directory = StringTable.aKI();
            fields[10].FilePath = StringTable.aKh();
            fields[10].Mode = ImportBase.Level.Level1;
            fields[10].RowStep = 25;
            fields[10].StartRow = 0;
            
            fields[11] = new ImportSettings();
            fields[11].Directory = StringTable.aKi();
            fields[11].FilePath = StringTable.aKI();
            fields[11].Mode = ImportBase.Level.Level1;
            fields[11].RowStep = 25;
            fields[11].StartRow = 0;

            // BeginBatch comes only after the empty-list exit, so a step that finds no data sets
            // never opens a batch. Every AddColumns call in the loop is made between this call and
            // RunBatch.
            db.BeginBatch();
            // rowCount is the last index, so the loop visits every row. For example, with 3 rows
            // rowCount is 2 and i takes 0, 1 and 2.
            int rowCount = dataTable.Rows.Count - 1;
            
            for (int i = 0; i <= rowCount; i++)
            {
                // Each data set's kZ value is passed through FormatPath before use. The same
                // settings array is handed to AddColumns for every row.
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                // The third argument is aeI here and in every row loop of this class except
                // ExportSummaryRows and InsertRecordRows, which use aKk. ExportStaticTable uses kU
                // instead.
                db.AddColumns(StartupChecks.DataSource, accountCode, StringTable.aeI(), fields);
            }

            // These three calls run once after all rows, in this order, with Disconnect last on the
            // normal path as well.
            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            // UserRole receives outputPath only after Disconnect, so on this path it is the last
            // effect of the step.
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Both entries are built fresh for each upgrade run. The value of aKJ is later used by
        /// InsertRecordRows through TableColumn, so this step must run before that one.
        /// </summary>
        public void ExportSummaryRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            string tableName = StringTable.GetText4();
            ImportSettings[] fields = new ImportSettings[2];

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            
            // フィールド定義
            fields[0] = new ImportSettings();
            // Only two entries here: aKj to aKJ as Level1 with RowStep 2, then aKJ to aKK as
            // Level4 with RowStep 1. Again, each FilePath names the previous entry's Directory.
            fields[0].Directory = StringTable.aKJ();
            fields[0].FilePath = StringTable.aKj();
            fields[0].Mode = ImportBase.Level.Level1;
            fields[0].RowStep = 2;
            fields[0].StartRow = 0;
            
            fields[1] = new ImportSettings();
            fields[1].Directory = StringTable.aKK();
            fields[1].FilePath = StringTable.aKJ();
            fields[1].Mode = ImportBase.Level.Level4;
            fields[1].RowStep = 1;
            fields[1].StartRow = 0;

            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                // This step passes aKk rather than aeI as the third argument. InsertRecordRows
                // later sets the same aKk as each section's Header.
                db.AddColumns(StartupChecks.DataSource, accountCode, StringTable.aKk(), fields);
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Writes one record per data set through Update instead of adding columns. Each section
        /// names the data set, aKk and CachedString846, takes its Code from TrueValue, and stores
        /// one composed value at index 0.
        /// </summary>
        public void InsertRecordRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            // One SectionDef is shared by every pass of the loop, which is why each pass begins
            // with Reset before setting its fields.
            SectionDef section = new SectionDef();
            string tableName = StringTable.GetText4();

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            // As in the other steps, the batch is opened only after stage 2, so an empty list
            // never reaches BeginBatch.
            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                section.Reset();
                section.Key = StartupChecks.DataSource;
                section.Group = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                section.Header = StringTable.aKk();
                section.Footer = StringTable.CachedString846();
                
                // TrueValue is called once per data set, and its result becomes section.Code for
                // that pass.
                tableName = db.TrueValue();
                
                section.Code = tableName;
                // The value at index 0 joins four parts in order: the TableColumn form of
                // CachedString846 and aKJ, then CachedString215, then aKL passed through the
                // active store's EscapeValue, then CachedString216. Only aKL goes through
                // EscapeValue; the other three parts are used as returned.
                section.SetValueAt(0, db.TableColumn(StringTable.CachedString846(), StringTable.aKJ()) 
                    + StringTable.CachedString215() 
                    + StartupChecks.ActiveStore.EscapeValue(StringTable.aKL()) 
                    + StringTable.CachedString216());
                
                // Update is called inside the batch, once per data set, after all of that
                // section's fields are set.
                db.Update(section);
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Unlike the other steps, this one never checks IsUpgradeCandidate and never queries the
        /// list of data sets. It makes a single AddColumns call against Scope instead of one call per
        /// row.
        /// </summary>
        public void ExportStaticTable(BackgroundWorker bw)
        {
            // Cancellation is checked only after progress stage 1 is reported, and before any
            // connection is taken. That is why this early return does not need to call Disconnect.
            bw.ReportProgress(1);
            
            // Cancelling here sets currentState to ExportState.Active and leaves
            // AppConfig.UserRole as it was, as in the other steps.
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            // No data-set list is read, so once this connection is opened the method runs straight
            // through to the Disconnect at its end.
            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            ImportSettings[] fields = new ImportSettings[4];

            // Stage 2 follows directly after the connection is opened, since this step has no
            // empty-list exit.
            bw.ReportProgress(2);
            
            fields[0] = new ImportSettings();
            // Four entries are chained as before, from aia through aKl, aKM and aKm to aKN. Level1
            // entries (RowStep 128, then 32) alternate with Level5 entries of RowStep 4.
            fields[0].Directory = StringTable.aKl();
            fields[0].FilePath = StringTable.aia();
            fields[0].Mode = ImportBase.Level.Level1;
            fields[0].RowStep = 128;
            fields[0].StartRow = 0;
            
            fields[1] = new ImportSettings();
            fields[1].Directory = StringTable.aKM();
            fields[1].FilePath = StringTable.aKl();
            fields[1].Mode = ImportBase.Level.Level5;
            fields[1].RowStep = 4;
            fields[1].StartRow = 0;
            
            fields[2] = new ImportSettings();
            fields[2].Directory = StringTable.aKm();
            fields[2].FilePath = StringTable.aKM();
            fields[2].Mode = ImportBase.Level.Level1;
            fields[2].RowStep = 32;
            fields[2].StartRow = 0;
            
            fields[3] = new ImportSettings();
            fields[3].Directory = StringTable.aKN();
            fields[3].FilePath = StringTable.aKm();
            fields[3].Mode = ImportBase.Level.Level5;
            fields[3].RowStep = 4;
            fields[3].StartRow = 0;

            db.BeginBatch();
            // A single AddColumns call covers the whole step. It passes Scope as the second
            // argument, where the other steps pass each formatted data-set value, and kU as the
            // third.
            db.AddColumns(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), fields);
            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// For every data set, calls CreateIndex under aeI with aKI, a Directory that
        /// ExportDetailedRows added. No ImportSettings array is built.
        /// </summary>
        public void RecalculateRowValues(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            string tableName = StringTable.GetText4();

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                // FormatPath is applied inline here to the same kZ value that the other loops read
                // into accountCode.
                db.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString()), 
                    StringTable.aeI(), StringTable.aKI());
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Makes two ChangeColumn calls per data set, on aKi and aKd, both Directories from
        /// ExportDetailedRows, rather than adding entries.
        /// </summary>
        public void ExportPairedRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            string tableName = StringTable.GetText4();

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                
                // In each call the same name is passed as both the fourth and fifth argument, and
                // Level1, 25 and 0 repeat the Mode, RowStep and StartRow that ExportDetailedRows
                // gave that entry. The last argument is aKH for aKi and aKi for aKd, so the second
                // call names the entry the first call has just changed.
                db.ChangeColumn(StartupChecks.DataSource, accountCode, StringTable.aeI(), 
                    StringTable.aKi(), StringTable.aKi(), ImportBase.Level.Level1, 25, 0, StringTable.aKH());
                
                db.ChangeColumn(StartupChecks.DataSource, accountCode, StringTable.aeI(), 
                    StringTable.aKd(), StringTable.aKd(), ImportBase.Level.Level1, 25, 0, StringTable.aKi());
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Adds six entries per data set under aeI. Two of their FilePaths, aKi and aKh, are
        /// Directories from ExportDetailedRows.
        /// </summary>
        public void ExportAccountRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            ImportSettings[] fields = new ImportSettings[6];

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            
            fields[0] = new ImportSettings();
            // Entries 0 and 1 chain aKi to aKn to aKO, and entries 2 to 4 chain aKh to aKo to aKP
            // to aKp. Entry 5 takes aGZ. The last entry, aKQ, is Level5 with RowStep 4, and
            // ExportGroupedRows starts its own chain from it.
            fields[0].Directory = StringTable.aKn();
            fields[0].FilePath = StringTable.aKi();
            fields[0].Mode = ImportBase.Level.Level1;
            fields[0].RowStep = 25;
            fields[0].StartRow = 0;
            
            fields[1] = new ImportSettings();
            fields[1].Directory = StringTable.aKO();
            fields[1].FilePath = StringTable.aKn();
            fields[1].Mode = ImportBase.Level.Level1;
            fields[1].RowStep = 25;
            fields[1].StartRow = 0;
            
            fields[2] = new ImportSettings();
            fields[2].Directory = StringTable.aKo();
            fields[2].FilePath = StringTable.aKh();
            fields[2].Mode = ImportBase.Level.Level1;
            fields[2].RowStep = 25;
            fields[2].StartRow = 0;
            
            fields[3] = new ImportSettings();
            fields[3].Directory = StringTable.aKP();
            fields[3].FilePath = StringTable.aKo();
            fields[3].Mode = ImportBase.Level.Level1;
            fields[3].RowStep = 25;
            fields[3].StartRow = 0;
            
            fields[4] = new ImportSettings();
            fields[4].Directory = StringTable.aKp();
            fields[4].FilePath = StringTable.aKP();
            fields[4].Mode = ImportBase.Level.Level1;
            fields[4].RowStep = 25;
            fields[4].StartRow = 0;
            
            fields[5] = new ImportSettings();
            fields[5].Directory = StringTable.aKQ();
            fields[5].FilePath = StringTable.aGZ();
            fields[5].Mode = ImportBase.Level.Level5;
            fields[5].RowStep = 4;
            fields[5].StartRow = 0;

            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                db.AddColumns(StartupChecks.DataSource, accountCode, StringTable.aeI(), fields);
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Adds nine entries per data set and then runs Convert on three of them. The entries come
        /// in three groups of three, each group being Level4 with RowStep 1, then Level1 with
        /// RowStep 8, then Level1 with RowStep 50.
        /// </summary>
        public void ExportGroupedRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            ImportSettings[] fields = new ImportSettings[9];

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            
            fields[0] = new ImportSettings();
            // The chain runs from aKQ, taken from ExportAccountRows, through aKq, aKR, aKr, aKS,
            // aKs, aKT, aKt and aKU to aKu. ExportTimestampRows later changes aKR, aKs and aKU,
            // the RowStep 8 entries, and ExportStatusRows reads aKr, aKT and aKu, the RowStep 50
            // entries.
            fields[0].Directory = StringTable.aKq();
            fields[0].FilePath = StringTable.aKQ();
            fields[0].Mode = ImportBase.Level.Level4;
            fields[0].RowStep = 1;
            fields[0].StartRow = 0;
            
            fields[1] = new ImportSettings();
            fields[1].Directory = StringTable.aKR();
            fields[1].FilePath = StringTable.aKq();
            fields[1].Mode = ImportBase.Level.Level1;
            fields[1].RowStep = 8;
            fields[1].StartRow = 0;
            
            fields[2] = new ImportSettings();
            fields[2].Directory = StringTable.aKr();
            fields[2].FilePath = StringTable.aKR();
            fields[2].Mode = ImportBase.Level.Level1;
            fields[2].RowStep = 50;
            fields[2].StartRow = 0;
            
            fields[3] = new ImportSettings();
            fields[3].Directory = StringTable.aKS();
            fields[3].FilePath = StringTable.aKr();
            fields[3].Mode = ImportBase.Level.Level4;
            fields[3].RowStep = 1;
            fields[3].StartRow = 0;
            
            fields[4] = new ImportSettings();
            fields[4].Directory = StringTable.aKs();
            fields[4].FilePath = StringTable.aKS();
            fields[4].Mode = ImportBase.Level.Level1;
            fields[4].RowStep = 8;
            fields[4].StartRow = 0;
            
            fields[5] = new ImportSettings();
            fields[5].Directory = StringTable.aKT();
            fields[5].FilePath = StringTable.aKs();
            fields[5].Mode = ImportBase.Level.Level1;
            fields[5].RowStep = 50;
            fields[5].StartRow = 0;
            
            fields[6] = new ImportSettings();
            fields[6].Directory = StringTable.aKt();
            fields[6].FilePath = StringTable.aKT();
            fields[6].Mode = ImportBase.Level.Level4;
            fields[6].RowStep = 1;
            fields[6].StartRow = 0;
            
            fields[7] = new ImportSettings();
            fields[7].Directory = StringTable.aKU();
            fields[7].FilePath = StringTable.aKt();
            fields[7].Mode = ImportBase.Level.Level1;
            fields[7].RowStep = 8;
            fields[7].StartRow = 0;
            
            fields[8] = new ImportSettings();
            fields[8].Directory = StringTable.aKu();
            fields[8].FilePath = StringTable.aKU();
            fields[8].Mode = ImportBase.Level.Level1;
            fields[8].RowStep = 50;
            fields[8].StartRow = 0;

            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                
                // The Convert calls run after AddColumns, on the Level4 entries (aKq, aKS, aKt),
                // because those names only exist once AddColumns has handled this row.
                db.AddColumns(StartupChecks.DataSource, accountCode, StringTable.aeI(), fields);
                db.Convert(StartupChecks.DataSource, accountCode, StringTable.aeI(), StringTable.aKq());
                db.Convert(StartupChecks.DataSource, accountCode, StringTable.aeI(), StringTable.aKS());
                db.Convert(StartupChecks.DataSource, accountCode, StringTable.aeI(), StringTable.aKt());
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Same shape as RecalculateRowValues, with aKV as the last CreateIndex argument instead of
        /// aKI.
        /// </summary>
        public void RefreshRowTotals(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            string tableName = StringTable.GetText4();

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                // One CreateIndex call is made per data set; with three listed data sets, three
                // calls are made before RunBatch.
                db.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString()), 
                    StringTable.aeI(), StringTable.aKV());
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Each ChangeColumn call here uses the Directories aKR, aKs and aKU from ExportGroupedRows, and
        /// introduces aKv, aKW and aKw. ExportCodeRows depends on those new names.
        /// </summary>
        public void ExportTimestampRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            string tableName = StringTable.GetText4();

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                
                // Each call passes an existing name as the fourth argument and a new one as the
                // fifth, with Level1, RowStep 8 and StartRow 0, matching what ExportGroupedRows
                // gave aKR, aKs and aKU. Unlike the calls in ExportPairedRows, no trailing name is
                // passed.
                db.ChangeColumn(StartupChecks.DataSource, accountCode, StringTable.aeI(), 
                    StringTable.aKR(), StringTable.aKv(), ImportBase.Level.Level1, 8, 0);
                
                db.ChangeColumn(StartupChecks.DataSource, accountCode, StringTable.aeI(), 
                    StringTable.aKs(), StringTable.aKW(), ImportBase.Level.Level1, 8, 0);
                
                db.ChangeColumn(StartupChecks.DataSource, accountCode, StringTable.aeI(), 
                    StringTable.aKU(), StringTable.aKw(), ImportBase.Level.Level1, 8, 0);
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Adds three Level1 entries with RowStep 12 per data set. Their FilePaths aKv, aKW and aKw
        /// are the new names from ExportTimestampRows, and their Directories aKX, aKx and aKY are
        /// what ExportStatusRows converts.
        /// </summary>
        public void ExportCodeRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            ImportSettings[] fields = new ImportSettings[3];

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            
            fields[0] = new ImportSettings();
            fields[0].Directory = StringTable.aKX();
            fields[0].FilePath = StringTable.aKv();
            fields[0].Mode = ImportBase.Level.Level1;
            fields[0].RowStep = 12;
            fields[0].StartRow = 0;
            
            fields[1] = new ImportSettings();
            fields[1].Directory = StringTable.aKx();
            fields[1].FilePath = StringTable.aKW();
            fields[1].Mode = ImportBase.Level.Level1;
            fields[1].RowStep = 12;
            fields[1].StartRow = 0;
            
            fields[2] = new ImportSettings();
            fields[2].Directory = StringTable.aKY();
            fields[2].FilePath = StringTable.aKw();
            fields[2].Mode = ImportBase.Level.Level1;
            fields[2].RowStep = 12;
            fields[2].StartRow = 0;

            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                db.AddColumns(StartupChecks.DataSource, accountCode, StringTable.aeI(), fields);
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Adds three Level4 entries with RowStep 1 per data set, built from the RowStep 50 names
        /// of ExportGroupedRows. It then converts the three names that ExportCodeRows added.
        /// </summary>
        public void ExportStatusRows(BackgroundWorker bw)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            
            bw.ReportProgress(1);
            
            if (cancelRequested)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase db = StartupChecks.ActiveStore.OpenCopy();
            db.CommandTimeout = 1500;
            SchemaNode schema = new SchemaNode();
            ImportSettings[] fields = new ImportSettings[3];

            schema.Reset();
            schema.Title = StartupChecks.DataSource;
            schema.Description = StartupChecks.Scope;
            schema.Note = StringTable.ky();
            schema.Label = StringTable.CachedString846();
            schema.Name = db.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            schema.Destination = StringTable.kz();
            DataTable dataTable = db.QueryTable(schema);

            if (dataTable.Rows.Count == 0)
            {
                db.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            bw.ReportProgress(2);
            
            fields[0] = new ImportSettings();
            // The FilePaths aKr, aKT and aKu are not the Directory of the entry before. So, unlike
            // in ExportDetailedRows, the array forms no chain, and each entry links straight to a
            // name from ExportGroupedRows.
            fields[0].Directory = StringTable.aKy();
            fields[0].FilePath = StringTable.aKr();
            fields[0].Mode = ImportBase.Level.Level4;
            fields[0].RowStep = 1;
            fields[0].StartRow = 0;
            
            fields[1] = new ImportSettings();
            fields[1].Directory = StringTable.aKZ();
            fields[1].FilePath = StringTable.aKT();
            fields[1].Mode = ImportBase.Level.Level4;
            fields[1].RowStep = 1;
            fields[1].StartRow = 0;
            
            fields[2] = new ImportSettings();
            fields[2].Directory = StringTable.aKz();
            fields[2].FilePath = StringTable.aKu();
            fields[2].Mode = ImportBase.Level.Level4;
            fields[2].RowStep = 1;
            fields[2].StartRow = 0;

            db.BeginBatch();
            int rowCount = dataTable.Rows.Count - 1;

            for (int i = 0; i <= rowCount; i++)
            {
                string accountCode = FormatPath(dataTable.Rows[i][StringTable.kZ()].ToString());
                
                // AddColumns must run before the three Convert calls. The entries converted here come
                // from ExportCodeRows and are not part of this array.
                db.AddColumns(StartupChecks.DataSource, accountCode, StringTable.aeI(), fields);
                db.Convert(StartupChecks.DataSource, accountCode, StringTable.aeI(), StringTable.aKX());
                db.Convert(StartupChecks.DataSource, accountCode, StringTable.aeI(), StringTable.aKx());
                db.Convert(StartupChecks.DataSource, accountCode, StringTable.aeI(), StringTable.aKY());
            }

            db.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            db.RunBatch(StartupChecks.DataSource);
            db.Disconnect();
            AppConfig.UserRole = outputPath;
        }
    }
}
