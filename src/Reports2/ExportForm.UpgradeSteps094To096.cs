using System.ComponentModel;
using System.Data;
using System.Diagnostics;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
    public partial class ExportForm : App.Controls.ScaledForm
    {
        public void ExportRecords(System.ComponentModel.BackgroundWorker ca) {
            if (!Branches.StartupChecks.IsUpgradeCandidate) {
                App.AppConfig.UserRole = this.outputPath;
            } else {
                ca.ReportProgress(1);
                if (cancelRequested) {
                    this.currentState = ExportForm.ExportState.Active;
                } else {
                    App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    App.Controls.SchemaNode query = new App.Controls.SchemaNode();
                    query.Reset();
                    query.Title = Branches.StartupChecks.DataSource;
                    query.Description = Branches.StartupChecks.Scope;
                    query.Note = Localization.StringTable.ky();
                    query.Name = importer.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ky(), Localization.StringTable.kZ());
                    query.Destination = Localization.StringTable.kz();
                    System.Data.DataTable pathRows = Branches.StartupChecks.ActiveStore.QueryTable(query);
                    if (pathRows.Rows.Count == 0) {
                        importer.Disconnect();
                        App.AppConfig.UserRole = this.outputPath;
                    } else {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        object lastIndex = pathRows.Rows.Count - 1;
                        for (int index = 0; Conversions.ToDouble(index) <= Conversions.ToDouble(lastIndex); index = checked(index + 1)) {
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anq(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anR(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anr(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anS(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.ans(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anT(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.ant(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anU(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anu(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anV(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anv(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anW(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anw(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anX(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anx(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anY(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.any(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anZ(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anz(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOA(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOa(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOB(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOb(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            importer.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOC(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                        }
                        importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                        importer.RunBatch(Branches.StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        public void SyncFlags(System.ComponentModel.BackgroundWorker ca) {
            if (!Branches.StartupChecks.IsUpgradeCandidate) {
                App.AppConfig.UserRole = this.outputPath;
            } else {
                ca.ReportProgress(1);
                if (cancelRequested) {
                    this.currentState = ExportForm.ExportState.Active;
                } else {
                    App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    App.Controls.SchemaNode query = new App.Controls.SchemaNode();
                    query.Reset();
                    query.Title = Branches.StartupChecks.DataSource;
                    query.Description = Branches.StartupChecks.Scope;
                    query.Note = Localization.StringTable.ky();
                    query.Name = importer.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ky(), Localization.StringTable.kZ());
                    query.Destination = Localization.StringTable.kz();
                    System.Data.DataTable pathRows = Branches.StartupChecks.ActiveStore.QueryTable(query);
                    if (pathRows.Rows.Count == 0) {
                        importer.Disconnect();
                        App.AppConfig.UserRole = this.outputPath;
                    } else {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        object lastIndex = pathRows.Rows.Count - 1;
                        for (int index = 0; Conversions.ToDouble(index) <= Conversions.ToDouble(lastIndex); index = checked(index + 1)) {
                            importer.CreateTable(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aku(), App.DataTableLoader.BuildSchema(Localization.StringTable.aku()), false);
                            importer.CreateTable(Branches.StartupChecks.DataSource, this.FormatPath(pathRows.Rows[index][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aKk(), App.DataTableLoader.BuildSchema(Localization.StringTable.aKk()), false);
                        }
                        importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                        importer.RunBatch(Branches.StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        public void WriteSummary(System.ComponentModel.BackgroundWorker ca) {
            if (!Branches.StartupChecks.IsUpgradeCandidate) {
                App.AppConfig.UserRole = this.outputPath;
            } else {
                ca.ReportProgress(1);
                if (cancelRequested) {
                    this.currentState = ExportForm.ExportState.Active;
                } else {
                    App.Controls.ImportBase importer = Branches.StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    ca.ReportProgress(2);
                    importer.BeginBatch();
                    string statement = importer.Substring(importer.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), Localization.StringTable.OQ()), 0, 1) + Localization.StringTable.aOc();
                    statement = statement + Localization.StringTable.CachedString217() + importer.OrKeyword();
                    statement = statement + Localization.StringTable.CachedString217() + importer.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), Localization.StringTable.OQ()) + Localization.StringTable.VF();
                    importer.DeleteRows(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), statement);

                    importer.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                    importer.RunBatch(Branches.StartupChecks.DataSource);
                    importer.Disconnect();
                    App.AppConfig.UserRole = this.outputPath;
                }
            }
        }
    }
}
