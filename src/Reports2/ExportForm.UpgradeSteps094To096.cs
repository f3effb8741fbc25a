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
                    App.Controls.ImportBase mH = Branches.StartupChecks.ActiveStore.A();
                    mH.BufferSize(1500);
                    App.Controls.SchemaNode mQ = new App.Controls.SchemaNode();
                    mQ.Reset();
                    mQ.Title(Branches.StartupChecks.DataSource);
                    mQ.Description(Branches.StartupChecks.Scope);
                    mQ.Note(Localization.StringTable.ky());
                    mQ.Name(mH.Fetch(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ky(), Localization.StringTable.kZ()));
                    mQ.Destination(Localization.StringTable.kz());
                    System.Data.DataTable mU = Branches.StartupChecks.ActiveStore.D(mQ);
                    if (mU.Rows.Count == 0) {
                        mH.Prepare();
                        App.AppConfig.UserRole = this.outputPath;
                    } else {
                        ca.ReportProgress(2);
                        mH.Initialize();
                        object mW = mU.Rows.Count - 1;
                        for (int mX = 0; Conversions.ToDouble(mX) <= Conversions.ToDouble(mW); mX = checked(mX + 1)) {
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anq(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anR(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anr(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anS(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.ans(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anT(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.ant(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anU(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anu(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anV(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anv(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anW(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anw(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anX(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anx(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anY(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.any(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anZ(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.anz(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOA(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOa(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOB(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOb(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                            mH.Process(Branches.StartupChecks.DataSource, this.FormatPath(mU.Rows[mX][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aOC(), Localization.StringTable.aLz(), App.Controls.ImportBase.Level.Level6, 12, 2);
                        }
                        mH.Emit(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                        mH.Extract(Branches.StartupChecks.DataSource);
                        mH.Prepare();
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
                    App.Controls.ImportBase mr = Branches.StartupChecks.ActiveStore.A();
                    mr.BufferSize(1500);
                    App.Controls.SchemaNode mA = new App.Controls.SchemaNode();
                    mA.Reset();
                    mA.Title(Branches.StartupChecks.DataSource);
                    mA.Description(Branches.StartupChecks.Scope);
                    mA.Note(Localization.StringTable.ky());
                    mA.Name(mr.Fetch(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ky(), Localization.StringTable.kZ()));
                    mA.Destination(Localization.StringTable.kz());
                    System.Data.DataTable mC = Branches.StartupChecks.ActiveStore.D(mA);
                    if (mC.Rows.Count == 0) {
                        mr.Prepare();
                        App.AppConfig.UserRole = this.outputPath;
                    } else {
                        ca.ReportProgress(2);
                        mr.Initialize();
                        object mE = mC.Rows.Count - 1;
                        for (int mG = 0; Conversions.ToDouble(mG) <= Conversions.ToDouble(mE); mG = checked(mG + 1)) {
                            mr.Process(Branches.StartupChecks.DataSource, this.FormatPath(mC.Rows[mG][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aku(), App.DataTableLoader.BuildSchema(Localization.StringTable.aku()), false);
                            mr.Process(Branches.StartupChecks.DataSource, this.FormatPath(mC.Rows[mG][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aKk(), App.DataTableLoader.BuildSchema(Localization.StringTable.aKk()), false);
                        }
                        mr.Emit(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                        mr.Extract(Branches.StartupChecks.DataSource);
                        mr.Prepare();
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
                    App.Controls.ImportBase mR = Branches.StartupChecks.ActiveStore.A();
                    mR.BufferSize(1500);
                    ca.ReportProgress(2);
                    mR.Initialize();
                    string mS = mR.Process(mR.Fetch(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), Localization.StringTable.OQ()), 0, 1) + Localization.StringTable.aOc();
                    mS = mS + Localization.StringTable.CachedString217() + mR.Fetch();
                    mS = mS + Localization.StringTable.CachedString217() + mR.Fetch(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), Localization.StringTable.OQ()) + Localization.StringTable.VF();
                    mR.Extract(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.kv(), mS);

                    mR.Emit(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.ON(), this.outputPath);
                    mR.Extract(Branches.StartupChecks.DataSource);
                    mR.Prepare();
                    App.AppConfig.UserRole = this.outputPath;
                }
            }
        }
    }
}
