/*
 * Runs a set of store changes, one public method per step, each called with a BackgroundWorker for
 * progress. Most steps report progress 1, stop on cancelRequested, open a copy of
 * StartupChecks.ActiveStore, and read the ky table of Scope to list the sources in its kZ column.
 * They do any reads first, then call BeginBatch and issue the per-source writes through the
 * importer. They finish with the ON entry for outputPath, RunBatch, Disconnect, and setting
 * AppConfig.UserRole to outputPath. ExportSummaryOnly and ExportHeaderOnly skip the source list
 * and change Scope only. The steps share cancelRequested, currentState and outputPath with the
 * form, and read the static StartupChecks and AppConfig members.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    public partial class ExportForm : ScaledForm
    {
        /// <summary>
        /// For each source, reads the KM rows whose Km matches amg and turns every '/' in their KP
        /// values into '|'. For the one source whose kZ equals amh it also appends a new row. All
        /// edited tables are then saved back in a single batch.
        /// </summary>
        public void ExportGroupedTables(System.ComponentModel.BackgroundWorker worker)
        {
            // When IsSessionValid is not true, the step returns before it reports progress or
            // opens an importer. UserRole is still set to outputPath, as on a completed run.
            if (StartupChecks.IsSessionValid != true) { AppConfig.UserRole = outputPath; return ; }
            // Progress 1 is reported before the cancel check, so a cancelled run still shows that
            // first tick.
            worker.ReportProgress(1);
            // On cancel, only currentState changes and UserRole keeps its old value. No importer
            // has been opened yet, so there is nothing to disconnect.
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            // Each step takes its own importer from ActiveStore. Every exit after this line calls
            // Disconnect() on it.
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            // The timeout is set on this copy, which runs the batch. The reads below go through
            // ActiveStore.QueryTable, not through this object.
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            // This two-slot array is a placeholder. It is replaced by one sized to the source
            // count once the source query has run.
            DataTable[] tables = new DataTable[1 + 1];
            DataTable sources;

            // Source list query: the qualified kZ column of table ky in Scope, with the result
            // going to kz. Each result row names one source, and its kZ text passed through
            // FormatPath is the name used for reads and writes.
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            // One slot per source row, so tables[i] always pairs with sources.Rows[i]. With no
            // rows this is an empty array and the early return below follows.
            tables = new DataTable[sources.Rows.Count];
            // With no source rows, the importer is released and the step ends before BeginBatch,
            // so no WriteValue runs and no data version is written.
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            {
                // withBlock refers to the same object as query. Each pass resets and refills that
                // shared SchemaNode, and QueryTable is then given query, which carries the new
                // settings.
                var withBlock = query;
                int last;
                int i;
                last = sources.Rows.Count - 1;
                for (i = 0; i <= last; i++)
                {
                    DataTable table;
                    int lastRow;
                    int j;
                    withBlock.Reset();
                    withBlock.Title = StartupChecks.DataSource;
                    // The same FormatPath(kZ) expression is passed to SaveTable after BeginBatch,
                    // so the read and the write target the same source.
                    withBlock.Description = FormatPath(sources.Rows[i][StringTable.kZ()].ToString());
                    withBlock.Note = StringTable.KM();
                    withBlock.Name = importer.AllColumns();
                    // The filter text is the qualified Km column of KM, then CachedString215, the
                    // escaped amg value, and CachedString216. EscapeValue is applied to the value
                    // only, never to the column reference.
                    withBlock.Alias = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.KM(), StringTable.Km()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.amg()) + StringTable.CachedString216();
                    withBlock.Destination = StringTable.amH();
                    tables[i] = StartupChecks.ActiveStore.QueryTable(query);

                    // Rows are edited in place in the DataTable returned by QueryTable. That same
                    // object is what SaveTable later writes.
                    table = tables[i];
                    lastRow = table.Rows.Count - 1;
                    // With an empty result lastRow is -1 and the loop does not run.
                    // String.Replace(char, char) swaps every occurrence, so "a/b/c" becomes
                    // "a|b|c".
                    for (j = 0; j <= lastRow; j++)
                        table.Rows[j][StringTable.KP()] = table.Rows[j][StringTable.KP()].ToString().Replace('/', '|');

                    // CompareString with false does a binary, case-sensitive comparison and
                    // returns 0 on equality. Only the source whose raw kZ text equals amh gets the
                    // extra row.
                    if (Operators.CompareString(sources.Rows[i][StringTable.kZ()].ToString(), StringTable.amh(), false) == 0)
                    {
                        // NewRow takes its columns from the queried table. Each column set below
                        // must be in that result, because the DataRow indexer throws on an unknown
                        // column name.
                        var row = tables[i].NewRow();
                        row[StringTable.Km()] = StringTable.amg();
                        row[StringTable.Kn()] = StringTable.amI();
                        row[StringTable.KP()] = StringTable.ami();
                        // The timestamp comes from the importer and the token from CreateToken at
                        // the moment the row is built. Both are unique to this one added row.
                        row[StringTable.KL()] = importer.ReadTimestamp();
                        row[StringTable.Kl()] = StringTable.LL();
                        row[StringTable.KK()] = Utilities.CreateToken();
                        tables[i].Rows.Add(row);
                    }
                }
            }

            // All reads finish before BeginBatch. Writes (SaveTable, AddColumn, RunBatch) come only
            // after it.
            importer.BeginBatch();

            { int last = sources.Rows.Count - 1; for (int i = 0; i <= last; i++) importer.SaveTable(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.KM(), tables[i]); }

            // WriteValue writes the ON entry with outputPath for the scope. RunBatch and Disconnect follow
            // in this order on every completing step.
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            // UserRole is set only after Disconnect, so it changes last on a completed step.
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Unlike the previous step there is no session check. For each source, the LW column is
        /// added to table Lr and then converted, all inside one batch.
        /// </summary>
        public void ExportRowsDefault(System.ComponentModel.BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            // Nothing is read from the sources before BeginBatch here. The source list is the only
            // query.
            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            // With no source rows the importer is released before BeginBatch, so no AddColumn or
            // Convert runs and nothing is written.
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            // BeginBatch precedes every AddColumn and Convert call. RunBatch later runs them
            // together.
            importer.BeginBatch();

            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    // AddColumn runs first and Convert second, for the same source and the same pair
                    // of names. The AddColumn call passes Level1 and 12, 0.
                    importer.AddColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LW(), StringTable.Lr(), StringTable.Lw(), ImportBase.Level.Level1, 12, 0);
                    importer.Convert(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LW(), StringTable.Lr());
                }
            }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Same shape as ExportRowsDefault. It uses lT in place of LW and amJ in place of Lw, with
        /// the same Lr, Level1, 12 and 0 arguments.
        /// </summary>
        public void ExportRowsWithLimit(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            importer.BeginBatch();
            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    // Convert on the next line names the same source, lT and Lr as this AddColumn.
                    // The pair must stay matched.
                    importer.AddColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.Lr(), StringTable.amJ(), ImportBase.Level.Level1, 12, 0);
                    importer.Convert(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.Lr());
                }
            }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Same shape as the two steps above. It uses tr as the column and sB as the fifth
        /// argument, with the same Lr, Level1, 12 and 0.
        /// </summary>
        public void ExportRowsAlternate(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            importer.BeginBatch();
            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    // Convert on the next line repeats the source, tr and Lr given here. Changing
                    // one call without the other breaks the pairing.
                    importer.AddColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.tr(), StringTable.Lr(), StringTable.sB(), ImportBase.Level.Level1, 12, 0);
                    importer.Convert(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.tr(), StringTable.Lr());
                }
            }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// For each source, fills one SectionDef and passes it to importer.Update inside the batch.
        /// The fields are Key, Group, Header lT, one Lines entry LS, a value at index 0 and a Code
        /// condition.
        /// </summary>
        public void ExportCombinedStrings(System.ComponentModel.BackgroundWorker worker)
        {
            if (StartupChecks.IsSessionValid != true) { AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            // A single SectionDef is reused for every source. Reset is called first in each pass
            // before the fields are refilled.
            SectionDef section = new SectionDef();
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            importer.BeginBatch();

            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    section.Reset();
                    section.Key = StartupChecks.DataSource;
                    // Group holds the source name from FormatPath(kZ). The QualifiedColumn calls
                    // below use the same expression, so all parts refer to one source.
                    section.Group = FormatPath(sources.Rows[i][StringTable.kZ()].ToString());

                    section.Header = StringTable.lT();
                    // Lines has exactly one entry, LS, and the SetValueAt call below uses index 0.
                    section.Lines = new[] {StringTable.LS()};
                    // The value at index 0 is the CachedString227 column of lT, then
                    // CachedString1000, then the CachedString227 column of LS, both qualified for
                    // the current source.
                    section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.CachedString227()) + StringTable.CachedString1000() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LS(), StringTable.CachedString227()));

                    String code;
                    // code is three parts joined by CachedString217: a lT/LS pair on
                    // CachedString847, importer.AndKeyword(), and a lT/LS pair on CachedString848.
                    // Keep the parts in this order.
                    code = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.CachedString847()) + StringTable.CachedString1000() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LS(), StringTable.CachedString847());
                    code += StringTable.CachedString217() + importer.AndKeyword();
                    code += StringTable.CachedString217() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.CachedString848()) + StringTable.CachedString1000() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LS(), StringTable.CachedString848());

                    section.Code = code;
                    // One Update call per source, after Code has been set. Setting Code after
                    // this call would have no effect on that source.
                    importer.Update(section);
                }
            }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// For each source, creates a yP table from the schema DataTableLoader.BuildSchema returns
        /// for yP, passing false as the last argument. Nothing is read first, so the step goes
        /// straight into the batch.
        /// </summary>
        public void ExportWithFlag(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            importer.BeginBatch();

            { int last = sources.Rows.Count - 1; for (int i = 0; i <= last; i++) importer.CreateTable(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.yP(), DataTableLoader.BuildSchema(StringTable.yP()), false); }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// For each source, rebuilds table yP from a query on lT. The query takes the
        /// CachedString856, CachedString227 and CachedString854 columns from rows that match a
        /// filter. Each yP table is cleared and refilled inside the batch.
        /// </summary>
        public void ExportDatedTables(BackgroundWorker worker)
        {
            if (StartupChecks.IsSessionValid != true) { AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable[] results = new DataTable[1 + 1];
            DataTable[] tables = new DataTable[1 + 1];
            DateTime stamp;
            // One token and one timestamp serve the whole call. Every row written to every source
            // carries the same KL and KK values.
            String token = Utilities.CreateToken();
            DataTable sources;

            stamp = importer.ReadTimestamp();

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            // The source query also gets an Alias here: the qualified kZ column followed by amj,
            // unlike the plain source query in most other steps.
            query.Alias = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ()) + StringTable.amj();
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            // Both arrays are sized from the source count and indexed like sources.Rows. With zero
            // rows they are empty and the method returns next.
            results = new DataTable[sources.Rows.Count];
            tables = new DataTable[sources.Rows.Count];
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    // An empty table with the yP schema is built before the query. Rows are copied
                    // into it from results[i] below.
                    tables[i] = importer.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.yP()));
                    // query is reset here and reused. After this line the settings of the source
                    // query are gone.
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = FormatPath(sources.Rows[i][StringTable.kZ()].ToString());
                    query.Note = StringTable.lT();
                    // Label is CachedString846, the same first argument given to each TableColumn
                    // call below.
                    query.Label = StringTable.CachedString846();

                    // columns joins three column references with GetText37: CachedString856,
                    // CachedString227 and CachedString854. The copy loop reads these same three
                    // names from results[i].
                    var columns = importer.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
                    columns = columns + StringTable.GetText37() + importer.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
                    columns = columns + StringTable.GetText37() + importer.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
                    query.Name = columns;

                    // The filter has three parts joined by CachedString217: the CachedString849
                    // column against the formatted amK value, importer.AndKeyword(), and the
                    // CachedString854 column followed by amk.
                    var filter = importer.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.amK()) + StringTable.CachedString216();
                    filter = filter + StringTable.CachedString217() + importer.AndKeyword();
                    filter = filter + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.amk();
                    query.Alias = filter;

                    var grouping = importer.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
                    grouping = columns + StringTable.GetText37() + importer.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
                    query.Mapping = grouping;

                    query.Destination = StringTable.CachedString865();
                    // results[i] stays aligned with tables[i] and sources.Rows[i]. A source with
                    // no matching rows leaves tables[i] empty.
                    results[i] = StartupChecks.ActiveStore.QueryTable(query);

                    int lastRow = results[i].Rows.Count - 1;
                    for (int j = 0; j <= lastRow; j++)
                    {
                        var row = tables[i].NewRow();

                        row[StringTable.CachedString856()] = results[i].Rows[j][StringTable.CachedString856()];
                        row[StringTable.CachedString227()] = results[i].Rows[j][StringTable.CachedString227()];
                        // Ki and KJ are set to 0 on every copied row. Kj takes the CachedString854
                        // value from the query result.
                        row[StringTable.Ki()] = 0;
                        row[StringTable.KJ()] = 0;
                        row[StringTable.Kj()] = results[i].Rows[j][StringTable.CachedString854()];

                        row[StringTable.KL()] = stamp;
                        row[StringTable.Kl()] = StringTable.LL();
                        row[StringTable.KK()] = token;

                        tables[i].Rows.Add(row);
                    }
                }
            }
            importer.BeginBatch();

            { int last = sources.Rows.Count - 1; for (int i = 0; i <= last; i++) { importer.ClearTable(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.yP()); importer.SaveTable(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.yP(), tables[i]); } }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// For each source, inserts ten new rows into KM. The rows pair a fixed caption with a
        /// value, and the value set is chosen once per call.
        /// </summary>
        public void ExportTenRowSets(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            // These ten-slot arrays are placeholders. Both are replaced by literal ten-element
            // arrays before the row loop reads them.
            String[] captions = new String[9 + 1];
            String[] values = new String[9 + 1];
            DateTime stamp;
            String token = Utilities.CreateToken();
            DataTable sources;

            // The timestamp and the token are read once, so every inserted row in every source
            // shares the same KL and KK values.
            stamp = importer.ReadTimestamp();

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            importer.BeginBatch();

            // captions[k] is paired with values[k], so both arrays must keep ten entries in
            // matching order.
            captions = new String[] { StringTable.KO(), StringTable.KT(), StringTable.Kt(), StringTable.KU(), StringTable.Ku(), StringTable.KV(), StringTable.Kv(), StringTable.KW(), StringTable.Kw(), StringTable.KX() };
            // Three value sets, each with ten entries. The first is used when the session is
            // valid. If not, the second is used when ProductName equals amM by binary comparison,
            // and the third otherwise.
            if (StartupChecks.IsSessionValid)
            {
                values = new[] {StringTable.ML(), StringTable.GetText4(), StringTable.GetText4(), StringTable.amK(), StringTable.GetText4(), StringTable.GetText4(), StringTable.GetText4(), StringTable.GetText4(), StringTable.amL(), StringTable.aml()};
            }
            else
            {
                if (Operators.CompareString(AppConfig.ProductName, StringTable.amM(), false) == 0)
                    values = new[] {StringTable.ML(), StringTable.GetText4(), StringTable.GetText4(), StringTable.amK(), StringTable.GetText4(), StringTable.GetText4(), StringTable.GetText4(), StringTable.GetText4(), StringTable.amm(), StringTable.amN()};
                else values = new[] {StringTable.ML(), StringTable.amK(), StringTable.amK(), StringTable.amK(), StringTable.amm(), StringTable.amn(), StringTable.amN(), StringTable.amO(), StringTable.amo(), StringTable.amP()};
            }

            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    DataTable table;

                    // A new table with the KM schema is built for each source, so rows from one
                    // source never reach the next.
                    table = importer.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.KM()));
                    int k = 0;
                    // The do-while runs for k = 0 through 9, giving ten rows. Raising the bound
                    // above 9 without lengthening both arrays would index past their end.
                    do
                    {
                        var row = table.NewRow();

                        // Only the first row, k = 0, gets agD in Km. Rows 1 to 9 get KN.
                        if (k == 0) row[StringTable.Km()] = StringTable.agD();
                        else row[StringTable.Km()] = StringTable.KN();

                        row[StringTable.Kn()] = captions[k];
                        row[StringTable.KP()] = values[k];
                        row[StringTable.KL()] = stamp;
                        row[StringTable.Kl()] = StringTable.LL();
                        row[StringTable.KK()] = token;

                        table.Rows.Add(row);
                        k = k + 1;
                    }
                    while (k <= 9);

                    // InsertRows adds the ten rows to KM for this source, where other steps use
                    // SaveTable.
                    importer.InsertRows(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.KM(), table);
                }
            }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// For each source, deletes rows of lT and then of LS using conditions that match their
        /// CachedString847 and CachedString848 columns against table Vj. It then drops Vj, all
        /// inside the batch.
        /// </summary>
        public void ExportComposedColumns(System.ComponentModel.BackgroundWorker worker)
        {
            if (StartupChecks.IsSessionValid != true) { AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            importer.BeginBatch();

            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    String code;

                    // The condition has the CachedString847 columns of lT and Vj joined by
                    // CachedString1000, then AndKeyword, then the same pairing on CachedString848,
                    // with CachedString217 between the parts.
                    code = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.CachedString847()) + StringTable.CachedString1000() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.Vj(), StringTable.CachedString847());
                    code = code + StringTable.CachedString217() + importer.AndKeyword();
                    code = code + StringTable.CachedString217() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.CachedString848()) + StringTable.CachedString1000() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.Vj(), StringTable.CachedString848());
                    // DeleteRows targets lT and passes Vj in a one-element array next to the
                    // condition that names Vj columns.
                    importer.DeleteRows(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), new[] {StringTable.Vj()}, code);

                    // code is rebuilt from the start, with LS in place of lT. Only the second
                    // DeleteRows uses this text.
                    code = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LS(), StringTable.CachedString847()) + StringTable.CachedString1000() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.Vj(), StringTable.CachedString847());
                    code = code + StringTable.CachedString217() + importer.AndKeyword();
                    code = code + StringTable.CachedString217() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LS(), StringTable.CachedString848()) + StringTable.CachedString1000() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.Vj(), StringTable.CachedString848());
                    importer.DeleteRows(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.LS(), new[] {StringTable.Vj()}, code);

                    // DropTable on Vj comes after both DeleteRows calls, whose conditions refer to
                    // Vj columns.
                    importer.DropTable(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.Vj(), false);
                }
            }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// For each source, reads the lT rows whose CachedString849 matches amK, sets that column
        /// to ML on each of them, and saves the tables back inside the batch.
        /// </summary>
        public void ExportResetColumn(System.ComponentModel.BackgroundWorker worker)
        {
            if (StartupChecks.IsSessionValid != true) { AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable[] tables = new DataTable[1 + 1];
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            query.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            {
                var withBlock = query;
                int last;
                int i;
                last = sources.Rows.Count - 1;
                // tables is sized here from the source count, so tables[i] lines up with
                // sources.Rows[i].
                tables = new DataTable[sources.Rows.Count];
                for (i = 0; i <= last; i++)
                {
                    DataTable table;
                    int lastRow;
                    int j;
                    withBlock.Reset();
                    withBlock.Title = StartupChecks.DataSource;
                    withBlock.Description = FormatPath(sources.Rows[i][StringTable.kZ()].ToString());
                    withBlock.Note = StringTable.lT();
                    withBlock.Name = importer.AllColumns();
                    // The filter is the qualified CachedString849 column, CachedString215, the
                    // escaped amK value, and CachedString216. Only rows that pass it are fetched
                    // and later saved.
                    withBlock.Alias = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), StringTable.CachedString849()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.amK()) + StringTable.CachedString216();
                    withBlock.Destination = StringTable.CachedString865();
                    tables[i] = StartupChecks.ActiveStore.QueryTable(query);

                    table = tables[i];
                    lastRow = table.Rows.Count - 1;
                    for (j = 0; j <= lastRow; j++)
                        table.Rows[j][StringTable.CachedString849()] = StringTable.ML();
                }
            }

            importer.BeginBatch();

            { int last = sources.Rows.Count - 1; for (int i = 0; i <= last; i++) importer.SaveTable(StartupChecks.DataSource, FormatPath(sources.Rows[i][StringTable.kZ()].ToString()), StringTable.lT(), tables[i]); }

            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }

        /// <summary>
        /// Works on Scope only, with no source list. It adds one Lo column with amp, amQ, Level5, 0
        /// and 0, then writes two entries before RunBatch.
        /// </summary>
        public void ExportSummaryOnly(System.ComponentModel.BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            // Progress 2 follows the open directly, since there is no source query and so no
            // empty-list exit.
            worker.ReportProgress(2);

            importer.BeginBatch();

            // The column is added on Scope itself, not on any source, with Level5 and 0, 0 as the
            // last arguments.
            importer.AddColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Lo(), StringTable.amp(), StringTable.amQ(), ImportBase.Level.Level5, 0, 0);
            // A second WriteValue writes the oX entry with GetText4 before the usual ON entry. The two
            // are kept in this order.
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.oX(), StringTable.GetText4());
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Works on Scope only. It adds one ky column with amp, amq, Level5, 0 and 0, and writes
        /// only the ON entry.
        /// </summary>
        public void ExportHeaderOnly(System.ComponentModel.BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            worker.ReportProgress(2);

            importer.BeginBatch();

            // The ky table here is the same table the source-list query reads in the other steps.
            importer.AddColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.amp(), StringTable.amq(), ImportBase.Level.Level5, 0, 0);
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
        /// <summary>
        /// Reads every column of the ky table of Scope and sets NI on each row from
        /// MainActions.BuildCompositeKey. It then saves that table back as a whole inside the
        /// batch.
        /// </summary>
        public void UpdateComputedColumn(System.ComponentModel.BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested == true) { currentState = ExportState.Active; return ; }

            ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
            importer.CommandTimeout = 1500;
            SchemaNode query = new SchemaNode();
            DataTable sources;

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.ky();
            // This selects with importer.AllColumns() instead of a fetched column list. The rows must
            // still contain kZ, NF, Nf, NG, Ng, CachedString369 and NI, because the loop reads and
            // writes them.
            query.Name = importer.AllColumns();
            query.Destination = StringTable.kz();
            sources = StartupChecks.ActiveStore.QueryTable(query);
            // With no rows in ky the importer is released before BeginBatch, and neither SaveTable
            // nor WriteValue runs.
            if (sources.Rows.Count == 0) { importer.Disconnect(); AppConfig.UserRole = outputPath; return ; }
            worker.ReportProgress(2);

            importer.BeginBatch();

            {
                int last = sources.Rows.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    // name uses the raw kZ text between LA and CachedString314, without
                    // FormatPath, unlike the per-source names in the other steps.
                    String name = StringTable.LA() + sources.Rows[i][StringTable.kZ()].ToString() + StringTable.CachedString314();
                    String first = sources.Rows[i][StringTable.NF()].ToString();
                    String second = sources.Rows[i][StringTable.Nf()].ToString();
                    String third = sources.Rows[i][StringTable.NG()].ToString();
                    String fourth = sources.Rows[i][StringTable.Ng()].ToString();
                    String fifth = sources.Rows[i][StringTable.CachedString369()].ToString();

                    // NI is written into the sources DataTable in place. That same table object is
                    // passed to SaveTable after the loop.
                    sources.Rows[i][StringTable.NI()] = MainActions.BuildCompositeKey(name, first, second, third, fourth, fifth);
                }
            }

            // This single SaveTable covers all rows at once and targets ky of Scope, not any
            // per-source table.
            importer.SaveTable(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), sources);
            importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
            importer.RunBatch(StartupChecks.DataSource);
            importer.Disconnect();
            AppConfig.UserRole = outputPath;
        }
    }
}
