using System.Data;
using System.Diagnostics;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;
namespace Reports2
{
    public partial class ExportForm : ScaledForm
    {
        public void ExportAllColumns(BackgroundWorker worker)
        {
            // The same gate opens every method in this class. When StartupChecks reports no
            // upgrade candidate, the only effect is copying outputPath into AppConfig.UserRole. No
            // progress is reported and no import object is created.
            bool skip = !StartupChecks.IsUpgradeCandidate;
            if (skip)
            {
                // This is the same assignment that ends the empty-table and completed paths.
                // Callers see the same AppConfig.UserRole whether the step ran or was skipped.
                AppConfig.UserRole = outputPath;
            }
            else
            {
                // Progress value 1 is reported before the cancel check, so a cancelled run still
                // shows this first stage. Value 2 is reported only once tables were found.
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                // cancelRequested is read once, here, before any schema work starts. A cancel
                // raised after this point is not seen by this method; the loop below runs to the
                // end.
                if (cancelled)
                {
                    // The cancelled path sets currentState and leaves AppConfig.UserRole
                    // untouched. It is the only exit that does not assign outputPath, so code
                    // reading UserRole after a cancel sees its earlier value.
                    currentState = ExportForm.ExportState.Active;
                }
                else
                {
                    // A new import object comes from the active store on every call. Nothing here
                    // is shared between the export methods except StartupChecks state and
                    // outputPath.
                    ImportBase import = StartupChecks.ActiveStore.OpenCopy();
                    import.CommandTimeout = 1500;
                    SchemaNode schema = new SchemaNode();
                    SectionDef section = new SectionDef();
                    string statement = StringTable.GetText4();
                    int index = 0;
                    // The array holds exactly 41 entries, indexes 0 to 40, and every slot is
                    // filled below. The whole array goes to AddColumns for each table, so growing or
                    // shrinking it means changing this size and the filling together.
                    ImportSettings[] settings = new ImportSettings[41];
                    // Reset comes first so that values left from a previous use of the node cannot
                    // leak into the describe query.
                    schema.Reset();
                    schema.Title = StartupChecks.DataSource;
                    schema.Description = StartupChecks.Scope;
                    schema.Note = StringTable.SchemaSource();
                    schema.Label = StringTable.CachedString846();
                    // The name filter is built by import.TableColumn from the same label passed to
                    // schema.Label just above. The two must stay paired, or the generated field
                    // reference would point at a different alias.
                    schema.Name = import.TableColumn(StringTable.CachedString846(), StringTable.TableNameField());
                    schema.Destination = StringTable.SchemaTarget();
                    // Inside checked, the index arithmetic below throws OverflowException instead
                    // of wrapping. Rows.Count minus 1 cannot go below -1, and the zero-row case
                    // leaves before the loop is reached.
                    checked
                    {
                        // QueryTable returns one row per table to upgrade. Each row's TableNameField
                        // value is the only per-table input the loop uses.
                        DataTable tables = import.QueryTable(schema);
                        bool noTables = tables.Rows.Count == 0;
                        // With no tables, Disconnect is still called and UserRole is still assigned.
                        // BeginBatch, WriteValue and RunBatch are skipped, so nothing is recorded for an
                        // empty result.
                        if (noTables)
                        {
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                        else
                        {
                            worker.ReportProgress(2);
                            // Entry 0 is the only one with Level4 and step 1. Its FilePath is
                            // ColumnStart rather than an earlier column, which makes it the head
                            // of the chain below.
                            settings[0] = new ImportSettings();
                            settings[0].Directory = StringTable.Column00();
                            // From entry 1 on, each entry's FilePath is the Directory column of
                            // the entry before it: entry n uses Column(n-1) and sets Column(n).
                            // The chain runs Column00 to Column40, so inserting or removing an
                            // entry means renumbering every later FilePath as well.
                            settings[0].FilePath = StringTable.ColumnStart();
                            settings[0].Mode = ImportBase.Level.Level4;
                            settings[0].RowStep = 1;
                            settings[0].StartRow = 0;
                            // From here the values repeat in blocks of four: (Level1, 30, 0),
                            // (Level6, 14, 2), (Level6, 6, 3), (Level6, 14, 2). For example,
                            // entries 1, 5, 9 ... 37 are all Level1/30/0, and entries 3, 7 ... 39
                            // are Level6/6/3. Entry 40 closes on the second pattern of a block.
                            settings[1] = new ImportSettings();
                            settings[1].Directory = StringTable.Column01();
                            settings[1].FilePath = StringTable.Column00();
                            settings[1].Mode = ImportBase.Level.Level1;
                            settings[1].RowStep = 30;
                            settings[1].StartRow = 0;
                            settings[2] = new ImportSettings();
                            settings[2].Directory = StringTable.Column02();
                            settings[2].FilePath = StringTable.Column01();
                            settings[2].Mode = ImportBase.Level.Level6;
                            settings[2].RowStep = 14;
                            settings[2].StartRow = 2;
                            settings[3] = new ImportSettings();
                            settings[3].Directory = StringTable.Column03();
                            settings[3].FilePath = StringTable.Column02();
                            settings[3].Mode = ImportBase.Level.Level6;
                            settings[3].RowStep = 6;
                            settings[3].StartRow = 3;
                            settings[4] = new ImportSettings();
                            settings[4].Directory = StringTable.Column04();
                            settings[4].FilePath = StringTable.Column03();
                            settings[4].Mode = ImportBase.Level.Level6;
                            settings[4].RowStep = 14;
                            settings[4].StartRow = 2;
                            settings[5] = new ImportSettings();
                            settings[5].Directory = StringTable.Column05();
                            settings[5].FilePath = StringTable.Column04();
                            settings[5].Mode = ImportBase.Level.Level1;
                            settings[5].RowStep = 30;
                            settings[5].StartRow = 0;
                            settings[6] = new ImportSettings();
                            settings[6].Directory = StringTable.Column06();
                            settings[6].FilePath = StringTable.Column05();
                            settings[6].Mode = ImportBase.Level.Level6;
                            settings[6].RowStep = 14;
                            settings[6].StartRow = 2;
                            settings[7] = new ImportSettings();
                            settings[7].Directory = StringTable.Column07();
                            settings[7].FilePath = StringTable.Column06();
                            settings[7].Mode = ImportBase.Level.Level6;
                            settings[7].RowStep = 6;
                            settings[7].StartRow = 3;
                            settings[8] = new ImportSettings();
                            settings[8].Directory = StringTable.Column08();
                            settings[8].FilePath = StringTable.Column07();
                            settings[8].Mode = ImportBase.Level.Level6;
                            settings[8].RowStep = 14;
                            settings[8].StartRow = 2;
                            settings[9] = new ImportSettings();
                            settings[9].Directory = StringTable.Column09();
                            settings[9].FilePath = StringTable.Column08();
                            settings[9].Mode = ImportBase.Level.Level1;
                            settings[9].RowStep = 30;
                            settings[9].StartRow = 0;
                            settings[10] = new ImportSettings();
                            settings[10].Directory = StringTable.Column10();
                            settings[10].FilePath = StringTable.Column09();
                            settings[10].Mode = ImportBase.Level.Level6;
                            settings[10].RowStep = 14;
                            settings[10].StartRow = 2;
                            settings[11] = new ImportSettings();
                            settings[11].Directory = StringTable.Column11();
                            settings[11].FilePath = StringTable.Column10();
                            settings[11].Mode = ImportBase.Level.Level6;
                            settings[11].RowStep = 6;
                            settings[11].StartRow = 3;
                            settings[12] = new ImportSettings();
                            settings[12].Directory = StringTable.Column12();
                            settings[12].FilePath = StringTable.Column11();
                            settings[12].Mode = ImportBase.Level.Level6;
                            settings[12].RowStep = 14;
                            settings[12].StartRow = 2;
                            settings[13] = new ImportSettings();
                            settings[13].Directory = StringTable.Column13();
                            settings[13].FilePath = StringTable.Column12();
                            settings[13].Mode = ImportBase.Level.Level1;
                            settings[13].RowStep = 30;
                            settings[13].StartRow = 0;
                            settings[14] = new ImportSettings();
                            settings[14].Directory = StringTable.Column14();
                            settings[14].FilePath = StringTable.Column13();
                            settings[14].Mode = ImportBase.Level.Level6;
                            settings[14].RowStep = 14;
                            settings[14].StartRow = 2;
                            settings[15] = new ImportSettings();
                            settings[15].Directory = StringTable.Column15();
                            settings[15].FilePath = StringTable.Column14();
                            settings[15].Mode = ImportBase.Level.Level6;
                            settings[15].RowStep = 6;
                            settings[15].StartRow = 3;
                            settings[16] = new ImportSettings();
                            settings[16].Directory = StringTable.Column16();
                            settings[16].FilePath = StringTable.Column15();
                            settings[16].Mode = ImportBase.Level.Level6;
                            settings[16].RowStep = 14;
                            settings[16].StartRow = 2;
                            settings[17] = new ImportSettings();
                            settings[17].Directory = StringTable.Column17();
                            settings[17].FilePath = StringTable.Column16();
                            settings[17].Mode = ImportBase.Level.Level1;
                            settings[17].RowStep = 30;
                            settings[17].StartRow = 0;
                            settings[18] = new ImportSettings();
                            settings[18].Directory = StringTable.Column18();
                            settings[18].FilePath = StringTable.Column17();
                            settings[18].Mode = ImportBase.Level.Level6;
                            settings[18].RowStep = 14;
                            settings[18].StartRow = 2;
                            settings[19] = new ImportSettings();
                            settings[19].Directory = StringTable.Column19();
                            settings[19].FilePath = StringTable.Column18();
                            settings[19].Mode = ImportBase.Level.Level6;
                            settings[19].RowStep = 6;
                            settings[19].StartRow = 3;
                            settings[20] = new ImportSettings();
                            settings[20].Directory = StringTable.Column20();
                            settings[20].FilePath = StringTable.Column19();
                            settings[20].Mode = ImportBase.Level.Level6;
                            settings[20].RowStep = 14;
                            settings[20].StartRow = 2;
                            settings[21] = new ImportSettings();
                            settings[21].Directory = StringTable.Column21();
                            settings[21].FilePath = StringTable.Column20();
                            settings[21].Mode = ImportBase.Level.Level1;
                            settings[21].RowStep = 30;
                            settings[21].StartRow = 0;
                            settings[22] = new ImportSettings();
                            settings[22].Directory = StringTable.Column22();
                            settings[22].FilePath = StringTable.Column21();
                            settings[22].Mode = ImportBase.Level.Level6;
                            settings[22].RowStep = 14;
                            settings[22].StartRow = 2;
                            settings[23] = new ImportSettings();
                            settings[23].Directory = StringTable.Column23();
                            settings[23].FilePath = StringTable.Column22();
                            settings[23].Mode = ImportBase.Level.Level6;
                            settings[23].RowStep = 6;
                            settings[23].StartRow = 3;
                            settings[24] = new ImportSettings();
                            settings[24].Directory = StringTable.Column24();
                            settings[24].FilePath = StringTable.Column23();
                            settings[24].Mode = ImportBase.Level.Level6;
                            settings[24].RowStep = 14;
                            settings[24].StartRow = 2;
                            settings[25] = new ImportSettings();
                            settings[25].Directory = StringTable.Column25();
                            settings[25].FilePath = StringTable.Column24();
                            settings[25].Mode = ImportBase.Level.Level1;
                            settings[25].RowStep = 30;
                            settings[25].StartRow = 0;
                            settings[26] = new ImportSettings();
                            settings[26].Directory = StringTable.Column26();
                            settings[26].FilePath = StringTable.Column25();
                            settings[26].Mode = ImportBase.Level.Level6;
                            settings[26].RowStep = 14;
                            settings[26].StartRow = 2;
                            settings[27] = new ImportSettings();
                            settings[27].Directory = StringTable.Column27();
                            settings[27].FilePath = StringTable.Column26();
                            settings[27].Mode = ImportBase.Level.Level6;
                            settings[27].RowStep = 6;
                            settings[27].StartRow = 3;
                            settings[28] = new ImportSettings();
                            settings[28].Directory = StringTable.Column28();
                            settings[28].FilePath = StringTable.Column27();
                            settings[28].Mode = ImportBase.Level.Level6;
                            settings[28].RowStep = 14;
                            settings[28].StartRow = 2;
                            settings[29] = new ImportSettings();
                            settings[29].Directory = StringTable.Column29();
                            settings[29].FilePath = StringTable.Column28();
                            settings[29].Mode = ImportBase.Level.Level1;
                            settings[29].RowStep = 30;
                            settings[29].StartRow = 0;
                            settings[30] = new ImportSettings();
                            settings[30].Directory = StringTable.Column30();
                            settings[30].FilePath = StringTable.Column29();
                            settings[30].Mode = ImportBase.Level.Level6;
                            settings[30].RowStep = 14;
                            settings[30].StartRow = 2;
                            settings[31] = new ImportSettings();
                            settings[31].Directory = StringTable.Column31();
                            settings[31].FilePath = StringTable.Column30();
                            settings[31].Mode = ImportBase.Level.Level6;
                            settings[31].RowStep = 6;
                            settings[31].StartRow = 3;
                            settings[32] = new ImportSettings();
                            settings[32].Directory = StringTable.Column32();
                            settings[32].FilePath = StringTable.Column31();
                            settings[32].Mode = ImportBase.Level.Level6;
                            settings[32].RowStep = 14;
                            settings[32].StartRow = 2;
                            settings[33] = new ImportSettings();
                            settings[33].Directory = StringTable.Column33();
                            settings[33].FilePath = StringTable.Column32();
                            settings[33].Mode = ImportBase.Level.Level1;
                            settings[33].RowStep = 30;
                            settings[33].StartRow = 0;
                            settings[34] = new ImportSettings();
                            settings[34].Directory = StringTable.Column34();
                            settings[34].FilePath = StringTable.Column33();
                            settings[34].Mode = ImportBase.Level.Level6;
                            settings[34].RowStep = 14;
                            settings[34].StartRow = 2;
                            settings[35] = new ImportSettings();
                            settings[35].Directory = StringTable.Column35();
                            settings[35].FilePath = StringTable.Column34();
                            settings[35].Mode = ImportBase.Level.Level6;
                            settings[35].RowStep = 6;
                            settings[35].StartRow = 3;
                            settings[36] = new ImportSettings();
                            settings[36].Directory = StringTable.Column36();
                            settings[36].FilePath = StringTable.Column35();
                            settings[36].Mode = ImportBase.Level.Level6;
                            settings[36].RowStep = 14;
                            settings[36].StartRow = 2;
                            settings[37] = new ImportSettings();
                            settings[37].Directory = StringTable.Column37();
                            settings[37].FilePath = StringTable.Column36();
                            settings[37].Mode = ImportBase.Level.Level1;
                            settings[37].RowStep = 30;
                            settings[37].StartRow = 0;
                            settings[38] = new ImportSettings();
                            settings[38].Directory = StringTable.Column38();
                            settings[38].FilePath = StringTable.Column37();
                            settings[38].Mode = ImportBase.Level.Level6;
                            settings[38].RowStep = 14;
                            settings[38].StartRow = 2;
                            settings[39] = new ImportSettings();
                            settings[39].Directory = StringTable.Column39();
                            settings[39].FilePath = StringTable.Column38();
                            settings[39].Mode = ImportBase.Level.Level6;
                            settings[39].RowStep = 6;
                            settings[39].StartRow = 3;
                            settings[40] = new ImportSettings();
                            settings[40].Directory = StringTable.Column40();
                            settings[40].FilePath = StringTable.Column39();
                            settings[40].Mode = ImportBase.Level.Level6;
                            settings[40].RowStep = 14;
                            settings[40].StartRow = 2;
                            import.BeginBatch();
                            // lastIndex is at least 0 here, because the zero-row case returned
                            // above. The loop therefore runs Rows.Count times, covering indexes 0
                            // to lastIndex inclusive.
                            int lastIndex = tables.Rows.Count - 1;
                            index = 0;
                            // Tables are processed in the order QueryTable returned them. Each call
                            // gets the same full settings array, so every table receives the same
                            // 41 column definitions.
                            while (index <= lastIndex)
                            {
                                import.AddColumns(StartupChecks.DataSource, this.FormatPath(tables.Rows[index][StringTable.TableNameField()].ToString()), StringTable.DefaultSectionName(), settings);
                                // This index++ is the only change to index in the loop. Moving it
                                // or skipping it on some path would repeat a table forever.
                                index++;
                            }
                            import.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.EmitCaption(), outputPath);
                            import.RunBatch(StartupChecks.DataSource);
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method has the same gate, cancel check and describe step as ExportAllColumns. Per
        /// table, it fills a SectionDef with a composed statement instead of passing a settings
        /// array.
        /// </summary>
        public void ExportRowSummaries(BackgroundWorker worker)
        {
            bool skip = !StartupChecks.IsUpgradeCandidate;
            if (skip)
            {
                AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                // cancelRequested is checked only here. A cancel raised mid-loop is not seen.
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportForm.ExportState.Active;
                }
                else
                {
                    ImportBase import = StartupChecks.ActiveStore.OpenCopy();
                    import.CommandTimeout = 1500;
                    SchemaNode schema = new SchemaNode();
                    SectionDef section = new SectionDef();
                    // statement starts from StringTable.GetText4() and is only ever appended to
                    // below, never reassigned from scratch.
                    string statement = StringTable.GetText4();
                    schema.Reset();
                    schema.Title = StartupChecks.DataSource;
                    schema.Description = StartupChecks.Scope;
                    schema.Note = StringTable.SchemaSource();
                    schema.Label = StringTable.CachedString846();
                    schema.Name = import.TableColumn(StringTable.CachedString846(), StringTable.TableNameField());
                    schema.Destination = StringTable.SchemaTarget();
                    DataTable tables = import.QueryTable(schema);
                    bool noTables = tables.Rows.Count == 0;
                    // The zero-row test is taken before the checked block starts. Only the index
                    // arithmetic inside the block is overflow-checked.
                    checked
                    {
                        if (noTables)
                        {
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                        else
                        {
                            worker.ReportProgress(2);
                            import.BeginBatch();
                            // Rows.Count is at least 1 here, so lastIndex is at least 0.
                            int lastIndex = tables.Rows.Count - 1;
                            int index = 0;
                            while (index <= lastIndex)
                            {
                                // The one section object is reused for every table. Reset clears
                                // it at the top of each pass, before the new values are set.
                                section.Reset();
                                section.Key = StartupChecks.DataSource;
                                section.Group = this.FormatPath(tables.Rows[index][StringTable.TableNameField()].ToString());
                                section.Header = StringTable.DefaultSectionName();
                                // Footer uses the same label as the schema query, CachedString846.
                                // The TableColumn calls that build the statement and value below
                                // refer to this label, and to the CachedString999 token, so these
                                // must stay in step.
                                section.Footer = StringTable.CachedString846();
                                section.Lines = new[]
                                {
                                    StringTable.LineSource()
                                };
                                section.Tokens = new[]
                                {
                                    StringTable.CachedString999()
                                };
                                // The statement is assembled in five appended parts, each led by
                                // CachedString217. They are two join-field references paired
                                // through CachedString1000, two AndKeyword results, and two filter
                                // comparisons wrapped in CachedString215 and CachedString216.
                                // Their order is the order they appear in the final text.
                                statement = statement + StringTable.CachedString217() + import.TableColumn(StringTable.CachedString846(), StringTable.JoinField()) + StringTable.CachedString1000() + import.TableColumn(StringTable.CachedString999(), StringTable.JoinField());
                                statement = statement + StringTable.CachedString217() + import.AndKeyword();
                                // The first filter value is formatted by
                                // StartupChecks.ActiveStore, but the second filter value, two
                                // lines down, is formatted by import. Both come from the same
                                // store; the difference is kept as is.
                                statement = statement + StringTable.CachedString217() + import.TableColumn(StringTable.CachedString846(), StringTable.FilterField()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.FilterValue()) + StringTable.CachedString216();
                                statement = statement + StringTable.CachedString217() + import.AndKeyword();
                                statement = statement + StringTable.CachedString217() + import.TableColumn(StringTable.CachedString999(), StringTable.SecondaryFilterField()) + StringTable.CachedString215() + import.EscapeValue(StringTable.SecondaryFilterValue()) + StringTable.CachedString216();
                                // Code receives the accumulated statement string as it stands
                                // after this pass's appends.
                                section.Code = statement;
                                // Value slot 0 targets Column00 under the CachedString846 label,
                                // followed by StringTable.ValueSuffix().
                                section.SetValueAt(0, import.TableColumn(StringTable.CachedString846(), StringTable.Column00()) + StringTable.ValueSuffix());
                                import.Update(section);
                                index++;
                            }
                            import.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.EmitCaption(), outputPath);
                            import.RunBatch(StartupChecks.DataSource);
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method uses the standard flow with one settings entry: the PrimaryKeyField column,
        /// Level1, step 8, start 0.
        /// </summary>
        public void ExportPrimaryKey(BackgroundWorker worker)
        {
            bool skip = !StartupChecks.IsUpgradeCandidate;
            if (skip)
            {
                AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                // The cancel check happens once, before describe.
                if (cancelled)
                {
                    currentState = ExportForm.ExportState.Active;
                }
                else
                {
                    ImportBase import = StartupChecks.ActiveStore.OpenCopy();
                    import.CommandTimeout = 1500;
                    SchemaNode schema = new SchemaNode();
                    SectionDef section = new SectionDef();
                    string statement = StringTable.GetText4();
                    // The array has exactly one slot, filled only after tables are found.
                    ImportSettings[] settings = new ImportSettings[1];
                    schema.Reset();
                    schema.Title = StartupChecks.DataSource;
                    schema.Description = StartupChecks.Scope;
                    schema.Note = StringTable.SchemaSource();
                    schema.Label = StringTable.CachedString846();
                    schema.Name = import.TableColumn(StringTable.CachedString846(), StringTable.TableNameField());
                    schema.Destination = StringTable.SchemaTarget();
                    DataTable tables = import.QueryTable(schema);
                    bool noTables = tables.Rows.Count == 0;
                    checked
                    {
                        // With no rows, Disconnect runs and UserRole is set. Nothing is emitted.
                        if (noTables)
                        {
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                        else
                        {
                            worker.ReportProgress(2);
                            settings[0] = new ImportSettings();
                            settings[0].Directory = StringTable.PrimaryKeyField();
                            settings[0].FilePath = StringTable.PrimaryKeyPath();
                            settings[0].Mode = ImportBase.Level.Level1;
                            settings[0].RowStep = 8;
                            settings[0].StartRow = 0;
                            import.BeginBatch();
                            // lastIndex is at least 0 here.
                            int lastIndex = tables.Rows.Count - 1;
                            int index = 0;
                            // Unlike the other methods, this step passes
                            // StringTable.AlternateSectionName() as the section name. Changing it
                            // to the default name would send the key to a different section.
                            while (index <= lastIndex)
                            {
                                import.AddColumns(StartupChecks.DataSource, this.FormatPath(tables.Rows[index][StringTable.TableNameField()].ToString()), StringTable.AlternateSectionName(), settings);
                                index++;
                            }
                            import.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.EmitCaption(), outputPath);
                            import.RunBatch(StartupChecks.DataSource);
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This has the same shape as ExportPrimaryKey, but uses the IndexKeyField and IndexKeyPath
        /// strings and the default section name.
        /// </summary>
        public void ExportIndexKey(BackgroundWorker worker)
        {
            bool skip = !StartupChecks.IsUpgradeCandidate;
            if (skip)
            {
                AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportForm.ExportState.Active;
                }
                else
                {
                    ImportBase import = StartupChecks.ActiveStore.OpenCopy();
                    import.CommandTimeout = 1500;
                    SchemaNode schema = new SchemaNode();
                    SectionDef section = new SectionDef();
                    string statement = StringTable.GetText4();
                    // This is a single-entry settings array and is sent whole to each AddColumns
                    // call.
                    ImportSettings[] settings = new ImportSettings[1];
                    schema.Reset();
                    schema.Title = StartupChecks.DataSource;
                    schema.Description = StartupChecks.Scope;
                    schema.Note = StringTable.SchemaSource();
                    schema.Label = StringTable.CachedString846();
                    schema.Name = import.TableColumn(StringTable.CachedString846(), StringTable.TableNameField());
                    schema.Destination = StringTable.SchemaTarget();
                    DataTable tables = import.QueryTable(schema);
                    bool noTables = tables.Rows.Count == 0;
                    checked
                    {
                        // On zero rows the method leaves after Disconnect and the UserRole
                        // assignment.
                        if (noTables)
                        {
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                        else
                        {
                            worker.ReportProgress(2);
                            settings[0] = new ImportSettings();
                            settings[0].Directory = StringTable.IndexKeyField();
                            settings[0].FilePath = StringTable.IndexKeyPath();
                            settings[0].Mode = ImportBase.Level.Level1;
                            settings[0].RowStep = 8;
                            settings[0].StartRow = 0;
                            import.BeginBatch();
                            // lastIndex is at least 0 here.
                            int lastIndex = tables.Rows.Count - 1;
                            int index = 0;
                            while (index <= lastIndex)
                            {
                                import.AddColumns(StartupChecks.DataSource, this.FormatPath(tables.Rows[index][StringTable.TableNameField()].ToString()), StringTable.DefaultSectionName(), settings);
                                index++;
                            }
                            import.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.EmitCaption(), outputPath);
                            import.RunBatch(StartupChecks.DataSource);
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per table, this method sets a filter and a formula value on a reused SectionDef. No
        /// settings array is passed to Update.
        /// </summary>
        public void ExportRowFormulas(BackgroundWorker worker)
        {
            bool skip = !StartupChecks.IsUpgradeCandidate;
            if (skip)
            {
                AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportForm.ExportState.Active;
                }
                else
                {
                    ImportBase import = StartupChecks.ActiveStore.OpenCopy();
                    import.CommandTimeout = 1500;
                    SchemaNode schema = new SchemaNode();
                    SectionDef section = new SectionDef();
                    string statement = StringTable.GetText4();
                    // Two slots are allocated here. They are not filled or passed anywhere below.
                    ImportSettings[] settings = new ImportSettings[2];
                    schema.Reset();
                    schema.Title = StartupChecks.DataSource;
                    schema.Description = StartupChecks.Scope;
                    schema.Note = StringTable.SchemaSource();
                    schema.Label = StringTable.CachedString846();
                    schema.Name = import.TableColumn(StringTable.CachedString846(), StringTable.TableNameField());
                    schema.Destination = StringTable.SchemaTarget();
                    DataTable tables = import.QueryTable(schema);
                    bool noTables = tables.Rows.Count == 0;
                    checked
                    {
                        // On an empty describe result, BeginBatch is never called; only Disconnect
                        // runs.
                        if (noTables)
                        {
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                        else
                        {
                            worker.ReportProgress(2);
                            import.BeginBatch();
                            int lastIndex = tables.Rows.Count - 1;
                            int index = 0;
                            while (index <= lastIndex)
                            {
                                // Reset runs at the start of each pass, so fields from the
                                // previous table's section do not carry over.
                                section.Reset();
                                section.Key = StartupChecks.DataSource;
                                section.Group = this.FormatPath(tables.Rows[index][StringTable.TableNameField()].ToString());
                                section.Header = StringTable.DefaultSectionName();
                                section.Footer = StringTable.CachedString846();
                                // Here the whole filter expression is built fresh for each table
                                // and given straight to Code. The filter value is formatted by
                                // import.
                                section.Code = import.TableColumn(StringTable.CachedString846(), StringTable.FilterField()) + StringTable.CachedString215() + import.EscapeValue(StringTable.FilterValue()) + StringTable.CachedString216();
                                // Value slot 0 is the FormulaField reference followed by
                                // StringTable.FormulaSuffix().
                                section.SetValueAt(0, import.TableColumn(StringTable.CachedString846(), StringTable.FormulaField()) + StringTable.FormulaSuffix());
                                import.Update(section);
                                index++;
                            }
                            import.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.EmitCaption(), outputPath);
                            import.RunBatch(StartupChecks.DataSource);
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method passes the column definition as separate arguments to a Prepare overload
        /// instead of an ImportSettings array. The values match settings[0] in ExportAllColumns
        /// (Column00, Level4, step 1, start 0), but the path here is MetadataColumn instead of
        /// ColumnStart.
        /// </summary>
        public void ExportRowsWithDefaults(BackgroundWorker worker)
        {
            bool skip = !StartupChecks.IsUpgradeCandidate;
            if (skip)
            {
                AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                // cancelRequested is read only once, here.
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportForm.ExportState.Active;
                }
                else
                {
                    ImportBase import = StartupChecks.ActiveStore.OpenCopy();
                    import.CommandTimeout = 1500;
                    SchemaNode schema = new SchemaNode();
                    string statement = StringTable.GetText4();
                    schema.Reset();
                    schema.Title = StartupChecks.DataSource;
                    schema.Description = StartupChecks.Scope;
                    schema.Note = StringTable.SchemaSource();
                    schema.Label = StringTable.CachedString846();
                    schema.Name = import.TableColumn(StringTable.CachedString846(), StringTable.TableNameField());
                    schema.Destination = StringTable.SchemaTarget();
                    DataTable tables = import.QueryTable(schema);
                    bool noTables = tables.Rows.Count == 0;
                    checked
                    {
                        // An empty result still ends with the no-argument Prepare and the UserRole
                        // assignment.
                        if (noTables)
                        {
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                        else
                        {
                            worker.ReportProgress(2);
                            import.BeginBatch();
                            // lastIndex is at least 0 here.
                            int lastIndex = tables.Rows.Count - 1;
                            int index = 0;
                            while (index <= lastIndex)
                            {
                                import.ChangeColumn(StartupChecks.DataSource, this.FormatPath(tables.Rows[index][StringTable.TableNameField()].ToString()), StringTable.DefaultSectionName(), StringTable.Column00(), StringTable.MetadataColumn(), ImportBase.Level.Level4, 1, 0);
                                index++;
                            }
                            import.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.EmitCaption(), outputPath);
                            import.RunBatch(StartupChecks.DataSource);
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method uses one settings entry that links MetadataKeyColumn to MetadataColumn. It
        /// is the only entry in this class with Level5 and a RowStep of 0.
        /// </summary>
        public void ExportMetadataKey(BackgroundWorker worker)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                // The cancel check happens before any schema work.
                if (cancelled)
                {
                    currentState = ExportForm.ExportState.Active;
                }
                else
                {
                    ImportBase import = StartupChecks.ActiveStore.OpenCopy();
                    import.CommandTimeout = 1500;
                    SchemaNode schema = new SchemaNode();
                    SectionDef section = new SectionDef();
                    string statement = StringTable.GetText4();
                    // This is a one-slot array, filled only on the non-empty path.
                    ImportSettings[] settings = new ImportSettings[1];
                    schema.Reset();
                    schema.Title = StartupChecks.DataSource;
                    schema.Description = StartupChecks.Scope;
                    schema.Note = StringTable.SchemaSource();
                    schema.Label = StringTable.CachedString846();
                    schema.Name = import.TableColumn(StringTable.CachedString846(), StringTable.TableNameField());
                    schema.Destination = StringTable.SchemaTarget();
                    DataTable tables = import.QueryTable(schema);
                    bool noTables = tables.Rows.Count == 0;
                    checked
                    {
                        // With zero tables, no key is set, and UserRole still receives outputPath.
                        if (noTables)
                        {
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                        else
                        {
                            worker.ReportProgress(2);
                            settings[0] = new ImportSettings();
                            settings[0].Directory = StringTable.MetadataKeyColumn();
                            settings[0].FilePath = StringTable.MetadataColumn();
                            settings[0].Mode = ImportBase.Level.Level5;
                            // A step of 0, together with start 0, is used only here. Both values
                            // go to the import unchanged.
                            settings[0].RowStep = 0;
                            settings[0].StartRow = 0;
                            import.BeginBatch();
                            // lastIndex is at least 0 here.
                            int lastIndex = tables.Rows.Count - 1;
                            int index = 0;
                            // Each table gets the same single key entry under the default section
                            // name.
                            while (index <= lastIndex)
                            {
                                import.AddColumns(StartupChecks.DataSource, this.FormatPath(tables.Rows[index][StringTable.TableNameField()].ToString()), StringTable.DefaultSectionName(), settings);
                                index++;
                            }
                            import.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.EmitCaption(), outputPath);
                            import.RunBatch(StartupChecks.DataSource);
                            import.Disconnect();
                            AppConfig.UserRole = outputPath;
                        }
                    }
                }
            }
        }
    }
}
