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
                    App.Controls.ImportBase mH = Branches.StartupChecks.ActiveStore.OpenCopy();
                    mH.BufferSize = 1500;
                    App.Controls.SchemaNode mQ = new App.Controls.SchemaNode();
                    mQ.Reset();
                    mQ.Title = Branches.StartupChecks.DataSource;
                    mQ.Description = Branches.StartupChecks.Scope;
                    mQ.Note = Localization.StringTable.ky();
                    mQ.Name = mH.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ky(), Localization.StringTable.kZ());
                    mQ.Destination = Localization.StringTable.kz();
                    System.Data.DataTable mU = Branches.StartupChecks.ActiveStore.QueryTable(mQ);
                    if (mU.Rows.Count == 0) {
                        mH.Disconnect();
                        App.AppConfig.UserRole = this.outputPath;
                    } else {
                        ca.ReportProgress(2);
                        mH.BeginBatch();
                        object mW = mU.Rows.Count - 1;
                        for (int mX = 0; Conversions.ToDouble(mX) <= Conversions.ToDouble(mW); mX = checked(mX + 1)) {
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anq(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anR(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anr(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anS(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.ans(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anT(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.ant(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anU(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anu(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anV(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anv(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anW(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anw(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anX(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anx(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anY(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.any(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anZ(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anz(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOA(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOa(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOB(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOb(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.AddColumn(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOC(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                        }
                        mH.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                        mH.RunBatch(Branches.StartupChecks.DataSource);
                        mH.Disconnect();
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
                    App.Controls.ImportBase mr = Branches.StartupChecks.ActiveStore.OpenCopy();
                    mr.BufferSize = 1500;
                    App.Controls.SchemaNode mA = new App.Controls.SchemaNode();
                    mA.Reset();
                    mA.Title = Branches.StartupChecks.DataSource;
                    mA.Description = Branches.StartupChecks.Scope;
                    mA.Note = Localization.StringTable.ky();
                    mA.Name = mr.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ky(), Localization.StringTable.kZ());
                    mA.Destination = Localization.StringTable.kz();
                    System.Data.DataTable mC = Branches.StartupChecks.ActiveStore.QueryTable(mA);
                    if (mC.Rows.Count == 0) {
                        mr.Disconnect();
                        App.AppConfig.UserRole = this.outputPath;
                    } else {
                        ca.ReportProgress(2);
                        mr.BeginBatch();
                        object mE = mC.Rows.Count - 1;
                        for (int mG = 0; Conversions.ToDouble(mG) <= Conversions.ToDouble(mE); mG = checked(mG + 1)) {
                            mr.CreateTable(Branches.StartupChecks.DataSource, this.FormatPath(mC.Rows[mG][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aku(), App.DataTableLoader.BuildSchema(Localization.StringTable.aku()), false);
                            mr.CreateTable(Branches.StartupChecks.DataSource, this.FormatPath(mC.Rows[mG][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aKk(), App.DataTableLoader.BuildSchema(Localization.StringTable.aKk()), false);
                        }
                        mr.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                        mr.RunBatch(Branches.StartupChecks.DataSource);
                        mr.Disconnect();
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
                    App.Controls.ImportBase mR = Branches.StartupChecks.ActiveStore.OpenCopy();
                    mR.BufferSize = 1500;
                    ca.ReportProgress(2);
                    mR.BeginBatch();
                    string mS = mR.Substring(mR.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), Localization.StringTable.OQ()), 0, 1) + Localization.StringTable.aOc();
                    mS = mS + Localization.StringTable.CachedString217() + mR.OrKeyword();
                    mS = mS + Localization.StringTable.CachedString217() + mR.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), Localization.StringTable.OQ()) + Localization.StringTable.VF();
                    mR.DeleteRows(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), mS);

                    mR.WriteValue(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                    mR.RunBatch(Branches.StartupChecks.DataSource);
                    mR.Disconnect();
                    App.AppConfig.UserRole = this.outputPath;
                }
            }
        }
    }
}
