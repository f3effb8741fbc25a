/*
 * Runs a set of upgrade steps, each a public method driven by a BackgroundWorker, against every
 * database listed by a query on the active store. Most steps follow one shape: publish outputPath
 * and leave if the store is not an upgrade candidate, report progress 1, stop if cancelRequested,
 * open a copy of the store, read the list, and report progress 2. They then open one batch, apply
 * per-row changes, write a value under Scope, run the batch, disconnect and publish outputPath
 * into AppConfig.UserRole. The steps differ only in their per-row calls: CreateIndex,
 * ChangeColumn, AddColumns with a prebuilt settings array, Convert, or SectionDef updates.
 * ExportSummaryRows4 skips the candidate check, and ExportFooterRows skips both the check and the
 * list. The form fields outputPath, cancelRequested and currentState are read or written by every
 * step.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
    public partial class ExportForm : App.Controls.ScaledForm
    {
        /// <summary>
        /// Runs one upgrade step across every company database listed by the describe query. Each
        /// database gets two CreateIndex calls on the same target: first with one pair of column names,
        /// then on a second target with another pair. A non-candidate run, an empty list and a
        /// completed run all end by copying outputPath into AppConfig.UserRole. The cancel path
        /// does not.
        /// </summary>
        public void ImportPrimaryRecords(BackgroundWorker worker)
        {
            // A store that is not an upgrade candidate gets no schema changes, yet outputPath is
            // still copied into AppConfig.UserRole, so afterwards it looks the same as a finished
            // run. Neither progress report is raised on this path.
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            // The ProgressChanged handler receives 1 before the cancel check, so it sees 1 even
            // for a cancelled run. It receives 2 only after a non-empty list has been read.
            // BackgroundWorker.ReportProgress throws InvalidOperationException if the worker does
            // not report progress.
            worker.ReportProgress(1);
            // cancelRequested is read once, here, before any connection is opened. A request set
            // after this point is not seen, and the loop then runs over every row.
            if (cancelRequested)
            {
                // The cancel path only sets currentState. No importer is opened and
                // AppConfig.UserRole keeps its previous value, which is what sets a cancelled step
                // apart from a skipped or completed one.
                currentState = ExportState.Active;
            }
            else
            {
                // The importer comes from the active store for this run only. Every exit after
                // this point calls Disconnect on it, including the early return for an empty list.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                // The timeout is set before the first command, the list query, so it covers that
                // query and every later call made through this copy.
                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                // Reset runs before any field is assigned, so the node's fields start from
                // whatever Reset leaves.
                schema.Reset();
                // Title and Description take the store's DataSource and Scope. Every later call
                // also passes DataSource first, so the list query and the changes name the same
                // source.
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                // TableColumn combines CachedString846 with kZ. The same pair is used in Label, so
                // the name and label refer to the same source.
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                // Each returned row supplies one target through its kZ cell, which is read by name
                // in the loop and passed to FormatPath. kZ is also the column that schema.Name is
                // built from.
                var table = importer.QueryTable(schema);
                // With no databases there is nothing to upgrade. Disconnect is still called, and
                // outputPath is still published, so the outcome matches a completed run.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                // This second report is reached only when the list has at least one row.
                worker.ReportProgress(2);

                // BeginBatch runs once, before the loop. All databases then share one importer
                // session, which WriteValue and RunBatch close out after the loop.
                importer.BeginBatch();

                // lastRow is Count - 1 and the bound is inclusive, so each row is visited exactly
                // once. For example, with 3 rows lastRow is 2 and i takes 0, 1 and 2. Count is at
                // least 1 here because the empty case has already returned.
                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // Both calls for a row share DataSource and the FormatPath target but differ
                    // in the third argument, agg here and aeI next. Each gets its own two-element
                    // array: aIO and aIo here, aHT and aHt next.
                    importer.CreateIndex(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.agg(), new string[] { Localization.StringTable.aIO(), Localization.StringTable.aIo() });

                    // For every row the agg call comes before the aeI call, and both fall between
                    // BeginBatch and RunBatch.
                    importer.CreateIndex(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), new string[] { Localization.StringTable.aHT(), Localization.StringTable.aHt() });
                }


                // WriteValue runs once after all databases are processed, writing under Scope with
                // outputPath. The version is therefore recorded only after every row has been
                // handled without an exception.
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                // RunBatch and then Disconnect finish the session. This mirrors the early-exit path,
                // which also ends with Disconnect.
                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                // Publishing outputPath comes after Disconnect. If any earlier call throws, this
                // line is not reached and UserRole keeps its old value.
                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each listed database, changes and adds columns on the aEU target, rewrites aGz
        /// values through six keyed updates, and then indexes aIP, all inside one batch. The six
        /// SectionDef objects and the settings array are built before the list query, so they exist
        /// even when the list turns out empty and the step returns early.
        /// </summary>
        public void ImportDetailRecords(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // The copy is opened only after the candidate and cancel checks pass, so skipped
                // and cancelled runs never open it.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                // The sections are created once, outside the loop, and reused for every database.
                // Each one is Reset at the top of its block on every pass before its fields are
                // set again.
                App.Controls.SectionDef section1 = new App.Controls.SectionDef();

                App.Controls.SectionDef section2 = new App.Controls.SectionDef();

                App.Controls.SectionDef section3 = new App.Controls.SectionDef();

                App.Controls.SectionDef section4 = new App.Controls.SectionDef();

                App.Controls.SectionDef section5 = new App.Controls.SectionDef();

                App.Controls.SectionDef section6 = new App.Controls.SectionDef();

                // A one-element array: AddColumns receives this same array, holding the same
                // single setting, for every database.
                App.Controls.ImportSettings[] settings = new App.Controls.ImportSettings[1];

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                // The query is built exactly as in ImportPrimaryRecords, so both steps walk the
                // same list of targets.
                var table = importer.QueryTable(schema);
                // An empty list still calls Disconnect and publishes outputPath, although the
                // sections and settings built above go unused.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);

                // The setting is filled after the empty check and before the batch opens. Its
                // Directory is aGz, the same name ChangeColumn receives as its fourth argument,
                // with Level6, step 1 and start 0.
                settings[0] = new App.Controls.ImportSettings();
                settings[0].Directory = Localization.StringTable.aGz();
                settings[0].FilePath = Localization.StringTable.CachedString224();
                settings[0].Mode = App.Controls.ImportBase.Level.Level6;
                settings[0].RowStep = 1;
                settings[0].StartRow = 0;

                importer.BeginBatch();

                // Same inclusive bound as the other steps: every row from 0 through Count - 1 gets
                // the full sequence below before the next row starts.
                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // This ChangeColumn call, with Level1, 50 and 0, runs before the AddColumns call on
                    // the same target. The sections below then reference the aIP and aGz columns
                    // that the two calls set up.
                    importer.ChangeColumn(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aGz(), Localization.StringTable.aIP(), App.Controls.ImportBase.Level.Level1, 50, 0);

                    // AddColumns runs after ChangeColumn for the same row and target, and receives
                    // the settings built before the batch.
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), settings);

                    // Every section sets Key, Group, Header and Footer to the same four values, so
                    // the six updates differ only in Code and value 0. Group repeats the
                    // FormatPath target used by ChangeColumn for this row, and Footer repeats the
                    // schema Label.
                    section1.Reset();
                    section1.Key = global::Branches.StartupChecks.DataSource;
                    section1.Group = FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString());
                    section1.Header = Localization.StringTable.aEU();
                    section1.Footer = Localization.StringTable.CachedString846();
                    // Code is built as TableColumn(aIP) + CachedString215 + EscapeValue(value) +
                    // CachedString216. Only the EscapeValue argument differs between the six sections
                    // (aIp, aIq, aIr, aIs, aIt, aIU).
                    section1.Code = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIP()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.aIp()) + Localization.StringTable.CachedString216();
                    // Value 0 is TableColumn(aGz) followed by a per-section suffix. Sections 3 and 6
                    // use the same suffix, aIS.
                    section1.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aGz()) + Localization.StringTable.aIQ());

                    // Each row gets six Update calls, in order from section1 to section6, followed
                    // by one CreateIndex.
                    importer.Update(section1);

                    section2.Reset();
                    section2.Key = global::Branches.StartupChecks.DataSource;
                    section2.Group = FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString());
                    section2.Header = Localization.StringTable.aEU();
                    section2.Footer = Localization.StringTable.CachedString846();
                    // Section 2 escapes aIq in its Code and appends aIR to the aGz column.
                    section2.Code = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIP()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.aIq()) + Localization.StringTable.CachedString216();
                    section2.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aGz()) + Localization.StringTable.aIR());

                    importer.Update(section2);

                    section3.Reset();
                    section3.Key = global::Branches.StartupChecks.DataSource;
                    section3.Group = FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString());
                    section3.Header = Localization.StringTable.aEU();
                    section3.Footer = Localization.StringTable.CachedString846();
                    // Section 3 escapes aIr in its Code and appends aIS to the aGz column.
                    section3.Code = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIP()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.aIr()) + Localization.StringTable.CachedString216();
                    section3.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aGz()) + Localization.StringTable.aIS());

                    importer.Update(section3);

                    section4.Reset();
                    section4.Key = global::Branches.StartupChecks.DataSource;
                    section4.Group = FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString());
                    section4.Header = Localization.StringTable.aEU();
                    section4.Footer = Localization.StringTable.CachedString846();
                    // Section 4 escapes aIs in its Code and appends aIT to the aGz column.
                    section4.Code = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIP()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.aIs()) + Localization.StringTable.CachedString216();
                    section4.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aGz()) + Localization.StringTable.aIT());

                    importer.Update(section4);

                    section5.Reset();
                    section5.Key = global::Branches.StartupChecks.DataSource;
                    section5.Group = FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString());
                    section5.Header = Localization.StringTable.aEU();
                    section5.Footer = Localization.StringTable.CachedString846();
                    // Section 5 escapes aIt in its Code and appends LI to the aGz column.
                    section5.Code = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIP()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.aIt()) + Localization.StringTable.CachedString216();
                    section5.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aGz()) + Localization.StringTable.LI());

                    importer.Update(section5);

                    section6.Reset();
                    section6.Key = global::Branches.StartupChecks.DataSource;
                    section6.Group = FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString());
                    section6.Header = Localization.StringTable.aEU();
                    section6.Footer = Localization.StringTable.CachedString846();
                    // Section 6 escapes aIU. Its value repeats section 3's suffix, so only the
                    // Code argument separates the two.
                    section6.Code = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIP()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.aIU()) + Localization.StringTable.CachedString216();
                    section6.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aGz()) + Localization.StringTable.aIS());

                    importer.Update(section6);

                    // The index on aIP is the last call for each row. It comes after ChangeColumn
                    // and after all six updates whose Code names aIP. This overload takes one
                    // column name, not the two-name arrays used in ImportPrimaryRecords.
                    importer.CreateIndex(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aIP());
                }


                // WriteValue sits outside the loop, so it runs once per step, not once per
                // database. It runs only after every row has gone through all of its calls.
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);

                // RunBatch closes the session opened by BeginBatch before the loop, and it
                // receives DataSource like every call inside it.
                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                // UserRole is set last, after Disconnect, as on the empty-list exit.
                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each database, a single ChangeColumn call on the aEU target with Level6, 3 and 1. It uses
        /// the same aGz argument as the detail step, but column aIu. There is no settings array.
        /// </summary>
        public void ImportSecondaryRecords(BackgroundWorker worker)
        {
            // Same gate as the other steps: a non-candidate store publishes outputPath and makes
            // no change.
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // A fresh copy is opened for this step alone; no importer is shared between steps.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // With no rows, the batch is never opened and WriteValue never runs, but
                // outputPath is still published.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);

                // One batch holds every ChangeColumn call for the whole list.
                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // The arguments follow the same order as in ImportDetailRecords: target, aEU,
                    // aGz, then aIu in place of aIP, with Level6, 3 and 1 in place of Level1, 50
                    // and 0. No AddColumns follows, so only this one call is made per database.
                    importer.ChangeColumn(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), Localization.StringTable.aGz(), Localization.StringTable.aIu(), App.Controls.ImportBase.Level.Level6, 3, 1);
                }


                // WriteValue is reached only once ChangeColumn has returned for every row.
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                // UserRole gets outputPath here, on the empty-list exit and on the non-candidate
                // exit, but not on the cancel path.
                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each company database, one AddColumns call on the agg target, using a single setting
        /// with Level1, step 25 and start 0.
        /// </summary>
        public void ExportHeaderRows(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // The importer opens only after both early checks pass.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                // A one-element settings array, reused for every database in the loop below.
                App.Controls.ImportSettings[] settings = new App.Controls.ImportSettings[1];

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // An empty list ends the step before the settings are filled.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);


                // Built once, after the empty check: Directory aIV, FilePath aIv, Level1, step 25,
                // start 0. The same instance goes to every AddColumns call.
                settings[0] = new App.Controls.ImportSettings();
                settings[0].Directory = Localization.StringTable.aIV();
                settings[0].FilePath = Localization.StringTable.aIv();
                settings[0].Mode = App.Controls.ImportBase.Level.Level1;
                settings[0].RowStep = 25;
                settings[0].StartRow = 0;

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // The agg target is also used by ImportPrimaryRecords, ExportTotalRows and
                    // ExportNoteRows.
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.agg(), settings);
                }


                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                // RunBatch follows WriteValue, so the value written under Scope is part of the
                // same batch as the column changes.
                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each database, an AddColumns call on aeI with one setting, followed by a Convert on aeI
        /// for the aIW column. That is the same column given to the setting's Directory, so Convert
        /// runs after AddColumns has handled it.
        /// </summary>
        public void ExportItemRows(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // A separate copy of the active store, used only by this step.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                App.Controls.ImportSettings[] settings = new App.Controls.ImportSettings[1];

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // When the list is empty, neither AddColumns nor Convert runs, and outputPath is
                // still published.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);


                settings[0] = new App.Controls.ImportSettings();
                settings[0].Directory = Localization.StringTable.aIW();
                settings[0].FilePath = Localization.StringTable.aGv();
                settings[0].Mode = App.Controls.ImportBase.Level.Level1;
                // RowStep is 12 here, while the other one-setting steps use 1, 2, 6, 25 or 50.
                settings[0].RowStep = 12;
                settings[0].StartRow = 0;

                // The batch opens after the setting is filled, so the same setting holds for every
                // row.
                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), settings);

                    // Convert names aIW, the setting's Directory, and runs after AddColumns for
                    // the same row and aeI target.
                    importer.Convert(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), Localization.StringTable.aIW());

                }


                // Written once, after every row has had both of its calls.
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// Unlike the steps around it, there is no IsUpgradeCandidate check, so this step makes its
        /// changes for any store unless cancelRequested is set. For each listed database it calls
        /// ChangeColumn and then Convert, both on TK, inside one batch.
        /// </summary>
        public void ExportSummaryRows4(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // Because there is no candidate check, this copy is opened for every store
                // whenever cancelRequested is false.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // The empty-list exit matches the other steps: Disconnect, then publish
                // outputPath.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // TK is passed as the target, the column and the new-column name alike, with
                    // Level1, 120 and 0.
                    importer.ChangeColumn(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.TK(), Localization.StringTable.TK(), Localization.StringTable.TK(), App.Controls.ImportBase.Level.Level1, 120, 0);
                    // Convert follows ChangeColumn for the same row, and TK fills both of its name
                    // arguments.
                    importer.Convert(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.TK(), Localization.StringTable.TK());
                }

                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);

                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                // Without a candidate check, this line and the empty-list exit are the only places
                // where this step sets UserRole.
                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each database, one AddColumns call on aEU, using a single setting with Level6, step 2
        /// and start 0.
        /// </summary>
        public void ExportStatusRows2(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // The copy is opened only after the candidate and cancel checks.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                // var gives the same ImportSettings[] type as the explicit declarations in the
                // other steps.
                var settings = new App.Controls.ImportSettings[1];

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // An empty list returns before the settings are filled or the batch is opened.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);


                // Directory aIw, FilePath aeH, Level6, step 2, start 0, built once and shared by
                // every row.
                settings[0] = new App.Controls.ImportSettings();
                settings[0].Directory = Localization.StringTable.aIw();
                settings[0].FilePath = Localization.StringTable.aeH();
                settings[0].Mode = App.Controls.ImportBase.Level.Level6;
                settings[0].RowStep = 2;
                settings[0].StartRow = 0;

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // The aEU target is also changed by ImportDetailRecords,
                    // ImportSecondaryRecords and ExportCodeRows2.
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), settings);
                }


                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                // RunBatch closes the single session that covers every database in the list.
                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each database, one AddColumns call with two settings, followed by one computed-field
        /// update on aeI.
        /// </summary>
        public void ExportDualColumnRows(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // The copy is opened only after both early checks pass.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                // One SectionDef serves every row. It is Reset at the top of each pass, so values
                // set for one database are assigned again for the next.
                App.Controls.SectionDef section = new App.Controls.SectionDef();

                // Two settings, both passed in one AddColumns call per database.
                App.Controls.ImportSettings[] settings = new App.Controls.ImportSettings[2];


                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);

                // With no rows, the two settings are never filled and no update runs.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);

                // settings[0]: Directory aIX, FilePath aIx, Level6, step 2, start 0.
                settings[0] = new App.Controls.ImportSettings();
                settings[0].Directory = Localization.StringTable.aIX();
                settings[0].FilePath = Localization.StringTable.aIx();
                settings[0].Mode = App.Controls.ImportBase.Level.Level6;
                settings[0].RowStep = 2;
                settings[0].StartRow = 0;

                // settings[1] uses aIX as its FilePath, the name settings[0] takes as its
                // Directory. It has step 14 and start 2.
                settings[1] = new App.Controls.ImportSettings();
                settings[1].Directory = Localization.StringTable.aIY();
                settings[1].FilePath = Localization.StringTable.aIX();
                settings[1].Mode = App.Controls.ImportBase.Level.Level6;
                settings[1].RowStep = 14;
                settings[1].StartRow = 2;

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // AddColumns comes first for each row, so the update below runs after both
                    // settings have been handed over for this target.
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), settings);

                    section.Reset();
                    section.Key = global::Branches.StartupChecks.DataSource;
                    section.Group = FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString());
                    section.Header = Localization.StringTable.aeI();
                    section.Footer = Localization.StringTable.CachedString846();
                    // Code has the same shape as in ImportDetailRecords, TableColumn +
                    // CachedString215 + EscapeValue + CachedString216, built here on aGM with the
                    // escaped aeT.
                    section.Code = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aGM()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.aeT()) + Localization.StringTable.CachedString216();

                    // Value 0 is TableColumn(aIX) + aIy. This is the column the first setting
                    // targets.
                    section.SetValueAt(0, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIX()) + Localization.StringTable.aIy());

                    // Value 1 joins TableColumn(aIY) and TableColumn(aIx) with CachedString1000. It
                    // reads two columns set by the settings above, so it must run after the
                    // AddColumns call at the top of the loop.
                    section.SetValueAt(1, importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIY()) + Localization.StringTable.CachedString1000() + importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.aIx()));


                    // One Update per database, made after both values are set.
                    importer.Update(section);
                }


                // WriteValue runs once, after every row has had its AddColumns call and its
                // Update.
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }

        }


        /// <summary>
        /// For each listed database, runs four Convert calls on the aeI target, one per column
        /// name, inside one batch. No settings or sections are built.
        /// </summary>
        public void MarkRowsRecorded(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // The importer is opened only when the store is a candidate and no cancel was
                // requested.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // An empty list ends the step with Disconnect and outputPath, and no Convert call
                // is made.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // For each row the order is aIZ, aIz, aiA, aeQ, and all four run for one
                    // database before the next row starts.
                    importer.Convert(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), Localization.StringTable.aIZ());
                    importer.Convert(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), Localization.StringTable.aIz());
                    importer.Convert(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), Localization.StringTable.aiA());
                    importer.Convert(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), Localization.StringTable.aeQ());
                }


                // WriteValue is reached only after all four calls have returned for every row.
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// There is no upgrade-candidate check and no database list. This step makes one AddColumns
        /// call against Scope itself, on the kU target.
        /// </summary>
        public void ExportFooterRows(BackgroundWorker worker)
        {
            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // No list is read in this step, so the importer is used for exactly one AddColumns
                // call.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                var settings = new App.Controls.ImportSettings[1];

                // Progress 2 follows the opening of the copy with no query in between, so the
                // handler sees 1 and then 2 with no list read.
                worker.ReportProgress(2);


                // Directory aia, FilePath aiB, Level1, start 0.
                settings[0] = new App.Controls.ImportSettings();
                settings[0].Directory = Localization.StringTable.aia();
                settings[0].FilePath = Localization.StringTable.aiB();
                settings[0].Mode = App.Controls.ImportBase.Level.Level1;
                // A step of 50 with start 0 is used for the single AddColumns call below.
                settings[0].RowStep = 50;
                settings[0].StartRow = 0;

                // The batch holds only the AddColumns call and WriteValue.
                importer.BeginBatch();

                // Scope is passed where the other steps pass FormatPath of a row, so kU is changed
                // once per run, not once per database.
                importer.AddColumns(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.kU(), settings);


                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                // There is no empty-list exit here, so this is the only line in this step that
                // publishes outputPath.
                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each database, one AddColumns call on agg, using a single setting with Level6, step 6
        /// and start 2.
        /// </summary>
        public void ExportTotalRows(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // A copy of the active store, opened only past both early checks.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                App.Controls.ImportSettings[] settings = new App.Controls.ImportSettings[1];

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // An empty list returns before the settings are filled.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);

                // Directory aib, FilePath aiC, Level6, step 6.
                settings[0] = new App.Controls.ImportSettings();
                settings[0].Directory = Localization.StringTable.aib();
                settings[0].FilePath = Localization.StringTable.aiC();
                settings[0].Mode = App.Controls.ImportBase.Level.Level6;
                settings[0].RowStep = 6;
                // This is the only one-element settings array in these steps with a non-zero
                // StartRow.
                settings[0].StartRow = 2;

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // The same setting instance is passed for every database on the agg target.
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.agg(), settings);
                }


                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                // RunBatch followed by Disconnect ends the session for all rows at once.
                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each database, one CreateIndex call on the agg target for the aic column. No settings
        /// are built.
        /// </summary>
        public void ExportNoteRows(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // The copy is opened only after both early checks pass.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();


                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);

                // With no rows, the index is created nowhere, and outputPath is still published.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();

                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);

                // One batch covers the CreateIndex call for every database.
                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {

                    // A single column, aic, on the agg target. ImportPrimaryRecords passes a
                    // two-name array on that same target.
                    importer.CreateIndex(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.agg(), Localization.StringTable.aic());

                }


                // WriteValue is reached only after CreateIndex has returned for every row.
                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }

        }


        /// <summary>
        /// For each database, one AddColumns call on aEU, using a single setting with Level1, step 25
        /// and start 0.
        /// </summary>
        public void ExportCodeRows2(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // The copy is opened only past both early checks.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                App.Controls.ImportSettings[] settings = new App.Controls.ImportSettings[1];

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // An empty list returns before the setting is built or the batch is opened.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);


                settings[0] = new App.Controls.ImportSettings();
                // aIz is also one of the Convert columns in MarkRowsRecorded. Here it is the
                // setting's Directory, with FilePath aGh.
                settings[0].Directory = Localization.StringTable.aIz();
                settings[0].FilePath = Localization.StringTable.aGh();
                settings[0].Mode = App.Controls.ImportBase.Level.Level1;
                settings[0].RowStep = 25;
                settings[0].StartRow = 0;

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // The same one-setting array is passed for every database on the aEU target.
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aEU(), settings);
                }


                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                // RunBatch runs once, after WriteValue, for the whole list.
                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                global::App.AppConfig.UserRole = outputPath;
            }
        }


        /// <summary>
        /// For each database, one AddColumns call on aeI, using a single setting with Level1, step 25
        /// and start 0.
        /// </summary>
        public void ExportAmountRows(BackgroundWorker worker)
        {
            if (!global::Branches.StartupChecks.IsUpgradeCandidate)
            {
                global::App.AppConfig.UserRole = outputPath;
                return;
            }

            worker.ReportProgress(1);
            if (cancelRequested)
            {
                currentState = ExportState.Active;
            }
            else
            {
                // A separate copy, opened only past both early checks.
                App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();

                importer.CommandTimeout = 1500;

                App.Controls.SchemaNode schema = new App.Controls.SchemaNode();

                App.Controls.ImportSettings[] settings = new App.Controls.ImportSettings[1];

                schema.Reset();
                schema.Title = global::Branches.StartupChecks.DataSource;
                schema.Description = global::Branches.StartupChecks.Scope;

                schema.Note = Localization.StringTable.ky();
                schema.Label = Localization.StringTable.CachedString846();
                schema.Name = importer.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.kZ());
                schema.Destination = Localization.StringTable.kz();

                var table = importer.QueryTable(schema);
                // An empty list returns before the setting is built.
                if (table.Rows.Count == 0)
                {
                    importer.Disconnect();
                    global::App.AppConfig.UserRole = outputPath;
                    return;
                }

                worker.ReportProgress(2);


                settings[0] = new App.Controls.ImportSettings();
                // Same Level1, step 25 and start 0 as ExportHeaderRows and ExportCodeRows2. Only
                // Directory aiD, FilePath aGl and the aeI target differ.
                settings[0].Directory = Localization.StringTable.aiD();
                settings[0].FilePath = Localization.StringTable.aGl();
                settings[0].Mode = App.Controls.ImportBase.Level.Level1;
                settings[0].RowStep = 25;
                settings[0].StartRow = 0;

                importer.BeginBatch();

                int lastRow = table.Rows.Count - 1;
                for (int i = 0; i <= lastRow; i = (i + 1))
                {
                    // The aeI target is also used by ExportItemRows, ExportDualColumnRows and
                    // MarkRowsRecorded.
                    importer.AddColumns(global::Branches.StartupChecks.DataSource, FormatPath(table.Rows[i][Localization.StringTable.kZ()].ToString()), Localization.StringTable.aeI(), settings);
                }


                importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ON(), outputPath);


                importer.RunBatch(global::Branches.StartupChecks.DataSource);

                importer.Disconnect();

                // As in every step, outputPath is published only after Disconnect on the completed
                // path.
                global::App.AppConfig.UserRole = outputPath;
            }
        }
    }
}
