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
        #region バッチ用メソッド定義

        public void ExportMailingRows(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            string condition = StringTable.GetText4();
            SectionDef section = new SectionDef();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                section.Reset();
                section.Key = StartupChecks.DataSource;
                section.Group = FormatPath(table.Rows[num2][StringTable.kZ()].ToString());
                section.Header = StringTable.aeI();
                section.Footer = StringTable.CachedString846();
                section.Lines = new string[] { StringTable.aEU() };
                section.Tokens = new string[] { StringTable.CachedString999() };
                condition = importer.TableColumn(StringTable.CachedString846(), StringTable.ajO()) + StringTable.LI();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.akr()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.sB());
                section.Code = condition;
                section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.akn()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.akN()));
                importer.Update(section);
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void ExportStatementRows(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            ImportSettings[] columns = new ImportSettings[1];
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            columns[0] = new ImportSettings();
            columns[0].Directory = StringTable.akS();
            columns[0].FilePath = StringTable.aeJ();
            columns[0].Mode = ImportBase.Level.Level6;
            columns[0].RowStep = 14;
            columns[0].StartRow = 2;
            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                var path = FormatPath(table.Rows[num2][StringTable.kZ()].ToString());
                importer.AddColumns(StartupChecks.DataSource, path, StringTable.aeI(), columns);
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void ExportLedgerColumns(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            ImportSettings[] columns = new ImportSettings[4];
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);

            columns[0] = new ImportSettings();
            columns[0].Directory = StringTable.aks();
            columns[0].FilePath = StringTable.aKJ();
            columns[0].Mode = ImportBase.Level.Level4;
            columns[0].RowStep = 1;
            columns[0].StartRow = 0;

            columns[1] = new ImportSettings();
            columns[1].Directory = StringTable.akT();
            columns[1].FilePath = StringTable.aks();
            columns[1].Mode = ImportBase.Level.Level1;
            columns[1].RowStep = 8;
            columns[1].StartRow = 0;

            columns[2] = new ImportSettings();
            columns[2].Directory = StringTable.akt();
            columns[2].FilePath = StringTable.akT();
            columns[2].Mode = ImportBase.Level.Level1;
            columns[2].RowStep = 12;
            columns[2].StartRow = 0;

            columns[3] = new ImportSettings();
            columns[3].Directory = StringTable.akU();
            columns[3].FilePath = StringTable.akt();
            columns[3].Mode = ImportBase.Level.Level1;
            columns[3].RowStep = 50;
            columns[3].StartRow = 0;

            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                importer.AddColumns(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), columns);
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), StringTable.aks());
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), StringTable.akt());
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), StringTable.aKK());
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void ExportTotalsRows(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            ImportSettings[] columns = new ImportSettings[1];
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);

            columns[0] = new ImportSettings();
            columns[0].Directory = StringTable.aGM();
            columns[0].FilePath = StringTable.sB();
            columns[0].Mode = ImportBase.Level.Level1;
            columns[0].RowStep = 2;
            columns[0].StartRow = 0;

            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                importer.AddColumns(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), columns);
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), StringTable.aGM());
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void ExportTotalsDetails(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            ImportSettings[] columns = new ImportSettings[1];
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);

            columns[0] = new ImportSettings();
            columns[0].Directory = StringTable.aGM();
            columns[0].FilePath = StringTable.sB();
            columns[0].Mode = ImportBase.Level.Level1;
            columns[0].RowStep = 2;
            columns[0].StartRow = 0;

            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                importer.AddColumns(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aku(), columns);
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aku(), StringTable.aGM());
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void UpdateMailingRecords(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1); if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            SectionDef section = new SectionDef();
            string condition = StringTable.GetText4();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);
            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                section.Reset();
                section.Key = StartupChecks.DataSource;
                section.Group = FormatPath(table.Rows[num2][StringTable.kZ()].ToString());
                section.Header = StringTable.aKk();
                section.Footer = StringTable.CachedString846();
                section.Lines = new string[] { StringTable.aeI() };
                section.Tokens = new string[] { StringTable.CachedString999() };
                condition = importer.TableColumn(StringTable.CachedString846(), StringTable.aeN()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.aeN());
                section.Code = condition;
                section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.aGM()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.aGM()));
                importer.Update(section);
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void UpdateLedgerRecords(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            SectionDef section = new SectionDef();
            string condition = StringTable.GetText4();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);
            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                section.Reset();
                section.Key = StartupChecks.DataSource;
                section.Group = FormatPath(table.Rows[num2][StringTable.kZ()].ToString());
                section.Header = StringTable.aku();
                section.Footer = StringTable.CachedString846();
                section.Lines = new string[] { StringTable.aeI() };
                section.Tokens = new string[] { StringTable.CachedString999() };
                condition = importer.TableColumn(StringTable.CachedString846(), StringTable.aeN()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.aeN());
                section.Code = condition;
                section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.aGM()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.aGM()));
                importer.Update(section);
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void ExportSummaryRows2(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            ImportSettings[] columns = new ImportSettings[1];
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);

            columns[0] = new ImportSettings();
            columns[0].Directory = StringTable.akV();
            columns[0].FilePath = StringTable.akU();
            columns[0].Mode = ImportBase.Level.Level4;
            columns[0].RowStep = 1;
            columns[0].StartRow = 0;

            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                importer.AddColumns(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), columns);
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.aKk(), StringTable.aKK());
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void CreateReportTable(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            ImportSettings[] columns = new ImportSettings[4];
            worker.ReportProgress(2);
            columns[0] = new ImportSettings();
            columns[0].Directory = StringTable.akv();
            columns[0].FilePath = StringTable.akW();
            columns[0].Mode = ImportBase.Level.Level4;
            columns[0].RowStep = 1;
            columns[0].StartRow = 0;

            columns[1] = new ImportSettings();
            columns[1].Directory = StringTable.akw();
            columns[1].FilePath = StringTable.akv();
            columns[1].Mode = ImportBase.Level.Level4;
            columns[1].RowStep = 1;
            columns[1].StartRow = 0;

            columns[2] = new ImportSettings();
            columns[2].Directory = StringTable.akX();
            columns[2].FilePath = StringTable.akw();
            columns[2].Mode = ImportBase.Level.Level1;
            columns[2].RowStep = 50;
            columns[2].StartRow = 0;

            columns[3] = new ImportSettings();
            columns[3].Directory = StringTable.akx();
            columns[3].FilePath = StringTable.akX();
            columns[3].Mode = ImportBase.Level.Level1;
            columns[3].RowStep = 50;
            columns[3].StartRow = 0;

            importer.BeginBatch();
            importer.AddColumns(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), columns);
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void UpdateStampedRecords(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SectionDef section = new SectionDef();
            string condition = StringTable.GetText4();
            worker.ReportProgress(2);
            importer.BeginBatch();
            section.Reset();
            section.Key = StartupChecks.DataSource;
            section.Group = StartupChecks.Scope;
            section.Header = StringTable.kv();
            section.Footer = StringTable.CachedString846();
            condition = importer.TableColumn(StringTable.CachedString846(), StringTable.akY()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.aky()) + StringTable.CachedString216();
            section.Code = condition;
            section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.akY()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.akZ()) + StringTable.CachedString216());
            importer.Update(section);
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void RunRecordUpdate(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            string str = StringTable.GetText4();
            worker.ReportProgress(2);
            importer.BeginBatch();
            str = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kv(), StringTable.akz()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.aLA()) + StringTable.CachedString216();
            StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kv(), str);
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void RefreshRecordTimestamps(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            string str = StringTable.GetText4();
            worker.ReportProgress(2);
            importer.BeginBatch();
            str = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kv(), StringTable.akY()) + StringTable.CachedString217() +
                StartupChecks.ActiveStore.LikeKeyword() + StringTable.se() + StartupChecks.ActiveStore.EscapeValue(StringTable.aLa(), true).Replace(StringTable.CachedString280(), StartupChecks.ActiveStore.Wildcard()) + StringTable.CachedString216();
            StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kv(), str);
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void CopyStampedRecords(BackgroundWorker worker)
        {
            if (StartupChecks.IsUpgradeCandidate == false)
            {
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            string condition = StringTable.GetText4();
            worker.ReportProgress(2);
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.kv();
            node.Label = StringTable.CachedString846();
            node.Name = importer.AllColumns();
            condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.akY()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.aLB()) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + importer.OrKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.akY()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.aLb()) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + importer.OrKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.akY()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.aLC()) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + importer.OrKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.akY()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.aLc()) + StringTable.CachedString216();
            node.Alias = condition;
            node.Destination = StringTable.aLD();
            DataTable table = importer.QueryTable(node);
            DateTime dateTime = importer.ReadTimestamp();
            string text = Utilities.CreateToken();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
            {
                table.Rows[num2][StringTable.ajF()] = 0;
                table.Rows[num2][StringTable.akY()] = table.Rows[num2][StringTable.akY()].ToString().Replace(StringTable.aLd(), StringTable.aLE());
                table.Rows[num2][StringTable.KL()] = dateTime;
                table.Rows[num2][StringTable.Kl()] = StringTable.LL();
                table.Rows[num2][StringTable.KK()] = text;
            }
            importer.BeginBatch();
            StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kv(), table);
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void ExportRecordsWithDefaults(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);
            importer.BeginBatch();
            int num = checked(table.Rows.Count - 1);
            int num2 = 0;
            for (; num2 <= num; num2 = checked(num2 + 1))
                importer.ChangeColumn(StartupChecks.DataSource, FormatPath(table.Rows[num2][StringTable.kZ()].ToString()), StringTable.LS(), StringTable.afx(), StringTable.afx(), ImportBase.Level.Level1, 2, 0, StringTable.vg());
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        public void ExportAuditRows(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportForm.ExportState.Active;
                return;
            }
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode node = new SchemaNode();
            ImportSettings[] columns = new ImportSettings[2];
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.Scope;
            node.Note = StringTable.ky();
            node.Label = StringTable.CachedString846();
            node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
            node.Destination = StringTable.kz();
            DataTable table = importer.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                importer.Disconnect();
                AppConfig.UserRole = outputPath;
                return;
            }
            worker.ReportProgress(2);
            columns[0] = new ImportSettings();
            columns[0].Directory = StringTable.aLe();
            columns[0].FilePath = StringTable.aLF();
            columns[0].Mode = ImportBase.Level.Level7;
            columns[0].RowStep = 8;
            columns[0].StartRow = 0;
            columns[1] = new ImportSettings();
            columns[1].Directory = StringTable.aLf();
            columns[1].FilePath = StringTable.aLe();
            columns[1].Mode = ImportBase.Level.Level1;
            columns[1].RowStep = 12;
            columns[1].StartRow = 0;
            importer.BeginBatch();
            int index = checked(table.Rows.Count - 1);
            int i = 0;
            for (; i <= index; i += 1)
            {
                importer.AddColumns(StartupChecks.DataSource, FormatPath(table.Rows[i][StringTable.kZ()].ToString()), StringTable.LW(), columns);
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[i][StringTable.kZ()].ToString()), StringTable.LW(), StringTable.aLe());
                importer.Convert(StartupChecks.DataSource, FormatPath(table.Rows[i][StringTable.kZ()].ToString()), StringTable.LW(), StringTable.aLf());
            }
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();

            AppConfig.UserRole = outputPath;
        }

        #endregion
    }
}
