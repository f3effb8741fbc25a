using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    public partial class ExportForm : ScaledForm
    {
        public void ExportPrimaryTables(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsUpgradeCandidate;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.CreateTable(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), App.DataTableLoader.BuildSchema(StringTable.CachedString3160()), false);
                            importer.CreateTable(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), App.DataTableLoader.BuildSchema(StringTable.CachedString3329()), false);
                            importer.CreateTable(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), App.DataTableLoader.BuildSchema(StringTable.CachedString3188()), false);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportSecondaryTable(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsOfflineMode;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.CreateTable(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString4038(), App.DataTableLoader.BuildSchema(StringTable.CachedString4038()), false);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportLinkedTables(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsUpgradeCandidate;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString4039(), StringTable.CachedString3674(), ImportBase.Level.Level4, 1, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3865(), StringTable.CachedString3674(), ImportBase.Level.Level4, 1, 0);
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), StringTable.CachedString4039());
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), StringTable.CachedString3865());
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportAccountColumns(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsUpgradeCandidate;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString3197(), StringTable.CachedString3198(), ImportBase.Level.Level1, 12, 0);
                            importer.Convert(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString3197());
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportPartyColumns(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsUpgradeCandidate;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4040(), StringTable.CachedString4041(), ImportBase.Level.Level6, 14, 2);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4042(), StringTable.CachedString4043(), ImportBase.Level.Level6, 14, 2);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString3724(), StringTable.LazyText3583(), ImportBase.Level.Level6, 14, 2);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4044(), StringTable.CachedString4045(), ImportBase.Level.Level6, 14, 2);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4046(), StringTable.CachedString4047(), ImportBase.Level.Level6, 14, 2);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4048(), StringTable.CachedString4049(), ImportBase.Level.Level6, 14, 2);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4050(), StringTable.CachedString4051(), ImportBase.Level.Level6, 14, 2);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportLedgerWithDetails(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsUpgradeCandidate;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    SectionDef section = new SectionDef();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4052(), StringTable.CachedString4053(), ImportBase.Level.Level1, 12, 0);
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4054());
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4055());
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4053());
                            section.Reset();
                            section.Key = StartupChecks.DataSource;
                            section.Group = FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString());
                            section.Header = StringTable.CachedString3188();
                            section.Code = importer.TrueValue();
                            section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4052()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString4056()) + StringTable.CachedString216());
                            importer.Update(section);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), StringTable.CachedString4052(), StringTable.CachedString4053(), ImportBase.Level.Level1, 12, 0);
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), StringTable.CachedString4054());
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), StringTable.CachedString4055());
                            importer.CreateIndex(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), StringTable.CachedString4053());
                            section.Reset();
                            section.Key = StartupChecks.DataSource;
                            section.Group = FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString());
                            section.Header = StringTable.CachedString3329();
                            section.Code = importer.TrueValue();
                            section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3329(), StringTable.CachedString4052()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString4056()) + StringTable.CachedString216());
                            importer.Update(section);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportJournalHeaders(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsUpgradeCandidate;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    SectionDef section = new SectionDef();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4057(), StringTable.LoadString1184(), ImportBase.Level.Level4, 1, 0);
                            importer.Convert(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4057());
                            section.Reset();
                            section.Key = StartupChecks.DataSource;
                            section.Group = FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString());
                            section.Header = StringTable.CachedString3188();
                            section.Code = importer.TrueValue();
                            section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3188(), StringTable.CachedString4057()) + StringTable.LoadString1160());
                            importer.Update(section);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportWideTable(System.ComponentModel.BackgroundWorker worker)
        {
            bool notEligible = !StartupChecks.IsUpgradeCandidate;
            if (notEligible)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                bool cancelled = cancelRequested;
                if (cancelled)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    SectionDef section = new SectionDef();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    bool noRows = tables.Rows.Count == 0;
                    if (noRows)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString4058(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4059(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4060(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4061(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4062(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4063(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4064(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4065(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4066(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4067(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4068(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4069(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4070(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4071(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4072(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4073(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4074(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4075(), StringTable.CachedString3339(), ImportBase.Level.Level6, 3, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3871(), StringTable.CachedString3339(), ImportBase.Level.Level6, 10, 2);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4076(), StringTable.CachedString3339(), ImportBase.Level.Level1, 8, 0);
                            importer.Convert(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4076());
                            section.Reset();
                            section.Key = StartupChecks.DataSource;
                            section.Group = FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString());
                            section.Header = StringTable.CachedString3160();
                            section.Code = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4077()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString3661()) + StringTable.CachedString216();
                            section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4076()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.ResolveString4078()) + StringTable.CachedString216());
                            section.SetValueAt(1, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3871()) + StringTable.ResolveString4079());
                            section.SetValueAt(2, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4075()) + StringTable.LazyText3585());
                            section.SetValueAt(3, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4074()) + StringTable.ResolveString4080());
                            section.SetValueAt(4, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4073()) + StringTable.ResolveString4081());
                            section.SetValueAt(5, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4072()) + StringTable.ResolveString4082());
                            section.SetValueAt(6, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4071()) + StringTable.CachedString3701());
                            section.SetValueAt(7, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4070()) + StringTable.ResolveString4083());
                            section.SetValueAt(8, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4069()) + StringTable.ResolveString4084());
                            section.SetValueAt(9, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4068()) + StringTable.ResolveString4085());
                            section.SetValueAt(10, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4067()) + StringTable.ResolveString4086());
                            section.SetValueAt(11, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4066()) + StringTable.ResolveString4087());
                            section.SetValueAt(12, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4065()) + StringTable.ResolveString4088());
                            section.SetValueAt(13, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4064()) + StringTable.ResolveString4089());
                            section.SetValueAt(14, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4063()) + StringTable.ResolveString4090());
                            section.SetValueAt(15, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4062()) + StringTable.ResolveString4090());
                            section.SetValueAt(16, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4061()) + StringTable.ResolveString4090());
                            section.SetValueAt(17, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4060()) + StringTable.ResolveString4090());
                            section.SetValueAt(18, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.ResolveString4059()) + StringTable.ResolveString4090());
                            section.SetValueAt(19, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString4058()) + StringTable.ResolveString4091());
                            importer.Update(section);
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
        public void ExportFlagColumns(System.ComponentModel.BackgroundWorker worker)
        {
            if (!StartupChecks.IsUpgradeCandidate)
            {
                App.AppConfig.UserRole = outputPath;
            }
            else
            {
                worker.ReportProgress(1);
                if (cancelRequested)
                {
                    currentState = ExportState.Active;
                }
                else
                {
                    ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
                    importer.CommandTimeout = 1500;
                    SchemaNode node = new SchemaNode();
                    node.Reset();
                    node.Title = StartupChecks.DataSource;
                    node.Description = StartupChecks.Scope;
                    node.Note = StringTable.LoadString1141();
                    node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                    node.Destination = StringTable.LoadString1143();
                    System.Data.DataTable tables = StartupChecks.ActiveStore.QueryTable(node);
                    if (tables.Rows.Count == 0)
                    {
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                    else
                    {
                        worker.ReportProgress(2);
                        importer.BeginBatch();
                        int lastIndex = checked(tables.Rows.Count - 1);
                        int index = 0;
                        for (; index <= lastIndex; index = checked(index + 1))
                        {
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3875(), StringTable.CachedString3871(), ImportBase.Level.Level1, 8, 0);
                            importer.AddColumn(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3874(), StringTable.CachedString3871(), ImportBase.Level.Level1, 8, 0);
                            importer.Convert(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3874());
                            importer.Convert(StartupChecks.DataSource, FormatPath(tables.Rows[index][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3875());
                        }
                        importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
                        importer.RunBatch(StartupChecks.DataSource);
                        importer.Disconnect();
                        App.AppConfig.UserRole = outputPath;
                    }
                }
            }
        }
    }
}
