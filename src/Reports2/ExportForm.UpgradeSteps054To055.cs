#pragma warning disable 1591

namespace Reports2
{
    public partial class ExportForm : global::App.Controls.ScaledForm
    {
        public void RunExport(System.ComponentModel.BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsLoggedOut)
            {
                global::App.AppConfig.UserRole = this.outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                if (this.cancelRequested)
                {
                    this.currentState = ExportState.Active;
                }
                else
                {
                    global::App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    var schema = new global::App.Controls.SchemaNode();

                    schema.Reset();
                    schema.Title = global::Branches.StartupChecks.DataSource;
                    schema.Description = global::Branches.StartupChecks.Scope;
                    schema.Note = global::Localization.StringTable.SourceTableName();
                    schema.Name = importer.AllColumns();
                    schema.Destination = global::Localization.StringTable.SourceFilter();

                    System.Data.DataTable dataTable;
                    dataTable = importer.QueryTable(schema);
                    if (dataTable.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        global::App.AppConfig.UserRole = this.outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();

                        string[] detailColumns = new string[]
                        {
                            global::Localization.StringTable.Column001(),
                            global::Localization.StringTable.Column002(),
                            global::Localization.StringTable.Column003(),
                            global::Localization.StringTable.Column004(),
                            global::Localization.StringTable.Column005(),
                            global::Localization.StringTable.Column006(),
                            global::Localization.StringTable.Column007(),
                            global::Localization.StringTable.Column008(),
                            global::Localization.StringTable.Column009(),
                            global::Localization.StringTable.Column010(),
                            global::Localization.StringTable.Column011(),
                            global::Localization.StringTable.Column012(),
                            global::Localization.StringTable.Column013(),
                            global::Localization.StringTable.Column014(),
                            global::Localization.StringTable.Column015(),
                            global::Localization.StringTable.Column016(),
                            global::Localization.StringTable.Column017(),
                            global::Localization.StringTable.Column018(),
                            global::Localization.StringTable.Column019(),
                            global::Localization.StringTable.Column020(),
                            global::Localization.StringTable.Column021(),
                            global::Localization.StringTable.Column022(),
                            global::Localization.StringTable.Column023(),
                            global::Localization.StringTable.Column024(),
                            global::Localization.StringTable.Column025(),
                            global::Localization.StringTable.Column026(),
                            global::Localization.StringTable.Column027(),
                            global::Localization.StringTable.Column028(),
                            global::Localization.StringTable.Column029(),
                            global::Localization.StringTable.Column030(),
                            global::Localization.StringTable.Column031(),
                            global::Localization.StringTable.Column032(),
                            global::Localization.StringTable.Column033(),
                            global::Localization.StringTable.Column034(),
                            global::Localization.StringTable.Column035(),
                            global::Localization.StringTable.Column036(),
                            global::Localization.StringTable.Column037(),
                            global::Localization.StringTable.Column038(),
                            global::Localization.StringTable.Column039(),
                            global::Localization.StringTable.Column040(),
                            global::Localization.StringTable.Column041(),
                            global::Localization.StringTable.Column042(),
                            global::Localization.StringTable.Column043(),
                            global::Localization.StringTable.Column044(),
                            global::Localization.StringTable.Column045(),
                            global::Localization.StringTable.Column046(),
                            global::Localization.StringTable.Column047(),
                            global::Localization.StringTable.Column048(),
                            global::Localization.StringTable.Column049(),
                            global::Localization.StringTable.Column050(),
                            global::Localization.StringTable.Column051(),
                            global::Localization.StringTable.Column052(),
                            global::Localization.StringTable.Column053(),
                            global::Localization.StringTable.Column054(),
                            global::Localization.StringTable.Column055(),
                            global::Localization.StringTable.Column056(),
                            global::Localization.StringTable.Column057(),
                            global::Localization.StringTable.Column058(),
                            global::Localization.StringTable.Column059(),
                            global::Localization.StringTable.Column060(),
                            global::Localization.StringTable.Column061(),
                            global::Localization.StringTable.Column062(),
                            global::Localization.StringTable.Column063(),
                            global::Localization.StringTable.Column064(),
                            global::Localization.StringTable.Column065(),
                            global::Localization.StringTable.Column066(),
                            global::Localization.StringTable.Column067(),
                            global::Localization.StringTable.Column068(),
                            global::Localization.StringTable.Column069(),
                            global::Localization.StringTable.Column070(),
                            global::Localization.StringTable.Column071(),
                            global::Localization.StringTable.Column072(),
                            global::Localization.StringTable.Column073(),
                            global::Localization.StringTable.Column074(),
                            global::Localization.StringTable.Column075(),
                            global::Localization.StringTable.Column076(),
                            global::Localization.StringTable.Column077(),
                            global::Localization.StringTable.Column078(),
                            global::Localization.StringTable.Column079(),
                            global::Localization.StringTable.Column080(),
                            global::Localization.StringTable.Column081(),
                            global::Localization.StringTable.Column082(),
                            global::Localization.StringTable.Column083(),
                            global::Localization.StringTable.Column084(),
                            global::Localization.StringTable.Column085(),
                            global::Localization.StringTable.Column086(),
                            global::Localization.StringTable.Column087(),
                            global::Localization.StringTable.Column088(),
                            global::Localization.StringTable.Column089(),
                            global::Localization.StringTable.Column090(),
                            global::Localization.StringTable.Column091(),
                            global::Localization.StringTable.Column092(),
                            global::Localization.StringTable.Column093(),
                            global::Localization.StringTable.Column094(),
                            global::Localization.StringTable.Column095(),
                            global::Localization.StringTable.Column096(),
                            global::Localization.StringTable.Column097(),
                            global::Localization.StringTable.Column098(),
                            global::Localization.StringTable.Column099(),
                            global::Localization.StringTable.Column100(),
                            global::Localization.StringTable.Column101(),
                            global::Localization.StringTable.Column102(),
                            global::Localization.StringTable.Column103(),
                            global::Localization.StringTable.Column104(),
                            global::Localization.StringTable.Column105(),
                            global::Localization.StringTable.Column106(),
                            global::Localization.StringTable.Column107(),
                            global::Localization.StringTable.Column108(),
                            global::Localization.StringTable.Column109(),
                            global::Localization.StringTable.Column110(),
                            global::Localization.StringTable.Column111(),
                            global::Localization.StringTable.Column112(),
                            global::Localization.StringTable.Column113(),
                            global::Localization.StringTable.Column114(),
                            global::Localization.StringTable.Column115(),
                            global::Localization.StringTable.Column116(),
                            global::Localization.StringTable.Column117(),
                            global::Localization.StringTable.Column118(),
                            global::Localization.StringTable.Column119(),
                            global::Localization.StringTable.Column120(),
                            global::Localization.StringTable.Column121(),
                            global::Localization.StringTable.Column122(),
                            global::Localization.StringTable.Column123(),
                            global::Localization.StringTable.Column124(),
                            global::Localization.StringTable.Column125(),
                            global::Localization.StringTable.Column126(),
                            global::Localization.StringTable.Column127(),
                            global::Localization.StringTable.Column128(),
                            global::Localization.StringTable.Column129(),
                            global::Localization.StringTable.Column130(),
                            global::Localization.StringTable.Column131(),
                            global::Localization.StringTable.Column132(),
                            global::Localization.StringTable.Column133(),
                            global::Localization.StringTable.Column134(),
                            global::Localization.StringTable.Column135(),
                            global::Localization.StringTable.Column136(),
                            global::Localization.StringTable.Column137(),
                            global::Localization.StringTable.Column138(),
                            global::Localization.StringTable.Column139(),
                            global::Localization.StringTable.Column140(),
                            global::Localization.StringTable.Column141(),
                            global::Localization.StringTable.Column142(),
                            global::Localization.StringTable.Column143(),
                            global::Localization.StringTable.Column144(),
                            global::Localization.StringTable.Column145(),
                            global::Localization.StringTable.Column146(),
                            global::Localization.StringTable.Column147(),
                            global::Localization.StringTable.Column148(),
                            global::Localization.StringTable.Column149(),
                            global::Localization.StringTable.Column150(),
                            global::Localization.StringTable.Column151(),
                            global::Localization.StringTable.Column152(),
                            global::Localization.StringTable.Column153(),
                            global::Localization.StringTable.Column154(),
                            global::Localization.StringTable.Column155()
                        };

                        string[] secondaryColumns = new string[]
                        {
                            global::Localization.StringTable.Column001(),
                            global::Localization.StringTable.Column002(),
                            global::Localization.StringTable.Column003(),
                            global::Localization.StringTable.Column156(),
                            global::Localization.StringTable.Column157(),
                            global::Localization.StringTable.Column158(),
                            global::Localization.StringTable.Column159(),
                            global::Localization.StringTable.Column160(),
                            global::Localization.StringTable.Column161(),
                            global::Localization.StringTable.Column162(),
                            global::Localization.StringTable.Column163(),
                            global::Localization.StringTable.Column164(),
                            global::Localization.StringTable.Column165()
                        };

                        int num = dataTable.Rows.Count - 1;
                        for (int i = 0; i <= num; i = checked(i + 1))
                        {
                            System.Data.DataRow row = dataTable.Rows[i];
                            string text1 = row[global::Localization.StringTable.KeyColumn1()].ToString();
                            string name = row[global::Localization.StringTable.KeyColumn2()].ToString();
                            string text2 = row[global::Localization.StringTable.KeyColumn3()].ToString();
                            string code = row[global::Localization.StringTable.KeyColumn4()].ToString();
                            row[global::Localization.StringTable.CompositeKeyColumn()] = global::Branches.MainActions.BuildCompositeKey(FormatPath(row[global::Localization.StringTable.IdColumn()].ToString()), text1, name, text2, code, row[global::Localization.StringTable.CachedString369()].ToString());

                            foreach (string column in detailColumns)
                            {
                                importer.CreateIndex(global::Branches.StartupChecks.DataSource, FormatPath(row[global::Localization.StringTable.IdColumn()].ToString()), global::Localization.StringTable.DetailTableName(), column);
                            }

                            foreach (string column in secondaryColumns)
                            {
                                importer.CreateIndex(global::Branches.StartupChecks.DataSource, FormatPath(row[global::Localization.StringTable.IdColumn()].ToString()), global::Localization.StringTable.SecondaryTableName(), column);
                            }

                            importer.CreateIndex(global::Branches.StartupChecks.DataSource, FormatPath(row[global::Localization.StringTable.IdColumn()].ToString()), global::Localization.StringTable.TertiaryTableName(), global::Localization.StringTable.Column157());
                        }
                        importer.SaveTable(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, global::Localization.StringTable.SourceTableName(), dataTable);
                        importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, global::Localization.StringTable.ExportTableName(), this.outputPath);
                        importer.RunBatch(global::Branches.StartupChecks.DataSource);
                        importer.Disconnect();
                        global::App.AppConfig.UserRole = this.outputPath;
                    }
                }
            }
        }

        public void RunQuickExport(System.ComponentModel.BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (this.cancelRequested)
            {
                this.currentState = ExportState.Active;
            }
            else
            {
                global::App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
                importer.CommandTimeout = 1500;
                worker.ReportProgress(2);
                importer.BeginBatch();
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, global::Localization.StringTable.ExportTableName(), this.outputPath);
                importer.RunBatch(global::Branches.StartupChecks.DataSource);
                importer.Disconnect();
                global::App.AppConfig.UserRole = this.outputPath;
            }
        }
    }
}
#pragma warning restore 1591
