/*
 * Defines one family of upgrade steps on ExportForm, all with the same shape. Each step takes a
 * BackgroundWorker. When StartupChecks.IsUpgradeCandidate is false, the step only copies
 * outputPath into AppConfig.UserRole. When cancelRequested is set, it reports progress 1 and then
 * only sets currentState to Active. Otherwise it opens a copy of StartupChecks.ActiveStore and
 * lists databases with a SchemaNode query. If any are found, it places per-database changes
 * between BeginBatch and RunBatch and then disconnects. The changes add, change or convert
 * columns, insert template rows, or rewrite one column from text held in another. Several steps
 * name the same table and column strings.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;

namespace Reports2
{
    public partial class ExportForm : ScaledForm
    {
        /// <summary>
        /// Adds five columns to the aeI table of each listed database, described by one chained
        /// ImportSettings array, and then runs Convert on akA and akB. The step ends in one of
        /// three ways. A non-candidate store only records outputPath. A pending cancel only changes
        /// currentState and never opens the store. Otherwise the batch runs over every database and
        /// outputPath is recorded at the end.
        /// </summary>
        public void RebuildTableWithFiveColumns(BackgroundWorker ca)
        {
            // IsUpgradeCandidate gates the whole step. Its false branch reports no progress and
            // performs no database work.
            if (!StartupChecks.IsUpgradeCandidate)
            {
                // Every ending except the cancel branch records outputPath in AppConfig.UserRole.
                // Here it is recorded without any connection being opened.
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                // Progress 1 is reported before the cancel test, so a cancelled run still reports
                // this first stage.
                ca.ReportProgress(1);
                // Cancellation is checked only once, here, before the store is opened. Once the
                // database list has been read there is no further check, so a started loop runs
                // through every database.
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    // Each step opens its own copy from ActiveStore. The empty path and the normal
                    // path both close it with Disconnect, and nothing in this file keeps the copy
                    // beyond the method.
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    // The timeout is assigned before the list query, so it is already in place
                    // when QueryTable runs below.
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    // The array has five slots, filled by index further down. AddColumns receives
                    // the whole array at once, so every slot must be filled before the loop.
                    ImportSettings[] array = new ImportSettings[5];
                    // The SchemaNode is reset and then filled field by field before QueryTable.
                    // Every step in this file builds this same list query, selecting the kZ column
                    // through importer.TableColumn with CachedString846.
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    // Each returned row stands for one database. Its kZ value, passed through
                    // FormatPath, becomes the second argument of every per-database call below.
                    DataTable dataTable = importer.QueryTable(query);
                    // If the list is empty, only the parameterless Disconnect runs before the path is
                    // recorded. WriteValue and RunBatch are skipped, so nothing is emitted for this run.
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        // Progress 2 is reported only when at least one database was found. An
                        // empty list ends the step after progress 1.
                        ca.ReportProgress(2);
                        // Each entry's FilePath repeats the previous entry's Directory, so the
                        // entries form one chain: aKy, then akA, aka, akB, akb, and finally akC as
                        // the last Directory. Reordering or removing an entry changes the chain.
                        // The two outer entries use Level4 with RowStep 1. The three inner entries
                        // use Level1 with RowSteps 8, 12 and 50. StartRow is 0 throughout.
                        array[0] = new ImportSettings();
                        array[0].Directory = StringTable.akA();
                        array[0].FilePath = StringTable.aKy();
                        array[0].Mode = ImportBase.Level.Level4;
                        array[0].RowStep = 1;
                        array[0].StartRow = 0;
                        array[1] = new ImportSettings();
                        array[1].Directory = StringTable.aka();
                        array[1].FilePath = StringTable.akA();
                        array[1].Mode = ImportBase.Level.Level1;
                        array[1].RowStep = 8;
                        array[1].StartRow = 0;
                        array[2] = new ImportSettings();
                        array[2].Directory = StringTable.akB();
                        array[2].FilePath = StringTable.aka();
                        array[2].Mode = ImportBase.Level.Level1;
                        array[2].RowStep = 12;
                        array[2].StartRow = 0;
                        array[3] = new ImportSettings();
                        array[3].Directory = StringTable.akb();
                        array[3].FilePath = StringTable.akB();
                        array[3].Mode = ImportBase.Level.Level1;
                        array[3].RowStep = 50;
                        array[3].StartRow = 0;
                        array[4] = new ImportSettings();
                        array[4].Directory = StringTable.akC();
                        array[4].FilePath = StringTable.akb();
                        array[4].Mode = ImportBase.Level.Level4;
                        array[4].RowStep = 1;
                        array[4].StartRow = 0;
                        // BeginBatch runs once, after the settings are built and before the first
                        // database is processed. The checked loop below runs from 0 to Count - 1
                        // inclusive. The empty case is handled above, so the upper bound is never
                        // -1.
                        importer.BeginBatch();
                        // For example, three listed rows give num = 2, so index visits 0, 1 and 2.
                        // The checked additions cannot overflow, because index never passes Count
                        // - 1.
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // FormatPath is recomputed from the same row for each of the three
                            // calls, so they all receive one path per database. The Convert calls
                            // on akA and akB come after AddColumns, whose array names both of them
                            // as Directory values.
                            importer.AddColumns(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), array);
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akA());
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akB());
                        }
                        // WriteValue runs once after every database has been handled, and it receives
                        // outputPath. WriteValue, then RunBatch, then Disconnect is the closing order used
                        // by every step.
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Changes three columns of the aeI table in every listed database with ChangeColumn, then
        /// runs Dispatch on akc and Convert on akD. The mode, step and start values given to akc,
        /// akd and ake are Level1 12 0, Level6 6 3 and Level6 14 2. They match the values
        /// RewriteSixColumnLinks gives the same three Directory names in its array.
        /// </summary>
        public void RewriteAccountLinks(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                // As in the other steps, a cancelled run leaves AppConfig.UserRole unchanged and
                // never opens a connection.
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    string text = StringTable.GetText4();
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // The three ChangeColumn calls run in a fixed order for each database:
                            // akc, then akd, then ake. Each pairs its column with its own second
                            // name: akD, akE or akF.
                            importer.ChangeColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akc(), StringTable.akD(), ImportBase.Level.Level1, 12, 0);
                            importer.ChangeColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akd(), StringTable.akE(), ImportBase.Level.Level6, 6, 3);
                            importer.ChangeColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.ake(), StringTable.akF(), ImportBase.Level.Level6, 14, 2);
                            // Dispatch on akc follows the three ChangeColumn calls, so it runs after
                            // the column named akc has been set up for this database.
                            importer.Dispatch(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akc());
                            // Convert runs on akD, the second name given to akc above, not on akc
                            // itself. It is the last call made for each database.
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akD());
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds six columns to aeI in each listed database through one chained ImportSettings
        /// array, then converts akc and akf. The entries repeat one three-part pattern twice:
        /// Level1 12 0, then Level6 6 3, then Level6 14 2. The first pass covers akc, akd and ake;
        /// the second covers akf, akG and akg.
        /// </summary>
        public void RewriteSixColumnLinks(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    string text = StringTable.GetText4();
                    // The array has six slots, all filled below before AddColumns receives the
                    // array.
                    ImportSettings[] array = new ImportSettings[6];
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        // As in RebuildTableWithFiveColumns, each FilePath repeats the previous
                        // Directory. The chain runs from ajY through akc, akd, ake, akf and akG to
                        // akg, so the order of the entries fixes every link.
                        array[0] = new ImportSettings();
                        array[0].Directory = StringTable.akc();
                        array[0].FilePath = StringTable.ajY();
                        array[0].Mode = ImportBase.Level.Level1;
                        array[0].RowStep = 12;
                        array[0].StartRow = 0;
                        array[1] = new ImportSettings();
                        array[1].Directory = StringTable.akd();
                        array[1].FilePath = StringTable.akc();
                        array[1].Mode = ImportBase.Level.Level6;
                        array[1].RowStep = 6;
                        array[1].StartRow = 3;
                        array[2] = new ImportSettings();
                        array[2].Directory = StringTable.ake();
                        array[2].FilePath = StringTable.akd();
                        array[2].Mode = ImportBase.Level.Level6;
                        array[2].RowStep = 14;
                        array[2].StartRow = 2;
                        array[3] = new ImportSettings();
                        array[3].Directory = StringTable.akf();
                        array[3].FilePath = StringTable.ake();
                        array[3].Mode = ImportBase.Level.Level1;
                        array[3].RowStep = 12;
                        array[3].StartRow = 0;
                        array[4] = new ImportSettings();
                        array[4].Directory = StringTable.akG();
                        array[4].FilePath = StringTable.akf();
                        array[4].Mode = ImportBase.Level.Level6;
                        array[4].RowStep = 6;
                        array[4].StartRow = 3;
                        array[5] = new ImportSettings();
                        array[5].Directory = StringTable.akg();
                        array[5].FilePath = StringTable.akG();
                        array[5].Mode = ImportBase.Level.Level6;
                        array[5].RowStep = 14;
                        array[5].StartRow = 2;
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            importer.AddColumns(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), array);
                            // Only akc and akf are converted after AddColumns. They are the first
                            // entry of each three-entry group.
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akc());
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akf());
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Makes one AddColumn call per database instead of passing a settings array. The call uses
        /// the agg table with akH and aJq and the values Level4, 1 and 0. These are the same mode,
        /// step and start carried by the Level4 entries in this file's arrays.
        /// </summary>
        public void ApplyDefaultFlagUpdates(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    string text = StringTable.GetText4();
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    // With zero rows the copy is closed at once. BeginBatch, AddColumn, WriteValue
                    // and RunBatch are never reached.
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // The table argument here is agg. The other column-adding steps in
                            // this file pass aeI or aEU.
                            importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.agg(), StringTable.akH(), StringTable.aJq(), ImportBase.Level.Level4, 1, 0);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds five columns to aeI in every listed database, all with Level4, RowStep 1 and
        /// StartRow 0. The FilePath calls aHx, ahg, ahp, ahy and aIh repeat none of this array's
        /// Directory calls, so the entries do not form a chain the way the arrays in
        /// RebuildTableWithFiveColumns and RewriteSixColumnLinks do.
        /// </summary>
        public void SetupFiveStatusColumns(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    string text = StringTable.GetText4();
                    ImportSettings[] array = new ImportSettings[5];
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        // The five entries differ only in their Directory and FilePath names.
                        // Mode, step and start are identical across them.
                        array[0] = new ImportSettings();
                        array[0].Directory = StringTable.akh();
                        array[0].FilePath = StringTable.aHx();
                        array[0].Mode = ImportBase.Level.Level4;
                        array[0].RowStep = 1;
                        array[0].StartRow = 0;
                        array[1] = new ImportSettings();
                        array[1].Directory = StringTable.akI();
                        array[1].FilePath = StringTable.ahg();
                        array[1].Mode = ImportBase.Level.Level4;
                        array[1].RowStep = 1;
                        array[1].StartRow = 0;
                        array[2] = new ImportSettings();
                        array[2].Directory = StringTable.aki();
                        array[2].FilePath = StringTable.ahp();
                        array[2].Mode = ImportBase.Level.Level4;
                        array[2].RowStep = 1;
                        array[2].StartRow = 0;
                        array[3] = new ImportSettings();
                        array[3].Directory = StringTable.akJ();
                        array[3].FilePath = StringTable.ahy();
                        array[3].Mode = ImportBase.Level.Level4;
                        array[3].RowStep = 1;
                        array[3].StartRow = 0;
                        array[4] = new ImportSettings();
                        array[4].Directory = StringTable.akj();
                        array[4].FilePath = StringTable.aIh();
                        array[4].Mode = ImportBase.Level.Level4;
                        array[4].RowStep = 1;
                        array[4].StartRow = 0;
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // No Convert follows. This step's only per-database work is the
                            // AddColumns call.
                            importer.AddColumns(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), array);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds four columns to aeI in each listed database, all with Level1, RowStep 12 and
        /// StartRow 0. Entry 0 uses the FilePath call aKy, which is also the first FilePath in
        /// RebuildTableWithFiveColumns. Entry 1 uses akC, the Directory of that step's last entry.
        /// </summary>
        public void AddFourColumnLayout(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    ImportSettings[] array = new ImportSettings[4];
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        // The four FilePath calls aKy, akC, aKZ and aKz repeat none of this
                        // array's Directory calls, so the entries are not chained to one another.
                        array[0] = new ImportSettings();
                        array[0].Directory = StringTable.akK();
                        array[0].FilePath = StringTable.aKy();
                        array[0].Mode = ImportBase.Level.Level1;
                        array[0].RowStep = 12;
                        array[0].StartRow = 0;
                        array[1] = new ImportSettings();
                        array[1].Directory = StringTable.akk();
                        array[1].FilePath = StringTable.akC();
                        array[1].Mode = ImportBase.Level.Level1;
                        array[1].RowStep = 12;
                        array[1].StartRow = 0;
                        array[2] = new ImportSettings();
                        array[2].Directory = StringTable.akL();
                        array[2].FilePath = StringTable.aKZ();
                        array[2].Mode = ImportBase.Level.Level1;
                        array[2].RowStep = 12;
                        array[2].StartRow = 0;
                        array[3] = new ImportSettings();
                        array[3].Directory = StringTable.akl();
                        array[3].FilePath = StringTable.aKz();
                        array[3].Mode = ImportBase.Level.Level1;
                        array[3].RowStep = 12;
                        array[3].StartRow = 0;
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // As in SetupFiveStatusColumns, AddColumns is the only call made for
                            // each database.
                            importer.AddColumns(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), array);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Inserts five template rows into the KM table of every listed database. The rows are
        /// built in a new DataTable for each database. Every row carries the same aCt value under
        /// Km and its own value under Kn, and the finished table is sent with one InsertRows call.
        /// </summary>
        public void InsertTemplateRows(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index1 = 0; index1 <= num; index1 = checked(index1 + 1))
                        {
                            // The table is rebuilt inside the outer loop. If it were built once
                            // before the loop, the Rows.Add calls would pile up: with two
                            // databases, the second InsertRows call would receive ten rows instead
                            // of five.
                            DataTable dataTable1 = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.aCT()));
                            int index2 = 0;
                            // The do-while runs the body first and tests afterwards, so index2
                            // takes the values 0 to 4 and stops at 5. Exactly five rows are built.
                            // The switch has no default, so any extra pass would add a row
                            // carrying only the aCt value.
                            do
                            {
                                DataRow dataRow = dataTable1.NewRow();
                                // Km receives aCt before the switch, so all five rows share that
                                // value whatever their index.
                                dataRow[StringTable.Km()] = StringTable.aCt();
                                switch (index2)
                                {
                                    case 0:
                                        dataRow[StringTable.Kn()] = StringTable.aCu();
                                        dataRow[StringTable.KP()] = StringTable.akM();
                                        break;
                                    case 1:
                                        dataRow[StringTable.Kn()] = StringTable.aCV();
                                        dataRow[StringTable.KP()] = StringTable.akm();
                                        break;
                                    // Rows 2 and 3 set only Kn. Their KP value stays at what
                                    // NewRow supplied, which is the column's DefaultValue: DBNull
                                    // unless the schema from BuildSchemaTable sets another.
                                    case 2:
                                        dataRow[StringTable.Kn()] = StringTable.aCv();
                                        break;
                                    case 3:
                                        dataRow[StringTable.Kn()] = StringTable.aCW();
                                        break;
                                    case 4:
                                        dataRow[StringTable.Kn()] = StringTable.aCw();
                                        dataRow[StringTable.KP()] = StringTable.LoadString496();
                                        break;
                                }
                                dataTable1.Rows.Add(dataRow);
                                index2 = checked(index2 + 1);
                            }
                            while (index2 <= 4);
                            // All five rows are passed in one InsertRows call per database, after the
                            // table is complete.
                            importer.InsertRows(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index1][StringTable.kZ()].ToString()), StringTable.KM(), dataTable1);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds one column, akN, to the aEU table of each listed database through a one-entry array
        /// with FilePath aGF, Level1, RowStep 12 and StartRow 0. AddSingleColumnB has the same
        /// shape but uses akn, aGJ and the aeI table.
        /// </summary>
        public void AddSingleColumnA(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    ImportSettings[] array = new ImportSettings[1];
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        // The array has a single slot, so AddColumns receives only this entry for
                        // each database.
                        array[0] = new ImportSettings();
                        array[0].Directory = StringTable.akN();
                        array[0].FilePath = StringTable.aGF();
                        array[0].Mode = ImportBase.Level.Level1;
                        array[0].RowStep = 12;
                        array[0].StartRow = 0;
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // The table argument is aEU. The other AddColumns steps here pass aeI,
                            // except AddSingleColumnA, which is this step.
                            importer.AddColumns(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aEU(), array);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds akn with FilePath aGJ to aeI in every listed database through a one-entry array.
        /// CopyFieldMappings converts the same aeI and akn pair.
        /// </summary>
        public void AddSingleColumnB(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    ImportSettings[] array = new ImportSettings[1];
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        array[0] = new ImportSettings();
                        array[0].Directory = StringTable.akn();
                        array[0].FilePath = StringTable.aGJ();
                        array[0].Mode = ImportBase.Level.Level1;
                        array[0].RowStep = 12;
                        array[0].StartRow = 0;
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // Only this one entry is added for each database. No Convert runs in
                            // this step.
                            importer.AddColumns(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), array);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// For each listed database, this step reads rows from the aEU table with four columns
        /// (ajF, LU, aJR and akN), using a three-part filter. It sets akN from a marked line in
        /// each row's aJR text and writes the table back with SaveTable.
        /// </summary>
        public void RegenerateRecordText(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    string text = StringTable.GetText4();
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        int num1 = checked(dataTable.Rows.Count - 1);
                        for (int index1 = 0; index1 <= num1; index1 = checked(index1 + 1))
                        {
                            // The SchemaNode from the list query is reset and refilled for each
                            // database. Unlike the list query, this one also sets Alias, and its
                            // Note is aEU rather than ky.
                            query.Reset();
                            query.Title = StartupChecks.DataSource;
                            query.Description = this.FormatPath(dataTable.Rows[index1][StringTable.kZ()].ToString());
                            query.Note = StringTable.aEU();
                            query.Label = StringTable.CachedString846();
                            // The column names come from StartupChecks.ActiveStore.TableColumn and
                            // are joined with GetText37. The filter below uses
                            // importer.TableColumn instead.
                            string columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ajF());
                            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.LU());
                            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.aJR());
                            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.akN());
                            query.Name = columns;
                            // The filter is built from three EscapeValue arguments (aGI, akO, ako)
                            // joined with importer.AndKeyword() between the parts. It is recomputed
                            // for each database, even though nothing in it depends on the
                            // database.
                            text = importer.TableColumn(StringTable.CachedString846(), StringTable.afx()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.aGI()) + StringTable.CachedString216() + StringTable.CachedString217() + importer.AndKeyword() + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.sB()) + StringTable.CachedString857() + importer.EscapeValue(StringTable.akO()) + StringTable.CachedString216() + StringTable.CachedString217() + importer.AndKeyword() + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.sB()) + StringTable.CachedString859() + importer.EscapeValue(StringTable.ako()) + StringTable.CachedString216();
                            query.Alias = text;
                            query.Destination = StringTable.akP();
                            // If the filter matches nothing, num2 is -1 and the row loop is
                            // skipped, yet SaveTable below still receives the empty table.
                            DataTable dataTable1 = importer.QueryTable(query);
                            int num2 = checked(dataTable1.Rows.Count - 1);
                            for (int index2 = 0; index2 <= num2; index2 = checked(index2 + 1))
                            {
                                // Splitting on Environment.NewLine with StringSplitOptions.None
                                // keeps empty lines. Text with no line break gives a one-element
                                // array. Lines separated by a break other than Environment.NewLine
                                // stay in one piece.
                                string[] array = dataTable1.Rows[index2][StringTable.aJR()].ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                                string str = StringTable.GetText4();
                                int num3 = checked(array.Length - 1);
                                for (int index3 = 0; index3 <= num3; index3 = checked(index3 + 1))
                                {
                                    // The first line that contains akp wins. Replace swaps every
                                    // akp in that line for GetText4, the result is trimmed and
                                    // stored in akN, and the break skips the remaining lines. For
                                    // a three-line value with the marker on line two, akN gets
                                    // line two and line three is never examined. If no line
                                    // matches, akN keeps the value it was read with.
                                    if (array[index3].IndexOf(StringTable.akp()) >= 0)
                                    {
                                        dataTable1.Rows[index2][StringTable.akN()] = array[index3].Replace(StringTable.akp(), StringTable.GetText4()).Trim();
                                        break;
                                    }
                                }
                            }
                            // SaveTable receives the whole table for the same formatted path,
                            // including rows whose akN was left as it was read.
                            importer.SaveTable(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index1][StringTable.kZ()].ToString()), StringTable.aEU(), dataTable1);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs Convert on two table and column pairs in every listed database. The first is akN in
        /// aEU, the pair that AddSingleColumnA adds and RegenerateRecordText fills. The second is
        /// akn in aeI, the pair that AddSingleColumnB adds.
        /// </summary>
        public void CopyFieldMappings(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    string text = StringTable.GetText4();
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // The aEU table is converted before the aeI table within each
                            // database. Both calls use the same formatted path.
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.akN());
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akn());
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs Convert on four aeI columns (akQ, aiA, akq and akR) in every listed database. It
        /// adds no column of its own first.
        /// </summary>
        public void ApplyFourFlagUpdates(BackgroundWorker ca)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = this.outputPath;
            }
            else
            {
                ca.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode query = new SchemaNode();
                    string text = StringTable.GetText4();
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.Scope;
                    query.Note = StringTable.ky();
                    query.Label = StringTable.CachedString846();
                    query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
                    query.Destination = StringTable.kz();
                    DataTable dataTable = importer.QueryTable(query);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        ca.ReportProgress(2);
                        importer.BeginBatch();
                        int num = checked(dataTable.Rows.Count - 1);
                        for (int index = 0; index <= num; index = checked(index + 1))
                        {
                            // All four Convert calls share one path per database. Each recomputes
                            // FormatPath from the same kZ value.
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akQ());
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aiA());
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akq());
                            importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[index][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.akR());
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }
    }
}
