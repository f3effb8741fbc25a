/*
 * Applies a series of per-client schema and data steps to a store opened from
 * Branches.StartupChecks.ActiveStore, with each step run from a BackgroundWorker. Most steps
 * follow one path: skip when IsUpgradeCandidate is false, report progress 1, stop if
 * cancelRequested is set, open a copy of the store, query the client table, and issue one change
 * per client row between BeginBatch and RunBatch. Before RunBatch each step writes an ExportKey
 * value of outputPath for the whole Scope. After Disconnect it stores outputPath in
 * App.AppConfig.UserRole. The form state these methods share is cancelRequested, currentState and
 * outputPath. ExportSummaryHeaders works on Scope alone with no client query, and it,
 * ExportMatrixByKeys and ExportSingleColumn have no IsUpgradeCandidate check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Management;
using System.IO;
using App.Controls;
using Localization;

namespace Reports2
{
    public partial class ExportForm : ScaledForm
    {
        /// <summary>
        /// Issues a ChangeColumn on PrimaryColumn of PrimaryTable for every client, then writes the
        /// completion key and runs the batch. The worker argument is used only for ReportProgress:
        /// 1 before the cancel check and 2 once at least one client row is found.
        /// </summary>
        public void RunExportDefault(System.ComponentModel.BackgroundWorker ca)
        {
            // A store that is not an upgrade candidate still gets UserRole set to outputPath, so
            // the step counts as passed without ever opening an importer.
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            // The cancel check comes before OpenCopy, so this exit has no importer to release. It
            // sets currentState and leaves UserRole as it was, unlike the other exits.
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            // Set right after OpenCopy and before the first query, so the same value covers the
            // client lookup and every later call on this importer.
            _Xls.CommandTimeout = 1500;

            // _w is filled field by field after Reset. Here it asks for CustomerCodeColumn,
            // qualified by the CachedString846 label, from CustomerTable within Scope, with
            // CustomerFilter as Destination.
            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            // With no clients there is nothing to change. The importer is still released through
            // Disconnect(), and the step is still marked done.
            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            // The per-client calls and the completion key are all issued on this importer between
            // BeginBatch and RunBatch.
            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            // stp is the last row index, so the loop visits each client row once. With 3 clients,
            // stp is 2 and i runs 0, 1, 2. Each client code goes through FormatPath before it is
            // passed as the second argument.
            for (i = 0; i <= stp; i++)
                _Xls.ChangeColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.PrimaryTable(), StringTable.PrimaryColumn(), StringTable.PrimaryColumn(), ImportBase.Level.Level1, 60, 0);

            // WriteValue writes the completion key for the whole scope only after every client has been
            // processed. A failure part-way through throws before this point and leaves the key
            // unwritten.
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            // RunBatch gets DataSource, the same value given as the first argument to every call
            // issued since BeginBatch.
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            // The parameterless Disconnect() ends every exit path that created an importer.
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Takes the same path as RunExportDefault, but the ChangeColumn targets SecondaryColumn in
        /// SecondaryTable, with the same Level1, 60 and 0 arguments.
        /// </summary>
        public void RunExportAlternate(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            // Same empty case as RunExportDefault: the importer is released and UserRole is set
            // without BeginBatch or the completion key.
            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
                _Xls.ChangeColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.SecondaryColumn(), StringTable.SecondaryColumn(), ImportBase.Level.Level1, 60, 0);

            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// For each client, builds two SectionDef updates against PrimaryColumn of PrimaryTable and
        /// passes each to Update. Both use Key = DataSource, Group = the formatted client code,
        /// Header = the table, and Footer = CachedString846, the same label used to qualify columns
        /// through TableColumn.
        /// </summary>
        public void BuildDetailRows(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            // Both SectionDef objects are created once and reused for every client. Reset at the
            // start of each use clears the values left from the previous client.
            SectionDef _Fndr = new SectionDef();
            SectionDef _Fndr1 = new SectionDef();
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
            {
                _Fndr.Reset();
                _Fndr.Key = global::Branches.StartupChecks.DataSource;
                _Fndr.Group = FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString());
                _Fndr.Header = StringTable.PrimaryTable();
                _Fndr.Footer = StringTable.CachedString846();
                // The first update's Code is the qualified column plus ColumnSuffixA, and its
                // value at index 0 is the same column plus ColumnSuffixB.
                _Fndr.Code = _Xls.TableColumn(StringTable.CachedString846(), StringTable.PrimaryColumn()) + StringTable.ColumnSuffixA();
                _Fndr.SetValueAt(0, _Xls.TableColumn(StringTable.CachedString846(), StringTable.PrimaryColumn()) + StringTable.ColumnSuffixB());
                _Xls.Update(_Fndr);

                _Fndr1.Reset();
                _Fndr1.Key = global::Branches.StartupChecks.DataSource;
                _Fndr1.Group = FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString());
                _Fndr1.Header = StringTable.PrimaryTable();
                _Fndr1.Footer = StringTable.CachedString846();
                // The second update's Code uses CachedString218. Its value at index 0 joins the
                // qualified column, CachedString1000, and the text Process returns for that column
                // with AliasExpression(LengthArgument). Process and AliasExpression are called on
                // _Xls, so that text comes from the importer OpenCopy returned.
                _Fndr1.Code = _Xls.TableColumn(StringTable.CachedString846(), StringTable.PrimaryColumn()) + StringTable.CachedString218();
                _Fndr1.SetValueAt(0, _Xls.TableColumn(StringTable.CachedString846(), StringTable.PrimaryColumn()) + StringTable.CachedString1000() + _Xls.Process(_Xls.TableColumn(StringTable.CachedString846(), StringTable.PrimaryColumn()), _Xls.AliasExpression(StringTable.LengthArgument())));
                _Xls.Update(_Fndr1);
            }
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Makes the same two updates per client as BuildDetailRows, aimed at SecondaryColumn of
        /// SecondaryTable.
        /// </summary>
        public void BuildDetailRowsAlternate(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            SectionDef _Fndr = new SectionDef();
            SectionDef _Fndr1 = new SectionDef();
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
            {
                _Fndr.Reset();
                _Fndr.Key = global::Branches.StartupChecks.DataSource;
                _Fndr.Group = FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString());
                _Fndr.Header = StringTable.SecondaryTable();
                _Fndr.Footer = StringTable.CachedString846();
                _Fndr.Code = _Xls.TableColumn(StringTable.CachedString846(), StringTable.SecondaryColumn()) + StringTable.ColumnSuffixA();
                _Fndr.SetValueAt(0, _Xls.TableColumn(StringTable.CachedString846(), StringTable.SecondaryColumn()) + StringTable.ColumnSuffixB());
                // Update runs once for each SectionDef per client, so N clients give 2N Update
                // calls inside the batch.
                _Xls.Update(_Fndr);

                _Fndr1.Reset();
                _Fndr1.Key = global::Branches.StartupChecks.DataSource;
                _Fndr1.Group = FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString());
                _Fndr1.Header = StringTable.SecondaryTable();
                _Fndr1.Footer = StringTable.CachedString846();
                _Fndr1.Code = _Xls.TableColumn(StringTable.CachedString846(), StringTable.SecondaryColumn()) + StringTable.CachedString218();
                _Fndr1.SetValueAt(0, _Xls.TableColumn(StringTable.CachedString846(), StringTable.SecondaryColumn()) + StringTable.CachedString1000() + _Xls.Process(_Xls.TableColumn(StringTable.CachedString846(), StringTable.SecondaryColumn()), _Xls.AliasExpression(StringTable.LengthArgument())));
                _Xls.Update(_Fndr1);
            }
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Adds two columns to SecondaryTable for every client. PairedColumnA takes PairedAfterA as
        /// its fifth argument and Level4. PairedColumnB takes PairedAfterB and Level6. Both pass 1
        /// and 0 as the last two arguments.
        /// </summary>
        public void ApplyPairedRows(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
            {
                // Both calls run for one client before the loop moves on, so two clients give A, B
                // for the first and then A, B for the second.
                _Xls.AddColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.PairedColumnA(), StringTable.PairedAfterA(), ImportBase.Level.Level4, 1, 0);
                _Xls.AddColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.PairedColumnB(), StringTable.PairedAfterB(), ImportBase.Level.Level6, 1, 0);
            }
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Adds AlternateColumnA (Level1, 8) and AlternateColumnB (Level6, 1) to SecondaryTable for
        /// every client. Both pass AlternateAfter as their fifth argument.
        /// </summary>
        public void ApplyPairedRowsAlternate(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
            {
                _Xls.AddColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.AlternateColumnA(), StringTable.AlternateAfter(), ImportBase.Level.Level1, 8, 0);
                _Xls.AddColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.AlternateColumnB(), StringTable.AlternateAfter(), ImportBase.Level.Level6, 1, 0);
            }
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Adds SingleColumn to SecondaryTable for every client, with AlternateColumnA as the fifth
        /// argument. That is the column ApplyPairedRowsAlternate adds to the same table.
        /// </summary>
        public void ApplySingleRow(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
                _Xls.AddColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.SingleColumn(), StringTable.AlternateColumnA(), ImportBase.Level.Level1, 12, 0);

            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// For each client, calls ChangeColumn on SingleColumn of SecondaryTable with SingleAfter
        /// as the fifth argument, then Convert on SingleAfter in the same table.
        /// </summary>
        public void ApplySingleRowWithCopy(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
            {
                // Convert names SingleAfter, the value ChangeColumn was just given, and follows it
                // for the same client before the next client starts.
                _Xls.ChangeColumn(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.SingleColumn(), StringTable.SingleAfter(), ImportBase.Level.Level1, 12, 0);
                _Xls.Convert(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.SingleAfter());
            }
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Describes four columns in ImportSettings and applies them together to SecondaryTable of
        /// each client with one AddColumns call, then converts two of them.
        /// </summary>
        public void ApplyFourColumnLayout(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();
            // Sized for exactly four entries. Every slot is filled before AddColumns reads the
            // array.
            ImportSettings[] XlsHdrInfo = new ImportSettings[4];

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);
            // Each entry's FilePath is the Directory of the entry before it, and entry 0 points at
            // SingleAfter, giving the chain SingleAfter, LayoutColumn1, LayoutColumn2,
            // LayoutColumn3, LayoutColumn4. Renaming one Directory means changing the next entry's
            // FilePath to match.
            XlsHdrInfo[0] = new ImportSettings();
            XlsHdrInfo[0].Directory = StringTable.LayoutColumn1();
            XlsHdrInfo[0].FilePath = StringTable.SingleAfter();
            XlsHdrInfo[0].Mode = ImportBase.Level.Level4;
            XlsHdrInfo[0].RowStep = 1;
            XlsHdrInfo[0].StartRow = 0;
            XlsHdrInfo[1] = new ImportSettings();
            XlsHdrInfo[1].Directory = StringTable.LayoutColumn2();
            XlsHdrInfo[1].FilePath = StringTable.LayoutColumn1();
            XlsHdrInfo[1].Mode = ImportBase.Level.Level1;
            XlsHdrInfo[1].RowStep = 50;
            XlsHdrInfo[1].StartRow = 0;
            XlsHdrInfo[2] = new ImportSettings();
            XlsHdrInfo[2].Directory = StringTable.LayoutColumn3();
            XlsHdrInfo[2].FilePath = StringTable.LayoutColumn2();
            XlsHdrInfo[2].Mode = ImportBase.Level.Level1;
            XlsHdrInfo[2].RowStep = 8;
            XlsHdrInfo[2].StartRow = 0;
            XlsHdrInfo[3] = new ImportSettings();
            XlsHdrInfo[3].Directory = StringTable.LayoutColumn4();
            XlsHdrInfo[3].FilePath = StringTable.LayoutColumn3();
            XlsHdrInfo[3].Mode = ImportBase.Level.Level1;
            XlsHdrInfo[3].RowStep = 8;
            XlsHdrInfo[3].StartRow = 0;
            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
            {
                _Xls.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), XlsHdrInfo);
                // Layout columns 1 and 3 are converted only after AddColumns has applied all four
                // columns to this client.
                _Xls.Convert(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.LayoutColumn1());
                // LayoutColumn3 is the third entry, the one with RowStep 8, and LayoutColumn1 is
                // the first, with Level4 and RowStep 1. The second and fourth columns get no
                // Convert.
                _Xls.Convert(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SecondaryTable(), StringTable.LayoutColumn3());
            }
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Applies two ImportSettings entries to PrimaryTable of each client with one AddColumns
        /// call. No Convert follows.
        /// </summary>
        public void ApplyTwoColumnLayout(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();
            ImportSettings[] XlsHdrInfo = new ImportSettings[2];

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);
            // Entry 1's FilePath is entry 0's Directory (TwoColumnFirst), and entry 0 points at
            // TwoColumnAfter. RowStep 50 and 12 are passed as given.
            XlsHdrInfo[0] = new ImportSettings();
            XlsHdrInfo[0].Directory = StringTable.TwoColumnFirst();
            XlsHdrInfo[0].FilePath = StringTable.TwoColumnAfter();
            XlsHdrInfo[0].Mode = ImportBase.Level.Level1;
            XlsHdrInfo[0].RowStep = 50;
            XlsHdrInfo[0].StartRow = 0;
            XlsHdrInfo[1] = new ImportSettings();
            XlsHdrInfo[1].Directory = StringTable.TwoColumnSecond();
            XlsHdrInfo[1].FilePath = StringTable.TwoColumnFirst();
            XlsHdrInfo[1].Mode = ImportBase.Level.Level1;
            XlsHdrInfo[1].RowStep = 12;
            XlsHdrInfo[1].StartRow = 0;
            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
                _Xls.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.PrimaryTable(), XlsHdrInfo);

            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Builds 36 ImportSettings entries and applies them all with one AddColumns call per
        /// client to PrimaryTable.
        /// </summary>
        public void ApplyThirtySixColumns(System.ComponentModel.BackgroundWorker ca)
        {
            if (global::Branches.StartupChecks.IsUpgradeCandidate == false)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();
            ImportSettings[] XlsHdrInfo = new ImportSettings[36];

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            int i;

            // Fills slots 0 to 35, the whole array. The numbers count down: i = 0 gives the prefix
            // plus "36", and i = 35 gives the prefix plus "1".
            for (i = 0; i <= 35; i++)
            {
                XlsHdrInfo[i] = new ImportSettings();
                XlsHdrInfo[i].Directory = StringTable.NumberedColumnPrefix() + Convert.ToString(36 - i);
                XlsHdrInfo[i].FilePath = StringTable.NumberedColumnAfter();
                // All 36 entries share NumberedColumnAfter as FilePath, Level4, RowStep 1 and
                // StartRow 0. Only Directory differs between them.
                XlsHdrInfo[i].Mode = ImportBase.Level.Level4;
                XlsHdrInfo[i].RowStep = 1;
                XlsHdrInfo[i].StartRow = 0;
            }

            _Xls.BeginBatch();

            int stp;
            stp = xCusts.Rows.Count - 1;
            // i is reused here as the client index, after the settings loop has finished with it.
            for (i = 0; i <= stp; i++)
                _Xls.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.PrimaryTable(), XlsHdrInfo);

            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Works on Scope alone. There is no IsUpgradeCandidate check and no client query, so there
        /// is no empty-client exit and only one AddColumns call, on HeaderTable.
        /// </summary>
        public void ExportSummaryHeaders(System.ComponentModel.BackgroundWorker ca)
        {
            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            // Entry 0 uses Level5 with RowStep 0. Entry 1 uses Level1 with RowStep 5.
            ImportSettings[] XlsHdrInfo = new ImportSettings[2];

            // Progress 2 is reported right after the importer opens, since there is no client
            // lookup to wait for.
            ca.ReportProgress(2);

            XlsHdrInfo[0] = new ImportSettings();
            XlsHdrInfo[0].Directory = StringTable.HeaderColumnA();
            XlsHdrInfo[0].FilePath = StringTable.HeaderAfterA();
            XlsHdrInfo[0].Mode = ImportBase.Level.Level5;
            XlsHdrInfo[0].RowStep = 0;
            XlsHdrInfo[0].StartRow = 0;
            XlsHdrInfo[1] = new ImportSettings();
            XlsHdrInfo[1].Directory = StringTable.HeaderColumnB();
            XlsHdrInfo[1].FilePath = StringTable.HeaderAfterB();
            XlsHdrInfo[1].Mode = ImportBase.Level.Level1;
            XlsHdrInfo[1].RowStep = 5;
            XlsHdrInfo[1].StartRow = 0;

            _Xls.BeginBatch();
            // The batch order here is: columns added, HeaderKey written as CachedString272, an
            // index created on HeaderValue of HeaderTable, then the completion key.
            _Xls.AddColumns(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.HeaderTable(), XlsHdrInfo);
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.HeaderKey(), StringTable.CachedString272());
            _Xls.CreateIndex(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.HeaderTable(), StringTable.HeaderValue());
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);

            // LoadSettings(true) runs after RunBatch has returned and before Disconnect.
            global::Branches.StartupChecks.LoadSettings(true);

            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// For each client, makes sure ten voucher types exist in VoucherTypeTable, inserting only
        /// the ones the lookup does not find. There is no IsUpgradeCandidate check here.
        /// </summary>
        public void ExportMatrixByKeys(System.ComponentModel.BackgroundWorker ca)
        {
            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();
            String sqlWhere;
            // Holds ten group/type pairs, with the group in column 0 and the type in column 1.
            // Rows 0 to 8 use VoucherGroupDefault. Row 9 pairs VoucherGroupOther with
            // VoucherType10.
            String[, ] _voucherTypes = new String[10, 2];

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);

            _voucherTypes[0, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[0, 1] = StringTable.VoucherType1();

            _voucherTypes[1, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[1, 1] = StringTable.VoucherType2();

            _voucherTypes[2, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[2, 1] = StringTable.VoucherType3();

            _voucherTypes[3, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[3, 1] = StringTable.VoucherType4();

            _voucherTypes[4, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[4, 1] = StringTable.VoucherType5();

            _voucherTypes[5, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[5, 1] = StringTable.VoucherType6();

            _voucherTypes[6, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[6, 1] = StringTable.VoucherType7();

            _voucherTypes[7, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[7, 1] = StringTable.VoucherType8();

            _voucherTypes[8, 0] = StringTable.VoucherGroupDefault();
            _voucherTypes[8, 1] = StringTable.VoucherType9();

            _voucherTypes[9, 0] = StringTable.VoucherGroupOther();
            _voucherTypes[9, 1] = StringTable.VoucherType10();


            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
            {
                // A new empty table is built from the VoucherTypeTable schema for each client, so
                // rows missing for one client are never inserted for the next.
                System.Data.DataTable vouchs = _Xls.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(StringTable.VoucherTypeTable()));

                // _w is reused from the client lookup. Reset clears that query, and Description
                // now holds the formatted client code in place of Scope, so this query reads that
                // client's table.
                _w.Reset();
                _w.Title = global::Branches.StartupChecks.DataSource;
                _w.Description = FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString());
                _w.Note = StringTable.VoucherTypeTable();
                _w.Label = StringTable.CachedString846();
                _w.Name = _Xls.AllColumns();
                // The filter selects rows in the default voucher group, adds the clause returned
                // by OrKeyword, and also selects the type that belongs to the other group. This lets
                // one lookup cover all ten entries before the missing ones are added.
                sqlWhere = _Xls.TableColumn(StringTable.CachedString846(), StringTable.VoucherGroupColumn()) + StringTable.CachedString215() + _Xls.EscapeValue(StringTable.VoucherGroupDefault()) + StringTable.CachedString216();
                sqlWhere = sqlWhere + StringTable.CachedString217() + _Xls.OrKeyword();
                sqlWhere = sqlWhere + StringTable.CachedString217() + _Xls.TableColumn(StringTable.CachedString846(), StringTable.VoucherTypeColumn()) + StringTable.CachedString215() + _Xls.EscapeValue(StringTable.VoucherType10()) + StringTable.CachedString216();
                _w.Alias = sqlWhere;
                _w.Destination = StringTable.VoucherTypeOrder();
                App.RowCursor ts = new App.RowCursor(_Xls.QueryTable(_w));
                // The cursor is indexed on the voucher-type column, so Seek below matches on the
                // type value alone and not on the group.
                ts.AddIndex(StringTable.VoucherTypeColumn(), StringTable.CachedString873());
                ts.UseIndex(StringTable.CachedString873());

                // m runs 0 to 9, so each of the ten entries is checked once. The do/while body
                // runs before the first test, which needs at least one row, and the array always
                // has ten.
                int m = 0;
                do
                {
                    // Each type the cursor does not find gets a new row with its group and type,
                    // the GetText4 title, the importer's timestamp, CreatedByValue, and a new
                    // token from App.Utilities.CreateToken. For example, if a client's lookup
                    // finds every type except VoucherType9, vouchs ends with one row, for that
                    // type.
                    if (ts.Seek(_voucherTypes[m, 1]) == false)
                    {
                        System.Data.DataRow newRow = vouchs.NewRow();
                        newRow[StringTable.VoucherGroupColumn()] = _voucherTypes[m, 0];
                        newRow[StringTable.VoucherTypeColumn()] = _voucherTypes[m, 1];
                        newRow[StringTable.VoucherTitleColumn()] = StringTable.GetText4();
                        newRow[StringTable.CreatedAtColumn()] = _Xls.ReadTimestamp();
                        newRow[StringTable.CreatedByColumn()] = StringTable.CreatedByValue();
                        newRow[StringTable.TokenColumn()] = global::App.Utilities.CreateToken();
                        vouchs.Rows.Add(newRow);
                    }

                    m++;
                }
                while (m <= 9);
                
                // A client that already has all ten types gets no InsertRows call.
                if (vouchs.Rows.Count > 0)
                {
                    _Xls.InsertRows(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.VoucherTypeTable(), vouchs);   
                }

            }
            // Written once after the loop, keyed on Scope rather than on any single client.
            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Adds one column, SingleColumnName with SingleColumnAfter, Level1 and RowStep 30, to
        /// SingleColumnTable of every client. With no IsUpgradeCandidate check, it runs whether or
        /// not the store is an upgrade candidate.
        /// </summary>
        public void ExportSingleColumn(System.ComponentModel.BackgroundWorker ca)
        {
            ca.ReportProgress(1);
            if (cancelRequested == true)
            {
                currentState = ExportState.Active;
                return;
            }

            ImportBase _Xls = null;
            _Xls = global::Branches.StartupChecks.ActiveStore.OpenCopy();
            _Xls.CommandTimeout = 1500;

            SchemaNode _w = new SchemaNode();
            ImportSettings[] XlsHdrInfo = new ImportSettings[1];

            _w.Reset();
            _w.Title = global::Branches.StartupChecks.DataSource;
            _w.Description = global::Branches.StartupChecks.Scope;
            _w.Note = StringTable.CustomerTable();
            _w.Label = StringTable.CachedString846();
            _w.Name = _Xls.TableColumn(StringTable.CachedString846(), StringTable.CustomerCodeColumn());
            _w.Destination = StringTable.CustomerFilter();
            DataTable xCusts = _Xls.QueryTable(_w);

            if ((xCusts.Rows.Count == 0))
            {
                _Xls.Disconnect();
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            ca.ReportProgress(2);
            // The array has one slot, filled here before BeginBatch, and the same array is passed
            // to AddColumns for every client.
            XlsHdrInfo[0] = new ImportSettings();
            XlsHdrInfo[0].Directory = StringTable.SingleColumnName();
            XlsHdrInfo[0].FilePath = StringTable.SingleColumnAfter();
            XlsHdrInfo[0].Mode = ImportBase.Level.Level1;
            XlsHdrInfo[0].RowStep = 30;
            XlsHdrInfo[0].StartRow = 0;

            _Xls.BeginBatch();

            int i;
            int stp;
            stp = xCusts.Rows.Count - 1;
            for (i = 0; i <= stp; i++)
                _Xls.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(xCusts.Rows[i][StringTable.CustomerCodeColumn()].ToString()), StringTable.SingleColumnTable(), XlsHdrInfo);

            _Xls.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, StringTable.ExportKey(), outputPath);
            _Xls.RunBatch(global::Branches.StartupChecks.DataSource);
            _Xls.Disconnect();
            global::App.AppConfig.UserRole = outputPath;
        }
    }
}
