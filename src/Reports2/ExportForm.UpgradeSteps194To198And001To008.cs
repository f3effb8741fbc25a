using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace Reports2
{
    public partial class ExportForm : App.Controls.ScaledForm
    {
        public void RecalculateRecords(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            string condition = Localization.StringTable.GetText4();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                query.Reset();
                query.Title = Branches.StartupChecks.DataSource;
                query.Description = FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString());
                query.Note = Localization.StringTable.DetailTableName();
                query.Label = Localization.StringTable.CachedString846();
                string fields = Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.IdColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.LineColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.DateColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AccountColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.KindColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AmountColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.BalanceColumn());
                query.Name = fields;
                condition = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AmountColumn()) + Localization.StringTable.NonZeroCondition();
                query.Alias = condition;
                query.Destination = Localization.StringTable.DetailSortOrder();
                DataTable details = importer.QueryTable(query);
                int lastDetail = (int)(details.Rows.Count - 1);
                for (int j = 0; j <= lastDetail; j++)
                {
                    if (Operators.CompareString(details.Rows[j][Localization.StringTable.AccountColumn()].ToString().Substring(3, 1), Localization.StringTable.LoadString500(), false) != 0)
                    {
                        if (Operators.CompareString(details.Rows[j][Localization.StringTable.KindColumn()].ToString(), Localization.StringTable.CachedString238(), false) == 0)
                        {
                            details.Rows[j][Localization.StringTable.BalanceColumn()] = 0;
                        }
                        else
                        {
                            details.Rows[j][Localization.StringTable.BalanceColumn()] = RuntimeHelpers.GetObjectValue(details.Rows[j][Localization.StringTable.AmountColumn()]);
                        }
                    }
                }

                importer.SaveTable(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), details);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void ResetColumn(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                importer.CreateIndex(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), Localization.StringTable.AmountColumn());
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void UpdateFormattedColumn(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                importer.ChangeColumn(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), Localization.StringTable.BalanceColumn(), Localization.StringTable.PriceColumn(), App.Controls.ImportBase.Level.Level6, 6, 3);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void UpdateColumnPair(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                importer.ChangeColumn(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), Localization.StringTable.AmountColumn(), Localization.StringTable.AmountColumn(), App.Controls.ImportBase.Level.Level6, 6, 3, Localization.StringTable.KindColumn());
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void UpdateWideColumn(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                importer.ChangeColumn(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), Localization.StringTable.TotalColumn(), Localization.StringTable.TotalColumn(), App.Controls.ImportBase.Level.Level6, 14, 2, Localization.StringTable.AmountColumn());
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void UpdateAllColumns(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            App.Controls.ImportSettings[] columns = new App.Controls.ImportSettings[7];
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            columns[0] = new App.Controls.ImportSettings();
            columns[0].Directory = Localization.StringTable.ValueColumn1();
            columns[0].FilePath = Localization.StringTable.AnchorColumn1();
            columns[0].Mode = App.Controls.ImportBase.Level.Level6;
            columns[0].RowStep = 14;
            columns[0].StartRow = 2;
            columns[1] = new App.Controls.ImportSettings();
            columns[1].Directory = Localization.StringTable.ValueColumn2();
            columns[1].FilePath = Localization.StringTable.AnchorColumn2();
            columns[1].Mode = App.Controls.ImportBase.Level.Level6;
            columns[1].RowStep = 14;
            columns[1].StartRow = 2;
            columns[2] = new App.Controls.ImportSettings();
            columns[2].Directory = Localization.StringTable.ValueColumn3();
            columns[2].FilePath = Localization.StringTable.AnchorColumn3();
            columns[2].Mode = App.Controls.ImportBase.Level.Level6;
            columns[2].RowStep = 14;
            columns[2].StartRow = 2;
            columns[3] = new App.Controls.ImportSettings();
            columns[3].Directory = Localization.StringTable.ValueColumn4();
            columns[3].FilePath = Localization.StringTable.AnchorColumn4();
            columns[3].Mode = App.Controls.ImportBase.Level.Level6;
            columns[3].RowStep = 14;
            columns[3].StartRow = 2;
            columns[4] = new App.Controls.ImportSettings();
            columns[4].Directory = Localization.StringTable.ValueColumn5();
            columns[4].FilePath = Localization.StringTable.AnchorColumn5();
            columns[4].Mode = App.Controls.ImportBase.Level.Level6;
            columns[4].RowStep = 14;
            columns[4].StartRow = 2;
            columns[5] = new App.Controls.ImportSettings();
            columns[5].Directory = Localization.StringTable.ValueColumn6();
            columns[5].FilePath = Localization.StringTable.AnchorColumn6();
            columns[5].Mode = App.Controls.ImportBase.Level.Level6;
            columns[5].RowStep = 14;
            columns[5].StartRow = 2;
            columns[6] = new App.Controls.ImportSettings();
            columns[6].Directory = Localization.StringTable.ValueColumn7();
            columns[6].FilePath = Localization.StringTable.RateColumn();
            columns[6].Mode = App.Controls.ImportBase.Level.Level6;
            columns[6].RowStep = 14;
            columns[6].StartRow = 2;
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                importer.AddColumns(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), columns);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void RecomputeAndStampRows(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            string condition = Localization.StringTable.GetText4();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                query.Reset();
                query.Title = Branches.StartupChecks.DataSource;
                query.Description = FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString());
                query.Note = Localization.StringTable.DetailTableName();
                query.Label = Localization.StringTable.CachedString846();
                string fields = Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.IdColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.LineColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.NoteColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.StatusColumn());
                fields = fields + Localization.StringTable.GetText37() + Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.RateColumn());
                query.Name = fields;
                condition = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.DateColumn()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.PeriodStartKey()) + Localization.StringTable.CachedString216();
                condition = condition + Localization.StringTable.CachedString217() + importer.AndKeyword();
                condition = condition + Localization.StringTable.CachedString217() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AccountColumn()) + Localization.StringTable.CachedString857() + importer.EscapeValue(Localization.StringTable.FirstRangeKey()) + Localization.StringTable.CachedString216();
                condition = condition + Localization.StringTable.CachedString217() + importer.AndKeyword();
                condition = condition + Localization.StringTable.CachedString217() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AccountColumn()) + Localization.StringTable.CachedString859() + importer.EscapeValue(Localization.StringTable.SecondRangeKey()) + Localization.StringTable.CachedString216();
                query.Alias = condition;
                query.Destination = Localization.StringTable.DetailSortOrder();
                DataTable details = importer.QueryTable(query);
                int lastDetail = (int)(details.Rows.Count - 1);
                for (int j = 0; j <= lastDetail; j++)
                {
                    details.Rows[j][Localization.StringTable.StatusColumn()] = Localization.StringTable.DefaultStatus();
                    details.Rows[j][Localization.StringTable.RateColumn()] = 10;
                }

                importer.SaveTable(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), details);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void UpdateSingleColumn(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            App.Controls.ImportSettings[] columns = new App.Controls.ImportSettings[1];
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            columns[0] = new App.Controls.ImportSettings();
            columns[0].Directory = Localization.StringTable.SumColumn();
            columns[0].FilePath = Localization.StringTable.SumAnchorColumn();
            columns[0].Mode = App.Controls.ImportBase.Level.Level6;
            columns[0].RowStep = 14;
            columns[0].StartRow = 2;
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                importer.AddColumns(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), columns);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void StageRowsWithPayload(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            App.Controls.SectionDef section = new App.Controls.SectionDef();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                section.Reset();
                section.Key = Branches.StartupChecks.DataSource;
                section.Group = FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString());
                section.Header = Localization.StringTable.DetailTableName();
                section.Footer = Localization.StringTable.CachedString846();
                section.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.SumColumn()) + Localization.StringTable.CachedString1000() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.TotalColumn()) + Localization.StringTable.PlusOperator() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.ValueColumn1()) + Localization.StringTable.PlusOperator() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.ValueColumn2()) + Localization.StringTable.PlusOperator() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.ValueColumn3()) + Localization.StringTable.PlusOperator() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.ValueColumn4()) + Localization.StringTable.PlusOperator() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.ValueColumn5()) + Localization.StringTable.PlusOperator() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.ValueColumn6()));
                importer.Update(section);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void ResetFlagColumn(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            App.Controls.ImportSettings[] columns = new App.Controls.ImportSettings[1];
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            columns[0] = new App.Controls.ImportSettings();
            columns[0].Directory = Localization.StringTable.MarkColumn();
            columns[0].FilePath = Localization.StringTable.MarkAnchorColumn();
            columns[0].Mode = App.Controls.ImportBase.Level.Level4;
            columns[0].RowStep = 1;
            columns[0].StartRow = 0;
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                importer.AddColumns(Branches.StartupChecks.DataSource, FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString()), Localization.StringTable.DetailTableName(), columns);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void StageComputedRows(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            App.Controls.SectionDef section = new App.Controls.SectionDef();
            string condition = Localization.StringTable.GetText4();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                section.Reset();
                section.Key = Branches.StartupChecks.DataSource;
                section.Group = FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString());
                section.Header = Localization.StringTable.DetailTableName();
                section.Footer = Localization.StringTable.CachedString846();
                condition = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.DateColumn()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.PeriodStartKey()) + Localization.StringTable.CachedString216();
                condition = condition + Localization.StringTable.CachedString217() + importer.AndKeyword();
                condition = condition + Localization.StringTable.CachedString217() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AccountColumn()) + Localization.StringTable.CachedString857() + importer.EscapeValue(Localization.StringTable.FirstRangeKey()) + Localization.StringTable.CachedString216();
                condition = condition + Localization.StringTable.CachedString217() + importer.AndKeyword();
                condition = condition + Localization.StringTable.CachedString217() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AccountColumn()) + Localization.StringTable.CachedString859() + importer.EscapeValue(Localization.StringTable.SecondRangeKey()) + Localization.StringTable.CachedString216();
                section.Code = condition;
                section.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.MarkColumn()) + Localization.StringTable.MarkOnExpression());
                importer.Update(section);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void StageRowsWithPrefix(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            App.Controls.SectionDef section = new App.Controls.SectionDef();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                section.Reset();
                section.Key = Branches.StartupChecks.DataSource;
                section.Group = FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString());
                section.Header = Localization.StringTable.DetailTableName();
                section.Footer = Localization.StringTable.CachedString846();
                section.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.MarkColumn()) + Localization.StringTable.MarkOffExpression());
                importer.Update(section);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }

        public void StageRowsWithDetail(BackgroundWorker worker)
        {
            if (!Branches.StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = Reports2.ExportForm.ExportState.Active;
                return;
            }

            App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            App.Controls.SectionDef section = new App.Controls.SectionDef();
            string condition = Localization.StringTable.GetText4();
            query.Reset();
            query.Title = Branches.StartupChecks.DataSource;
            query.Description = Branches.StartupChecks.Scope;
            query.Note = Localization.StringTable.MasterTableName();
            query.Label = Localization.StringTable.CachedString846();
            query.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CodeColumn());
            query.Destination = Localization.StringTable.CodeSortOrder();
            DataTable companies = importer.QueryTable(query);
            if (companies.Rows.Count == 0)
            {
                importer.Disconnect();
                App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(2);
            importer.BeginBatch();
            int lastCompany = (int)(companies.Rows.Count - 1);
            for (int i = 0; i <= lastCompany; i++)
            {
                section.Reset();
                section.Key = Branches.StartupChecks.DataSource;
                section.Group = FormatPath(companies.Rows[i][Localization.StringTable.CodeColumn()].ToString());
                section.Header = Localization.StringTable.DetailTableName();
                section.Footer = Localization.StringTable.CachedString846();
                condition = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.DateColumn()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.PeriodStartKey()) + Localization.StringTable.CachedString216();
                condition = condition + Localization.StringTable.CachedString217() + importer.AndKeyword();
                condition = condition + Localization.StringTable.CachedString217() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AccountColumn()) + Localization.StringTable.CachedString857() + importer.EscapeValue(Localization.StringTable.FirstRangeKey()) + Localization.StringTable.CachedString216();
                condition = condition + Localization.StringTable.CachedString217() + importer.AndKeyword();
                condition = condition + Localization.StringTable.CachedString217() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AccountColumn()) + Localization.StringTable.CachedString859() + importer.EscapeValue(Localization.StringTable.SecondRangeKey()) + Localization.StringTable.CachedString216();
                section.Code = condition;
                section.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.MarkColumn()) + Localization.StringTable.MarkOnExpression());
                importer.Update(section);
            }

            importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CompletionStep(), outputPath);
            importer.RunBatch(Branches.StartupChecks.DataSource);
            importer.Disconnect();
            App.AppConfig.UserRole = outputPath;
        }
    }
}
